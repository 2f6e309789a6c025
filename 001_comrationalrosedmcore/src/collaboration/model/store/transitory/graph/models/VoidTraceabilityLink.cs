/*
 * A link whose Defined is false, built with a fresh identity and source type -1.
 */
namespace com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models
{
	
	public class VoidTraceabilityLink:TraceabilityLink
	{
		public override bool Defined
		{
			get
			{
				return false;
			}
		}
		
		internal VoidTraceabilityLink():base(UniqueIdentityFactory.createUniqueIdentity(), - 1)
		{
		}
	}
}
