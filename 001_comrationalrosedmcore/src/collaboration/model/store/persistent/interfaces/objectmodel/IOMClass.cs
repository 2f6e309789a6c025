/*
 * Declares an object model class: an IOMItem that lists its attributes, operations, associations,
 * generalizations, dependencies and nested classes. It has a persistent flag, an assigned language
 * and a list of generalization subclass ids. Attributes and operations are fetched, added and
 * removed by name. Associations are added by supplier type and removed by unique id.
 * Generalizations and dependencies are added by parent class name and removed by instance.
 */
namespace com.rational.rose.dm.core.collaboration.model.store.persistent.interfaces.objectmodel
{
    /// <summary>
    /// Summary description for OMClass.
    /// </summary>
    public interface IOMClass : IOMItem
    {
        IOMAttribute[] Attributes
        {
            get ;
        }

        IOMOperation[] Operations
        {
            get ;
        }

        IOMAssociation[] Associations
        {
            get ;
        }

        IOMGeneralization[] Generalizations
        {
            get ;
        }

        IOMDependency[] Dependencies
        {
            get ;
        }
        
        IOMClass[] NestedClasses
        {
            get ;
        }

        bool Persistent
        {
            get ;
            set ;
        }

        string AssignedLanguage
        {
            get ;
        }

        string[] GeneralizationSubClassList
        {
            get ;
        }

        IOMAttribute getAttribute (string attributeName) ;

        /// <summary>
        /// Takes the unique id as a string, matching IOMElement.UniqueId, which is a string rather
        /// than an IUniqueIdentity.
        /// </summary>
        IOMAttribute getAttributeWithUnqueId (string uniqueId) ;

        IOMAttribute addAttribute (string attributeName) ;

        bool removeAttribute (string attributeName) ;

        IOMOperation getOperation (string operationName) ;
        
        IOMOperation addOperation (string operationName) ;

        bool removeOperation (string operationName) ;

        IOMAssociation getAssociation (string associationName) ;

        IOMAssociation addAssociation (string supplierType) ;

        bool removeAssociationWithUniqueId (string associationId) ;

        IOMGeneralization getGeneralization (string generalizationName) ;

        IOMGeneralization addGeneralization (string parentClass) ;

        bool removeGeneralization (IOMGeneralization generalization) ;

        IOMDependency getDependency (string dependencyName) ;

        IOMDependency addDependency (string parentClass) ;

        bool removeDependency (IOMDependency dependency) ;

        bool containsOID () ;

        void clearGeneralizationSubClassList() ;

        /// <summary>
        /// Subclass ids are stored as plain strings; they are added and removed one at a time or
        /// cleared all together.
        /// </summary>
        bool addToGeneralizationSubClassList (string subClassID) ;

        bool removeFromGeneralizationSubClassList (string remSubClassID) ;
    }
}
