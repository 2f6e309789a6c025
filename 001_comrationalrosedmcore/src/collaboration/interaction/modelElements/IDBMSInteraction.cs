namespace com.rational.rose.dm.core.collaboration.interaction.modelElements
{
	/// <summary>
	/// This interface provides service access to querying a DBMS instance for state information or,
	/// furthermore, modifying the state of a DBMSInteraction instance.
	/// </summary>
	public interface IDBMSInteraction : IElementInteraction, IInteraction
	{
		string Comment { get; set; }

		bool abort();
		bool commit();
		/// <summary>
		/// The name goes through getName and setName methods, while Comment is a property.
		/// </summary>
		string getName();
		void setName(string Name);
		int queryMaxNameLength();
		int queryMaxCommentLength();
	}
}
