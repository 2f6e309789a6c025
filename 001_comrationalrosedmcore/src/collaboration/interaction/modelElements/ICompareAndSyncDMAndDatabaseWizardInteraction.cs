using com.rational.rose.dm.core.collaboration.interaction.modelElements.iterators;
using com.rational.rose.dm.core.collaboration.model.core.extension.compare;

namespace com.rational.rose.dm.core.collaboration.interaction.modelElements
{
	/// <summary>
	/// This interface provides support for DataModeler's ability to perform a compare and sync operation
	/// between the modeling data and either the database or the data model objects.  In this respect,
	/// the interface serves as a bridge between the Wizard framework components for the application and the
	/// user interface integrity therein, and the functional requirements of doing work for a compare and sync.
	/// Compare and Sync is a vehicle for removing modeling gaps and losses when Database changes occur out of
	/// band or when gaps and losses occur between the Object Model and Data Model.
	/// </summary>
	public interface ICompareAndSyncDMAndDatabaseWizardInteraction : IWizardInteraction, IInteraction
	{
		/// <summary>
		/// Target is a settable property here, while IDMEngineerWizardInteraction uses getTarget
		/// and setTarget methods.
		/// </summary>
		ITargetInteraction Target { get; set; }
		string SaveDDLScriptPath { get; set; }
		bool CompareComments { get; set; }
		bool Execute { get; set; }
		bool CompareIndexes { get; set; }
		bool CompareStoredProcedures { get; set; }
		bool CompareTriggers { get; set; }
		bool CompareViews { get; set; }
		bool QuotedIdentifiers { get; set; }
		bool FullyQualifiedNames { get; set; }
		ISyncItemIterator SyncItems { get; }
		/// <summary>
		/// A write-only array setter beside the SyncItems iterator getter. Values set here cannot
		/// be read back through this property.
		/// </summary>
		ISyncItem[] SyncItem { set; }
		string ChangeSummary { get; }
		int ReverseEngineerType { get; set; }

		bool abort();

		/// <summary>
		/// Both commit overloads return bool; a status-callback form also exists for commitCompare.
		/// </summary>
		bool commit();
		bool commit(IStatusCallback statusCallback);

		bool commitCompare(IStatusCallback statusCallback);
		bool hasGeneratedDDL();
	}
}
