namespace com.rational.rose.dm.core.feature.invocation.construction
{
	/// <summary>
	/// Lets the code that changes the host model switch off the handling of the host's events
	/// around its own changes, and back on afterwards.
	/// </summary>
	public interface IInteractionEventController
	{
		void disableExternalEventHandling();

		void enableExternalEventHandling();
	}
}
