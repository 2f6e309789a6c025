namespace com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data
{
	/// <remarks>
	///   <para>Model interface for the TableSpace Dependency modeling element type.  Represents a directed associative relationship between a TableSpace and a Database, where the Database is aware of the TableSpace.</para>
	/// </remarks>
	public interface ITableSpaceDependency : IAbstractDataModelElement, com.rational.rose.dm.core.collaboration.model.store.transitory.graph.visitors.IDataModelVisitorAcceptor, com.rational.rose.dm.core.collaboration.model.store.transitory.graph.definition.IDataGraphVertex, com.rational.rose.dm.core.collaboration.model.store.transitory.graph.definition.IStateGraphVertex, com.rational.rose.dm.core.collaboration.model.store.transitory.graph.state.IState, com.rational.rose.dm.core.collaboration.model.store.transitory.graph.definition.IDirectedGraphVertex, com.rational.rose.dm.core.collaboration.model.store.transitory.graph.definition.IGraphVertex, com.rational.rose.dm.core.collaboration.model.store.transitory.graph.visitors.IGraphVisitorAcceptor, com.rational.rose.dm.core.collaboration.model.store.transitory.graph.visitors.IDataGraphVisitorAcceptor
	{
		/// <summary>
		/// Client is the tablespace and Supplier is the database that knows about it.
		/// </summary>
		ITableSpace Client
		{
			get;
		}
		IDatabase Supplier
		{
			get;
		}

		/// <summary>
		/// Copies the state of the given dependency into this one.
		/// </summary>
		void transferState(ITableSpaceDependency dependency);
	}

}
