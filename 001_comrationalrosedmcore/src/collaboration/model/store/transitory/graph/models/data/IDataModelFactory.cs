/*
 * Creates IDataModel instances, with or without a transitory model store seed.
 */
namespace com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data
{
	public interface IDataModelFactory
	{
		IDataModel createDataModel();
		IDataModel createDataModel(com.rational.rose.dm.core.feature.invocation.construction.ITransitoryModelStoreSeed transitoryModelStoreSeed);
	}
}
