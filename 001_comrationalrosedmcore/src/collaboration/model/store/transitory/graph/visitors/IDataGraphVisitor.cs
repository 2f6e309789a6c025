/*
 * Visitor with one visit method taking any IDataGraphVertex, so telling kinds apart is left to the
 * visitor.
 */
namespace com.rational.rose.dm.core.collaboration.model.store.transitory.graph.visitors
{
	public interface IDataGraphVisitor
	{
		void visit(com.rational.rose.dm.core.collaboration.model.store.transitory.graph.definition.IDataGraphVertex dataGraphVertex);
	}
}
