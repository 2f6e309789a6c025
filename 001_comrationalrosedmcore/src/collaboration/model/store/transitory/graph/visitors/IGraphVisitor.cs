/*
 * Visitor with a single visit method for any IGraphVertex.
 */
namespace com.rational.rose.dm.core.collaboration.model.store.transitory.graph.visitors
{
	public interface IGraphVisitor
	{
		void visit(com.rational.rose.dm.core.collaboration.model.store.transitory.graph.definition.IGraphVertex graphVertex);
	}
}
