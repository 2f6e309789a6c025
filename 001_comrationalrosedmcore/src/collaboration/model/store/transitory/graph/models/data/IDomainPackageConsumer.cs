/*
 * Callback contract that receives one IDomainPackage per consumeDomainPackage call.
 */
namespace com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data
{
	public interface IDomainPackageConsumer
	{
		void consumeDomainPackage(IDomainPackage domainPackage);
	}
}
