/*
 * accept hands an IGraphVisitor to the implementing vertex, the counterpart of its visit.
 */
namespace com.rational.rose.dm.core.collaboration.model.store.transitory.graph.visitors
{
	public interface IGraphVisitorAcceptor
	{
		void accept(com.rational.rose.dm.core.collaboration.model.store.transitory.graph.visitors.IGraphVisitor graphVisitor);
	}
}
