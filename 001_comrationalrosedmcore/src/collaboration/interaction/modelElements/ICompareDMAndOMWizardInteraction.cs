using System.Collections;
using com.rational.rose.dm.core.collaboration.interaction.modelElements.iterators;
using com.rational.rose.dm.core.collaboration.model.core.extension.compare;

namespace com.rational.rose.dm.core.collaboration.interaction.modelElements
{
	/// <summary>
	/// This interface provides support for the Compare and sync operation between the Object Model and the Data Model. Compare and Sync is a vehicle for removing modeling gaps and losses when Database changes occur out of band or when gaps and losses occur between the Object Model and Data Model. This interface provides a bridge between the wizard framework for the application, allowing for a bridge between the functional requirements and the user interface integrity.
	/// </summary>
	public interface ICompareDMAndOMWizardInteraction : IWizardInteraction, IInteraction
	{
		bool IncludePrimaryKeys { get; set; }
		/// <summary>
		/// These three names are read-only, so they cannot be set through this interface.
		/// </summary>
		string TargetObjectModelName { get; }
		string SourceDataModelName { get; }
		IOMPackageInteraction DestinationPackage { get; set; }
		/// <summary>
		/// DestinationPackage and MappedPackage are separate settings of the same type,
		/// IOMPackageInteraction.
		/// </summary>
		IOMPackageInteraction MappedPackage { get; set; }
		string ModelName { get; }

		/// <summary>
		/// The getter returns an untyped ArrayList while the setter takes a typed array, so items
		/// read back need a cast.
		/// </summary>
		ArrayList getTransformDiffItems();
		void setTransformDiffItems(ITransformationDifferenceItem[] td);
		bool commitCompare(IStatusCallback statusCallback);
		bool commitCompareAndDiff(IStatusCallback statusCallback);
		IOMPackageIterator queryAllAvailablePackages();
	}
}
