namespace com.rational.rose.dm.core.collaboration.model.store.transitory.graph.visitors
{
	/// <summary>
	/// A data model visitor that is handed each guardian before the elements that depend on it,
	/// for example a table before its columns. The order is produced by the acceptor.
	/// </summary>
	public interface IDataModelGuardianFirstVisitor : IDataModelVisitor
	{
	}
}
