namespace com.rational.rose.dm.core.collaboration.interaction.modelElements
{
	/// <summary>
	/// This interface provides interface for querying an Element instance for state information or,
	/// furthermore, modifying the state of an Element instance.
	/// </summary>
	public interface IElementInteraction : IInteraction
	{
		string Comment { get; set; }
		string ShortenName { get; set; }
		bool ShortenNameEngine { get; }
		string Name { get; set; }

		bool abort();
		bool commit();
		int queryMaxNameLength();
		int queryMaxCommentLength();
		/// <summary>
		/// Reports validity without the failing length; queryMaxNameLength gives the limit.
		/// </summary>
		bool queryNameLengthValid();
	}
}
