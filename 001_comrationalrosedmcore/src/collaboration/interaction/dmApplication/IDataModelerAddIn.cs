namespace com.rational.rose.dm.core.collaboration.interaction.dmApplication
{
	/// <summary>
	/// This interface provides the ability to query the specific state of an AddIn with regards to its activation status in the host
	/// application modeling tool.
	/// </summary>
	public interface IDataModelerAddIn
	{
		bool Active { get; }

		/// <summary>
		/// Activation is set through this method; the Active property only reads it.
		/// </summary>
		void activate(bool active);
		object toRoseAddIn();
	}
}
