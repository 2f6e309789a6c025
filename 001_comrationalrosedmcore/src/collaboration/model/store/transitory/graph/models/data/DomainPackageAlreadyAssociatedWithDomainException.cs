/*
 * Checked data-model exception that the DomainPackage DBMS setter throws while the package still
 * holds domains.
 */
namespace com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data
{
	
	public class DomainPackageAlreadyAssociatedWithDomainException : DataModelCheckedException
	{
        public DomainPackageAlreadyAssociatedWithDomainException() : base() { }
	}
}
