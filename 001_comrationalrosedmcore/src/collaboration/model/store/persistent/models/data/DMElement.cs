/*
 * Wraps an IUMLElement, passing Name reads and writes straight through and building a unique
 * identity from the element's id on demand.
 */
using com.rational.rose.dm.core.collaboration.model.store.persistent.interfaces.data;
using com.rational.rose.dm.core.collaboration.model.store.persistent.interfaces.uml;

namespace com.rational.rose.dm.core.collaboration.model.store.persistent.models.data
{
    public class DMElement : IDMElement
    {
        public virtual IUMLElement UMLElement => theIUMLElement;

        public virtual string Name
        {
            set => theIUMLElement.Name = value;
            get => theIUMLElement.Name;
        }

        public virtual IUniqueIdentity UniqueId
        {
            get
            {
                // A new identity object is created from the element's UniqueId on every read;
                // nothing is cached.
                IUniqueIdentity uId = UniqueIdentityFactory.createUniqueIdentity(theIUMLElement.UniqueId);
                return uId;
            }
        }

        /// <summary>
        /// Set only by the constructor; if it is null, Name and UniqueId throw.
        /// </summary>
        private IUMLElement theIUMLElement = null;

        /// <summary>
        /// Constructor
        /// </summary>
        public DMElement(IUMLElement anIUMLElement) => theIUMLElement = anIUMLElement;
    }
}
