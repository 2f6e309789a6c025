namespace com.rational.rose.dm.core.collaboration.interaction
{
	/// <summary>
	/// This interface provides the configuration functions s required for external client handling of integration events.  Generally,
	/// external events are queued in the host application, so these features provide the approach of enabling external event handling,
	/// disabling external event handling, and testing to see if external event handling is being supported.
	/// </summary>
	public interface IInteractionEvents
	{
		/// <summary>
		/// This property is read-only. State changes only through the disable and enable methods
		/// below, so callers toggle it rather than assign it.
		/// </summary>
		bool ExternalEventHandlingEnabled { get; }
		void disableExternalEventHandling();
		void enableExternalEventHandling();
	}
}
