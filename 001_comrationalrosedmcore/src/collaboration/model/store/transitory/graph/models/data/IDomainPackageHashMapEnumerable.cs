/*
 * Lets callers visit domain packages by passing an IDomainPackageConsumer to enumerate.
 */
namespace com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data
{
	public interface IDomainPackageHashMapEnumerable
	{
		void enumerate(IDomainPackageConsumer domainPackageConsumer);
	}
}
