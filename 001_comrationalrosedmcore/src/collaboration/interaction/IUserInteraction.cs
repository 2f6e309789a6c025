/*
 * Declares registry path constants, integer result codes for user interactions, and the
 * IUserInteraction contract through which core code asks the host for file names, connection
 * strings, confirmations, errors, warnings, notifications, progress and log output. Editing of
 * model elements and wizards goes through the interactWith..., engineering, transform and compare
 * methods: the caller passes a configurator interface and gets an int back. The registry roots for
 * the add-ins are built on ROSE_KEY_ROOT, so "Software\Rational Software\Rose" plus "\AddIns\Data
 * Modeler" gives DATA_MODELER_REG_KEY_ROOT.
 */
using System;

using com.rational.rose.dm.core.collaboration.interaction.modelElements;

namespace com.rational.rose.dm.core.collaboration.interaction
{
	public struct RegistryConsts_Fields
	{
		public static readonly Guid DATA_MODELER_CLSID;
		/// <summary>
		/// Backslashes separate subkeys, so this path is nested three levels below ROSE_KEY_ROOT.
		/// </summary>
		public static readonly string DATA_MODELER_REG_KEY_ROOT = "Software\\Rational Software\\Rose\\AddIns\\Data Modeler";
		public static readonly string DATA_MODELER_TOOL_NAME = "Data Modeler";
		/// <summary>
		/// A relative subkey name with no separators, meant to sit under one of the root paths
		/// above.
		/// </summary>
		public static readonly string EVENTS_SUB_KEY = "Events";
		public static readonly string GENERATED_DLL_NAME;
		public static readonly Guid ROSE_2_DM_COMM_CLSID;
		public static readonly string ROSE_2_DM_COMM_REG_KEY_ROOT = "Software\\Rational Software\\Rose\\AddIns\\Rose2DMCommunicator";
		public static readonly string ROSE_2_DM_COMM_TOOL_NAME = "Rose2DMCommunicator";
		public static readonly string ROSE_KEY_ROOT = "Software\\Rational Software\\Rose";
		public static readonly string HELP_DIR_VALUE = "HelpFileDir";
	}

	/// <summary>
	/// Status constants used to indicate that an interaction was finished successfully or cancelled (etc.)
	/// </summary>
	public struct UserInteractionResult_Fields
	{
		/// <summary>
		/// Each value is a distinct power of two, so an OR-combination decodes unambiguously; for
		/// example, yes | no = 12 sets only bits 4 and 8.
		/// </summary>
		public const int ok = 1;
		public const int cancel = 2;
		public const int yes = 4;
		public const int no = 8;
		public const int stop = 16;
		/// <summary>
		/// The leading underscore is needed because continue is a C# keyword.
		/// </summary>
		public const int _continue = 32;
	}

	/// <summary>
	/// This interface provides support for the data modeler tool application to set feedback requests
	/// in the host modeling tool, along with other uses.
	/// </summary>
	public interface IUserInteraction
	{
		string queryFileName(bool isForSaving, string fileExtension);
		string queryConnectionString(string initialConnection);
		int requestConfirmation(int whichFeature, int requestNumber, object parameters);
		int showError(int whichFeature, int errorMessageID, object parameters);
		int showNotification(int whichFeature, int notificationMessageID, object parameters);
		int showWarning(int whichFeature, int warningMessageID, object parameters);
		int updateProgress(int whichFeature, int progressMessageID, object parameters, int percentComplete);

		void writeLogMessage(string message);
		void writeLocalizedLogMessage(int whichFeature, int warningMessageID, object parameters);

		int interactWithCheckConstraint(ICheckConstraintInteraction configurator);
		int interactWithColumn(IColumnInteraction configurator);
		int interactWithDatabase(IDatabaseInteraction configurator);
		int interactWithKeyConstraint(IKeyConstraintInteraction configurator);
		int interactWithIndexConstraint(IIndexInteraction configurator);
		int interactWithPackage(IPackageInteraction configurator);
		int interactWithRelationship(IRelationshipInteraction configurator);
		int interactWithSchema(ISchemaInteraction configurator);
		int interactWithDomainPackage(IDomainPackageInteraction configurator);
		/// <summary>
		/// Uses the same configurator type as interactWithCheckConstraint, so callers select table
		/// or domain handling by method, not by argument type.
		/// </summary>
		int interactWithDomainCheckConstraint(ICheckConstraintInteraction configurator);
		int interactWithSchemaRoot(ISchemaRootInteraction configurator);
		int interactWithTable(ITableInteraction configurator);
		int interactWithTableSpace(ITablespaceInteraction configurator);
		int interactWithStoredProcedure(IStoredProcedureInteraction configurator);
		int interactWithStoredProcedurePackage(IStoredProcedureContainerInteraction configurator);
		int interactWithDomain(IDomainInteraction configurator);
		int interactWithTrigger(ITriggerInteraction configurator);
		int interactWithView(IViewInteraction configurator);
		int interactWithViewColumn(IViewColumnInteraction configurator);
		/// <summary>
		/// Shares ITriggerInteraction with interactWithTrigger, separating view triggers by method
		/// name only.
		/// </summary>
		int interactWithViewTrigger(ITriggerInteraction configurator);

		int forwardEngineer(IForwardEngWizardInteraction configurator);
		int reverseEngineer(IReverseEngWizardInteraction configurator);
		int transformToDataModel(IOMTransformerInteraction configurator);
		int transformToObjectModel(IDMTransformerInteraction configurator);
		int compare(ICompareAndSyncDMAndDatabaseWizardInteraction configurator);
		/// <summary>
		/// Overloaded with the compare above, so the static type of the configurator decides which
		/// one is called at compile time.
		/// </summary>
		int compare(ICompareDMAndOMWizardInteraction configurator);
	}
}
