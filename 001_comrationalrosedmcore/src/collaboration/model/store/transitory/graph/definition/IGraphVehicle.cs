/*
 * Callback that begins a traversal at a given graph vertex.
 */
namespace com.rational.rose.dm.core.collaboration.model.store.transitory.graph.definition
{
	
	public interface IGraphVehicle
	{
		void startTraversal(IGraphVertex graphVertex);
	}
}
