/*
 * Passes each vertex in a set to the given consumer.
 */
namespace com.rational.rose.dm.core.collaboration.model.store.transitory.graph.definition
{
	
	public interface IGraphVertexSetEnumerable
	{
		void enumerate(IGraphVertexConsumer graphVertexConsumer);
	}
}
