/*
 * Declares an object model dependency: an IOMItem whose ClientClass and SupplierClass are both
 * read-only IOMClass references.
 */
namespace com.rational.rose.dm.core.collaboration.model.store.persistent.interfaces.objectmodel
{
    /// <summary>
    /// Summary description for OMDependency.
    /// </summary>
    public interface IOMDependency : IOMItem
    {
        IOMClass ClientClass
        {
            get ;
        }

        IOMClass SupplierClass
        {
            get ;
        }
    }
}
