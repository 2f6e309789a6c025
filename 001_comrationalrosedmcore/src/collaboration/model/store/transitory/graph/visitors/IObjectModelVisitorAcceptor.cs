/*
 * accept lets an object-model element receive an IObjectModelVisitor through one method.
 */
namespace com.rational.rose.dm.core.collaboration.model.store.transitory.graph.visitors
{
	public interface IObjectModelVisitorAcceptor
	{
		void accept(com.rational.rose.dm.core.collaboration.model.store.transitory.graph.visitors.IObjectModelVisitor objectModelVisitor);
	}
}
