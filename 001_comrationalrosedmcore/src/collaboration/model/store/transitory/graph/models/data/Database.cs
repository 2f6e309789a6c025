/*
 * Models one database inside a DataModel graph. It stores its own attributes (location, type code,
 * several strings, and encoding) in a fixed named-data shape, owns keyed maps of schemas and
 * tablespaces, and builds a database definition, a data type resolver and an identifier service
 * from its type code. Changing the type code rebuilds those three objects, and the change is
 * refused once any schema exists. New schemas and tablespaces get generated names that are unique
 * across the whole owning model, and they are added through small factory objects. Visitors walk
 * the database in one of three ways: alone; dependents first (schemas, then tablespaces, then the
 * database itself); or breadth-first over the graph, keeping only focal vertices.
 */
using System;
using com.rational.rose.dm.core.collaboration.model.core.data.definition;
using com.rational.rose.dm.core.collaboration.model.core.data.storage;
using com.rational.rose.dm.core.collaboration.model.core.data.types.resolution;
using com.rational.rose.dm.core.collaboration.model.core.data.types.resolution.database;
using com.rational.rose.dm.core.collaboration.model.core.identifier;
using com.rational.rose.dm.core.collaboration.model.store.transitory.graph.definition;
using com.rational.rose.dm.core.collaboration.model.store.transitory.graph.state;
using com.rational.rose.dm.core.collaboration.model.store.transitory.graph.visitors;

namespace com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data
{
	/// <summary>
	/// Graph vertex for a database. Its schemata and tableSpaces maps hold the contained schemas
	/// and tablespaces. owningDataModel is the parent used for model-wide name checks and for the
	/// identifier counter.
	/// </summary>
	internal class Database : PackageRootableObject, IDatabase, IAbstractDataModelElement, IDataModelVisitorAcceptor, IDataGraphVertex, IStateGraphVertex, IState, IDirectedGraphVertex, IGraphVertex, IGraphVisitorAcceptor, IDataGraphVisitorAcceptor
	{
		/// <summary>
		/// Exposes the map created in InitBlock. The short-name checks further down use the owning
		/// model's ShortenNameMap, not this map.
		/// </summary>
		virtual public NameHashMap SchemaShortenNameMap
		{
			get
			{
				return schemaShortenNameMap;
			}
			
		}
		virtual public NameHashMap TableSpaceShortenNameMap
		{
			get
			{
				return tableSpaceShortenNameMap;
			}
			
		}
		/// <summary>
		/// The getter reads the stored code from the databaseType entry of the named data.
		/// </summary>
		virtual public sbyte DatabaseType
		{
			get
			{
				return getDatabaseTypeData();
			}
			
			set
			{
				// Nothing happens when the new value equals the current code. A different code is
				// accepted only while the schema map is empty. Otherwise
				// DatabaseAlreadyAssociatedWithSchemataException is thrown and nothing changes.
				if (stateChanged(DatabaseType, value))
					if (!containsSchemata())
					{
						// The definition, resolver and identifier service are rebuilt for the new
						// code before the code is stored. If rebuilding throws, the stored code
						// stays the old one.
						initializeDatabaseTypeDependencies(value);
						// Written with IGNORE_STATE. The other public setters pass UPDATE_STATE
						// through their update helpers.
						setDatabaseTypeData(value, IDataGraphVertex_Fields.IGNORE_STATE);
					}
					else
						throw createDatabaseAlreadyAssociatedWithSchemataException();
			}
			
		}
		/// <summary>
		/// Collapses the type code into a small group number. Each block of case labels below
		/// shares one result. ANSISQL92 and any code not listed fall through to the final return 4.
		/// </summary>
		virtual public sbyte DBMS
		{
			get
			{
				switch (DatabaseType)
				{
					
					// This case breaks instead of returning, so it reaches the final return 4 like
					// an unlisted code.
					case (sbyte) IDatabaseDefinition_Fields.ANSISQL92: 
						break;
					
					case (sbyte) IDatabaseDefinition_Fields.DB2_5_X: 
					case (sbyte) IDatabaseDefinition_Fields.DB2_6_X: 
					case (sbyte) IDatabaseDefinition_Fields.DB2_7_X: 
						return 2;
					
					case (sbyte) IDatabaseDefinition_Fields.DB2OS390_5_X: 
					case (sbyte) IDatabaseDefinition_Fields.DB2OS390_6_X: 
						return 3;
					
					case (sbyte) IDatabaseDefinition_Fields.MSSQLServer6_X: 
					case (sbyte) IDatabaseDefinition_Fields.MSSQLServer7_X: 
					case (sbyte) IDatabaseDefinition_Fields.MSSQLServer2000_X: 
						return 0;
					
					case (sbyte) IDatabaseDefinition_Fields.ORACLE7_X: 
					case (sbyte) IDatabaseDefinition_Fields.ORACLE8_X: 
					case (sbyte) IDatabaseDefinition_Fields.ORACLE9_X: 
						return 1;
					
					case (sbyte) IDatabaseDefinition_Fields.SYBASE_ADAPTIVE12_X: 
						return 5;
						
					}
				return 4;
			}
			
		}
		/// <summary>
		/// Backed by the databaseLocation string entry. Setting goes through
		/// updateDatabaseLocationData, which passes UPDATE_STATE.
		/// </summary>
		virtual public System.String DatabaseLocation
		{
			get
			{
				return getDatabaseLocationData();
			}
			
			set
			{
				updateDatabaseLocationData(value);
			}
			
		}
		/// <summary>
		/// Fixed at false for every Database, so NotVoid below is always true.
		/// </summary>
		override public bool Void
		{
			get
			{
				return false;
			}
			
		}
		virtual public bool NotVoid
		{
			get
			{
				return !Void;
			}
			
		}
		/// <summary>
		/// Reads and writes the prefix on the current identifier service. That object is replaced
		/// whenever initializeIdentifierDefinition runs, either on a type change or through
		/// initializeIdentifierDefinitionWithNewCounter.
		/// </summary>
		virtual public System.String IdentifierDefinitionTablePrefix
		{
			get
			{
				return databaseIdentifierDefinition.IdentifierPrefix.TablePrefix;
			}
			
			set
			{
				databaseIdentifierDefinition.IdentifierPrefix.TablePrefix = value;
			}
			
		}
		/// <summary>
		/// Backed by MAXLengthFromRegistry, which starts at 128. queryThisNameLengthValid compares
		/// names against this value.
		/// </summary>
		virtual public int MaxLength
		{
			get
			{
				return MAXLengthFromRegistry;
			}
			
			set
			{
				MAXLengthFromRegistry = value;
			}
			
		}
		override public bool ShortNameElement
		{
			get
			{
				return true;
			}
			
		}
		private const System.String UNSPECIFIED_NAME = "Unspecified Name";
		/// <summary>
		/// Indexed directly by type code. queryDatabaseTypeName does no bounds check, so a negative
		/// code, or one of 13 or more, throws IndexOutOfRangeException.
		/// </summary>
		private static readonly System.String[] availableDatabaseTypeNames = new System.String[13];
		/// <summary>
		/// BufferPool, IndexBP, AsClause and StoGroup share one pattern. The getter reads the
		/// string entry of the same name, and the setter writes it through an update helper with
		/// UPDATE_STATE. Each entry name must match one defined in the static constructor.
		/// </summary>
		virtual public System.String BufferPool
		{
			get
			{
				return getStringData("BufferPool");
			}
			
			set
			{
				updateBufferPoolData(value);
			}
			
		}
		virtual public System.String IndexBP
		{
			get
			{
				return getStringData("IndexBP");
			}
			
			set
			{
				updateIndexBPData(value);
			}
			
		}
		virtual public System.String AsClause
		{
			get
			{
				return getStringData("AsClause");
			}
			
			set
			{
				updateAsClauseData(value);
			}
			
		}
		virtual public System.String StoGroup
		{
			get
			{
				return getStringData("StoGroup");
			}
			
			set
			{
				updateStoGroupData(value);
			}
			
		}
		/// <summary>
		/// Byte-valued entry. The setter writes it with UPDATE_STATE.
		/// </summary>
		virtual public sbyte Encoding
		{
			get
			{
				return getByteData("Encoding");
			}
			
			set
			{
				updateEncodingData(value);
			}
			
		}
		/// <summary>
		/// Plain in-memory flag. Unlike the shaped entries above, it is written without any state
		/// call.
		/// </summary>
		virtual public bool CreateSteExist
		{
			get
			{
				return isCreateStatementExist;
			}
			
			set
			{
				isCreateStatementExist = value;
			}
			
		}
		virtual public bool VisitedByFE
		{
			get
			{
				return isVisitedByFEdirector;
			}
			
			set
			{
				isVisitedByFEdirector = value;
			}
			
		}
		/// <summary>
		/// Passes the shared static databaseShape to the base, so every Database's named data has
		/// the seven entries defined in the static constructor.
		/// </summary>
		internal Database(System.String databaseName, IUniqueIdentity uniqueIdentity, DataModel owningDataModel):base(databaseName, uniqueIdentity, owningDataModel, databaseShape)
		{
			InitBlock();
			// owningDataModel must be set before the next call. initializeIdentifierDefinition
			// reads IdentifierDefinitionState through it and would fail on null.
			this.owningDataModel = owningDataModel;
			// Builds the definition, resolver and identifier service from the type code currently
			// stored in the databaseType entry.
			initializeDatabaseTypeDependencies(getDatabaseTypeData());
		}
		/// <summary>
		/// Creates the empty schema and tablespace maps and the two short-name maps. It runs first
		/// in the constructor, so every later call finds non-null maps.
		/// </summary>
		private void  InitBlock()
		{
			schemata = createSchemaHashMap();
			tableSpaces = createTableSpaceHashMap();
			schemaShortenNameMap = new NameHashMap();
			tableSpaceShortenNameMap = new NameHashMap();
		}
		private System.String getDatabaseLocationData()
		{
			return getStringData("databaseLocation");
		}
		
		/// <summary>
		/// Each update helper passes UPDATE_STATE to its matching set helper. The set helpers take
		/// the state flag as a parameter so a caller such as the DatabaseType setter can pass
		/// IGNORE_STATE.
		/// </summary>
		private void  updateDatabaseLocationData(System.String databaseLocation)
		{
			setDatabaseLocationData(databaseLocation, IDataGraphVertex_Fields.UPDATE_STATE);
		}
		
		private void  setDatabaseLocationData(System.String databaseLocation, sbyte updateState)
		{
			setStringData("databaseLocation", databaseLocation, updateState);
		}
		
		private sbyte getDatabaseTypeData()
		{
			return getByteData("databaseType");
		}
		
		private void  updateDatabaseTypeData(sbyte databaseType)
		{
			setDatabaseTypeData(databaseType, IDataGraphVertex_Fields.UPDATE_STATE);
		}
		
		private void  setDatabaseTypeData(sbyte databaseType, sbyte updateState)
		{
			setByteData("databaseType", databaseType, updateState);
		}
		
		/// <summary>
		/// Rekeys the schema map after a schema rename. Afterwards lookups by the new name succeed
		/// and the old name no longer matches.
		/// </summary>
		internal virtual void  schemaNameChange(System.String originalName, System.String newName)
		{
			schemata.changeKey(originalName, newName);
		}
		
		/// <summary>
		/// Refuses a name already used by any database or any tablespace in the owning model.
		/// Database and tablespace names therefore share one namespace there.
		/// </summary>
		public override bool canChangeNameTo(System.String newName)
		{
			return !owningDataModel.containsDatabase(newName) && !owningDataModel.containsTableSpace(newName);
		}
		
		/// <summary>
		/// Rename bookkeeping is left to the owning model, which looks databases up by name through
		/// containsDatabase and removeDatabase.
		/// </summary>
		public override void  nameChange(System.String originalName, System.String newName)
		{
			owningDataModel.databaseNameChange(originalName, newName);
		}
		
		/// <summary>
		/// Resolves the table through its owning schema. That schema must be in this database;
		/// otherwise the null schema lookup throws NullReferenceException. containsTable checks
		/// this first.
		/// </summary>
		internal virtual Table getTable(ITable table)
		{
			return getSchema(table.getOwningSchema()).getTable(table);
		}
		
		internal virtual View getView(IView view)
		{
			return getSchema(view.getOwningSchema()).getView(view);
		}
		
		/// <summary>
		/// Returns false when the table has no owning schema or when that schema's name is not in
		/// this database. Only after both checks pass does it call getTable, which relies on the
		/// schema being present.
		/// </summary>
		public virtual bool containsTable(ITable table)
		{
			if (table.getOwningSchema() != null && containsSchema(table.getOwningSchema().getName()))
				return getTable(table) != null;
			return false;
		}
		
		public virtual void  removeFromDataModel()
		{
			owningDataModel.removeDatabase(getName());
		}
		
		/// <summary>
		/// Copies a schema into this database. Example: if a schema named S already exists here, a
		/// fresh model-wide name is generated and a schema is added under it with S's data
		/// attributes. The generated name is then written back to the name attribute only, so the
		/// stored name stays equal to the map key. Without a collision the source name is kept and
		/// no rewrite happens.
		/// </summary>
		public virtual ISchema addSchemaLike(ISchema schema)
		{
			bool nameCollison = containsSchema(schema.getName());
			System.String newSchemaName = nameCollison?createSchemaName():schema.getName();
			ISchema newSchema = addSchema(newSchemaName);
			newSchema.copyDataAttributesFrom(schema);
			if (nameCollison)
				schemata.get_Renamed(newSchemaName).NameDataAttributeOnly = newSchemaName;
			return newSchema;
		}
		
		/// <summary>
		/// Generates a name that is free in the whole owning model, then adds an empty schema under
		/// it.
		/// </summary>
		public virtual ISchema addSchema()
		{
			return addSchema(createSchemaName());
		}
		
		public virtual ISchema addSchema(System.String schemaName)
		{
			// Uses VoidUniqueIdentity when the caller supplies none.
			return addSchema(schemaName, VoidUniqueIdentity);
		}
		
		/// <summary>
		/// The map receives a factory rather than a Schema. The factory builds the Schema through
		/// createSchema when createStateGraphVertex is called, and the result of put is returned as
		/// the new schema.
		/// </summary>
		public virtual ISchema addSchema(System.String schemaName, IUniqueIdentity uniqueIdentity)
		{
			return schemata.put(schemaName, new SchemataFactory(schemaName, uniqueIdentity, this));
		}
		
		public virtual ISchema getSchema(System.String schemaName)
		{
			return schemata.get_Renamed(schemaName);
		}
		
		public virtual ISchema removeSchema(System.String schemaName)
		{
			return schemata.remove(schemaName);
		}
		
		public virtual bool containsSchema(System.String schemaName)
		{
			return schemata.containsKey(schemaName);
		}
		
		/// <summary>
		/// True when the schema map is not empty. The DatabaseType setter uses this to refuse type
		/// changes.
		/// </summary>
		public virtual bool containsSchemata()
		{
			return schemata.NotEmpty;
		}
		
		/// <summary>
		/// Uses enumerateExistent, whereas accept walks the map with enumerate.
		/// </summary>
		public virtual void  enumerateSchemata(ISchemaConsumer schemaConsumer)
		{
			schemata.enumerateExistent(schemaConsumer);
		}
		
		/// <summary>
		/// Starts a breadth-first walk of the owning model's data graph at this database. The
		/// visitor casts each vertex whose FocalVertex is true to IDataModelVisitorAcceptor and
		/// hands it to the consumer; all other vertices are skipped.
		/// </summary>
		public virtual void  enumerateFocalElements(IDataModelVisitorAcceptorConsumer dataModelVisitorAcceptorConsumer)
		{
			BreadthFirstDataGraphVehicle breadthFirstDataGraphVehicle = new BreadthFirstDataGraphVehicle(getOwningDataModel(), new AnonymousClassIDataGraphVisitor(dataModelVisitorAcceptorConsumer, this));
			breadthFirstDataGraphVehicle.startTraversal(this);
		}
		
		/// <summary>
		/// When called on the source database, this drops the schema reference from the source's
		/// own map. It then calls the same method on the destination, where destinationDatabase ==
		/// this holds, so the destination adds the reference and tells the schema its owner
		/// changed. When called directly on the destination, it only adds the reference and updates
		/// the owner.
		/// </summary>
		internal virtual void  moveSchemaTo(Schema schema, Database destinationDatabase)
		{
			if (destinationDatabase == this)
			{
				schemata.putReference(destinationDatabase, schema);
				schema.ownerChange(this);
			}
			else
			{
				schemata.removeReference(this, schema);
				destinationDatabase.moveSchemaTo(schema, destinationDatabase);
			}
		}
		
		/// <summary>
		/// Same collision handling as addSchemaLike, but using createTableSpaceName and the
		/// tablespace map.
		/// </summary>
		public virtual ITableSpace addTableSpaceLike(ITableSpace tableSpace)
		{
			bool nameCollison = containsTableSpace(tableSpace.getName());
			System.String newTableSpaceName = nameCollison?createTableSpaceName():tableSpace.getName();
			ITableSpace newTablespace = addTableSpace(newTableSpaceName);
			newTablespace.copyDataAttributesFrom(tableSpace);
			if (nameCollison)
				tableSpaces.get_Renamed(newTableSpaceName).NameDataAttributeOnly = newTableSpaceName;
			return newTablespace;
		}
		
		/// <summary>
		/// Returns null when the current definition does not support tablespaces. The overloads
		/// that take a name do not make this check.
		/// </summary>
		public virtual ITableSpace addTableSpace()
		{
			if (databaseDefinition.supportsTablespaces())
				return addTableSpace(createTableSpaceName());
			return null;
		}
		
		public virtual ITableSpace addTableSpace(System.String tableSpaceName)
		{
			return addTableSpace(tableSpaceName, VoidUniqueIdentity);
		}
		
		public virtual ITableSpace addTableSpace(System.String tableSpaceName, IUniqueIdentity uniqueIdentity)
		{
			// As with addSchema, the map stores a factory, which builds the TableSpace through
			// createTableSpace.
			return tableSpaces.put(tableSpaceName, new TableSpacesFactory(tableSpaceName, uniqueIdentity, this));
		}
		
		public virtual ITableSpace getTableSpace(System.String tableSpaceName)
		{
			return tableSpaces.get_Renamed(tableSpaceName);
		}
		
		public virtual ITableSpace removeTableSpace(System.String tableSpaceName)
		{
			return tableSpaces.remove(tableSpaceName);
		}
		
		public virtual bool containsTableSpace(System.String tableSpaceName)
		{
			return tableSpaces.containsKey(tableSpaceName);
		}
		
		public virtual bool containsTableSpaces()
		{
			return tableSpaces.NotEmpty;
		}
		
		public virtual void  enumerateTableSpaces(ITableSpaceConsumer tableSpaceConsumer)
		{
			tableSpaces.enumerateExistent(tableSpaceConsumer);
		}
		
		/// <summary>
		/// These three getters return the objects built by initializeDatabaseTypeDependencies. Each
		/// is replaced with a new object, not updated, when the type code changes.
		/// </summary>
		public IDatabaseDataTypeResolver getDatabaseDataTypeResolver()
		{
			return databaseDataTypeResolver;
		}
		
		public IIdentifierService getDatabaseIdentifierDefinition()
		{
			return databaseIdentifierDefinition;
		}
		
		public IDatabaseDefinition getDatabaseDefinition()
		{
			return databaseDefinition;
		}
		
		/// <summary>
		/// Asks DatabaseDefinitionFactory for the definition matching the type code. All the
		/// querySupports methods below read from it.
		/// </summary>
		private void  initializeDatabaseDefinition(sbyte databaseType)
		{
			databaseDefinition = DatabaseDefinitionFactory.getDatabaseDefinition(databaseType);
		}
		
		/// <summary>
		/// Chooses a resolver category for each type code. Several codes share one category. Any
		/// code not listed, including ANSISQL92, gets DatabaseCategory.DEFAULT.
		/// </summary>
		private void  initializeDatabaseDataTypeResolver(sbyte databaseType)
		{
			switch (databaseType)
			{
				
				case (sbyte) IDatabaseDefinition_Fields.DB2_5_X: 
					databaseDataTypeResolver = DataTypeResolverFactory.createDatabaseDataTypeResolver(5);
					break;
				
				case (sbyte) IDatabaseDefinition_Fields.DB2_6_X: 
					databaseDataTypeResolver = DataTypeResolverFactory.createDatabaseDataTypeResolver(5);
					break;
				
				case (sbyte) IDatabaseDefinition_Fields.DB2_7_X: 
					databaseDataTypeResolver = DataTypeResolverFactory.createDatabaseDataTypeResolver(5);
					break;
				
				case (sbyte) IDatabaseDefinition_Fields.DB2OS390_5_X: 
					databaseDataTypeResolver = DataTypeResolverFactory.createDatabaseDataTypeResolver(6);
					break;
				
				case (sbyte) IDatabaseDefinition_Fields.DB2OS390_6_X: 
					databaseDataTypeResolver = DataTypeResolverFactory.createDatabaseDataTypeResolver(10);
					break;
				
				case (sbyte) IDatabaseDefinition_Fields.MSSQLServer6_X: 
					databaseDataTypeResolver = DataTypeResolverFactory.createDatabaseDataTypeResolver(0);
					break;
				
				case (sbyte) IDatabaseDefinition_Fields.MSSQLServer7_X: 
					databaseDataTypeResolver = DataTypeResolverFactory.createDatabaseDataTypeResolver(2);
					break;
				
				case (sbyte) IDatabaseDefinition_Fields.MSSQLServer2000_X: 
					databaseDataTypeResolver = DataTypeResolverFactory.createDatabaseDataTypeResolver(3);
					break;
				
				case (sbyte) IDatabaseDefinition_Fields.ORACLE7_X: 
					databaseDataTypeResolver = DataTypeResolverFactory.createDatabaseDataTypeResolver(4);
					break;
				
				case (sbyte) IDatabaseDefinition_Fields.ORACLE8_X: 
					databaseDataTypeResolver = DataTypeResolverFactory.createDatabaseDataTypeResolver(4);
					break;
				
				case (sbyte) IDatabaseDefinition_Fields.ORACLE9_X: 
					databaseDataTypeResolver = DataTypeResolverFactory.createDatabaseDataTypeResolver(4);
					break;
				
				case (sbyte) IDatabaseDefinition_Fields.SYBASE_ADAPTIVE12_X: 
					databaseDataTypeResolver = DataTypeResolverFactory.createDatabaseDataTypeResolver(9);
					break;
				
				default: 
					databaseDataTypeResolver = DataTypeResolverFactory.createDatabaseDataTypeResolver(DataTypeResolverFactory.DatabaseCategory.DEFAULT);
					break;
				
			}
		}
		
		/// <summary>
		/// Rebuilds the identifier service for the stored type code. IdentifierDefinitionState is
		/// read from the owning model at the moment of the call.
		/// </summary>
		public virtual void  initializeIdentifierDefinitionWithNewCounter()
		{
			initializeIdentifierDefinition(getDatabaseTypeData());
		}
		
		/// <summary>
		/// The grouping here differs from the resolver's. For example, the two codes that get
		/// resolver categories 6 and 10 both get identifier category 1 here. Unlisted codes get
		/// DatabaseCategory.DEFAULT.
		/// </summary>
		private void  initializeIdentifierDefinition(sbyte databaseType)
		{
			// Read once through the property, which forwards to owningDataModel, and shared by
			// every branch below.
			IIdentifierCounter identifierDefinitionState = IdentifierDefinitionState;
			switch (databaseType)
			{
				
				case (sbyte) IDatabaseDefinition_Fields.DB2_5_X: 
					databaseIdentifierDefinition = IdentifierDefinitionFactory.createIdentifierDefinition(0, identifierDefinitionState);
					break;
				
				case (sbyte) IDatabaseDefinition_Fields.DB2_6_X: 
					databaseIdentifierDefinition = IdentifierDefinitionFactory.createIdentifierDefinition(0, identifierDefinitionState);
					break;
				
				case (sbyte) IDatabaseDefinition_Fields.DB2_7_X: 
					databaseIdentifierDefinition = IdentifierDefinitionFactory.createIdentifierDefinition(0, identifierDefinitionState);
					break;
				
				case (sbyte) IDatabaseDefinition_Fields.DB2OS390_5_X: 
					databaseIdentifierDefinition = IdentifierDefinitionFactory.createIdentifierDefinition(1, identifierDefinitionState);
					break;
				
				case (sbyte) IDatabaseDefinition_Fields.DB2OS390_6_X: 
					databaseIdentifierDefinition = IdentifierDefinitionFactory.createIdentifierDefinition(1, identifierDefinitionState);
					break;
				
				case (sbyte) IDatabaseDefinition_Fields.MSSQLServer6_X: 
					databaseIdentifierDefinition = IdentifierDefinitionFactory.createIdentifierDefinition(3, identifierDefinitionState);
					break;
				
				case (sbyte) IDatabaseDefinition_Fields.MSSQLServer7_X: 
					databaseIdentifierDefinition = IdentifierDefinitionFactory.createIdentifierDefinition(4, identifierDefinitionState);
					break;
				
				case (sbyte) IDatabaseDefinition_Fields.MSSQLServer2000_X: 
					databaseIdentifierDefinition = IdentifierDefinitionFactory.createIdentifierDefinition(4, identifierDefinitionState);
					break;
				
				case (sbyte) IDatabaseDefinition_Fields.ORACLE7_X: 
					databaseIdentifierDefinition = IdentifierDefinitionFactory.createIdentifierDefinition(5, identifierDefinitionState);
					break;
				
				case (sbyte) IDatabaseDefinition_Fields.ORACLE8_X: 
					databaseIdentifierDefinition = IdentifierDefinitionFactory.createIdentifierDefinition(5, identifierDefinitionState);
					break;
				
				case (sbyte) IDatabaseDefinition_Fields.ORACLE9_X: 
					databaseIdentifierDefinition = IdentifierDefinitionFactory.createIdentifierDefinition(5, identifierDefinitionState);
					break;
				
				case (sbyte) IDatabaseDefinition_Fields.SYBASE_ADAPTIVE12_X: 
					databaseIdentifierDefinition = IdentifierDefinitionFactory.createIdentifierDefinition(6, identifierDefinitionState);
					break;
				
				default: 
					databaseIdentifierDefinition = IdentifierDefinitionFactory.createIdentifierDefinition(IdentifierDefinitionFactory.DatabaseCategory.DEFAULT, identifierDefinitionState);
					break;
				
			}
		}
		
		/// <summary>
		/// Rebuilds the definition, resolver and identifier service together from one code. The
		/// DatabaseType setter and the constructor both depend on this single entry point.
		/// </summary>
		private void  initializeDatabaseTypeDependencies(sbyte databaseType)
		{
			initializeDatabaseDefinition(databaseType);
			initializeDatabaseDataTypeResolver(databaseType);
			initializeIdentifierDefinition(databaseType);
		}
		
		/// <summary>
		/// The three constraint lookups find the constraint's owning table through its schema in
		/// this database, then ask that table for the constraint. The table's schema must be in
		/// this database, or the lookup throws NullReferenceException.
		/// </summary>
		internal UniqueConstraint getUniqueConstraint(IUniqueConstraint uniqueConstraintInterface)
		{
			return getConstraintOwningTable(uniqueConstraintInterface).getUniqueConstraint(uniqueConstraintInterface);
		}
		
		internal ReferenceConstraint getReferenceConstraint(IReferenceConstraint referenceConstraintInterface)
		{
			return getConstraintOwningTable(referenceConstraintInterface).getReferenceConstraint(referenceConstraintInterface);
		}
		
		internal IndexConstraint getIndexConstraint(IIndexConstraint indexConstraintInterface)
		{
			return getConstraintOwningTable(indexConstraintInterface).getIndexConstraint(indexConstraintInterface);
		}
		
		private Table getConstraintOwningTable(IConstraint constraint)
		{
			ITable owningTable = constraint.OwningTable;
			return getSchema(owningTable.getOwningSchema()).getTable(owningTable);
		}
		
		/// <summary>
		/// Looks the schema up by name only, so any ISchema with a matching name resolves to this
		/// database's Schema.
		/// </summary>
		internal virtual Schema getSchema(ISchema schemaInterface)
		{
			return schemata.get_Renamed(schemaInterface.getName());
		}
		
		/// <summary>
		/// The name is checked against every schema in the owning model, not just this database.
		/// The identifier service is asked again until it returns a name that no existing schema in
		/// the model uses.
		/// </summary>
		private System.String createSchemaName()
		{
			// The do ensures that at least one name will have to be generated
			System.String schemaName;
			do 
			{
				schemaName = databaseIdentifierDefinition.createSchemaIdentifier();
			}
			while (getOwningDataModel().containsSchema(schemaName));
			return schemaName;
		}
		
		/// <summary>
		/// Called only from SchemataFactory, which passes in the name and identity captured when
		/// addSchema ran.
		/// </summary>
		private Schema createSchema(System.String schemaName, IUniqueIdentity uniqueIdentity)
		{
			return new Schema(schemaName, uniqueIdentity, this);
		}
		
		/// <summary>
		/// Same loop as createSchemaName, but checked model-wide through containsTableSpace.
		/// </summary>
		virtual internal System.String createTableSpaceName()
		{
			System.String tableSpaceName;
			do 
			{
				tableSpaceName = databaseIdentifierDefinition.createTableSpaceIdentifier();
			}
			while (getOwningDataModel().containsTableSpace(tableSpaceName));
			return tableSpaceName;
		}
		
		/// <summary>
		/// Called only from TableSpacesFactory, which passes in the name and identity it captured.
		/// </summary>
		private TableSpace createTableSpace(System.String tableSpaceName, IUniqueIdentity uniqueIdentity)
		{
			return new TableSpace(tableSpaceName, uniqueIdentity, this);
		}
		
		private SchemaHashMap createSchemaHashMap()
		{
			return new SchemaHashMap();
		}
		
		private TableSpaceHashMap createTableSpaceHashMap()
		{
			return new TableSpaceHashMap();
		}
		
		private DatabaseAlreadyAssociatedWithSchemataException createDatabaseAlreadyAssociatedWithSchemataException()
		{
			return new DatabaseAlreadyAssociatedWithSchemataException();
		}
		
		/// <summary>
		/// Indexes the array directly by code; see availableDatabaseTypeNames for the range rule.
		/// </summary>
		public virtual System.String queryDatabaseTypeName(sbyte databaseType)
		{
			return availableDatabaseTypeNames[databaseType];
		}
		
		/// <summary>
		/// Returns the static array itself, so writing into the result changes the names every
		/// Database returns.
		/// </summary>
		public virtual System.String[] querySupportedDatabaseTypeNames()
		{
			return availableDatabaseTypeNames;
		}
		
		/// <summary>
		/// Each querySupports method forwards one capability check to the current
		/// databaseDefinition, so the answers change when DatabaseType changes.
		/// </summary>
		public virtual bool querySupportsTablespaces()
		{
			return databaseDefinition.supportsTablespaces();
		}
		
		public virtual bool querySupportsIdentityColumns()
		{
			return databaseDefinition.supportsIdentityColumns();
		}
		
		public virtual bool querySupportsComputedColumns()
		{
			return databaseDefinition.supportsComputedColumns();
		}
		
		public virtual bool querySupportsDeferrableConstraints()
		{
			return databaseDefinition.supportsDeferrableConstraints();
		}
		
		/// <summary>
		/// Decided from the type code, not from the definition: false only for ANSISQL92 and true
		/// for every other code.
		/// </summary>
		virtual internal bool canParseCheckConstraints()
		{
			return !(DatabaseType == IDatabaseDefinition_Fields.ANSISQL92);
		}
		
		public virtual bool querySupportsPerColumnUpdateTrigger()
		{
			return databaseDefinition.supportsPerColumnUpdateTrigger();
		}
		
		public virtual bool querySupportsTriggerReferencesClause()
		{
			return databaseDefinition.supportsTriggerReferencesClause();
		}
		
		public virtual bool querySupportsRowTriggerReference()
		{
			return databaseDefinition.supportsRowTriggerReference();
		}
		
		public virtual bool querySupportsTableTriggerReference()
		{
			return databaseDefinition.supportsTableTriggerReference();
		}
		
		public virtual bool querySupportTriggerWhenClause()
		{
			return databaseDefinition.supportTriggerWhenClause();
		}
		
		public virtual bool querySupportsTriggerGranularity()
		{
			return databaseDefinition.supportsTriggerGranularity();
		}
		
		public virtual bool querySupportsTriggers()
		{
			return databaseDefinition.supportsTriggers();
		}
		
		public virtual bool querySupportsTriggerTypes()
		{
			return databaseDefinition.supportsTriggerTypes();
		}
		
		public virtual bool querySupportsInsteadOfTrigger()
		{
			return databaseDefinition.supportsInsteadOfTrigger();
		}
		
		public virtual bool querySupportsSnapshotViews()
		{
			return databaseDefinition.supportsSnapshotViews();
		}
		
		public virtual bool querySupportsJoins()
		{
			return databaseDefinition.supportsJoins();
		}
		
		public virtual bool querySupportsViewTriggers()
		{
			return databaseDefinition.supportsViewTriggers();
		}
		
		public virtual bool querySupportsTablespaceType()
		{
			return databaseDefinition.supportsTablespaceType();
		}
		
		public virtual bool querySupportsTablespaceExtentSize()
		{
			return databaseDefinition.supportsTablespaceExtentSize();
		}
		
		public virtual bool querySupportsTablespacePrefetchSize()
		{
			return databaseDefinition.supportsTablespacePrefetchSize();
		}
		
		public virtual bool querySupportsTablespaceManagedBy()
		{
			return databaseDefinition.supportsTablespaceManagedBy();
		}
		
		public virtual bool querySupportsTablespacePageSize()
		{
			return databaseDefinition.supportsTablespacePageSize();
		}
		
		public virtual bool querySupportsTablespaceBufferPool()
		{
			return databaseDefinition.supportsTablespaceBufferPool();
		}
		
		public virtual bool querySupportsTablespaceDefault()
		{
			return databaseDefinition.supportsTablespaceDefault();
		}
		
		public virtual bool querySupportsContainerMaxSize()
		{
			return databaseDefinition.supportsContainerMaxSize();
		}
		
		public virtual bool querySupportsContainerInitSize()
		{
			return databaseDefinition.supportsContainerInitSize();
		}
		
		public virtual bool querySupportsContainerExtentSize()
		{
			return databaseDefinition.supportsContainerExtentSize();
		}
		
		/// <summary>
		/// Visits this database alone, without its schemas or tablespaces.
		/// </summary>
		public override void  acceptForSelfOnly(IDataModelGuardianFirstVisitor dataModelVisitor)
		{
			dataModelVisitor.visit(this);
		}
		
		/// <summary>
		/// Dependents-first order: every schema, then every tablespace, then the database itself.
		/// Nothing is visited when acceptVisitor returns false.
		/// </summary>
		public override void  accept(IDataModelDependentFirstVisitor dataModelVisitor)
		{
			if (acceptVisitor())
			{
				schemata.enumerate(new AnonymousClassISchemaConsumer(dataModelVisitor, this));
				
				tableSpaces.enumerate(new AnonymousClassITableSpaceConsumer(dataModelVisitor, this));
				dataModelVisitor.visit(this);
			}
		}
		
		/// <summary>
		/// Example with the default limit of 128: a 128-character name passes and a 129-character
		/// name fails. A null name throws NullReferenceException.
		/// </summary>
		override internal bool queryThisNameLengthValid(System.String name)
		{
			int databaseMaxLength = MaxLength;
			return name.Length <= databaseMaxLength;
		}
		
		/// <summary>
		/// Checks the owning model's ShortenNameMap, so a short name is refused if any entry in
		/// that model-wide map already uses it.
		/// </summary>
		override internal bool canChangeShortennameTo(System.String shortname)
		{
			NameHashMap nameMap = getOwningDataModel().ShortenNameMap;
			return !nameMap.containsKey(shortname);
		}
		
		/// <summary>
		/// Removes this element's current ShortenName from the model map and reports whether an
		/// entry was present.
		/// </summary>
		override internal bool removeSQLNameFromNameMap()
		{
			NameHashMap nameMap = getOwningDataModel().ShortenNameMap;
			System.String removed = nameMap.remove(ShortenName);
			return removed != null;
		}
		
		/// <summary>
		/// Registers the pair in the model map and returns whatever NameHashMap.add reports.
		/// </summary>
		override internal bool addSQLNameToNameMap(System.String shortenName, System.String name)
		{
			NameHashMap nameMap = getOwningDataModel().ShortenNameMap;
			return nameMap.add(shortenName, name);
		}
		
		private void  updateBufferPoolData(System.String bufferPoolname)
		{
			setBufferPoolData(bufferPoolname, IDataGraphVertex_Fields.UPDATE_STATE);
		}
		
		private void  setBufferPoolData(System.String bufferPoolname, sbyte updateState)
		{
			setStringData("BufferPool", bufferPoolname, updateState);
		}
		
		private void  updateIndexBPData(System.String indexBPname)
		{
			setIndexBPData(indexBPname, IDataGraphVertex_Fields.UPDATE_STATE);
		}
		
		private void  setIndexBPData(System.String indexBPname, sbyte updateState)
		{
			setStringData("IndexBP", indexBPname, updateState);
		}
		
		private void  updateAsClauseData(System.String asClause)
		{
			setAsClauseData(asClause, IDataGraphVertex_Fields.UPDATE_STATE);
		}
		
		private void  setAsClauseData(System.String asClause, sbyte updateState)
		{
			setStringData("AsClause", asClause, updateState);
		}
		
		private void  updateStoGroupData(System.String stogroupName)
		{
			setStoGroupData(stogroupName, IDataGraphVertex_Fields.UPDATE_STATE);
		}
		
		private void  setStoGroupData(System.String stogroupName, sbyte updateState)
		{
			setStringData("StoGroup", stogroupName, updateState);
		}
		
		private void  updateEncodingData(sbyte encoding)
		{
			setByteData("Encoding", encoding, IDataGraphVertex_Fields.UPDATE_STATE);
		}
		
		private void  setEncodingData(sbyte encoding, sbyte updateState)
		{
			setByteData("Encoding", encoding, updateState);
		}
		
		/// <summary>
		/// C# runs the static field initializers, including the creation of databaseShape with
		/// seven slots, before this body, so the casts below act on a non-null shape. String
		/// entries are defined with 0 and the two byte entries, databaseType and Encoding, with 1.
		/// These names must match the strings used by the getters and setters exactly.
		/// </summary>
		static Database()
		{
			{
				((IOrderedNamedDataCollectionShapeDesigner) databaseShape).defineShape("databaseLocation", 0);
				((IOrderedNamedDataCollectionShapeDesigner) databaseShape).defineShape("databaseType", 1);
				((IOrderedNamedDataCollectionShapeDesigner) databaseShape).defineShape("BufferPool", 0);
				((IOrderedNamedDataCollectionShapeDesigner) databaseShape).defineShape("IndexBP", 0);
				((IOrderedNamedDataCollectionShapeDesigner) databaseShape).defineShape("AsClause", 0);
				((IOrderedNamedDataCollectionShapeDesigner) databaseShape).defineShape("StoGroup", 0);
				((IOrderedNamedDataCollectionShapeDesigner) databaseShape).defineShape("Encoding", 1);
				// Each display name is stored at the index given by its type constant.
				// queryDatabaseTypeName and querySupportedDatabaseTypeNames read this table.
				availableDatabaseTypeNames[com.rational.rose.dm.core.collaboration.model.core.data.definition.IDatabaseDefinition_Fields.ANSISQL92] = "ANSI SQL 92";
				availableDatabaseTypeNames[com.rational.rose.dm.core.collaboration.model.core.data.definition.IDatabaseDefinition_Fields.DB2_5_X] = "IBM DB2 5.x";
				availableDatabaseTypeNames[com.rational.rose.dm.core.collaboration.model.core.data.definition.IDatabaseDefinition_Fields.DB2_6_X] = "IBM DB2 6.x";
				availableDatabaseTypeNames[com.rational.rose.dm.core.collaboration.model.core.data.definition.IDatabaseDefinition_Fields.DB2_7_X] = "IBM DB2 7.x";
				availableDatabaseTypeNames[com.rational.rose.dm.core.collaboration.model.core.data.definition.IDatabaseDefinition_Fields.DB2OS390_5_X] = "IBM DB2 OS390 5.x";
				availableDatabaseTypeNames[com.rational.rose.dm.core.collaboration.model.core.data.definition.IDatabaseDefinition_Fields.DB2OS390_6_X] = "IBM DB2 OS390 6.x & 7.x";
				availableDatabaseTypeNames[com.rational.rose.dm.core.collaboration.model.core.data.definition.IDatabaseDefinition_Fields.MSSQLServer6_X] = "Microsoft SQL Server 6.x";
				availableDatabaseTypeNames[com.rational.rose.dm.core.collaboration.model.core.data.definition.IDatabaseDefinition_Fields.MSSQLServer7_X] = "Microsoft SQL Server 7.x";
				availableDatabaseTypeNames[com.rational.rose.dm.core.collaboration.model.core.data.definition.IDatabaseDefinition_Fields.MSSQLServer2000_X] = "Microsoft SQL Server 2000.x";
				availableDatabaseTypeNames[com.rational.rose.dm.core.collaboration.model.core.data.definition.IDatabaseDefinition_Fields.ORACLE7_X] = "Oracle 7.x";
				availableDatabaseTypeNames[com.rational.rose.dm.core.collaboration.model.core.data.definition.IDatabaseDefinition_Fields.ORACLE8_X] = "Oracle 8.x";
				availableDatabaseTypeNames[com.rational.rose.dm.core.collaboration.model.core.data.definition.IDatabaseDefinition_Fields.ORACLE9_X] = "Oracle 9.x";
				availableDatabaseTypeNames[com.rational.rose.dm.core.collaboration.model.core.data.definition.IDatabaseDefinition_Fields.SYBASE_ADAPTIVE12_X] = "Sybase Adaptive Server 12.x";
			}
		}
		/// <summary>
		/// Seven slots, one for each defineShape call in the static constructor.
		/// </summary>
		private static IOrderedNamedDataCollectionShape databaseShape = OrderedNamedDataCollectionShapeFactory.createOrderedNamedDataCollectionShape(7);
		
		/// <summary>
		/// Starting name-length limit. Within this class only the MaxLength setter changes it.
		/// </summary>
		private int MAXLengthFromRegistry = 128;
		/// <summary>
		/// Forwards to the owning model on every read, so it requires owningDataModel to be set.
		/// </summary>
		private com.rational.rose.dm.core.collaboration.model.core.identifier.IIdentifierCounter IdentifierDefinitionState
		{
			get
			{
				return owningDataModel.IdentifierDefinitionState;
			}
			
		}
		/// <summary>
		/// Set in the constructor and used for model-wide name checks, removal and the identifier
		/// counter.
		/// </summary>
		internal DataModel owningDataModel;
		/// <summary>
		/// Keyed by schema name. schemaNameChange keeps the keys in step with renames.
		/// </summary>
		private SchemaHashMap schemata;
		/// <summary>
		/// Keyed by tablespace name.
		/// </summary>
		private TableSpaceHashMap tableSpaces;
		private IDatabaseDefinition databaseDefinition;
		private IDatabaseDataTypeResolver databaseDataTypeResolver;
		private IIdentifierService databaseIdentifierDefinition;
		private NameHashMap schemaShortenNameMap;
		private NameHashMap tableSpaceShortenNameMap;
		private bool isCreateStatementExist = false;
		private bool isVisitedByFEdirector = false;
		/// <summary>
		/// Captures the name, identity and database so the schema map can create the Schema later
		/// through createStateGraphVertex.
		/// </summary>
		public class SchemataFactory : IStateGraphVertexFactory
		{
			private Database enclosingInstance;
			private System.String schemaName;
			private IUniqueIdentity uniqueIdentity;
			public SchemataFactory(System.String schemaName, IUniqueIdentity uniqueIdentity, Database enclosingInstance)
			{
				InitBlock(schemaName, uniqueIdentity, enclosingInstance);
			}
			private void  InitBlock(System.String schemaName, IUniqueIdentity uniqueIdentity, Database enclosingInstance)
			{
				this.schemaName = schemaName;
				this.uniqueIdentity = uniqueIdentity;
				this.enclosingInstance = enclosingInstance;
			}
			virtual public StateGraphVertex createStateGraphVertex()
			{
				return Enclosing_Instance.createSchema(schemaName, uniqueIdentity);
			}
			
			public Database Enclosing_Instance
			{
				get
				{
					return enclosingInstance;
				}
				
			}
		}
		/// <summary>
		/// Visitor used by enumerateFocalElements. Every vertex is visited, but only focal ones
		/// reach the consumer.
		/// </summary>
		private class AnonymousClassIDataGraphVisitor : IDataGraphVisitor
		{
			virtual public void  visit(IDataGraphVertex dataGraphVertex)
			{
				if (dataGraphVertex.FocalVertex)
					dataModelVisitorAcceptorConsumer.consumeDataModelVisitorAcceptor((IDataModelVisitorAcceptor) dataGraphVertex);
			}
			private Database enclosingInstance;
			public Database Enclosing_Instance
			{
				get
				{
					return enclosingInstance;
				}
				
			}
			private IDataModelVisitorAcceptorConsumer dataModelVisitorAcceptorConsumer;
			public AnonymousClassIDataGraphVisitor(IDataModelVisitorAcceptorConsumer dataModelVisitorAcceptorConsumer, Database enclosingInstance)
			{
				InitBlock(dataModelVisitorAcceptorConsumer, enclosingInstance);
			}
			private void  InitBlock(IDataModelVisitorAcceptorConsumer dataModelVisitorAcceptorConsumer, Database enclosingInstance)
			{
				this.dataModelVisitorAcceptorConsumer = dataModelVisitorAcceptorConsumer;
				this.enclosingInstance = enclosingInstance;
			}
		}
		/// <summary>
		/// Tablespace counterpart of SchemataFactory. It creates the TableSpace through
		/// createTableSpace when asked.
		/// </summary>
		public class TableSpacesFactory : IStateGraphVertexFactory
		{
			private Database enclosingInstance;
			private System.String tableSpaceName;
			private IUniqueIdentity uniqueIdentity;
			public TableSpacesFactory(System.String tableSpaceName, IUniqueIdentity uniqueIdentity, Database enclosingInstance)
			{
				InitBlock(tableSpaceName, uniqueIdentity, enclosingInstance);
			}
			private void  InitBlock(System.String tableSpaceName, IUniqueIdentity uniqueIdentity, Database enclosingInstance)
			{
				this.tableSpaceName = tableSpaceName;
				this.uniqueIdentity = uniqueIdentity;
				this.enclosingInstance = enclosingInstance;
			}
			virtual public StateGraphVertex createStateGraphVertex()
			{
				return Enclosing_Instance.createTableSpace(tableSpaceName, uniqueIdentity);
			}
			
			public Database Enclosing_Instance
			{
				get
				{
					return enclosingInstance;
				}
				
			}
		}
		/// <summary>
		/// Consumer used by accept to pass the dependents-first visitor on to each schema.
		/// </summary>
		private class AnonymousClassISchemaConsumer : ISchemaConsumer
		{
			private Database enclosingInstance;
			public Database Enclosing_Instance
			{
				get
				{
					return enclosingInstance;
				}
				
			}
			private IDataModelDependentFirstVisitor dataModelVisitor;
			public AnonymousClassISchemaConsumer(IDataModelDependentFirstVisitor dataModelVisitor, Database enclosingInstance)
			{
				InitBlock(dataModelVisitor, enclosingInstance);
			}
			private void  InitBlock(IDataModelDependentFirstVisitor dataModelVisitor, Database enclosingInstance)
			{
				this.dataModelVisitor = dataModelVisitor;
				this.enclosingInstance = enclosingInstance;
			}
			/// <summary>
			/// The cast requires every schema in the map to implement IDataModelVisitorAcceptor;
			/// otherwise it throws InvalidCastException.
			/// </summary>
			public virtual void  consumeSchema(ISchema schema)
			{
				((IDataModelVisitorAcceptor) schema).accept(dataModelVisitor);
			}
		}
		/// <summary>
		/// Consumer used by accept to pass the dependents-first visitor on to each tablespace. It
		/// makes the same cast as the schema consumer.
		/// </summary>
		private class AnonymousClassITableSpaceConsumer : ITableSpaceConsumer
		{
			private Database enclosingInstance;
			public Database Enclosing_Instance
			{
				get
				{
					return enclosingInstance;
				}
				
			}
			private IDataModelDependentFirstVisitor dataModelVisitor;
			public AnonymousClassITableSpaceConsumer(IDataModelDependentFirstVisitor dataModelVisitor, Database enclosingInstance)
			{
				InitBlock(dataModelVisitor, enclosingInstance);
			}
			private void  InitBlock(IDataModelDependentFirstVisitor dataModelVisitor, Database enclosingInstance)
			{
				this.dataModelVisitor = dataModelVisitor;
				this.enclosingInstance = enclosingInstance;
			}
			public virtual void  consumeTableSpace(ITableSpace tableSpace)
			{
				((IDataModelVisitorAcceptor) tableSpace).accept(dataModelVisitor);
			}
		}
	}
}
