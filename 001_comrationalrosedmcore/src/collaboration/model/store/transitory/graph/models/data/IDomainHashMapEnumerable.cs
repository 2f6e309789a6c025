/*
 * Walks a domain collection by passing its domains to an IDomainConsumer.
 */
namespace com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data
{
	public interface IDomainHashMapEnumerable
	{
		void  enumerate(IDomainConsumer domainConsumer);
	}
}
