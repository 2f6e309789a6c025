/*
 * Declares the root of the object model contract: a settable Name and a read-only UniqueId held as
 * a string, unlike the IUniqueIdentity of IDMElement.
 */
namespace com.rational.rose.dm.core.collaboration.model.store.persistent.interfaces.objectmodel
{
    /// <summary>
    /// Summary description for OMElement.
    /// </summary>
    public interface IOMElement 
    {
        string Name 
        {
            get ;
            set ;
        }

        string UniqueId
        {
            get ;
        }
    }

}
