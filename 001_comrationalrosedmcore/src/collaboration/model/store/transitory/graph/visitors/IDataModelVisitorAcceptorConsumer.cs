/*
 * Callback receiving one IDataModelVisitorAcceptor per call, so a producer can push elements
 * without building a collection.
 */
namespace com.rational.rose.dm.core.collaboration.model.store.transitory.graph.visitors
{
	public interface IDataModelVisitorAcceptorConsumer
	{
		void consumeDataModelVisitorAcceptor(com.rational.rose.dm.core.collaboration.model.store.transitory.graph.visitors.IDataModelVisitorAcceptor dataModelVisitorAcceptor);
	}
}
