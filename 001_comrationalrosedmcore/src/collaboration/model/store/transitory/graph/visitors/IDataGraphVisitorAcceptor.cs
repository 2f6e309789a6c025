/*
 * accept lets a data-graph vertex receive an IDataGraphVisitor, the counterpart of its visit.
 */
namespace com.rational.rose.dm.core.collaboration.model.store.transitory.graph.visitors
{
	public interface IDataGraphVisitorAcceptor
	{
		void accept(com.rational.rose.dm.core.collaboration.model.store.transitory.graph.visitors.IDataGraphVisitor graphVisitor);
	}
}
