/*
 * Carries the column interaction whose data type changed from Datatype to the owner's handler,
 * which in DataColumn reloads every dependent element with it.
 */
namespace com.rational.rose.dm.core.user.column
{
	using System;
	using modelElements = com.rational.rose.dm.core.collaboration.interaction.modelElements;

	/**
	 * Event data carrying the column whose data type changed.
	 */
	public class DatatypeChangeEvent:System.EventArgs
	{
		private modelElements.IColumnInteraction m_columnInteractor;

		public virtual modelElements.IColumnInteraction Column
		{
			get
			{
				return m_columnInteractor;
			}			
		}

		/// <summary>
		/// Leaves Column null.
		/// </summary>
		public DatatypeChangeEvent()
			: this((modelElements.IColumnInteraction) null)
		{
		}
		public DatatypeChangeEvent(modelElements.IColumnInteraction interactor)
		{
			m_columnInteractor = interactor;
		}
		~DatatypeChangeEvent ()
		{
			m_columnInteractor = null;
		}
	}
}
