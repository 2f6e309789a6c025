/*
 * Declares the root of the data-model element contract: a settable Name and a read-only UniqueId,
 * which is the key that IDMFactory's find methods take.
 */
namespace com.rational.rose.dm.core.collaboration.model.store.persistent.interfaces.data
{
    /// <summary>
    /// Summary description for DMElement.
    /// </summary>
    public interface IDMElement 
    {
        string Name
        {
            get ;
            set ;
        }

        IUniqueIdentity UniqueId
        {
            get ;
        }
        
    }
}
