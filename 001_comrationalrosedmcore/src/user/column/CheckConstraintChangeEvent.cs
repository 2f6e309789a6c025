/*
 * Event data that carries the check-constraint interaction that changed, or null when built with
 * the parameterless constructor.
 */
namespace com.rational.rose.dm.core.user.column
{
	
	internal class CheckConstraintChangeEvent:System.EventArgs
	{
		virtual public com.rational.rose.dm.core.collaboration.interaction.modelElements.ICheckConstraintInteraction CheckConstraint
		{
			get
			{
				return m_checkConstraintInteractor;
			}
			
		}
		private com.rational.rose.dm.core.collaboration.interaction.modelElements.ICheckConstraintInteraction m_checkConstraintInteractor;
		
		/// <summary>
		/// The cast picks the interaction overload, so the parameterless constructor stores null.
		/// </summary>
		public CheckConstraintChangeEvent():this((com.rational.rose.dm.core.collaboration.interaction.modelElements.ICheckConstraintInteraction) null)
		{
		}
		public CheckConstraintChangeEvent(com.rational.rose.dm.core.collaboration.interaction.modelElements.ICheckConstraintInteraction interactor)
		{
			m_checkConstraintInteractor = interactor;
		}
		/// <summary>
		/// Clears the reference when the finalizer runs; the getter then returns null.
		/// </summary>
		~CheckConstraintChangeEvent()
		{
			m_checkConstraintInteractor = null;
		}
	}
}
