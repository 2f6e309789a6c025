namespace com.rational.rose.dm.core.collaboration.interaction.modelElements
{
	/// <summary>
	/// This interface provides service access to querying a CheckConstraint instance for state information or,
	/// furthermore, modifying the state of a CheckConstraint instance.
	/// </summary>
	public interface ICheckConstraintInteraction : IConstraintInteraction, IElementInteraction, IInteraction
	{
		/// <summary>
		/// The members repeat those of IConstraintInteraction; C# lets an interface redeclare
		/// inherited members.
		/// </summary>
		string Comment { get; set; }
		bool Deferrable { get; set; }
		int DeferType { get; set; }
		ITableInteraction Table { get; }
		string CheckExpression { get; set; }
		/// <summary>
		/// Both Table and Domain are exposed because check constraints are edited for tables and
		/// for domains alike.
		/// </summary>
		IDomainInteraction Domain { get; }

		bool abort();
		bool commit();
		string getName();
		void setName(string Name);
		int queryMaxNameLength();
		int queryMaxCommentLength();
		bool queryEnableDelete();
		bool queryEnableRename();
		int queryMaxCheckExpressionLength();
		bool queryIsCheckExpressionChangeable();
	}
}
