/*
 * Sets Void to true and overrides Existent to false, with StateVal 4.
 */
using System;
namespace com.rational.rose.dm.core.collaboration.model.store.transitory.graph.state
{
	
	class StateVoid:State
	{
		public override bool Void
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
				return 4;
			}
		}
	}
}
