/*
 * Holds the options of a compare run and commits it. The include flags are written through
 * set-only properties and read back through the has methods, and the sync items are swapped as a
 * whole array.
 */
using com.rational.rose.dm.core.collaboration.model.core.extension.compare;
using com.rational.rose.dm.core.collaboration.interaction.modelElements;

namespace com.rational.rose.dm.core.feature.invocation.construction
{
	public interface ICompareWizardInteraction : IEngineeringWizardInteraction, IWizardInteractionAdvisor
	{
		int ReverseEngineerType { get; set; }
		bool IndicesIncluded { set; }
		bool TriggersIncluded { set; }
		bool StoredProcedureIncluded { set; }
		bool ViewIncluded { set; }
		bool CommentsIncluded { set; }
		string ChangeSummary { get; }
		string DdlPathFileName { get; set; }
		bool QuotedIdentifiers { get; set; }
		bool FullyQualifiedNames { get; set; }
		bool Execute { get; set; }

		/// <summary>
		/// The status callback is named in full because this namespace also declares an
		/// IStatusCallback, and an unqualified name would resolve to that type instead of the
		/// modelElements one.
		/// </summary>
		bool commitCompare( com.rational.rose.dm.core.collaboration.interaction.modelElements.IStatusCallback statusCallback );

		bool hasIndicesIncluded();
		bool hasTriggersIncluded();
		bool hasStoredProcedureIncluded();
		bool hasViewIncluded();
		bool hasCommentsIncluded();

		ISyncItem[] getSyncItem();
		void setSyncItem( ISyncItem[] si );

		bool getHasDDLExport();
		com.rational.rose.dm.core.collaboration.interaction.modelElements.IStatusCallback getStatusCallBack();
	}
}
