/*
 * Accepts an IGraphBuilder that constructs this object's graph.
 */
namespace com.rational.rose.dm.core.collaboration.model.store.transitory.graph.configuration
{
	
	public interface IAcceptGraphBuilder
	{
		void construct(IGraphBuilder graphBuilder);
	}
}
