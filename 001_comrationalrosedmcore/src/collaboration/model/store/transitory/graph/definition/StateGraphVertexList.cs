/*
 * Declares a class with only an empty constructor and no state.
 */
namespace com.rational.rose.dm.core.collaboration.model.store.transitory.graph.definition
{
	public class StateGraphVertexList
	{
		public StateGraphVertexList()
		{
		}
	}
}
