/*
 * Abstract base for object-model mediators that pairs the transitory object model passed in with a
 * persistent object-model package it builds itself. The constructor hands the seed to the Mediator
 * base first. It then builds a fresh OMFactory from the same seed and stores that factory's
 * package, so each mediator instance gets its own factory.
 */
namespace com.rational.rose.dm.core.collaboration.model.store.mediation
{
  using System.Xml.Serialization;
	
	using IObjectModel = com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.objectmodel.IObjectModel;
	using IOMFactory = com.rational.rose.dm.core.collaboration.model.store.persistent.interfaces.objectmodel.IOMFactory;
	using IOMPackage = com.rational.rose.dm.core.collaboration.model.store.persistent.interfaces.objectmodel.IOMPackage;
	using OMFactory = com.rational.rose.dm.core.collaboration.model.store.persistent.models.objectmodel.OMFactory;
	using IPersistentModelStoreSeed = com.rational.rose.dm.core.feature.invocation.construction.IPersistentModelStoreSeed;
	
	public abstract class ObjectModelMediator:Mediator
	{
		
		internal IObjectModel transitoryObjectModel;
		internal IOMPackage persistentObjectModel;
		
		internal ObjectModelMediator(IPersistentModelStoreSeed persistentModelStoreSeed, IObjectModel transitoryObjectModel):base(persistentModelStoreSeed)
		{
			persistentObjectModel = createPersistentObjectModel(persistentModelStoreSeed);
			this.transitoryObjectModel = transitoryObjectModel;
		}
		
		
		
		
		private IOMPackage createPersistentObjectModel(IPersistentModelStoreSeed persistentModelStoreSeed)
		{
			IOMFactory omFactory = createOMFactory(persistentModelStoreSeed);
			// A null argument is passed to getPackage, so OMFactory decides which package comes
			// back; the result is stored without a check.
			IOMPackage objectModel = omFactory.getPackage(null);
			return objectModel;
		}
		
		private IOMFactory createOMFactory(IPersistentModelStoreSeed persistentModelStoreSeed)
		{
			return new OMFactory(persistentModelStoreSeed);
		}
	}
}
