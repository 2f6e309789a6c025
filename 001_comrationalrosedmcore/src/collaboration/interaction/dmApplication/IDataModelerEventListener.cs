namespace com.rational.rose.dm.core.collaboration.interaction.dmApplication
{
	/// <summary>
	/// This interface provides the ability to control the state of an EventListener with regards to its activation status relative
	/// to Rose.
	/// </summary>
	public interface IDataModelerEventListener
	{
		bool State { get; }

		/// <summary>
		/// There are two control pairs, start/stop and enable/disable, but only one bool State is
		/// exposed.
		/// </summary>
		void start();
		void stop();
		void enable();
		void disable();
	}
}
