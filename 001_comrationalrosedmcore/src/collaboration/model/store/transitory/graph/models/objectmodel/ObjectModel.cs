/*
 * A StateGraph built from a given state pool that serves as the object model. Its constructor is
 * internal, and its accept has an empty body, so visiting it calls nothing on the visitor.
 */
namespace com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.objectmodel
{
	public class ObjectModel:com.rational.rose.dm.core.collaboration.model.store.transitory.graph.definition.StateGraph, IObjectModel
	{

        internal ObjectModel(com.rational.rose.dm.core.collaboration.model.store.transitory.graph.state.IStatePool statePool) :
            base(statePool)
		{
		}
		
		#region IObjectModelVisitorAcceptor Members

		public virtual void accept(com.rational.rose.dm.core.collaboration.model.store.transitory.graph.visitors.IObjectModelVisitor objectModelVisitor)
		{
		}

        #endregion
    }
}
