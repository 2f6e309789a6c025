namespace com.rational.rose.dm.core.collaboration.model.store.transitory.graph.visitors
{
	/// <summary>
	/// A visitor over a state graph; state graphs take it through IStateGraphVisitorAcceptor.
	/// </summary>
	public interface IStateGraphVisitor
	{
	}
}
