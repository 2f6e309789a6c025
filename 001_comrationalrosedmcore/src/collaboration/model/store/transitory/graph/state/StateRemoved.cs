/*
 * Sets Removed to true and overrides Existent to false, with StateVal 3.
 */
namespace com.rational.rose.dm.core.collaboration.model.store.transitory.graph.state
{
	class StateRemoved:State
	{
		public override bool Removed
		{
			get
			{
				return true;
			}
		}
		public override bool Existent
		{
			get
			{
				return false;
			}
		}
		public override sbyte StateVal
		{
			get
			{
				return 3;
			}
		}
	}
}
