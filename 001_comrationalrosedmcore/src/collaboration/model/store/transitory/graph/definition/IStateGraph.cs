/*
 * Graph with an initial state that can be committed or reset. A committed flag can be read and
 * cleared on its own, and the graph also accepts state graph visitors.
 */
namespace com.rational.rose.dm.core.collaboration.model.store.transitory.graph.definition
{
	public interface IStateGraph:IGraph, com.rational.rose.dm.core.collaboration.model.store.transitory.graph.visitors.IGraphVisitorAcceptor, IGraphFocusProvider, com.rational.rose.dm.core.collaboration.model.store.transitory.graph.configuration.IGraphFocus, com.rational.rose.dm.core.collaboration.model.store.transitory.graph.configuration.IAcceptGraphBuilder, com.rational.rose.dm.core.collaboration.model.store.transitory.graph.visitors.IStateGraphVisitorAcceptor
	{
		bool InitialStateCommitted { get; }
		void commitInitialState();
		void resetInitialStateCommitted();
		void resetInitialState();
	}
}
