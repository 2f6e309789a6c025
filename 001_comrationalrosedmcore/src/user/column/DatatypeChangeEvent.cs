namespace com.rational.rose.dm.core.user.column
{
	using System;
	using java = com.rational.rose.dm.core.collaboration.interaction.modelElements;

	/**
	 * Event data carrying the column whose data type changed.
	 */
	public class DatatypeChangeEvent:System.EventArgs
	{
		/// <summary>
		/// Null when the parameterless constructor is used; DataColumn passes this value to its
		/// dependents unchecked.
		/// </summary>
		private java.IColumnInteraction m_columnInteractor;

		public virtual java.IColumnInteraction Column
		{
			get
			{
				return m_columnInteractor;
			}			
		}

		public DatatypeChangeEvent()
			: this((java.IColumnInteraction) null)
		{
		}
		public DatatypeChangeEvent(java.IColumnInteraction interactor)
		{
			m_columnInteractor = interactor;
		}
		~DatatypeChangeEvent ()
		{
			m_columnInteractor = null;
		}
	}
}
