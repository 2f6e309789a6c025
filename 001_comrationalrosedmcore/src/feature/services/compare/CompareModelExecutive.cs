/*
 * Starts a compare between the focused schema of the session data model and the object model it is
 * mapped to. execute wraps the work in a startAction and completeAction pair on the persistent
 * object model. Inside, it builds a CompareModelWizardInteraction from the persistent root
 * package, the focal schema and the service. It copies the mapped object model's identifier into
 * the wizard when one is set, then hands the wizard to the user interaction connection's compare.
 */
using System;

namespace com.rational.rose.dm.core.feature.services.compare {
	using ErrorHandler = com.rational.rose.dm.core.feature.services.engineering.database.ErrorHandler;
    using ResourceLoader = com.rational.rose.dm.util.resources.ResourceLoader;
    using MessageID = com.rational.rose.dm.core.user.messageID;

	/// <summary>An implementation of the Compare execution that compares the focal
	/// schema of the Data Model with its mapped Object Model.
	/// </summary>
	public class CompareModelExecutive:AbstractCompareModelExecutive {
		virtual public CompareModelServices Service
		{
			get
			{
				return service;
			}
			
		}
		
		protected internal com.rational.rose.dm.core.feature.invocation.construction.ICompareModelWizardInteraction wizardInteraction = null;
		
		/// <summary>
		/// Uses the base constructor without a status callback, so the base update methods cannot
		/// be used by this executive.
		/// </summary>
		public CompareModelExecutive(CompareModelServices services):base(services)
		{
		}
		
		public override void  execute()
		{
			com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.IDataModel dataModel = service.DataModel;
			com.rational.rose.dm.core.feature.invocation.construction.IUserInteractionConnection userInteractionConnection = service.UserInteractionConnection;

			com.rational.rose.dm.core.collaboration.model.store.persistent.interfaces.objectmodel.IOMFactory persistentOM = service.PersistentObjectModel;
			persistentOM.startAction();
			
			com.rational.rose.dm.core.collaboration.model.store.persistent.interfaces.objectmodel.IOMPackage rootPackage =
				persistentOM.RootPackage;

			com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.ISchema schema = dataModel.FocalSchema;
			
			com.rational.rose.dm.core.feature.invocation.construction.ICompareModelWizardInteraction compareWizardInteraction = new CompareModelWizardInteraction(rootPackage, schema, service);
			
			// Needs a focused schema with a traceability link. A null or empty source identifier
			// leaves MappedObjectModelUID unset on the wizard.
			com.rational.rose.dm.core.collaboration.model.store.IUniqueIdentity mappedobjecttodm = schema.TraceabilityLink.SourceUniqueIdentity;
			
			System.String oUID = mappedobjecttodm.Identifier;
			if (oUID != null && oUID.Length > 0)
			{
				compareWizardInteraction.MappedObjectModelUID = oUID;
			}
			
			UserInteractionConnection.compare(compareWizardInteraction);
			
			persistentOM.completeAction();
		}
	}
}
