/*
 * Sets Added to true and StateVal to 0; Existent stays true.
 */
namespace com.rational.rose.dm.core.collaboration.model.store.transitory.graph.state
{
	class StateAdded:State
	{
		public override bool Added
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
				return 0;
			}
		}
	}
}
