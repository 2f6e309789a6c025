namespace com.rational.rose.dm.core.collaboration.model.store.transitory.graph.visitors
{
	/// <summary>
	/// A data model visitor that is handed each dependent before its guardian, for example the
	/// columns of a table before the table. The order is produced by the acceptor.
	/// </summary>
	public interface IDataModelDependentFirstVisitor : IDataModelVisitor
	{
	}
}
