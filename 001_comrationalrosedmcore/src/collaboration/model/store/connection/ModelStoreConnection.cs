namespace com.rational.rose.dm.core.collaboration.model.store.connection
{
	using IPersistentModelStoreSeed = com.rational.rose.dm.core.feature.invocation.construction.IPersistentModelStoreSeed;
	using ITransitoryModelStoreSeed = com.rational.rose.dm.core.feature.invocation.construction.ITransitoryModelStoreSeed;
	using IActionVisibility = com.rational.rose.dm.core.feature.invocation.construction.IActionVisibility;
	using IModelStoreMediatorFactory = com.rational.rose.dm.core.collaboration.model.store.mediation.IModelStoreMediatorFactory;
	using ModelStoreMediatorFactory = com.rational.rose.dm.core.collaboration.model.store.mediation.ModelStoreMediatorFactory;
	
	/// <summary>
	/// Base of the connections between a persistent (host) model store and a transitory graph:
	/// it holds both seeds and the mediator factory, and the action visibility the mediators of
	/// this connection are given.
	/// </summary>
	public abstract class ModelStoreConnection : IModelStoreConnection
	{
		internal IPersistentModelStoreSeed persistentModelStoreSeed;
		internal ITransitoryModelStoreSeed transitoryModelStoreSeed;
		internal IModelStoreMediatorFactory modelStoreMediatorFactory;
		private bool actionVisibilityEnabled;
		
		public virtual bool ActionVisibilityEnabled
		{
			get
			{
				return actionVisibilityEnabled;
			}
		}
		
		internal ModelStoreConnection(IPersistentModelStoreSeed persistentModelStoreSeed, ITransitoryModelStoreSeed transitoryModelStoreSeed)
		{
			this.persistentModelStoreSeed = persistentModelStoreSeed;
			this.transitoryModelStoreSeed = transitoryModelStoreSeed;
			this.modelStoreMediatorFactory = new ModelStoreMediatorFactory();
		}
		
		public abstract void  commitTransitoryModelStoreToPersistentModelStore();
		
		public abstract void  refreshTransitoryModelStoreFromPersistentModelStore();
		
		/// <summary>
		/// Nothing reaches the persistent store before a commit, so by default there is nothing
		/// to undo.
		/// </summary>
		public virtual void  abortTransitoryModelStore()
		{
		}
		
		public virtual void  enableActionVisibility()
		{
			actionVisibilityEnabled = true;
		}
		
		public virtual void  disableActionVisibility()
		{
			actionVisibilityEnabled = false;
		}
		
		/// <summary>
		/// Forgets the removed object and its owner, so the next refresh reads the host model as
		/// it is now.
		/// </summary>
		public virtual void  resetPersistentModelStoreSeed()
		{
			persistentModelStoreSeed.clearRemovedObjectAndOwner();
		}
		
		/// <summary>
		/// Hands this connection's action visibility to a mediator before it executes.
		/// </summary>
		internal virtual void  applyActionVisibility(IActionVisibility actionVisibility)
		{
			if (actionVisibilityEnabled)
				actionVisibility.enableActionVisibility();
			else
				actionVisibility.disableActionVisibility();
		}
	}
}
