/*
 * Single-method factory: createObjectModel takes no arguments and returns an IObjectModel.
 */
namespace com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.objectmodel
{
	public interface IObjectModelFactory
	{
		com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.objectmodel.IObjectModel createObjectModel();
	}
}
