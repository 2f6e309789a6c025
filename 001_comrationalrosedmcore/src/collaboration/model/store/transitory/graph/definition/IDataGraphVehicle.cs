/*
 * Callback that begins a traversal at a given data graph vertex.
 */
namespace com.rational.rose.dm.core.collaboration.model.store.transitory.graph.definition
{
	public interface IDataGraphVehicle
	{
		void startTraversal(IDataGraphVertex dataGraphVertex);
	}
}
