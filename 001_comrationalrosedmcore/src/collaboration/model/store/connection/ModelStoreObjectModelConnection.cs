/*
 * Links a transitory object model with the persistent store described by a seed, and moves data
 * between them on request. The transitory model is built once in the constructor and kept in a
 * field, while the persistent side is exposed as a fresh factory over the seed on each read.
 * Commit and refresh each ask the inherited mediator factory for a new mediator bound to the seed
 * and the stored transitory model, then run it once. The kind of mediator decides the direction:
 * from the transitory model into the persistent store, or back again.
 */
namespace com.rational.rose.dm.core.collaboration.model.store.connection
{
	
	using IPersistentModelStoreSeed = com.rational.rose.dm.core.feature.invocation.construction.IPersistentModelStoreSeed;
	using ITransitoryModelStoreSeed = com.rational.rose.dm.core.feature.invocation.construction.ITransitoryModelStoreSeed;
	using IObjectModelPersistentTransitoryMediator = com.rational.rose.dm.core.collaboration.model.store.mediation.IObjectModelPersistentTransitoryMediator;
	using IObjectModelTransitoryPersistentMediator = com.rational.rose.dm.core.collaboration.model.store.mediation.IObjectModelTransitoryPersistentMediator;
	using IObjectModel = com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.objectmodel.IObjectModel;
	using IOMFactory = com.rational.rose.dm.core.collaboration.model.store.persistent.interfaces.objectmodel.IOMFactory;
	using OMFactory = com.rational.rose.dm.core.collaboration.model.store.persistent.models.objectmodel.OMFactory;

    public class ModelStoreObjectModelConnection : ModelStoreConnection, IModelStoreObjectModelConnection
    {
        public virtual IObjectModel TransitoryObjectModel
        {
            get
            {
                return transitoryObjectModel;
            }			
        }
        public virtual IOMFactory PersistentObjectModel
        {
            get
            {
                // Not cached: every get builds a new OMFactory, so two reads return two distinct
                // objects over the same seed.
                return new OMFactory(persistentModelStoreSeed);
            }			
        }		    
        private IObjectModel transitoryObjectModel;

        /// <summary>
        /// The seeds go to the base constructor, which runs before the transitory model is created
        /// here.
        /// </summary>
        internal ModelStoreObjectModelConnection(IPersistentModelStoreSeed persistentModelStoreSeed, ITransitoryModelStoreSeed transitoryModelStoreSeed) : base(persistentModelStoreSeed, transitoryModelStoreSeed)
        {
            transitoryObjectModel = createTransitoryObjectModel();
        }
		
        /// <summary>
        /// A new mediator is built for every commit, so no mediator state carries over between
        /// calls.
        /// </summary>
        public override void  commitTransitoryModelStoreToPersistentModelStore()
        {
            createObjectModelTransitoryPersistentMediator().execute();
        }

        /// <summary>
        /// The reverse of commit: the mediator built here carries data from the persistent store
        /// into the stored transitory model.
        /// </summary>
        public override void  refreshTransitoryModelStoreFromPersistentModelStore()
        {
            createObjectModelPersistentTransitoryMediator().execute();
        }
		
        private IObjectModel createTransitoryObjectModel()
        {
            return null;
        }
		
        private IObjectModelPersistentTransitoryMediator createObjectModelPersistentTransitoryMediator()
        {
            return modelStoreMediatorFactory.createObjectModelPersistentTransitoryMediator(persistentModelStoreSeed, transitoryObjectModel);
        }

        private IObjectModelTransitoryPersistentMediator createObjectModelTransitoryPersistentMediator()
        {
            return modelStoreMediatorFactory.createObjectModelTransitoryPersistentMediator(persistentModelStoreSeed, transitoryObjectModel);
        }
    }
}
