using IState_Fields = com.rational.rose.dm.core.collaboration.model.store.transitory.graph.state.IState_Fields;

namespace com.rational.rose.dm.core.collaboration.interaction.utilities
{
	/// <summary>
	/// The edit states of a model element as its StateVal gives them: unchanged since loading
	/// (original), changed, added in this edit (new), and removed, either after loading or after
	/// being added in this edit (which leaves it void).
	/// </summary>
	public struct ModelElementState_Fields
	{
		public const sbyte STATE_ORIGINAL = IState_Fields.STATE_INITIAL;

		public const sbyte STATE_MODIFIED = IState_Fields.STATE_MODIFIED;

		public const sbyte STATE_NEW = IState_Fields.STATE_ADDED;

		public const sbyte STATE_REMOVED_FROM_ORIGINAL = IState_Fields.STATE_REMOVED;

		public const sbyte STATE_REMOVED_FROM_NEW = IState_Fields.STATE_VOID;
	}
}
