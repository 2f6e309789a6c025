using System;
using com.rational.rose.dm.core.collaboration.model.core.extension.compare;
using com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data;
using com.rational.rose.dm.core.feature.invocation.construction;

namespace com.rational.rose.dm.core.feature.services.compare {

	/// <summary>
	/// Wizard state of the compare and sync of the focal schema with a database or a DDL script.
	/// commitCompare loads the target and compares it with the data model, giving the sync items;
	/// ChangeSummary and commit apply the actions the user chose on them through ProcessSyncAction.
	/// </summary>
	public class CompareWizardInteraction : ICompareWizardInteraction {

		/// <summary>ReverseEngineerType of a DDL script source; any other value is a database.</summary>
		public const int DDL_SCRIPT = 1;
		public const int DATABASE = 2;

		private CompareExecutive executive;
		private ITarget target = null;
		private int reverseEngineerType = DATABASE;
		private bool indicesIncluded = true;
		private bool triggersIncluded = true;
		private bool storedProcedureIncluded = true;
		private bool viewIncluded = true;
		private bool commentsIncluded = true;
		private string ddlPathFileName = "";
		private bool quotedIdentifiers = false;
		private bool fullyQualifiedNames = false;
		private bool execute = false;
		private ISyncItem[] syncItems = null;
		private IDatabase targetDatabase = null;
		private ProcessSyncAction processSyncAction = null;
		private com.rational.rose.dm.core.collaboration.interaction.modelElements.IStatusCallback statusCallback = null;

		public CompareWizardInteraction(CompareExecutive executive) {
			this.executive = executive;
		}

		public virtual ITarget Target {
			get {
				return target;
			}
			set {
				target = value;
			}
		}

		public virtual ITargetEnumerable querySupportedTargets() {
			return com.rational.rose.dm.core.feature.services.engineering.Target.getTargets();
		}

		public virtual int ReverseEngineerType {
			get {
				return reverseEngineerType;
			}
			set {
				reverseEngineerType = value;
			}
		}

		public virtual bool IndicesIncluded {
			set {
				indicesIncluded = value;
			}
		}

		public virtual bool TriggersIncluded {
			set {
				triggersIncluded = value;
			}
		}

		public virtual bool StoredProcedureIncluded {
			set {
				storedProcedureIncluded = value;
			}
		}

		public virtual bool ViewIncluded {
			set {
				viewIncluded = value;
			}
		}

		public virtual bool CommentsIncluded {
			set {
				commentsIncluded = value;
			}
		}

		/// <summary>
		/// The summary of the chosen actions; a new synchronization is prepared for the sync items
		/// as they stand, so hasGeneratedDDL answers for this summary.
		/// </summary>
		public virtual string ChangeSummary {
			get {
				processSyncAction = new ProcessSyncAction(executive, syncItems, targetDatabase);
				return processSyncAction.DMSyncSummary;
			}
		}

		public virtual string DdlPathFileName {
			get {
				return ddlPathFileName;
			}
			set {
				ddlPathFileName = value;
			}
		}

		public virtual bool QuotedIdentifiers {
			get {
				return quotedIdentifiers;
			}
			set {
				quotedIdentifiers = value;
			}
		}

		public virtual bool FullyQualifiedNames {
			get {
				return fullyQualifiedNames;
			}
			set {
				fullyQualifiedNames = value;
			}
		}

		public virtual bool Execute {
			get {
				return execute;
			}
			set {
				execute = value;
			}
		}

		public virtual bool hasIndicesIncluded() {
			return indicesIncluded;
		}

		public virtual bool hasTriggersIncluded() {
			return triggersIncluded;
		}

		public virtual bool hasStoredProcedureIncluded() {
			return storedProcedureIncluded;
		}

		public virtual bool hasViewIncluded() {
			return viewIncluded;
		}

		public virtual bool hasCommentsIncluded() {
			return commentsIncluded;
		}

		public virtual ISyncItem[] getSyncItem() {
			return syncItems;
		}

		public virtual void setSyncItem(ISyncItem[] si) {
			syncItems = si;
		}

		public virtual bool getHasDDLExport() {
			return processSyncAction != null && processSyncAction.HasDDL;
		}

		public virtual com.rational.rose.dm.core.collaboration.interaction.modelElements.IStatusCallback getStatusCallBack() {
			return statusCallback;
		}

		/// <summary>
		/// Loads the target (the DDL script or the database the wizard chose) and compares it with
		/// the focal schema; the differences become the sync items.
		/// </summary>
		public virtual bool commitCompare(com.rational.rose.dm.core.collaboration.interaction.modelElements.IStatusCallback statusCallback) {
			this.statusCallback = statusCallback;
			if (reverseEngineerType == DDL_SCRIPT) {
				CompareDDLScriptExecutive compareExecutive = new CompareDDLScriptExecutive(executive.Service, statusCallback, this);
				compareExecutive.execute();
				syncItems = compareExecutive.ISyncItem;
				targetDatabase = compareExecutive.TargetDatabase;
				return !compareExecutive.getfailed();
			}
			else {
				// The options go onto the target, where the readers look for them, as reverse
				// engineering does.
				target.IndicesIncluded = indicesIncluded;
				target.HasTrigger = triggersIncluded;
				target.HasStoredProcedure = storedProcedureIncluded;
				target.HasView = viewIncluded;
				target.CommentsIncluded = commentsIncluded;
				CompareDatabaseExecutive compareExecutive = new CompareDatabaseExecutive(executive.Service, statusCallback, this);
				compareExecutive.execute();
				syncItems = compareExecutive.ISyncItem;
				targetDatabase = compareExecutive.TargetDatabase;
				return !compareExecutive.getfailed();
			}
		}

		public virtual bool abort() {
			return true;
		}

		/// <summary>
		/// Applies the chosen actions: the data model side is committed to the model, the database
		/// side becomes a DDL script, saved to DdlPathFileName when one is given.
		/// </summary>
		public virtual bool commit() {
			// The compare executives abort the data model when they finish, so the synchronization
			// starts from the model as the host holds it.
			executive.Service.modelStoreDataModelConnection.refreshTransitoryModelStoreFromPersistentModelStore();
			if (processSyncAction == null) {
				processSyncAction = new ProcessSyncAction(executive, syncItems, targetDatabase);
				// Building the summary records which sides the synchronization changes (HasDDL).
				_ = processSyncAction.DMSyncSummary;
			}
			bool done = processSyncAction.commitSync();
			if (processSyncAction.HasDDL && ddlPathFileName != null && ddlPathFileName.Length > 0) {
				System.IO.StreamWriter writer = new System.IO.StreamWriter(ddlPathFileName);
				try {
					writer.Write(processSyncAction.getDDLScript());
				}
				finally {
					writer.Close();
				}
			}
			return done;
		}

		public virtual bool commit(com.rational.rose.dm.core.feature.invocation.construction.IStatusCallback statusCallback) {
			return commit();
		}
	}
}
