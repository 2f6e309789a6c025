/*
 * Describes a link to a source element by its cached name, unique identity and sbyte source type.
 * Paired Defined and NotDefined flags report whether the link is set.
 */
using com.rational.rose.dm.core.collaboration.model.store.transitory.graph.definition;
namespace com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models
{
	public interface ITraceabilityLink
	{
		string SourceCachedName
		{
			get;
			
		}
		IUniqueIdentity SourceUniqueIdentity
		{
			get;
			
		}
		
		sbyte SourceType
		{
			get;
			
		}
		
		bool Defined
		{
			get;
			
		}
		
		bool NotDefined
		{
			get;
			
		}
		
		bool hasSourceCachedName();
	}
}
