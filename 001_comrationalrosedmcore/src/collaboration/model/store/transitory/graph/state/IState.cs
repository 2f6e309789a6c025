/*
 * Read-only state flags of a graph element, plus StateVal, its sbyte state code.
 */
namespace com.rational.rose.dm.core.collaboration.model.store.transitory.graph.state
{
	public interface IState
	{
		bool Added
		{
			get;
		}
		bool Initial
		{
			get;
		}
		bool Modified
		{
			get;
		}
		bool Removed
		{
			get;
		}
		bool Existent
		{
			get;
		}
		bool Void
		{
			get;
		}

		// returns the value for the state state.
		sbyte StateVal
		{
			get;
		}


	}

	public struct IState_Fields
	{
		/// <summary>
		/// Codes run from 0 to 4 with no entry for Existent; a zero-initialised sbyte equals
		/// STATE_ADDED, not STATE_INITIAL.
		/// </summary>
		public const sbyte STATE_ADDED = 0;
		public const sbyte STATE_INITIAL = 1;
		public const sbyte STATE_MODIFIED = 2;
		public const sbyte STATE_REMOVED = 3;
		public const sbyte STATE_VOID = 4;
	}
}
