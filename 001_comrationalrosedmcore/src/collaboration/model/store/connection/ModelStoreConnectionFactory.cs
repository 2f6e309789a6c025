/*
 * Creates model store connections from a persistent seed and a transitory seed, handing both
 * straight to the concrete connection constructors. Data-model connections can be built with or
 * without a connection finalizer, while object-model connections take only the two seeds. Each
 * call builds a new connection, and the factory holds no state of its own, so one instance can
 * serve any number of callers.
 */
using IPersistentModelStoreSeed = com.rational.rose.dm.core.feature.invocation.construction.IPersistentModelStoreSeed;
using ITransitoryModelStoreSeed = com.rational.rose.dm.core.feature.invocation.construction.ITransitoryModelStoreSeed;

namespace com.rational.rose.dm.core.collaboration.model.store.connection
{
	
	using IPersistentModelStoreSeed = com.rational.rose.dm.core.feature.invocation.construction.IPersistentModelStoreSeed;
	using ITransitoryModelStoreSeed = com.rational.rose.dm.core.feature.invocation.construction.ITransitoryModelStoreSeed;
	
	public class ModelStoreConnectionFactory : IModelStoreConnectionFactory
	{
		public virtual IModelStoreDataModelConnection createModelStoreDataModelConnection(IPersistentModelStoreSeed persistentModelStoreSeed, ITransitoryModelStoreSeed transitoryModelStoreSeed)
		{
			return new ModelStoreDataModelConnection(persistentModelStoreSeed, transitoryModelStoreSeed);
		}
		
		/// <summary>
		/// Same as the two-seed overload, but the finalizer is also passed on to the new
		/// connection.
		/// </summary>
		public virtual IModelStoreDataModelConnection createModelStoreDataModelConnection(IPersistentModelStoreSeed persistentModelStoreSeed, ITransitoryModelStoreSeed transitoryModelStoreSeed, IModelStoreConnectionFinalizer modelStoreConnectionFinalizer)
		{
			return new ModelStoreDataModelConnection(persistentModelStoreSeed, transitoryModelStoreSeed, modelStoreConnectionFinalizer);
		}
		
		/// <summary>
		/// The object-model connection constructor is internal, so code outside this assembly
		/// cannot call it and must come through a factory such as this one.
		/// </summary>
		public virtual IModelStoreObjectModelConnection createModelStoreObjectModelConnection(IPersistentModelStoreSeed persistentModelStoreSeed, ITransitoryModelStoreSeed transitoryModelStoreSeed)
		{
			return new ModelStoreObjectModelConnection(persistentModelStoreSeed, transitoryModelStoreSeed);
		}
	}
}
