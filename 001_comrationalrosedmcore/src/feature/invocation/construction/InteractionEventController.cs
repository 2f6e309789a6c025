/*
 * Adapts an IInteractionEvents object to the controller interface by forwarding the two toggle
 * calls and the ExternalEventHandlingEnabled flag to it, adding no state of its own.
 */
namespace com.rational.rose.dm.core.feature.invocation.construction {
	
	using IInteractionEvents = com.rational.rose.dm.core.collaboration.interaction.IInteractionEvents;
	
	public class InteractionEventController : IInteractionEventController, IInteractionEvents
	{
		virtual public bool ExternalEventHandlingEnabled
		{
			get
			{
				return interactionEvents.ExternalEventHandlingEnabled;
			}
			
		}
		private IInteractionEvents interactionEvents;
		
		/// <summary>
		/// The wrapped object is kept as given, with no null check, and is never reassigned, so
		/// every call reaches the same instance.
		/// </summary>
		public InteractionEventController ( IInteractionEvents interactionEvents )
		{
			this.interactionEvents = interactionEvents;
		}
		
		public virtual void enableExternalEventHandling ( )
		{
			interactionEvents.enableExternalEventHandling ( );
		}
		
		public virtual void disableExternalEventHandling ( )
		{
			interactionEvents.disableExternalEventHandling ( );
		}
	}
}
