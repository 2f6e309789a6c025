/*
 * Creates the four mediator kinds that link a persistent model store to a transitory data or
 * object model. Each method takes a persistent-store seed plus the transitory model and returns a
 * newly constructed mediator behind its interface. Nothing is cached, so every call yields a fresh
 * instance, and the methods are virtual so a subclass can return other implementations.
 */
namespace com.rational.rose.dm.core.collaboration.model.store.mediation
{
  using System.Xml.Serialization;
	
	using IDataModel = com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.IDataModel;
	using IObjectModel = com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.objectmodel.IObjectModel;
	using IPersistentModelStoreSeed = com.rational.rose.dm.core.feature.invocation.construction.IPersistentModelStoreSeed;
	

	public class ModelStoreMediatorFactory : IModelStoreMediatorFactory
	{
		
		/// <summary>
		/// The PersistentTransitory and TransitoryPersistent variants take identical arguments and
		/// differ only in the concrete class built, so swapping the two calls still compiles but
		/// produces the other mediator.
		/// </summary>
		public virtual IDataModelPersistentTransitoryMediator createDataModelPersistentTransitoryMediator(IPersistentModelStoreSeed persistentModelStoreSeed, IDataModel transitoryDataModel)
		{
			return new DataModelPersistentTransitoryMediator(persistentModelStoreSeed, transitoryDataModel);
		}
		
		public virtual IDataModelTransitoryPersistentMediator createDataModelTransitoryPersistentMediator(IPersistentModelStoreSeed persistentModelStoreSeed, IDataModel transitoryDataModel)
		{
			return new DataModelTransitoryPersistentMediator(persistentModelStoreSeed, transitoryDataModel);
		}
		
		public virtual IObjectModelPersistentTransitoryMediator createObjectModelPersistentTransitoryMediator(IPersistentModelStoreSeed persistentModelStoreSeed, IObjectModel transitoryObjectModel)
		{
			return new ObjectModelPersistentTransitoryMediator(persistentModelStoreSeed, transitoryObjectModel);
		}
		
		public virtual IObjectModelTransitoryPersistentMediator createObjectModelTransitoryPersistentMediator(IPersistentModelStoreSeed persistentModelStoreSeed, IObjectModel transitoryObjectModel)
		{
			return new ObjectModelTransitoryPersistentMediator(persistentModelStoreSeed, transitoryObjectModel);
		}
	}
}
