namespace com.rational.rose.dm.core.collaboration.model.store.transitory.graph.visitors
{
	/// <summary>
	/// Collects the elements handed to it in dependent-first order and then acts as an acceptor
	/// that hands them on again, so a guardian-first walk can be made from a dependent-first one.
	/// </summary>
	public interface IDataModelCollectingDependentFirstVisitorAndAcceptor : IDataModelDependentFirstVisitor, IDataModelVisitorAcceptor
	{
	}
}
