using com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data;

namespace com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data
{
    /// <summary>
    /// Element that can be rooted in a package. Passing null to root clears the package path to an
    /// empty string, and getOwningPackagePath returns null while the element is unrooted.
    /// </summary>
    public interface IPackageRootableObject : IAbstractDataModelElement, IOwningPackageCreator
    {
        //
        // Query the packageRootableObject to create the package path into this package rootable object.
        //
        void createOwningPackagePath(string owningPackagePath);


        //
        // Query to obtain the qualified package name that is currently assigned to this package
        // rootable object.  The null package name is returned if the package rootable object
        // does not participates within the "packageRootableObjects" role.
        //
        string getOwningPackagePath();


        //
        // Query the package rootable object to get the owning package for the association.
        // When the association is not currently bound within the qualifing package, then
        // this method returns null to indicate the package is currently unbound.
        //
        IPackage getOwningPackage();


        //
        // Test to query whether a packageRootableObject is currently rooted within a
        // qualifying package for its binding within the "packageRootableObjects" role.
        //
        bool isRooted();


        //
        // Query the packageRootableObject to root a package rootable object to a qualifying
        // package for the binding within the "packageRootableObjects" role.
        // This method guarantees that a qualifying package is currently associated to the
        // package rootable object and, in return, defines the package path within the package
        // rootable object to reflect the connecting package.  When the argument
        // <code>qualifyingPackage</code> is null, then this method guarantees that the package
        // path within the package rootable object is cleared to the empty String.
        //
        void root(IPackage owningPackage);
    }
}
