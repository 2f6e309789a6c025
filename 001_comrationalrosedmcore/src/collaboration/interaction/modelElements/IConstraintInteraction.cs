namespace com.rational.rose.dm.core.collaboration.interaction.modelElements
{
	/// <summary>
	/// This interface provides service access to querying an IConstraint instance for state information or,
	/// furthermore, modifying the state of an IConstraint instance.
	/// </summary>
	public interface IConstraintInteraction : IElementInteraction, IInteraction
	{
		string Comment { get; set; }
		bool Deferrable { get; set; }
		int DeferType { get; set; }
		/// <summary>
		/// Table is read-only, so a constraint's owning table cannot be reassigned through this
		/// interface.
		/// </summary>
		ITableInteraction Table { get;  }

		bool abort();
		bool commit();
		string getName();
		void setName(string Name);
		int queryMaxNameLength();
		int queryMaxCommentLength();
		bool queryEnableDelete();
		bool queryEnableRename();
	}
}
