/*
 * Static helpers for building links. Both overloads with arguments return a TraceabilityLink, with
 * or without a cached name, and the parameterless overload returns a VoidTraceabilityLink whose
 * Defined is false.
 */
namespace com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models
{
	
	public abstract class TraceabilityLinkFactory
	{
		public static ITraceabilityLink createTraceabilityLink(IUniqueIdentity uniqueIdentity, sbyte sourceType, string sourceCachedName)
		{
			return new TraceabilityLink(uniqueIdentity, sourceType, sourceCachedName);
		}
		
		public static ITraceabilityLink createTraceabilityLink(IUniqueIdentity uniqueIdentity, sbyte sourceType)
		{
			return new TraceabilityLink(uniqueIdentity, sourceType);
		}
		
		public static ITraceabilityLink createTraceabilityLink()
		{
			return new VoidTraceabilityLink();
		}
	}
}
