/*
 * Holds options for a transformation: a destination package, chosen from those
 * queryAllAvailablePackages enumerates, and write-only flags that are read back through the has
 * methods.
 */
using com.rational.rose.dm.core.feature.services;

namespace com.rational.rose.dm.core.feature.invocation.construction
{
	public interface IDataModelToObjectModelTransformationInteraction : IAdvisor
	{
		IObjectModelPackage DestinationPackage { get; set; }
		bool PrimaryKeysIncluded { set; }
		string Prefix { get; set; }
		bool DeleteExtraElementsInDest { set; }

		bool hasPrimaryKeysIncluded();
		IObjectModelPackageEnumerable queryAllAvailablePackages();
		bool hasDeleteExtraElementsInDest();
	}
}
