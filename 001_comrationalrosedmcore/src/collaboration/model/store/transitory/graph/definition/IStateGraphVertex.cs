/*
 * Vertex with change state. It can be forced to added, modified or removed, and asked whether its
 * state changed. Its initial state can be committed or reset, and it carries a separate
 * direct-action blocked flag.
 */
namespace com.rational.rose.dm.core.collaboration.model.store.transitory.graph.definition
{
	public interface IStateGraphVertex:com.rational.rose.dm.core.collaboration.model.store.transitory.graph.state.IState, IDirectedGraphVertex, IGraphVertex, com.rational.rose.dm.core.collaboration.model.store.transitory.graph.visitors.IGraphVisitorAcceptor
	{
		bool DirectActionNotBlocked { get; }
		bool DirectActionBlocked { set; }

		void forceToAdded();

		void forceToModified();

		void forceToRemoved();

		void modified();

		void resetInitialState();

		void setAsDirectActionBlocked();

		void setAsDirectActionNotBlocked();

		bool stateChanged();

		void commitInitialState();
	}
}
