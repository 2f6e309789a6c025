namespace com.rational.rose.dm.core.collaboration.model.store.connection
{
	using IPersistentModelStoreSeed = com.rational.rose.dm.core.feature.invocation.construction.IPersistentModelStoreSeed;
	using ITransitoryModelStoreSeed = com.rational.rose.dm.core.feature.invocation.construction.ITransitoryModelStoreSeed;
	using IDataModelPersistentTransitoryMediator = com.rational.rose.dm.core.collaboration.model.store.mediation.IDataModelPersistentTransitoryMediator;
	using IDataModelTransitoryPersistentMediator = com.rational.rose.dm.core.collaboration.model.store.mediation.IDataModelTransitoryPersistentMediator;
	using IDataModel = com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.IDataModel;
	using DataModelFactory = com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.DataModelFactory;
	using IGraphConfiguration = com.rational.rose.dm.core.collaboration.model.store.transitory.graph.configuration.IGraphConfiguration;
	using IIdentifierCounter = com.rational.rose.dm.core.collaboration.model.core.identifier.IIdentifierCounter;
	using IdentifierCounter = com.rational.rose.dm.core.collaboration.model.core.identifier.IdentifierCounter;
	
	/// <summary>
	/// Connects the data model of the host to a transitory data model. A refresh builds the
	/// transitory model from the host model, as far as the transitory seed's graph configuration
	/// reaches; a commit writes the transitory model back to the host and then runs the
	/// finalizer, if any.
	/// </summary>
	public class ModelStoreDataModelConnection : ModelStoreConnection, IModelStoreDataModelConnection
	{
		private IDataModel transitoryDataModel;
		private IModelStoreConnectionFinalizer modelStoreConnectionFinalizer;
		
		public virtual IDataModel TransitoryDataModel
		{
			get
			{
				return transitoryDataModel;
			}
		}
		
		public virtual ITransitoryModelStoreSeed TransitoryModelStoreSeed
		{
			get
			{
				return transitoryModelStoreSeed;
			}
		}
		
		internal ModelStoreDataModelConnection(IPersistentModelStoreSeed persistentModelStoreSeed, ITransitoryModelStoreSeed transitoryModelStoreSeed):this(persistentModelStoreSeed, transitoryModelStoreSeed, null)
		{
		}
		
		internal ModelStoreDataModelConnection(IPersistentModelStoreSeed persistentModelStoreSeed, ITransitoryModelStoreSeed transitoryModelStoreSeed, IModelStoreConnectionFinalizer modelStoreConnectionFinalizer):base(persistentModelStoreSeed, transitoryModelStoreSeed)
		{
			this.modelStoreConnectionFinalizer = modelStoreConnectionFinalizer;
			transitoryDataModel = createTransitoryDataModel();
		}
		
		public override void  commitTransitoryModelStoreToPersistentModelStore()
		{
			IDataModelTransitoryPersistentMediator mediator = modelStoreMediatorFactory.createDataModelTransitoryPersistentMediator(persistentModelStoreSeed, transitoryDataModel);
			applyActionVisibility(mediator);
			mediator.execute();
			if (modelStoreConnectionFinalizer != null)
				modelStoreConnectionFinalizer.execute();
		}
		
		/// <summary>
		/// Any element read from the earlier transitory model belongs to the discarded graph
		/// afterwards and must be read again.
		/// </summary>
		public override void  refreshTransitoryModelStoreFromPersistentModelStore()
		{
			transitoryDataModel = createTransitoryDataModel();
			refreshTransitoryDataModel();
		}
		
		/// <summary>
		/// Builds into the current transitory model, whose maps keep an element already there, so
		/// the elements callers hold (a schema to relocate, a table to load) stay in the model.
		/// </summary>
		public virtual void  refreshCurrentTransitoryModel(IGraphConfiguration graphConfiguration)
		{
			transitoryDataModel.resetGraphConfiguration(graphConfiguration);
			refreshTransitoryDataModel();
		}
		
		/// <summary>
		/// The pending changes are dropped with the transitory model; a new, empty one takes its
		/// place until the next refresh.
		/// </summary>
		public override void  abortTransitoryModelStore()
		{
			transitoryDataModel = createTransitoryDataModel();
		}
		
		public virtual IDataModel createDisconnectedTransitoryDataModel()
		{
			return createDisconnectedTransitoryDataModel(transitoryDataModel);
		}
		
		/// <summary>
		/// A model without connection to the host, numbering its identifiers with the counter of
		/// the reference model so that names generated in both do not collide; a reference not
		/// yet refreshed has no counter, and the model then starts its own.
		/// </summary>
		public virtual IDataModel createDisconnectedTransitoryDataModel(IDataModel referenceConnectedTransitoryDataModel)
		{
			IDataModel disconnectedDataModel = new DataModelFactory().createDataModel();
			IIdentifierCounter identifierCounter = referenceConnectedTransitoryDataModel.IdentifierDefinitionState;
			disconnectedDataModel.IdentifierDefinitionState = identifierCounter != null ? identifierCounter : new IdentifierCounter();
			disconnectedDataModel.ModelName = referenceConnectedTransitoryDataModel.ModelName;
			return disconnectedDataModel;
		}
		
		private IDataModel createTransitoryDataModel()
		{
			return new DataModelFactory().createDataModel(transitoryModelStoreSeed);
		}
		
		private void  refreshTransitoryDataModel()
		{
			IDataModelPersistentTransitoryMediator mediator = modelStoreMediatorFactory.createDataModelPersistentTransitoryMediator(persistentModelStoreSeed, transitoryDataModel);
			applyActionVisibility(mediator);
			mediator.execute();
		}
	}
}
