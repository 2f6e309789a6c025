/*
 * Creates StateGraphVertex instances and returns the concrete type rather than an interface.
 */
namespace com.rational.rose.dm.core.collaboration.model.store.transitory.graph.definition
{
	public interface IStateGraphVertexFactory
	{
		StateGraphVertex createStateGraphVertex();
	}
}
