namespace com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.objectmodel
{
	/// <summary>
	/// The transitory object model: a state graph of object model elements that takes object model
	/// visitors.
	/// </summary>
	public interface IObjectModel : com.rational.rose.dm.core.collaboration.model.store.transitory.graph.definition.IStateGraph, com.rational.rose.dm.core.collaboration.model.store.transitory.graph.visitors.IObjectModelVisitorAcceptor
	{
	}
}
