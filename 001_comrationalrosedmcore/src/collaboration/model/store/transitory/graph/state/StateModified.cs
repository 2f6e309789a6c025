/*
 * Sets Modified to true and StateVal to 2; Existent stays true.
 */
namespace com.rational.rose.dm.core.collaboration.model.store.transitory.graph.state
{
	class StateModified:State
	{
		public override bool Modified
		{
			get
			{
				return true;
			}
		}
		public override sbyte StateVal
		{
			get
			{
				return 2;
			}
		}
	}
}
