/*
 * The root of the data model graph. It holds databases and domain packages, tests for schemas and
 * table spaces by name, and finds any element by its unique identity. It also carries the model
 * name, the identifier counter and the shortened-name map. It converts implicit relationships and
 * view dependencies into explicit ones. As a state graph, builder acceptor, visitor acceptor and
 * focus provider, it is the object that callers walk, build and query as a whole.
 */
using com.rational.rose.dm.core.collaboration.model.store.transitory.graph.configuration;
using com.rational.rose.dm.core.collaboration.model.store.transitory.graph.definition;
using com.rational.rose.dm.core.collaboration.model.store.transitory.graph.visitors;
using com.rational.rose.dm.core.collaboration.model.core.identifier;
using com.rational.rose.dm.core.feature.invocation.construction;
namespace com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data
{
	/// <summary> Description of class DataModel.
	/// </summary>
	public interface IDataModel:IDataGraph, 
                                IStateGraph, 
                                IAcceptGraphBuilder, 
                                IDataModelVisitorAcceptor, 
                                IDataModelFocusProvider 
	{
		IDatabase[] DatabasesContainingFocalElements{get; }
		
		IIdentifierCounter IdentifierDefinitionState{get; set; }
		
		bool RootSchemaModifiable{get; set; }
		
		NameHashMap ShortenNameMap{get; }
		
		string ModelName{get; set; }
		
		/// <summary>
		/// Each add comes in three forms: unnamed, named, and named with a caller-supplied
		/// IUniqueIdentity.
		/// </summary>
		IDatabase addDatabase();
		
		IDatabase addDatabase(string databaseName);
		
		IDatabase addDatabase(string databaseName, IUniqueIdentity uniqueIdentity);
		
		void  addVoidDatabase();
		
		IDomainPackage addDomainPackage();
		
		IDomainPackage addDomainPackage(string domainPackageName);
		
		IDomainPackage addDomainPackage(string domainPackageName, IUniqueIdentity uniqueIdentity);
		
		bool containsDatabase(string databaseName);
		
		bool containsDomainPackage(string domainPackageName);
		
		bool containsSchema(string schemaName);
		
		bool containsTableSpace(string tableSpaceName);
		
		/// <summary>
		/// Domains are looked up by name together with an sbyte DBMS code, the same type as
		/// IDatabase.DBMS, so a name alone does not select a domain here.
		/// </summary>
		bool containsDomain(string domainName, sbyte DBMS);
		
		IDomain getDomain(string domainName, sbyte DBMS);
		
		void  enumerateDatabases(IDatabaseConsumer databaseConsumer);
		
		void  enumerateDomainPackages(IDomainPackageConsumer domainPackageConsumer);
		
		void  enumerateSchemata(ISchemaConsumer schemaConsumer);
		
		/// <summary>
		/// The result is typed as the common base, so a caller that needs a table or a column must
		/// cast it.
		/// </summary>
		IAbstractDataModelElement find(IUniqueIdentity uniqueIdentity);
		
		IDatabase getDatabase();
		
		IDatabase getDatabase(string databaseName);
		
		IDomainPackage getDomainPackage(string domainPackageName);
		
		/// <summary>
		/// The promote methods turn an implicit relationship or view dependency into an explicit
		/// one, taking a unique constraint or view constraints as extra arguments. A demote back is
		/// declared only for view dependencies.
		/// </summary>
		IExplicitRelationship promoteRelationship(IImplicitRelationship implicitRelationship, IUniqueConstraint owningUniqueConstraintInterface);
		
		IExplicitViewDependency promoteViewDependency(IImplicitViewDependency implicitViewDependency, IViewConstraint[] viewContraints);
		
		IImplicitViewDependency demoteViewDependency(IExplicitViewDependency explicitViewDependency);
		
		string[] querySupportedDatabaseTypeNames();
	}
}
