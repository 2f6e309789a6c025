/*
 * Declares an association in the object model: an IOMItem with roles A and B, a child role, and a
 * parent role read through getParentRole. It has a settable composite flag and read-only
 * one-to-one, one-to-many and many-to-many flags. Its association class is read as an IOMClass but
 * set by name.
 */
namespace com.rational.rose.dm.core.collaboration.model.store.persistent.interfaces.objectmodel
{
    /// <summary>
    /// Summary description for OMAssociation.
    /// </summary>
    public interface IOMAssociation : IOMItem
    {
        IOMRole RoleA
        {
            get ;
        }

        IOMRole RoleB
        {
            get ;
        }

        IOMRole ChildRole
        {
            get ;
        }

        bool Composite
        {
            get ;
            set ;
        }

        bool ManyToMany
        {
            get ;
        }

        bool OneToMany
        {
            get ;
        }

        bool OneToOne
        {
            get ;
        }

        IOMRole getParentRole () ;
        
        IOMClass getAssociationClass () ;

        void setAssociationClass (string associationClass) ;

    }
}
