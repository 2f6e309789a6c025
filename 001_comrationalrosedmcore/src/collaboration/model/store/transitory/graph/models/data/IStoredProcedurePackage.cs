/*
 * Declares the contract for a package of stored procedures that belongs to a schema. Through its
 * base interfaces the package is also a data-graph vertex, a state object and a visitor acceptor.
 * Stored procedures are added, looked up, tested and removed by name. Enumeration goes through an
 * IStoredProcedureConsumer callback rather than returning a collection.
 */
namespace com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data
{
	public interface IStoredProcedurePackage : IAbstractDataModelElement, com.rational.rose.dm.core.collaboration.model.store.transitory.graph.visitors.IDataModelVisitorAcceptor, com.rational.rose.dm.core.collaboration.model.store.transitory.graph.definition.IDataGraphVertex, com.rational.rose.dm.core.collaboration.model.store.transitory.graph.definition.IStateGraphVertex, com.rational.rose.dm.core.collaboration.model.store.transitory.graph.state.IState, com.rational.rose.dm.core.collaboration.model.store.transitory.graph.definition.IDirectedGraphVertex, com.rational.rose.dm.core.collaboration.model.store.transitory.graph.definition.IGraphVertex, com.rational.rose.dm.core.collaboration.model.store.transitory.graph.visitors.IGraphVisitorAcceptor, com.rational.rose.dm.core.collaboration.model.store.transitory.graph.visitors.IDataGraphVisitorAcceptor
	{
		ISchema OwingSchema
		{
			get;
		}
        bool AsPackage
		{
			set;
		}
		bool Package
		{
			get;
		}
		NameHashMap ShortenNameMap
		{
			get;
		}
		bool IsPackageWrapped
		{
			get;
			set;
		}
		bool IsPackageBodyWrapped
		{
			get;
			set;
		}
		string rename();

		void removeFromSchema();

		/// <summary>
		/// Takes an existing procedure as a template. The three addStoredProcedure overloads below
		/// differ in what the caller supplies: nothing, a name, or a name plus an IUniqueIdentity.
		/// createStoredProcedureName returns a string of the kind the name overloads accept.
		/// </summary>
		IStoredProcedure addStoredProcedureLike(IStoredProcedure storedProcedure);

		IStoredProcedure addStoredProcedure();

		IStoredProcedure addStoredProcedure(string storedProcedureName);

		IStoredProcedure addStoredProcedure(string storedProcedureName, IUniqueIdentity uniqueIdentity);

		IStoredProcedure getStoredProcedure(string storedProcedureName);

		IStoredProcedure removeStoredProcedure(string storedProcedureName);

		bool containsStoredProcedure(string storedProcedureName);

		string createStoredProcedureName();

		void enumerateStoredProcedures(IStoredProcedureConsumer storedProcedureConsumer);
	}

}
