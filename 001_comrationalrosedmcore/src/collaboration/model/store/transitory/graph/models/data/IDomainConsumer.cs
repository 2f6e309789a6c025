/*
 * A callback that receives domains one call at a time during enumeration.
 */
namespace com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data
{
	public interface IDomainConsumer
	{
		void  consumeDomain(IDomain domain);
	}
}
