/*
 * Sets Initial to true and StateVal to 1; Existent stays true.
 */
namespace com.rational.rose.dm.core.collaboration.model.store.transitory.graph.state
{
	class StateInitial:State
	{
		public override bool Initial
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
				return 1;
			}
		}
	}
}
