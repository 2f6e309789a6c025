/*
 * Declares the calls that involve the user. It opens the engineering, compare and transformation
 * wizards, runs an interact call for each kind of data-model element, and shows errors,
 * notifications, warnings and confirmation requests. It also asks for file names and connection
 * strings, and writes to a log. Wizards receive an interaction object holding the options, and
 * element calls can take an IModelStoreInteractionAdvisor as a second argument. Messages are named
 * by an int identity plus a feature identity, given either as a service interface that selects the
 * overload or as a plain int.
 */
using com.rational.rose.dm.core.feature.services;
using com.rational.rose.dm.core.feature.services.editing;
using com.rational.rose.dm.core.feature.services.engineering;
using com.rational.rose.dm.core.feature.services.engineering.database;
using com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data;
using com.rational.rose.dm.core.feature.services.engineering.language;
using com.rational.rose.dm.core.feature.services.transformation;

namespace com.rational.rose.dm.core.feature.invocation.construction
{
	/// <summary>
	/// All methods except queryFileName, queryConnectionString and the log writers return an
	/// IUserInteractionReturnResult, read through flags such as Yes, Cancel or Stop. Those two
	/// query methods return strings, and the log writers return nothing.
	/// </summary>
	public interface IUserInteractionConnection
	{
		/// <summary>
		/// The wizard methods take an interaction object that holds the chosen options and, through
		/// IWizardInteractionAdvisor, can also commit them with a status callback.
		/// </summary>
		IUserInteractionReturnResult forwardEngineer( IForwardEngineeringWizardInteraction forwardEngineeringWizardInteraction );

		/// <summary>
		/// Overloads are chosen at compile time from the argument's static type. An element held as
		/// object, or as a broader interface not listed here, binds to none of them, and a bare
		/// null literal is ambiguous among these reference-type overloads.
		/// </summary>
		IUserInteractionReturnResult interact( IDatabase database);
		/// <summary>
		/// The two-argument form also passes an IModelStoreInteractionAdvisor, whose
		/// refreshDataModel takes the same sbyte graph configuration type and class depth that
		/// IGraphConfigurationProvider reports.
		/// </summary>
		IUserInteractionReturnResult interact( IDatabase database, IModelStoreInteractionAdvisor modelStoreInteractionAdvisor );
		IUserInteractionReturnResult interact( ISchema schema );
		IUserInteractionReturnResult interact( ISchema schema, IModelStoreInteractionAdvisor modelStoreInteractionAdvisor );
		IUserInteractionReturnResult interact( IDomainPackage domainPackage );
		IUserInteractionReturnResult interact( IDomainPackage domainPackage, IModelStoreInteractionAdvisor modelStoreInteractionAdvisor );
		IUserInteractionReturnResult interact( ITable table );
		IUserInteractionReturnResult interact( ITable table, IModelStoreInteractionAdvisor modelStoreInteractionAdvisor );
		IUserInteractionReturnResult interact( ITableSpace tableSpace );
		IUserInteractionReturnResult interact( ITableSpace tableSpace, IModelStoreInteractionAdvisor modelStoreInteractionAdvisor );
		IUserInteractionReturnResult interact( IStoredProcedure storedProcedure );
		IUserInteractionReturnResult interact( IStoredProcedure storedProcedure, IModelStoreInteractionAdvisor modelStoreInteractionAdvisor );
		IUserInteractionReturnResult interact( IStoredProcedurePackage storedProcedurePackage );
		IUserInteractionReturnResult interact( IStoredProcedurePackage storedProcedurePackage, IModelStoreInteractionAdvisor modelStoreInteractionAdvisor );
		IUserInteractionReturnResult interact( IDomain domain );
		IUserInteractionReturnResult interact( IDomain domain, IModelStoreInteractionAdvisor modelStoreInteractionAdvisor );
		IUserInteractionReturnResult interact( ITrigger trigger );
		IUserInteractionReturnResult interact( ITrigger trigger, IModelStoreInteractionAdvisor modelStoreInteractionAdvisor );
		IUserInteractionReturnResult interact( IColumn column );
		IUserInteractionReturnResult interact( IColumn column, IModelStoreInteractionAdvisor modelStoreInteractionAdvisor );
		IUserInteractionReturnResult interact( IUniqueConstraint uniqueConstraint );
		IUserInteractionReturnResult interact( IUniqueConstraint uniqueConstraint, IModelStoreInteractionAdvisor modelStoreInteractionAdvisor );
		IUserInteractionReturnResult interact( IReferenceConstraint referenceConstraint );
		IUserInteractionReturnResult interact( IReferenceConstraint referenceConstraint, IModelStoreInteractionAdvisor modelStoreInteractionAdvisor );
		IUserInteractionReturnResult interact( IIndexConstraint indexConstraint );
		IUserInteractionReturnResult interact( IIndexConstraint indexConstraint, IModelStoreInteractionAdvisor modelStoreInteractionAdvisor );
		IUserInteractionReturnResult interact( IValueConstraint valueConstraint );
		IUserInteractionReturnResult interact( IValueConstraint valueConstraint, IModelStoreInteractionAdvisor modelStoreInteractionAdvisor );
		IUserInteractionReturnResult interact( IRelationship relationship );
		IUserInteractionReturnResult interact( IRelationship relationship, IModelStoreInteractionAdvisor modelStoreInteractionAdvisor );

		// interact with domain mehtod
		IUserInteractionReturnResult interactWithDomain(IValueConstraint domainValueConstraint);
		/// <summary>
		/// interactWithDomain needs its own name because interact(IValueConstraint) already takes
		/// that parameter list, and two overloads cannot share one signature. interactWithView does
		/// the same for ITrigger.
		/// </summary>
		IUserInteractionReturnResult interactWithDomain(IValueConstraint domainValueConstraint, IModelStoreInteractionAdvisor modelStoreInteractionAdvisor );

		// interact with view methods
		IUserInteractionReturnResult interact( IView view );
		IUserInteractionReturnResult interact( IView view, IModelStoreInteractionAdvisor modelStoreInteractionAdvisor );
		IUserInteractionReturnResult interact( IViewColumn viewColumn );
		IUserInteractionReturnResult interact( IViewColumn viewColumn, IModelStoreInteractionAdvisor modelStoreInteractionAdvisor );
		IUserInteractionReturnResult interactWithView( ITrigger viewTrigger);
		IUserInteractionReturnResult interactWithView( ITrigger viewTrigger, IModelStoreInteractionAdvisor modelStoreInteractionAdvisor );

		// Language services
		IUserInteractionReturnResult showError( ILanguageTranslationServices featureIdentity, int errorMessageIdentity );
		/// <summary>
		/// These message methods overload on the static type of featureIdentity. A service object
		/// implementing two of the four service interfaces must therefore be cast to one of them,
		/// or the call fails to compile as ambiguous.
		/// </summary>
		IUserInteractionReturnResult showError( ILanguageTranslationServices featureIdentity, int errorMessageIdentity, string[] errorMessageParameters );
		IUserInteractionReturnResult showNotification( ILanguageTranslationServices featureIdentity, int notificationMessageIdentity );
		IUserInteractionReturnResult showNotification( ILanguageTranslationServices featureIdentity, int notificationMessageIdentity, string[] notificationMessageParameters );
		IUserInteractionReturnResult showWarning( ILanguageTranslationServices featureIdentity, int warningMessageIdentity );
		IUserInteractionReturnResult showWarning( ILanguageTranslationServices featureIdentity, int warningMessageIdentity, string[] warningMessageParameters );
		IUserInteractionReturnResult requestConfirmation( ILanguageTranslationServices featureIdentity, int confirmationMessageIdentity );
		IUserInteractionReturnResult requestConfirmation( ILanguageTranslationServices featureIdentity, int confirmationMessageIdentity, string[] confirmationMessageParameters );

		// Model editing services

		// Warnings recognized by the editing service
		IUserInteractionReturnResult showWarningForModelEditingServices( int warningMessageIdentity, string[] warningMessageParameters );

		// Generic methods
		IUserInteractionReturnResult showError( IModelEditingServices featureIdentity, int errorMessageIdentity );
		/// <summary>
		/// Like every feature group, model editing offers each message kind both without and with a
		/// string[] of message parameters, eight methods in all.
		/// </summary>
		IUserInteractionReturnResult showError( IModelEditingServices featureIdentity, int errorMessageIdentity, string[] errorMessageParameters );
		IUserInteractionReturnResult showNotification( IModelEditingServices featureIdentity, int notificationMessageIdentity );
		IUserInteractionReturnResult showNotification( IModelEditingServices featureIdentity, int notificationMessageIdentity, string[] notificationMessageParameters );
		IUserInteractionReturnResult showWarning( IModelEditingServices featureIdentity, int warningMessageIdentity );
		IUserInteractionReturnResult showWarning( IModelEditingServices featureIdentity, int warningMessageIdentity, string[] warningMessageParameters );
		IUserInteractionReturnResult requestConfirmation( IModelEditingServices featureIdentity, int confirmationMessageIdentity );
		IUserInteractionReturnResult requestConfirmation( IModelEditingServices featureIdentity, int confirmationMessageIdentity, string[] confirmationMessageParameters );

		// Database services
		IUserInteractionReturnResult showError( IPhysicalDatabaseServices featureIdentity, int errorMessageIdentity );
		IUserInteractionReturnResult showError( IPhysicalDatabaseServices featureIdentity, int errorMessageIdentity, string[] errorMessageParameters );
		IUserInteractionReturnResult showNotification( IPhysicalDatabaseServices featureIdentity, int notificationMessageIdentity );
		IUserInteractionReturnResult showNotification( IPhysicalDatabaseServices featureIdentity, int notificationMessageIdentity, string[] notificationMessageParameters );
		IUserInteractionReturnResult showWarning( IPhysicalDatabaseServices featureIdentity, int warningMessageIdentity );
		IUserInteractionReturnResult showWarning( IPhysicalDatabaseServices featureIdentity, int warningMessageIdentity, string[] warningMessageParameters );
		IUserInteractionReturnResult requestConfirmation( IPhysicalDatabaseServices featureIdentity, int confirmationMessageIdentity );
		IUserInteractionReturnResult requestConfirmation( IPhysicalDatabaseServices featureIdentity, int confirmationMessageIdentity, string[] confirmationMessageParameters );

		// Synchronization services
		IUserInteractionReturnResult showError( ITransformationAndSynchronizationServices featureIdentity, int errorMessageIdentity );
		/// <summary>
		/// ICompareModelServices extends ITransformationAndSynchronizationServices, so
		/// showError(compareModelServices, id) with an ICompareModelServices argument resolves to
		/// this group without a cast.
		/// </summary>
		IUserInteractionReturnResult showError( ITransformationAndSynchronizationServices featureIdentity, int errorMessageIdentity, string[] errorMessageParameters );
		IUserInteractionReturnResult showNotification( ITransformationAndSynchronizationServices featureIdentity, int notificationMessageIdentity );
		IUserInteractionReturnResult showNotification( ITransformationAndSynchronizationServices featureIdentity, int notificationMessageIdentity, string[] notificationMessageParameters );
		IUserInteractionReturnResult showWarning( ITransformationAndSynchronizationServices featureIdentity, int warningMessageIdentity );
		IUserInteractionReturnResult showWarning( ITransformationAndSynchronizationServices featureIdentity, int warningMessageIdentity, string[] warningMessageParameters );
		IUserInteractionReturnResult requestConfirmation( ITransformationAndSynchronizationServices featureIdentity, int confirmationMessageIdentity );
		IUserInteractionReturnResult requestConfirmation( ITransformationAndSynchronizationServices featureIdentity, int confirmationMessageIdentity, string[] confirmationMessageParameters );

		// Wizards
		IUserInteractionReturnResult reverseEngineer( IReverseEngineeringWizardInteraction reverseEngineeringWizardInteraction );
		/// <summary>
		/// compare has one overload per wizard interaction type. ICompareWizardInteraction's
		/// commitCompare takes the modelElements status callback, not the IStatusCallback of this
		/// namespace.
		/// </summary>
		IUserInteractionReturnResult compare( ICompareWizardInteraction compareWizardInteraction );
		IUserInteractionReturnResult compare( ICompareModelWizardInteraction compareModelWizardInteraction );
		/// <summary>
		/// Both transformation interactions extend IAdvisor, not IWizardInteractionAdvisor, which
		/// is where the other wizards get commit.
		/// </summary>
		IUserInteractionReturnResult transformToDataModel( IObjectModelToDataModelTransformationInteraction objectModelToDataModelTransformationInteraction );
		IUserInteractionReturnResult transformToObjectModel( IDataModelToObjectModelTransformationInteraction dataModelToObjectModelTransformationInteraction );

		/// <summary>
		/// This showWarning takes a bare message identity, so it binds only when no feature
		/// identity is passed; the feature-typed overloads need two or three arguments.
		/// </summary>
		IUserInteractionReturnResult showWarning(int warningMessageIdentity);

		string queryFileName( bool isForSaving, string fileExtension );
		/// <summary>
		/// Takes a connection string and returns one, so a caller can start from the output of
		/// ITarget.formatConnectionString.
		/// </summary>
		string queryConnectionString( string connectionString );

		// Handlers for messages will be placed in the log window.
		void writeLogMessage(string logMessage);
		/// <summary>
		/// Model-editing log messages come through this method, since no writeLogMessage overload
		/// takes an IModelEditingServices. showWarningForModelEditingServices plays the same role
		/// for warnings.
		/// </summary>
		void writeLogMessageForModelEditingServices(int logMessageIdentity, string[] logMessageParameters);

		// Language services
		void writeLogMessage( ILanguageTranslationServices featureIdentity, int logMessageIdentity );
		void writeLogMessage( ILanguageTranslationServices featureIdentity, int logMessageIdentity, string[] logMessageParameters );

		// Database services
		void writeLogMessage( IPhysicalDatabaseServices featureIdentity, int logMessageIdentity );
		void writeLogMessage( IPhysicalDatabaseServices featureIdentity, int logMessageIdentity, string[] logMessageParameters );

		// Transformation services
		void writeLogMessage( ITransformationAndSynchronizationServices featureIdentity, int logMessageIdentity );
		void writeLogMessage( ITransformationAndSynchronizationServices featureIdentity, int logMessageIdentity, string[] logMessageParameters );

		/// <summary>
		/// Here the feature is a plain int rather than a service object, the same shape as the
		/// featureIdentification, statusMessageIdentity and parameters of
		/// IStatusCallback.updateWithMessage.
		/// </summary>
		void writeLogMessage( int featureIdentity, int logMessageIdentity, string[] logMessageParameters );
	}
}
