/*
 * Contract for objects that create an IPackage from a given package name.
 */
namespace com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data
{
	public interface IOwningPackageCreator
	{
		IPackage createOwningPackage(string packageName);
	}
}
