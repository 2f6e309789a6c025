using System;
namespace com.rational.rose.dm.core.feature.services.transformation {
	
	using AbstractCrossModelFeatureService = com.rational.rose.dm.core.feature.services.AbstractCrossModelFeatureService;
	using IFeatureExecutive = com.rational.rose.dm.core.feature.services.IFeatureExecutive;
	/// <summary>A use case of the CrossModelView (eg, for synchronization).  Each use
	/// case shares the same DataModel Store and OM Store.  The DataModel Store is
	/// persistent, while the OM Store is remains transitory throughout the
	/// session.
	/// </summary>
	public class TransformationAndSynchronizationServices:AbstractCrossModelFeatureService, 
				com.rational.rose.dm.core.feature.services.transformation.ITransformationAndSynchronizationServices {
		virtual public com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.IDataModel DataModel
		{
			get
			{
				// Both getters return the transitory models, so edits made through them stay
				// pending until a commit method is called.
				return TransitoryDataModel;
			}
			
		}
		virtual public com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.objectmodel.IObjectModel ObjectModel
		{
			get
			{
				return TransitoryObjectModel;
			}
			
		}
		virtual public com.rational.rose.dm.core.collaboration.model.store.persistent.interfaces.objectmodel.IOMFactory PersistentObjectModel
		{
			get
			{
				// This is the persistent store rather than the transitory one, so changes made
				// here are not undone by abortObjectModel.
				return modelStoreObjectModelConnection.PersistentObjectModel;
			}
			
		}
		virtual public com.rational.rose.dm.core.feature.invocation.construction.IUserInteractionConnection UserInteractionConnection
		{
			get
			{
				return userInteractionConnection;
			}
			
		}
		/// <summary>Construct a new TransformationAndSynchronizationServices object that provides services to the calling session responsible for
		/// synchronization.
		/// Synchronization is a Data Model to Object Model transformation session.
		/// </summary>
		public TransformationAndSynchronizationServices(com.rational.rose.dm.core.collaboration.model.store.connection.IModelStoreDataModelConnection modelStoreDataModelConnection, com.rational.rose.dm.core.collaboration.model.store.connection.IModelStoreObjectModelConnection modelStoreObjectModelConnection, com.rational.rose.dm.core.feature.invocation.construction.IUserInteractionConnection userInteractionConnection):base(modelStoreDataModelConnection, modelStoreObjectModelConnection, userInteractionConnection)
		{
			// The transitory data model is reloaded from the persistent store when the object is
			// built, so a new services object starts from the persisted state and drops
			// uncommitted changes.
			this.modelStoreDataModelConnection.refreshTransitoryModelStoreFromPersistentModelStore();
		}
		
		/// <summary>Returns a runnable transition process capable of transforming a selected Object Model into a Data Model.
		/// </summary>
		public virtual IFeatureExecutive createObjectModelToDataModelTransformationExecutive()
		{
			return new ObjectModelToDataModelTransformationExecutive(this);
		}
		
		/// <summary>Returns a runnable transition process capable of transforming a selected Data Model into an Object Model.
		/// </summary>
		public virtual IFeatureExecutive createDataModelToObjectModelTransformationExecutive()
		{
			return new DataModelToObjectModelTransformationExecutive(this);
		}
		
		/// <summary>Returns a runnable transition process capable of migrating a single package's Object Model from an older to a newer schema.  A comparison is performed on the
		/// two Object Models to determine whether migration should take place.
		/// </summary>
		public virtual IFeatureExecutive createSchemaMigrationExecutive()
		{
			return new SchemaMigrationExecutive(this);
		}
		
		/// <summary>Aborts (undoes) the effects of all changes pending in the transitory Data Model.
		/// </summary>
		public virtual void  abortDataModel()
		{
			// This affects only the data model store; the object model store has its own
			// abortObjectModel and commitObjectModel.
			modelStoreDataModelConnection.abortTransitoryModelStore();
		}
		
		/// <summary>Commits (applies) to the persistent Data Model the changes pending in the transitory Data Model.
		/// </summary>
		public virtual void  commitDataModel()
		{
			modelStoreDataModelConnection.commitTransitoryModelStoreToPersistentModelStore();
		}
		
		/// <summary>Aborts (undoes) the effects of all changes pending in the transitory Object Model.
		/// </summary>
		public virtual void  abortObjectModel()
		{
			modelStoreObjectModelConnection.abortTransitoryModelStore();
		}
		
		/// <summary>Commits (applies) to the persistent Object Model the changes pending in the transitory Object Model.
		/// </summary>
		public virtual void  commitObjectModel()
		{
			modelStoreObjectModelConnection.commitTransitoryModelStoreToPersistentModelStore();
		}
	}
}
