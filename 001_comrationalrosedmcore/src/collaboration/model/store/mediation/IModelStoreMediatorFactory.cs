/*
 * Declares a factory for four mediators that pair a persistent model store seed with a transitory
 * model. Two mediators are for an IDataModel and two for an IObjectModel. In each pair, one is
 * typed persistent-to-transitory and the other transitory-to-persistent. Every creator takes the
 * seed first and the transitory model second, so both directions for one model can be built from
 * the same two arguments.
 */
using com.rational.rose.dm.core.feature.invocation.construction;
using com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data;
using com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.objectmodel;

namespace com.rational.rose.dm.core.collaboration.model.store.mediation
{
	public interface IModelStoreMediatorFactory
	{
		IDataModelPersistentTransitoryMediator createDataModelPersistentTransitoryMediator(IPersistentModelStoreSeed persistentModelStoreSeed, IDataModel transitoryDataModel); 
		IDataModelTransitoryPersistentMediator createDataModelTransitoryPersistentMediator(IPersistentModelStoreSeed persistentModelStoreSeed, IDataModel transitoryDataModel); 

		IObjectModelPersistentTransitoryMediator createObjectModelPersistentTransitoryMediator(IPersistentModelStoreSeed persistentModelStoreSeed, IObjectModel transitoryObjectModel); 
		IObjectModelTransitoryPersistentMediator createObjectModelTransitoryPersistentMediator(IPersistentModelStoreSeed persistentModelStoreSeed, IObjectModel transitoryObjectModel); 
	}
}
