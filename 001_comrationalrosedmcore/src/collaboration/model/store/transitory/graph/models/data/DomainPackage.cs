/*
 * Holds a named group of domains inside a data model, along with the target DBMS that picks the
 * database definition and data type resolver those domains use. The DBMS code is stored as a byte
 * data attribute named "DBMS". The constructor derives it from the owning model's database type,
 * then builds the definition and resolver from it. Domains live in a name-keyed map filled through
 * factories, so the package constructs each Domain itself. The DBMS can change only while the
 * package holds no domains, and visitors see the domains before the package.
 */
namespace com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data
{
	using com.rational.rose.dm.core.collaboration.model.core.data;
	using com.rational.rose.dm.core.collaboration.model.core.data.definition;
	using com.rational.rose.dm.core.collaboration.model.core.data.storage;
	using com.rational.rose.dm.core.collaboration.model.core.data.types.resolution;
	using com.rational.rose.dm.core.collaboration.model.core.data.types.resolution.database;
	using com.rational.rose.dm.core.collaboration.model.core.identifier;
	using com.rational.rose.dm.core.collaboration.model.store.transitory.graph;
	using com.rational.rose.dm.core.collaboration.model.store.transitory.graph.definition;
	using com.rational.rose.dm.core.collaboration.model.store.transitory.graph.visitors;
	
	using com.rational.rose.dm.util; //for MutableBoolean
	
	internal class DomainPackage : AbstractDataModelElement, IDomainPackage
	{
		
		/// <summary>
		/// Shared attribute layout for every domain package, defined in the static constructor with
		/// a single "DBMS" entry that getByteData and setByteData address by name.
		/// </summary>
		internal static IOrderedNamedDataCollectionShape domainPackageShape;
		
		/// <summary>
		/// Display names looked up by DBMS code in queryDBMSName; the array is static, so all
		/// packages share one instance.
		/// </summary>
		private static readonly string[] availableDBMSNames = new string[6];
		
		/// <summary>
		/// Built by initializeDBMSTypeDependencies from the stored DBMS code, and rebuilt when the
		/// DBMS setter accepts a new code.
		/// </summary>
		private IDatabaseDefinition databaseDefinition;
		private IDatabaseDataTypeResolver databaseDataTypeResolver;
		/// <summary>
		/// Domains of this package keyed by domain name; renames go through domainNameChange so the
		/// key follows the name.
		/// </summary>
		private DomainHashMap domains;
		internal DataModel owningDataModel;
		
		static DomainPackage()
		{
			domainPackageShape = OrderedNamedDataCollectionShapeFactory.createOrderedNamedDataCollectionShape(1);
			domainPackageShape.defineShape("DBMS", 1);
			availableDBMSNames[0] = "SQL Server";
			availableDBMSNames[1] = "Oracle";
			availableDBMSNames[2] = "DB2";
			availableDBMSNames[3] = "DB2 OS390";
			availableDBMSNames[4] = "SQL 92";
			availableDBMSNames[5] = "Sybase";
		}
		
		/// <summary>
		/// Order matters: initializeDBMS reads the owning model's database type and writes the DBMS
		/// byte, and only then can getDBMSData feed that code into the definition and resolver
		/// setup.
		/// </summary>
		internal DomainPackage(string domainPackageName, IUniqueIdentity uniqueIdentity, DataModel owningDataModel) : base(domainPackageName, uniqueIdentity, owningDataModel, domainPackageShape)
		{
			InitBlock();
			this.owningDataModel = owningDataModel;
			initializeDBMS();
			initializeDBMSTypeDependencies(getDBMSData());
		}
		
		private void InitBlock()
		{
			domains = createDomainHashMap();
		}
		
		sbyte getDBMSData()
		{
			return getByteData("DBMS");
		}
		
		/// <summary>
		/// Writes the DBMS byte with UPDATE_STATE, where the setter and constructor path use
		/// IGNORE_STATE; it does not rebuild the definition or resolver.
		/// </summary>
		void updateDBMSData(sbyte DBMS)
		{
			setByteData("DBMS", DBMS, IDataGraphVertex_Fields.UPDATE_STATE);
		}
		
		void setDBMSData(sbyte DBMS, sbyte updateState)
		{
			setByteData("DBMS", DBMS, updateState);
		}
		
		public virtual sbyte DBMS
		{
			set
			{
				// Setting the same code again does nothing, so even a package that holds domains
				// accepts it without an exception.
				if (stateChanged(DBMS, value))
				{
					if (!containsDomains())
					{
						setDBMSData(value, IDataGraphVertex_Fields.IGNORE_STATE);
						// DBMS now returns the value just written, so the definition and resolver
						// are rebuilt for the new code.
						initializeDBMSTypeDependencies(DBMS);
					}
					else
					{
						// When domains exist the exception leaves the stored code, definition and
						// resolver as they were.
						throw createDomainPackageAlreadyAssociatedDomainException();
					}
				}
			}
			
			get
			{
				return getDBMSData();
			}
			
		}
		
		public virtual IDatabaseDataTypeResolver DatabaseDataTypeResolver
		{
			get
			{
				return databaseDataTypeResolver;
			}
			
		}
		
		public virtual IDatabaseDefinition DatabaseDefinition
		{
			get
			{
				return databaseDefinition;
			}
			
		}
		
		/// <summary>
		/// A package may take a name only when no domain package of that name already exists in the
		/// owning model.
		/// </summary>
		public override bool canChangeNameTo(string newName)
		{
			return !owningDataModel.containsDomainPackage(newName);
		}
		
		public override void nameChange(string originalName, string newName)
		{
			owningDataModel.domainPackageNameChange(originalName, newName);
		}
		
		public virtual bool containsCheckConstraint(string checkConstraintName)
		{
			// A mutable flag lets the consumer report back. The enumeration does not stop at the
			// first match, so every existent domain is asked, and the result is true if any of
			// them holds the constraint.
			MutableBoolean checkConstraint = new MutableBoolean(false);
			
			enumerateDomains(new AnonymousClassIDomainConsumer(checkConstraintName, checkConstraint, this));
			
			return checkConstraint.True;
		}
		
		public virtual void removeFromDataModel()
		{
			owningDataModel.removeDomainPackage(getName());
		}
		
		public virtual IDomain addDomainLike(IDomain domain)
		{
			// On a name clash the copy gets a freshly generated name; otherwise it keeps the
			// source domain's name.
			bool duplicate = containsDomain(domain.getName());
			string domainName = (duplicate)?createDomainName():domain.getName();
			
			IDomain newDomain = addDomain(domainName);
			
			newDomain.copyDataAttributesFrom(domain);
			
			if (duplicate)
			{
				// The generated name is written back after copyDataAttributesFrom, so the stored
				// name matches the map key domainName.
				domains.get_Renamed(domainName).NameDataAttributeOnly = domainName;
			}
			
			return newDomain;
		}
		
		public virtual IDomain addDomain()
		{
			return addDomain(createDomainName());
		}
		
		public virtual IDomain addDomain(string domainName)
		{
			return addDomain(domainName, VoidUniqueIdentity);
		}
		
		public virtual IDomain addDomain(string domainName, IUniqueIdentity uniqueIdentity)
		{
			// The map receives a factory rather than a finished vertex; DomainFactory builds the
			// Domain through createDomain when the map asks for it.
			return domains.put(domainName, new DomainFactory(domainName, uniqueIdentity, this));
		}
		
		public virtual IDomain getDomain(string domainName)
		{
			return domains.get_Renamed(domainName);
		}
		
		public virtual IDomain removeDomain(string domainName)
		{
			return domains.remove(domainName);
		}
		
		public virtual bool containsDomain(string domainName)
		{
			return domains.containsKey(domainName);
		}
		
		public virtual bool containsDomains()
		{
			return domains.NotEmpty;
		}
		
		public virtual void enumerateDomains(IDomainConsumer domainConsumer)
		{
			domains.enumerateExistent(domainConsumer);
		}
		
		internal virtual string createDomainName()
		{
			string domainName;
			
			// Keeps generating identifiers from the model's identifier settings until one is not
			// already a domain name in this package.
			do
			{
				domainName = IdentifierDefinitionFactory.createDefaultIdentifierDefinition(getOwningDataModel().IdentifierDefinitionState).createDomainIdentifier();
			}while (containsDomain(domainName));
			
			return domainName;
		}
		
		Domain createDomain(string domainName, IUniqueIdentity uniqueIdentity)
		{
			return new Domain(domainName, uniqueIdentity, this);
		}
		
		/// <summary>
		/// Captures the name and identity so the domain map can build the vertex itself;
		/// createStateGraphVertex routes back to the enclosing package's createDomain.
		/// </summary>
		public class DomainFactory : IStateGraphVertexFactory
		{
			public DomainFactory(string domainName, IUniqueIdentity uniqueIdentity, DomainPackage enclosingInstance)
			{
				InitBlock(domainName, uniqueIdentity, enclosingInstance);
			}
			private void  InitBlock(string domainName, IUniqueIdentity uniqueIdentity, DomainPackage enclosingInstance)
			{
				this.domainName = domainName;
				this.uniqueIdentity = uniqueIdentity;
				this.enclosingInstance = enclosingInstance;
			}
			private string domainName;
			private IUniqueIdentity uniqueIdentity;
			private DomainPackage enclosingInstance;
			public DomainPackage Enclosing_Instance
			{
				get
				{
					return enclosingInstance;
				}
				
			}
			public virtual StateGraphVertex createStateGraphVertex()
			{
				return Enclosing_Instance.createDomain(domainName, uniqueIdentity);
			}
			
		}
		
		internal virtual void  domainNameChange(string originalDomainName, string newDomainName)
		{
			// Moves the map entry from the old key to the new one, so later lookups by the new
			// name succeed.
			domains.changeKey(originalDomainName, newDomainName);
		}
		
		void  initializeDBMS()
		{
			// Maps the owning model's numeric database type onto a DBMS constant: 6–8 give
			// SQL_SERVER, 1–2 give DB2, 4–5 give DB2OS390, 9–11 give ORACLE, and 12 gives SYBASE.
			// Any other value, 3 included, gives SQL_92. Every branch stores the code with
			// IGNORE_STATE.
			switch (getOwningDataModel().getDatabase().DatabaseType)
			{
				
				case 6:  case 7:  
								case 8:  
					setDBMSData(IDatabaseDefinition_Fields.SQL_SERVER, IDataGraphVertex_Fields.IGNORE_STATE);
					return ;
				
				case 1:  case 2:  
					setDBMSData(IDatabaseDefinition_Fields.DB2, IDataGraphVertex_Fields.IGNORE_STATE);
					return ;
				
				case 4:  case 5:  
					setDBMSData(IDatabaseDefinition_Fields.DB2OS390, IDataGraphVertex_Fields.IGNORE_STATE);
					return ;
				
				case 9:  case 10:  
								case 11:  
					setDBMSData(IDatabaseDefinition_Fields.ORACLE, IDataGraphVertex_Fields.IGNORE_STATE);
					return ;
				
				case 12:  
					setDBMSData(IDatabaseDefinition_Fields.SYBASE, IDataGraphVertex_Fields.IGNORE_STATE);
					return ;
				
				default:  
					setDBMSData(IDatabaseDefinition_Fields.SQL_92, IDataGraphVertex_Fields.IGNORE_STATE);
					return ;
				
			}
		}
		
		void  initializeDatabaseDefinition(sbyte DBMSType)
		{
			// Any code that matches none of the named constants falls back to the SQL-92
			// definition.
			switch (DBMSType)
			{
				
				case IDatabaseDefinition_Fields.SQL_SERVER: 
					databaseDefinition = new SQLServerDatabaseDefinition();
					break;
				
				case IDatabaseDefinition_Fields.ORACLE: 
					databaseDefinition = new OracleDatabaseDefinition();
					break;
				
				case IDatabaseDefinition_Fields.DB2: 
					databaseDefinition = new DB2DatabaseDefinition();
					break;

				case IDatabaseDefinition_Fields.DB2OS390:
					databaseDefinition = new DB2mvsDatabaseDefinition();
					break;

				case IDatabaseDefinition_Fields.SYBASE: 
					databaseDefinition = new SybaseDatabaseDefinition();
					break;
				
				default: 
					databaseDefinition = new SQL92DatabaseDefinition();
					break;
				
			}
		}
		
		void  initializeDatabaseDataTypeResolver(sbyte DBMSType)
		{
			// Mirrors the switch in initializeDatabaseDefinition with the same cases, so the
			// resolver and definition always describe the same DBMS; unknown codes get the DEFAULT
			// category.
			switch (DBMSType)
			{
				
				case IDatabaseDefinition_Fields.SQL_SERVER: 
					databaseDataTypeResolver = DataTypeResolverFactory.createDatabaseDataTypeResolver(DataTypeResolverFactory.DatabaseCategory.SQLSERVER);
					break;
				
				case IDatabaseDefinition_Fields.ORACLE: 
					databaseDataTypeResolver = DataTypeResolverFactory.createDatabaseDataTypeResolver(DataTypeResolverFactory.DatabaseCategory.ORACLE);
					break;
				
				case IDatabaseDefinition_Fields.DB2: 
					databaseDataTypeResolver = DataTypeResolverFactory.createDatabaseDataTypeResolver(DataTypeResolverFactory.DatabaseCategory.DB2);
					break;

				case IDatabaseDefinition_Fields.DB2OS390:
					databaseDataTypeResolver = DataTypeResolverFactory.createDatabaseDataTypeResolver(DataTypeResolverFactory.DatabaseCategory.DB2MVS);
					break;

				case IDatabaseDefinition_Fields.SYBASE: 
					databaseDataTypeResolver = DataTypeResolverFactory.createDatabaseDataTypeResolver(DataTypeResolverFactory.DatabaseCategory.SYBASE);
					break;
				
				default: 
					databaseDataTypeResolver = DataTypeResolverFactory.createDatabaseDataTypeResolver(DataTypeResolverFactory.DatabaseCategory.DEFAULT);
					break;
				
			}
		}
		
		void  initializeDBMSTypeDependencies(sbyte DBMSType)
		{
			initializeDatabaseDefinition(DBMSType);
			initializeDatabaseDataTypeResolver(DBMSType);
		}
		
		internal virtual bool canParseCheckConstraints()
		{
			// Returns false only when the stored DBMS code equals 4; every other code allows
			// parsing.
			return !(DBMS == 4);
		}
		
		DomainHashMap createDomainHashMap()
		{
			return new DomainHashMap();
		}
		
		DomainPackageAlreadyAssociatedWithDomainException createDomainPackageAlreadyAssociatedDomainException()
		{
			return new DomainPackageAlreadyAssociatedWithDomainException();
		}
		
		public virtual string queryDBMSName(sbyte DBMSType)
		{
			// The code is used directly as an array index, so only values 0 to 5 are valid;
			// anything else raises IndexOutOfRangeException.
			return availableDBMSNames[(int) DBMSType];
		}
		
		public virtual string[] querySupportedDBMSNames()
		{
			// Returns the shared static array itself, not a copy, so writes to it affect every
			// package.
			return availableDBMSNames;
		}
		
		public virtual bool querySupportsDeferrable()
		{
			// The answer depends on the definition built for the current DBMS, so it changes when
			// the DBMS setter accepts a new code.
			return databaseDefinition.supportsDeferrableConstraints();
		}
		
		public override void  acceptForSelfOnly(IDataModelGuardianFirstVisitor dataModelVisitor)
		{
			((IDataModelVisitor) dataModelVisitor).visit(this);
		}
		
		public override void  accept(IDataModelDependentFirstVisitor dataModelVisitor)
		{
			// Dependent-first order: each domain accepts the visitor before the package is
			// visited, and nothing is visited when acceptVisitor returns false.
			if (acceptVisitor())
			{
				domains.enumerate(new AnonymousClassIDomainConsumer1(dataModelVisitor, this));
				((IDataModelVisitor) dataModelVisitor).visit(this);
			}
		}
		
		/// <summary>
		/// This override and the three after it skip name-length checks, shortened-name checks and
		/// the SQL name map for packages, and always report success.
		/// </summary>
		internal override bool queryThisNameLengthValid(string name)
		{
			return true;
		}
		
		internal override bool canChangeShortennameTo(string shortname)
		{
			return true;
		}
		
		internal override bool removeSQLNameFromNameMap()
		{
			return true;
		}
		
		internal override bool addSQLNameToNameMap(string shortenName, string name)
		{
			return true;
		}

		private class AnonymousClassIDomainConsumer : IDomainConsumer
		{
			public AnonymousClassIDomainConsumer(string checkConstraintName, MutableBoolean checkConstraint, DomainPackage enclosingInstance)
			{
				InitBlock(checkConstraintName, checkConstraint, enclosingInstance);
			}
			private void  InitBlock(string checkConstraintName, MutableBoolean checkConstraint, DomainPackage enclosingInstance)
			{
				this.checkConstraintName = checkConstraintName;
				this.checkConstraint = checkConstraint;
				this.enclosingInstance = enclosingInstance;
			}
			private string checkConstraintName;
			private MutableBoolean checkConstraint;
			private DomainPackage enclosingInstance;
			public DomainPackage Enclosing_Instance
			{
				get
				{
					return enclosingInstance;
				}
				
			}
			public virtual void  consumeDomain(IDomain domain)
			{
				// Sets the shared flag when this domain holds the named check constraint; the flag
				// is never reset, so one match is enough.
				if (domain.containsCheckConstraint(checkConstraintName))
					checkConstraint.setAsTrue();
			}
		}
		private class AnonymousClassIDomainConsumer1 : IDomainConsumer
		{
			public AnonymousClassIDomainConsumer1(IDataModelDependentFirstVisitor dataModelVisitor, DomainPackage enclosingInstance)
			{
				InitBlock(dataModelVisitor, enclosingInstance);
			}
			private void  InitBlock(IDataModelDependentFirstVisitor dataModelVisitor, DomainPackage enclosingInstance)
			{
				this.dataModelVisitor = dataModelVisitor;
				this.enclosingInstance = enclosingInstance;
			}
			private IDataModelDependentFirstVisitor dataModelVisitor;
			private DomainPackage enclosingInstance;
			public DomainPackage Enclosing_Instance
			{
				get
				{
					return enclosingInstance;
				}
				
			}
			public virtual void  consumeDomain(IDomain domain)
			{
				((IDataModelVisitorAcceptor) domain).accept(dataModelVisitor);
			}
		}
	}
}
