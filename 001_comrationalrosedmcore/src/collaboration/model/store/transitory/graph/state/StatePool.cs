/*
 * Holds one instance of each of the five state kinds, all made in the constructor through private
 * factory methods. The fields are never reassigned, so a property returns the same object for the
 * life of its pool. Callers get them only through the IState properties.
 */
namespace com.rational.rose.dm.core.collaboration.model.store.transitory.graph.state
{
	
	public class StatePool:IStatePool
	{
		virtual public IState StateAdded
		{
			get
			{
				return stateAdded;
			}
			
		}
		virtual public IState StateInitial
		{
			get
			{
				return stateInitial;
			}
			
		}
		virtual public IState StateModified
		{
			get
			{
				return stateModified;
			}
			
		}
		virtual public IState StateRemoved
		{
			get
			{
				return stateRemoved;
			}
			
		}
		virtual public IState StateVoid
		{
			get
			{
				return stateVoid;
			}
			
		}
		
		private StateAdded stateAdded;
		
		private StateInitial stateInitial;
		
		private StateModified stateModified;
		
		private StateRemoved stateRemoved;
		
		private StateVoid stateVoid;
		
		public StatePool()
		{
			stateAdded = createStateAdded();
			stateInitial = createStateInitial();
			stateModified = createStateModified();
			stateRemoved = createStateRemoved();
			stateVoid = createStateVoid();
		}
		
		private StateAdded createStateAdded()
		{
			return new StateAdded();
		}
		
		private StateInitial createStateInitial()
		{
			return new StateInitial();
		}
		
		private StateModified createStateModified()
		{
			return new StateModified();
		}
		
		private StateRemoved createStateRemoved()
		{
			return new StateRemoved();
		}
		
		private StateVoid createStateVoid()
		{
			return new StateVoid();
		}
	}
}
