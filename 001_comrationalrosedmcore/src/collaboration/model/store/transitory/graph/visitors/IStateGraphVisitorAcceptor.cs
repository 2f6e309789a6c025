/*
 * accept lets an element receive an IStateGraphVisitor through one method.
 */
namespace com.rational.rose.dm.core.collaboration.model.store.transitory.graph.visitors
{
	public interface IStateGraphVisitorAcceptor
	{
		void accept(com.rational.rose.dm.core.collaboration.model.store.transitory.graph.visitors.IStateGraphVisitor stateGraphVisitor);
	}
}
