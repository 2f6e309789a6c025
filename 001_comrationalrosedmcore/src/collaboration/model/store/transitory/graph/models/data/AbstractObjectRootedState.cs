/*
 * Abstract contract for a rooting state that reports an owning package, that package's path, and
 * whether the object is rooted; subclasses supply all three.
 */
namespace com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data
{
    internal abstract class AbstractObjectRootedState
    {
        internal abstract IPackage OwningPackage
        {
            get;

        }
        internal abstract string OwningPackagePath
        {
            get;
        }

        internal abstract bool Rooted
        {
            get;
        }

        protected AbstractObjectRootedState()
        {
        }

    }
}
