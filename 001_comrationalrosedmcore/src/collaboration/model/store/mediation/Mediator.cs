/*
 * Base for mediators that do one unit of work through execute, which subclasses supply.
 * Construction reads the interaction event controller from the persistent seed and keeps it for
 * subclasses in the assembly. Action visibility starts off, and the enable and disable methods
 * both go through the write-only ActionVisibility setter into the field that
 * ActionVisibilityEnabled reads.
 */
using com.rational.rose.dm.core.feature.invocation.construction;
namespace com.rational.rose.dm.core.collaboration.model.store.mediation
{
	using IMediator = com.rational.rose.dm.core.feature.invocation.construction.IMediator;
	using IActionVisibility = com.rational.rose.dm.core.feature.invocation.construction.IActionVisibility;
	using IInteractionEventController = com.rational.rose.dm.core.feature.invocation.construction.IInteractionEventController;
	using IPersistentModelStoreSeed = com.rational.rose.dm.core.feature.invocation.construction.IPersistentModelStoreSeed;

	public abstract class Mediator:IMediator
	{
		public abstract void execute();
		private void  InitBlock()
		{
			isActionVisibilityEnabled_Renamed_Field = false;
		}
		virtual public bool ActionVisibilityEnabled
		{
			get
			{
				return isActionVisibilityEnabled_Renamed_Field;
			}
			
		}
		internal IInteractionEventController interactionEventController;
		internal bool isActionVisibilityEnabled_Renamed_Field;
		
		internal Mediator(IPersistentModelStoreSeed persistentModelStoreSeed)
		{
			InitBlock();
			// The seed must not be null, or reading its controller throws.
			interactionEventController = persistentModelStoreSeed.InteractionEventController;
		}
		
		public virtual void  enableActionVisibility()
		{
			ActionVisibility = true;
		}
		
		public virtual void  disableActionVisibility()
		{
			ActionVisibility = false;
		}
		
		virtual public bool ActionVisibility
		{
			set
			{
				isActionVisibilityEnabled_Renamed_Field = value;
			}
			
		}

        /// <summary>
        /// The base version does nothing; subclasses may override it.
        /// </summary>
        public virtual void retrigger()
        {
        }
	}
}
