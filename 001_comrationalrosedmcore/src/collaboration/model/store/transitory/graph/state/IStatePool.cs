/*
 * Exposes five get-only IState properties, one for each code in IState_Fields (added, initial,
 * modified, removed, void); since there are no setters, the pool alone decides which object each
 * returns.
 */
namespace com.rational.rose.dm.core.collaboration.model.store.transitory.graph.state
{
	public interface IStatePool
	{
		com.rational.rose.dm.core.collaboration.model.store.transitory.graph.state.IState StateAdded
		{
			get;
		}
		com.rational.rose.dm.core.collaboration.model.store.transitory.graph.state.IState StateInitial
		{
			get;
		}
		com.rational.rose.dm.core.collaboration.model.store.transitory.graph.state.IState StateModified
		{
			get;
		}
		com.rational.rose.dm.core.collaboration.model.store.transitory.graph.state.IState StateRemoved
		{
			get;
		}
		com.rational.rose.dm.core.collaboration.model.store.transitory.graph.state.IState StateVoid
		{
			get;
		}
	}
}
