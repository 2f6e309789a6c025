namespace com.rational.rose.dm.core.collaboration.model.store.transitory.graph.visitors
{
	/// <summary>
	/// A visitor over the object model; object model elements take it through
	/// IObjectModelVisitorAcceptor.
	/// </summary>
	public interface IObjectModelVisitor
	{
	}
}
