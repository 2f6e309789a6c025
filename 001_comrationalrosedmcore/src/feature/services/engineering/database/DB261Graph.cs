/*
 * Reverse-engineers a DB2 database into the in-memory data-model graph. initialize picks a version
 * code from the wizard target and resolves the database alias from the connection string, falling
 * back to catalogName. It then builds the DB261DatabaseService in db261DB, copies the wizard's
 * import flags onto it, stores the type resolver, prepares the DDL parser and populates the
 * service. addSchema reads that service in a fixed order: schema, table spaces, tables (columns,
 * constraints, indexes, triggers), views, then foreign keys, stored procedures and functions.
 * Foreign keys wait on foreignKeyStack until every table exists. initialize must run before
 * addSchema, because db261DB and typeResolver are only set there.
 */
using System;
using System.Collections;
using System.Drawing.Printing;
using System.Windows.Forms;
using com.rational.rose.dm.core.feature.services.engineering.language.parser;
using com.rational.rose.dm.core.collaboration.model.core.data.types.definition;
using com.rational.rose.dm.core.collaboration.model.core.data.types.resolution.database;
using com.rational.rose.dm.core.collaboration.model.store.transitory.graph.definition;
using com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data;
using IStoredProcedurePackage = com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.IStoredProcedurePackage;
using com.rational.rose.dm.core.user.messageID;
using com.rational.rose.dm.core;
using com.rational.rose.dm.core.engine;
using Exception = System.Exception;
using Database = com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.IDatabase;
using Table = com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.ITable;
using Column = com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.IColumn;
using View = com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.IView;
using PrimaryKeyConstraint = com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.IPrimaryKeyConstraint;
using ForeignKeyConstraint = com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.IForeignKeyConstraint;
using UniqueKeyConstraint = com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.IUniqueKeyConstraint;
using IndexConstraint = com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.IIndexConstraint;
using ClusteredIndexConstraintAlreadyExistsException = com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.ClusteredIndexConstraintAlreadyExistsException;
using CheckConstraint = com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.ICheckConstraint;
using Constraint = com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.IConstraint;
using Domain = com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.IDomain;
using DomainPackage = com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.IDomainPackage;
using Schema = com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.ISchema;
using DomainPackageAlreadyAssociatedWithDomainException = com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.DomainPackageAlreadyAssociatedWithDomainException;
using InvariantConditionParseException = com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.InvariantConditionParseException;
using TableSpace = com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.ITableSpace;
using StoredProcedure = com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.IStoredProcedure;
using IStoredProcedureParameter = com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.IStoredProcedureParameter;

namespace com.rational.rose.dm.core.feature.services.engineering.database
{
	/// <summary>
	/// Graph container for DB2 reverse engineering. The public entry points are initialize,
	/// addSchema and batchAddForeignKeys. The private helpers turn each object from db261DB into a
	/// model element under the schema that addSchema creates.
	/// </summary>
	public class DB261Graph:BaseGraphContainer
	{
		/// <summary>
		/// Key searched for in the connection string by initialize. When the key is absent, the
		/// alias comes from catalogName instead.
		/// </summary>
		internal const string DBALIAS = "DBALIAS="; // universal database is require dbalias=<databasename>
		/// <summary>
		/// Types that receive a precision and scale. Membership is tested with IndexOf on this
		/// space-separated string, so a type name matches wherever it appears as a substring of the
		/// list.
		/// </summary>
		private const string TYPE_WITH_PS = "DECIMAL NUMERIC";
		/// <summary>
		/// Types that receive a length. The IndexOf test matches substrings, so for example
		/// "VARCHAR" is found at position 10 and "LONG VARCHAR" at position 18.
		/// </summary>
		private const string TYPE_WITH_LENGTH = "CHARACTER VARCHAR LONG VARCHAR LONG VARGRAPHIC BLOB CLOB DBCLOB GRAPHIC VARGRAPHIC DATALINK";
		
		/// <summary>
		/// Name of the single stored-procedure package that addSchema creates to hold both
		/// procedures and functions.
		/// </summary>
		private const string STORED_PROCEDURE_PK_NAME = "DB2 Stored Procedures";
		/// <summary>
		/// addSP writes this style for every procedure whose source style is neither JAVA nor
		/// DB2GENRL.
		/// </summary>
		private const string SP_PARAM_STYLE_DB2DARI = "DB2DARI";
		/// <summary>
		/// addSP writes this style when the source style is JAVA or DB2GENRL.
		/// </summary>
		private const string SP_PARAM_STYLE_DB2GENERAL = "DB2GENRL";
		
		/// <summary>
		/// Package that receives procedures and functions. addSchema sets it only when at least one
		/// procedure or function exists; addSP and addFunc return early while it is null.
		/// </summary>
		private IStoredProcedurePackage spp = null;
		
		/// <summary>
		/// Source of all reverse-engineered objects: table spaces, tables, views, procedures,
		/// functions, and the relationship data that addForeignKeyConstraint reads. It stays null
		/// until initialize runs with a non-null errorHandler.
		/// </summary>
		protected internal DB261DatabaseService db261DB = null;
		
		
		/// <summary>
		/// Only forwards the connection string and schema name to the base; all further setup
		/// happens in initialize.
		/// </summary>
		public DB261Graph(string connectString, string schemaName):base(connectString, schemaName)
		{
		}
		
		/// <summary>
		/// Returns false without creating the service when errorHandler is null; otherwise returns
		/// whatever populatePhysicalDatabase reports.
		/// </summary>
		public override bool initialize()
		{
			
			// Overwritten by populatePhysicalDatabase; this initial true is never returned by
			// itself.
			bool initializeStatus = true;
			if (errorHandler != null)
			{
				// Message argument for the version log line: the catalog being reverse-engineered.
				System.String[] args = new System.String[1];
				args[0] = catalogName;
				// Target ID 2 keeps version 2 and logs the V61 message. ID 3 keeps version 3 and
				// logs V70. Any other ID, for example 5, logs V52 and passes version 1 to the
				// service.
				System.Int32 dbVersion = ReverseEngineeringWizardInteraction.Target.ID;
                if (2 == dbVersion)
                {
                    errorHandler.writeLogMessageWithParam(DatabaseMessageID_Fields.DB_REVERSE_ENG_DB_DB2UDB_V61, args);
                    dbVersion = 2;
                }
                else if (3 == dbVersion)
                {
                    errorHandler.writeLogMessageWithParam(DatabaseMessageID_Fields.DB_REVERSE_ENG_DB_DB2UDB_V70, args);
                    dbVersion = 3;
                }
                else
                {
                    errorHandler.writeLogMessageWithParam(DatabaseMessageID_Fields.DB_REVERSE_ENG_DB_DB2UDB_V52, args);
                    dbVersion = 1;
                }
				
				// Alias the service connects under; either parsed from the connection string or
				// taken from catalogName.
				System.String dbAliasName = null;
				
				//-------------- parse the connection string before connection
				dbAliasName = util.parseConnectionString(connectionString, DBALIAS);
				
				// A null result means the connection string has no DBALIAS entry.
				if (dbAliasName == null)
				{
					// if alias in not exsit inside the connection string, then reverse
					// engineering database source is the same as target database.
					dbAliasName = catalogName;
					// Only the catalogName fallback is trimmed; a parsed alias is used exactly as
					// returned.
					dbAliasName = dbAliasName.Trim();//remove spaces
				}
				// The service is built with the resolved version code and shares this container's
				// errorHandler for logging.
				db261DB = new DB261DatabaseService(connectionString, dbAliasName, dbVersion, errorHandler);
				
				// The wizard flags are copied before populatePhysicalDatabase runs. addSchema
				// later reads HasView, and addConstraint reads HasIndices.
				db261DB.HasTrigger = ReverseEngineeringWizardInteraction.Target.hasTrigger();
				db261DB.HasStoredProcedure = ReverseEngineeringWizardInteraction.Target.hasStoredProcedure();
				db261DB.HasView = ReverseEngineeringWizardInteraction.Target.hasView();
				db261DB.HasIndices = ReverseEngineeringWizardInteraction.Target.hasIndicesIncluded();
				db261DB.CallBack = callBack;
				db261DB.PercentComplete = PercentComplete;
				// Stored in the base field and used by addSP, addFunc and addColumn.
				// createDomainColumn uses the domain package's own resolver instead.
				typeResolver = getGraphDatabase().getDatabaseDataTypeResolver();
			}
			else
				return false;
			
			// The parser is later used for trigger text in addTable and view definitions in
			// addView, so it must be set up before addSchema.
			initializeDDLParser(getGraphDatabase());
			
			// Fills db261DB from the database; addSchema consumes what this loads.
			initializeStatus = db261DB.populatePhysicalDatabase();
			
			return initializeStatus;
		}
		
		/// <summary> This is where to add all the parsed database schema to graph.
		/// </summary>
		public override void  addSchema()
		{
			// When the catalog name already exists as a schema, either here or in another
			// database, the parameterless addSchema creates a schema under another name. That name
			// is logged as the second warning argument.
			Schema db2Schema = null;
			if (getGraphDatabase().containsSchema(catalogName))
			{
			    db2Schema = getGraphDatabase().addSchema();
				System.String[] args = new System.String[2];
				args[0] = catalogName;
				args[1] = db2Schema.getName();
				errorHandler.writeLogMessageWithParam(com.rational.rose.dm.core.user.messageID.DatabaseMessageID_Fields.DB_REVERSE_ENG_DB_WARNING_DUP_SCHEMA, args);
			}
			else
			{
				// Covers the case where the name is free in this database but used by a schema in
				// another one.
				Database anotherDataBase = findDatabaseWithSchema(catalogName);
				if (anotherDataBase != null)
				{
					db2Schema = getGraphDatabase().addSchema();
					System.String[] args = new System.String[2];
					args[0] = catalogName;
					args[1] = db2Schema.getName();
					errorHandler.writeLogMessageWithParam(com.rational.rose.dm.core.user.messageID.DatabaseMessageID_Fields.DB_REVERSE_ENG_DB_WARNING_DUP_SCHEMA, args);
				}
				
				// Still null only when neither duplicate case applied, so the schema takes the
				// catalog name itself.
				if (db2Schema == null)
					db2Schema = getGraphDatabase().addSchema(catalogName);
			}
			
			// Recorded because addForeignKeyConstraint finds parent tables through this schema
			// name, which may differ from catalogName after a rename.
			SchemaNameReverseEngineered = db2Schema.getName();
			
			((IGraphFocusProvider) getGraphDatabase().getOwningDataModel()).focus((IGraphVertex) db2Schema);
			
			//go through the table space list.
			ArrayList tableSpaceList = db261DB.TableSpaces;
			// Table spaces are added before tables so that addTable finds them already present and
			// only associates them. A name already in the database, or one equal to the database's
			// own name, is skipped.
			for (int i = 0; i < tableSpaceList.Count; i++)
			{
				DB2TableSpace tbsp = (DB2TableSpace) tableSpaceList[(System.Int32) i];
				
				if (db2Schema.OwningDatabase.containsTableSpace(tbsp.Name) || db2Schema.OwningDatabase.getName().Equals(tbsp.Name))
				{
					// the table is already exist, do not need to add again
					continue;
				}
				ITableSpace tableSpace = db2Schema.OwningDatabase.addTableSpace(tbsp.Name);
				// addTableSpace may return null; such a table space is skipped and gets no
				// properties.
				if (tableSpace == null)
					continue;
                tableSpace.Default = tbsp.Default;
				
				int[] initSize = tbsp.InitSizes;
				int[] extentSize = tbsp.ExtentSizes;
				String[] remarks = tbsp.Remarks;
				int[] prefetchSize = tbsp.PrefetchSizes;
				// The block runs only when both initSize and extentSize are non-null. It reads
				// element 0 of each array, including remarks and prefetchSize.
				if (initSize != null && extentSize != null)
				{
					tableSpace.PageSize = (sbyte) initSize[0];
					tableSpace.ExtentSize = extentSize[0];
					tableSpace.setComment(remarks[0]);
					tableSpace.PrefetchSize = prefetchSize[0];
					tableSpace.BufferPool = tbsp.BufferPoolName;
					tableSpace.TableSpaceType = tbsp.TableSpaceDataType;
					tableSpace.ManagedBy = tbsp.TableSpaceType;
				}
			}
			
			//Iterate the table
			IEnumerator tables = db261DB.elements();
			DB261Table table;
			// Each enumerated element is cast to DB261Table, and addTable builds it with its
			// columns, constraints, indexes and triggers.
			while (tables.MoveNext() == true)
			{
				table = (DB261Table)tables.Current;
				this.addTable(db2Schema, table);
			}
			
			//if user choose to import view. add views to cat_schema
			if (db261DB.HasView)
			{
				IEnumerator views = db261DB.elementsForViews();
				while (views.MoveNext() == true)
				{
					DatabaseView cv = (DatabaseView) views.Current;
					this.addView(db2Schema, cv);
				}
			}
			
			// addTable pushed foreign keys onto foreignKeyStack because a parent table may not
			// exist yet. They are drained here after every table is added. When
			// DelayForeignKeyProcessing is set, they stay on the stack for a later
			// batchAddForeignKeys call.
			if (!DelayForeignKeyProcessing)
				batchAddForeignKeys();
			
			IEnumerator storeProcedure = db261DB.elementsForStoreProcedures();
			bool storeProcedureBool = false;
			// The first MoveNext doubles as a non-empty test. The package is created only when at
			// least one procedure exists, and that first procedure is added here before the loop
			// continues with the rest.
			if (storeProcedure.MoveNext())
			{
				spp = db2Schema.addStoredProcedurePackage(STORED_PROCEDURE_PK_NAME);
				storeProcedureBool = true;
				
				DB2StoredProcedure sp = (DB2StoredProcedure) storeProcedure.Current;
				addSP(db2Schema, sp);
			}
			while (storeProcedure.MoveNext())
			{
				DB2StoredProcedure sp = (DB2StoredProcedure) storeProcedure.Current;
				addSP(db2Schema, sp);
			}
			
			IEnumerator functions = db261DB.elementsForFunctions();
			// Short-circuit matters here. When procedures already created the package, MoveNext is
			// not called, so the while loop below starts at the first function. Otherwise the
			// first function is consumed here after the package is created. With no procedures and
			// no functions, spp stays null.
			if (!storeProcedureBool && functions.MoveNext())
			{
				spp = db2Schema.addStoredProcedurePackage(STORED_PROCEDURE_PK_NAME);
				
				DB2StoredProcedure function = (DB2StoredProcedure) functions.Current;
				addFunc(db2Schema, function);
			}
			while (functions.MoveNext())
			{
				DB2StoredProcedure function = (DB2StoredProcedure) functions.Current;
				addFunc(db2Schema, function);
			}
			
			// after all the tables are added check to see if we need to generate a warning message.
			if (callBack != null && needToGenerateWarning)
				callBack.updateWithMessage(79, DatabaseMessageID_Fields.DB_REVERSE_ENG_DB_WARNING_LOG, null);
		}
		
        /// <summary>
        /// Copies one procedure into spp. It returns without effect when spp is null or when
        /// addStoredProcedure yields null for the name. procedureTypeNames is indexed directly by
        /// the integer value of ProcType.
        /// </summary>
        private void addSP(Schema dm_schema, DB2StoredProcedure sp)
        {
            String sName = null;

            if (spp == null)
                return;

            sName = sp.StoredProcedureName;
            StoredProcedure aSP = spp.addStoredProcedure(sName);
            if (aSP == null)
                return;
            aSP.ProcType = procedureTypeNames[(int)sp.ProcType];

            aSP.setComment(sp.Comments);
            aSP.setAsReturnedNull(sp.ReturnNull);
            aSP.Language = sp.Language;
            aSP.setAsDeterministic(sp.Deterministic);
            // For example, JAVA or DB2GENRL becomes DB2GENRL, while SQL, DB2DARI or any other
            // value becomes DB2DARI.
            if (sp.ParameterStyle.Equals("JAVA") || sp.ParameterStyle.Equals(SP_PARAM_STYLE_DB2GENERAL))
                aSP.ParameterStyle = SP_PARAM_STYLE_DB2GENERAL;
            else
                aSP.ParameterStyle = SP_PARAM_STYLE_DB2DARI;

            IEnumerator parameters = sp.ParameterElements;
            while (parameters.MoveNext())
            {
                Parameters p = (Parameters)parameters.Current;
                IStoredProcedureParameter aPara = aSP.addStoredProcedureParameter();
                // A name conflict is ignored. The parameter is still kept, and its ordinal, type
                // and direction are still set below.
                try
                {
                    aPara.setName(p.Name);
                }
                catch (ElementNamespaceConflictException)
                {
                }

                aPara.OrdinalPosition = p.getOrdinal();
                INativeDataType ndt = null;

                // The length list is checked first. For example, VARCHAR of length 30 gives
                // (VARCHAR, 30), and DECIMAL with length 10 and scale 2 gives (DECIMAL, 10, 2),
                // with Length used as the precision. Any other type is created from its name
                // alone.
                if (TYPE_WITH_LENGTH.IndexOf(p.TypeName) != -1)
                    ndt = typeResolver.createNativeDataType(p.TypeName, p.Length);
                else if (TYPE_WITH_PS.IndexOf(p.TypeName) != -1)
                    ndt = typeResolver.createNativeDataType(p.TypeName, p.Length, p.Scale);
                else
                    ndt = typeResolver.createNativeDataType(p.TypeName);

                aPara.NativeDataType = ndt;
                aPara.InitValue = p.InitialValue;
                if (p.IsForBitData)
                    aPara.ForBitData = true;
                else
                    aPara.ForBitData = false;

                // Direction codes: an IN parameter gives 0, an OUT parameter gives 1, and a
                // parameter with neither flag set gives 2.
                if (p.InParam)
                    aPara.ParameterDirectionType = 0;
                else if (p.OutParam)
                    aPara.ParameterDirectionType = 1;
                else
                    aPara.ParameterDirectionType = 2;
            }
            // The external name is wrapped in single quotes. With JavaClassName "Cls" and
            // ExternalName "run" the result is 'Cls!run'; with no class name it is 'run'.
            if (!sp.JavaClassName.Equals(""))
                aSP.ExternalName = "'" + sp.JavaClassName + "!" + sp.ExternalName + "'";
            else
                aSP.ExternalName = "'" + sp.ExternalName + "'";
        }

        /// <summary>
        /// Like addSP, but the parameter style is copied unchanged and no deterministic flag is
        /// set. A return parameter sets the function's own type instead of adding a parameter.
        /// </summary>
        private void addFunc(Schema dm_schema, DB2StoredProcedure func)
        {
            String sName = null;

            if (spp == null)
                return;

            sName = func.StoredProcedureName;
            StoredProcedure aSP = spp.addStoredProcedure(sName);
            if (aSP == null)
                return;
            aSP.ProcType = procedureTypeNames[(int)func.ProcType];

            aSP.setComment(func.Comments);
            aSP.setAsReturnedNull(func.ReturnNull);
            aSP.Language = func.Language;
            aSP.ParameterStyle = func.ParameterStyle;

            IEnumerator parameters = func.ParameterElements;

            while (parameters.MoveNext())
            {
                Parameters p = (Parameters)parameters.Current;
                INativeDataType ndt = null;

                if (!p.IsReturnParam)    //regular parameter
                {
                    IStoredProcedureParameter aPara = aSP.addStoredProcedureParameter();
                    try
                    {
                        // Unnamed parameters skip setName, and naming conflicts are ignored; the
                        // parameter is kept either way.
                        if (!p.Name.Equals(""))
                            aPara.setName(p.Name);
                    }
                    catch (ElementNamespaceConflictException)
                    {
                    }
                    aPara.OrdinalPosition = p.getOrdinal();
                    // Sizing depends on the numbers, not the type lists. For example, Length 10
                    // and Scale 2 give (name, 10, 2); Length 10 and Scale 0 give (name, 10);
                    // Length 0 gives the name alone.
                    if (p.Length > 0)
                    {
                        if (p.Scale > 0)
                            ndt = typeResolver.createNativeDataType(p.TypeName, p.Length, p.Scale);
                        else
                            ndt = typeResolver.createNativeDataType(p.TypeName, p.Length);
                    }
                    else
                        ndt = typeResolver.createNativeDataType(p.TypeName);

                    aPara.NativeDataType = ndt;

                    if (p.IsForBitData)
                        aPara.ForBitData = true;
                    else
                        aPara.ForBitData = false;
                }
                else  //return parameter
                {
                    // Uses the same sizing rule as regular parameters. If more than one return
                    // parameter appears, the last one's type remains on the function.
                    if (p.Length > 0)
                    {
                        if (p.Scale > 0)
                            ndt = typeResolver.createNativeDataType(p.TypeName, p.Length, p.Scale);
                        else
                            ndt = typeResolver.createNativeDataType(p.TypeName, p.Length);
                    }
                    else
                        ndt = typeResolver.createNativeDataType(p.TypeName);

                    aSP.NativeDataType = ndt;
                }
            }
            // The external name is left unset when the source has none; otherwise it is quoted,
            // for example 'run'.
            if (!func.ExternalName.Equals(""))
                aSP.ExternalName = "'" + func.ExternalName + "'";
        }
		/// <summary> 
		///  This is where the dm_table is created, for each table the following
		/// methods are called:
		/// 1). For each column, call addColumn to inorder to create the column.
		/// 2). For table constraint entries, call addConstraint to create the constraint
		/// 3). For index entries, call addConstaint to create the index constraint
		/// list
		/// 
		/// </summary>
        private Table addTable(Schema dm_schema, DB261Table table)
        {
            // Returns the model table, either existing or newly built.
            Table dm_table = null;
            System.String tableName = table.name;
            System.String tableComments = table.comments;
            System.String[] args = new System.String[1];
            args[0] = tableName;

            // An existing table with the same name is logged and returned as it is. Its columns,
            // constraints, indexes and triggers are not added, and progress is not advanced.
            if (dm_schema.containsTable(tableName))
            {
                dm_table = dm_schema.getTable(tableName);
                errorHandler.writeLogMessageWithParam(com.rational.rose.dm.core.user.messageID.DatabaseMessageID_Fields.DB_REVERSE_ENG_DB_WARNING_TE, args);
                return dm_table;
            }
            else
            {
                dm_table = dm_schema.addTable(tableName);
                DB2TableSpace tbsp = table.TableSpace;
                ITableSpace tableSpace = null;
                // Three outcomes for a table with a table space. If the table space is new and not
                // named like the database, it is created with its properties and associated. If it
                // already exists, it is only associated. If it carries the database's name, no
                // association is made. Table spaces added by addSchema's first loop take the
                // existing path.
                if (tbsp != null)
                {
                    if (!dm_schema.OwningDatabase.containsTableSpace(tbsp.Name))
                    {
                        if (!dm_schema.OwningDatabase.getName().Equals(tbsp.Name))
                        {
                            tableSpace = dm_schema.OwningDatabase.addTableSpace(tbsp.Name);
                            if (tableSpace != null)
                                dm_table.AssociatedTableSpace = tableSpace;
                            if (tableSpace != null)
                            {
                                tableSpace.Default = tbsp.Default;
                                int[] initSize = tbsp.InitSizes;
                                int[] extentSize = tbsp.ExtentSizes;
                                String[] remarks = tbsp.Remarks;
                                int[] prefetchSize = tbsp.PrefetchSizes;
                                // Same property copy as in addSchema: element 0 of each array,
                                // only when initSize and extentSize are non-null.
                                if (initSize != null && extentSize != null)
                                {
                                    tableSpace.PageSize = (sbyte)initSize[0];
                                    tableSpace.ExtentSize = extentSize[0];
                                    tableSpace.setComment(remarks[0]);
                                    tableSpace.PrefetchSize = prefetchSize[0];
                                    tableSpace.BufferPool = tbsp.BufferPoolName;
                                    tableSpace.TableSpaceType = tbsp.TableSpaceDataType;
                                    tableSpace.ManagedBy = tbsp.TableSpaceType;
                                }
                            }
                        }
                    }
                    else
                    {
                        tableSpace = dm_schema.OwningDatabase.getTableSpace(tbsp.Name);
                        if (tableSpace != null)
                            dm_table.AssociatedTableSpace = tableSpace;
                    }
                }

                errorHandler.writeLogMessageWithParam(com.rational.rose.dm.core.user.messageID.DatabaseMessageID_Fields.DB_REVERSE_ENG_DB_ADDING_TBL, args);
                if (tableComments != null)
                    dm_table.setComment(tableComments);
                int cc;
                // Columns come first because every constraint helper looks its columns up by name
                // with getColumn.
                for (cc = 0; cc < table.vColumnList.Count; cc++)
                {
                    DB261Column column = table.getColumn(cc);
                    this.addColumn(dm_table, column);
                }
                IEnumerator constraints;
                DB261Constraint constraint;
                // The constraint list is processed before the index list. A primary key from the
                // constraint list is therefore already on the table when
                // isIndexConstraintDuplicatePrimaryKeyConstraint checks an index against it.
                constraints = table.elementsConstraintsList();
                while (constraints.MoveNext() == true)
                {
                    constraint = (DB261Constraint)constraints.Current;
                    this.addConstraint(dm_table, constraint);
                }
                IEnumerator indexes;
                DB261Constraint indexConstraint;
                indexes = table.elementsIndexConstraintsList();
                while (indexes.MoveNext() == true)
                {
                    indexConstraint = (DB261Constraint)indexes.Current;
                    this.addConstraint(dm_table, indexConstraint);
                }
                //Triggers
                if (table.hasTrigger)
                {
                    System.Collections.Hashtable Triggers = table.TriggerList;
                    System.Collections.IEnumerator triggerValueEnum = Triggers.Values.GetEnumerator();
                    while (triggerValueEnum.MoveNext() == true)
                    {
                        BaseTrigger trigger = (BaseTrigger)triggerValueEnum.Current;
                        try
                        {
                            com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.ITrigger cTrigger = DDLParser.parseTrigger(trigger.TriggerText, dm_schema);
                            if (trigger.existComments())
                                cTrigger.setComment(trigger.Comments);
                        }
                        catch (com.rational.rose.dm.core.feature.services.engineering.language.parser.ParseException pe)
                        {
                            System.String[] result = new System.String[3];
                            result[0] = trigger.TriggerName;
                            result[1] = tableName;
                            result[2] = trigger.TriggerText + " " + pe.Message;
                            errorHandler.writeLogMessageWithParam(DatabaseMessageID_Fields.DB_ERR_TRIGGER_PARSE_ERROR, result);
                        }
                    }
                }
                System.String[] adding_table_args = new System.String[1];
                adding_table_args[0] = table.name;
                // Progress advances by increment for each newly added table only.
                if (callBack != null)
                {
                    percentComplete += increment;
                    callBack.updateWithMessage(percentComplete, com.rational.rose.dm.core.user.messageID.DatabaseMessageID_Fields.DB_REVERSE_ENG_DB_ADDTABLE, adding_table_args);
                }
                return dm_table;
            }
        }
		/// <summary> This is where the column is created. Actions include:
		/// For each column, call methods to create the column based on
		/// column's nature.
		/// 1). Addition of regular base type 
		/// 2). Addiiton of user defined type
		/// 3). Addition of derived type
		/// 
		/// </summary>
		
		private Column addColumn(Table dm_table, DB261Column column)
		{
			// Returns the new column after setting its comment, nullability, type or domain,
			// default and bit-data flag.
			System.String columnName = column.name;
			Column newColumn = dm_table.addColumn(columnName);
			System.String comments = column.comments;
			if (comments != null)
				newColumn.setComment(comments);
			
			// Derived columns store only the computed expression and are forced nullable. The
			// method returns before type, default and bit-data handling.
			if (column.is_derived)
			{
				newColumn.setAsDerived(column.ComputedExpression);
				newColumn.Nullable = true;
				return newColumn;
			}
			
			if (column.isNullable)
				newColumn.Nullable = true;
			else
				newColumn.Nullable = false;
			
			INativeDataType ndt = null;
			
			// User-defined types map to a domain in one shared package named catalogName plus
			// DOMAINPACKAGE_SURFIX. The package is created on first use with DBMS set to 2. If
			// that assignment throws, the error is rethrown as an InvalidOperationException.
			if (column.UserDefinedTypeName != null)
			{
				// for user define types, always import database scope data type to default domainPackage
				DomainPackage defaultDomainPackage = getGraphDatabase().getOwningDataModel().getDomainPackage(catalogName + DOMAINPACKAGE_SURFIX);
				if (defaultDomainPackage == null)
				{
					defaultDomainPackage = getGraphDatabase().getOwningDataModel().addDomainPackage(catalogName + DOMAINPACKAGE_SURFIX);
					try
					{
						defaultDomainPackage.DBMS = 2;
					}
					catch (DomainPackageAlreadyAssociatedWithDomainException)
					{
						throw new com.rational.rose.dm.util.InvalidOperationException(FeatureID_Fields.databaseFeature, EditingMessageID_Fields.DOMAINPACKAGE_ALREADY_ASSOCIATED_WITH_DOMAIN);
					}
				}
				// Domains are reused by type name. The first column seen with a given type defines
				// the domain's type, nullability and default for every later column of that type.
				Domain domain_column = defaultDomainPackage.getDomain(column.UserDefinedTypeName);
				if (domain_column == null)
					domain_column = createDomainColumn(defaultDomainPackage, column);
				newColumn.DependingOnDomain = domain_column;
			}
			else
			{
				// build column native data type for base data type column.
				if (column.Precision != 0)
				{
					if (TYPE_WITH_PS.IndexOf(column.NativeDBTypeString) != -1)
						ndt = typeResolver.createNativeDataType(column.NativeDBTypeString, column.Precision, column.Scale);
					else
						ndt = typeResolver.createNativeDataType(column.NativeDBTypeString);
				}
				else if (column.MaxCharLen > 0 && TYPE_WITH_LENGTH.IndexOf(column.NativeDBTypeString) != -1)
				{
					ndt = typeResolver.createNativeDataType(column.NativeDBTypeString, column.MaxCharLen);
				}
				else
					ndt = typeResolver.createNativeDataType(column.NativeDBTypeString);
				
				newColumn.NativeDataType = ndt;
				
				// Maps source default codes to model codes: 1→0, 2→3, 3→5, 4→9, 5→7, 6→6, 8→4,
				// 9→8, 10→2 and 11→8. Code 0 sets 8 without a value, and code 7 or any unlisted
				// code leaves the default untouched. createDomainColumn repeats this table, so
				// both must change together.
				switch (column.DefaultType)
				{
					case 1:
						newColumn.DefaultValueType = 0;
						newColumn.DefaultValue = column.DefaultValue;
						break;
					
					case 2:
						newColumn.DefaultValueType = 3;
						newColumn.DefaultValue = column.DefaultValue;
						break;
					
					case 8:
						newColumn.DefaultValueType = 4;
						newColumn.DefaultValue = column.DefaultValue;
						break;
					
					case 9:
						newColumn.DefaultValueType = 8;
						newColumn.DefaultValue = column.DefaultValue;
						break;
					
					case 3:
						newColumn.DefaultValueType = 5;
						newColumn.DefaultValue = column.DefaultValue;
						break;
					
					case 7:
						break;
					
					case 4:
						newColumn.DefaultValueType = 9;
						newColumn.DefaultValue = column.DefaultValue;
						break;
					
					case 0:
						newColumn.DefaultValueType = 8;
						break;
					
					case 6:
						newColumn.DefaultValueType = 6;
						newColumn.DefaultValue = column.DefaultValue;
						break;
					
					case 10:
						newColumn.DefaultValueType = 2;
						newColumn.DefaultValue = column.DefaultValue;
						break;
					
					case 11:
						newColumn.DefaultValueType = 8;
						newColumn.DefaultValue = column.DefaultValue;
						break;
					
					case 5:
						newColumn.DefaultValueType = 7;
						newColumn.DefaultValue = column.DefaultValue;
						break;
				}
				if (column.isForBitData)
					newColumn.setAsForBitData();
			}
			return newColumn;
		}
		
		/// <summary> The XXX database has user defined data domains
		/// 
		/// </summary>
		
		private Domain createDomainColumn(DomainPackage dp, DB261Column column)
		{
			
			// Builds a domain from a column's type, nullability, default and bit-data flag; a null
			// column yields null.
			Domain dm_domain = null;
			
			if (column == null)
				return dm_domain;
			
			dm_domain = dp.addDomain(column.UserDefinedTypeName);
			
			// build column native data type for base data type column.
			
			IDatabaseDataTypeResolver typeResolver = dm_domain.OwingDomainPackage.DatabaseDataTypeResolver;
			INativeDataType domain_base_dt = null;
			
			// Same sizing rule as addColumn: precision and scale only for DECIMAL or NUMERIC,
			// otherwise a length when MaxCharLen is positive and the type is a length type.
			if (column.Precision != 0)
			{
				if (TYPE_WITH_PS.IndexOf(column.NativeDBTypeString) != -1)
					domain_base_dt = typeResolver.createNativeDataType(column.NativeDBTypeString, column.Precision, column.Scale);
				else
					domain_base_dt = typeResolver.createNativeDataType(column.NativeDBTypeString);
			}
			else if (column.MaxCharLen > 0 && TYPE_WITH_LENGTH.IndexOf(column.NativeDBTypeString) != -1)
			{
				domain_base_dt = typeResolver.createNativeDataType(column.NativeDBTypeString, column.MaxCharLen);
			}
			else
				domain_base_dt = typeResolver.createNativeDataType(column.NativeDBTypeString);
			
			dm_domain.NativeDataType = domain_base_dt;
			if (column.isNullable)
				dm_domain.Nullable = true;
			else
				dm_domain.Nullable = false;
			
			// Same code mapping as addColumn's default switch.
			switch (column.DefaultType)
			{
				case 1:
					dm_domain.DefaultValueType = 0;
					dm_domain.DefaultValue = column.DefaultValue;
					break;
				
				case 2:
					dm_domain.DefaultValueType = 3;
					dm_domain.DefaultValue = column.DefaultValue;
					break;
				
				case 8:
					dm_domain.DefaultValueType = 4;
					dm_domain.DefaultValue = column.DefaultValue;
					break;
				
				case 9:
					dm_domain.DefaultValueType = 8;
					dm_domain.DefaultValue = column.DefaultValue;
					break;
				
				case 3:
					dm_domain.DefaultValueType = 5;
					dm_domain.DefaultValue = column.DefaultValue;
					break;
				
				case 7:
					break;
				
				case 4:
					dm_domain.DefaultValueType = 9;
					dm_domain.DefaultValue = column.DefaultValue;
					break;
				
				case 0:
					dm_domain.DefaultValueType = 8;
					break;
				
				case 6:
					dm_domain.DefaultValueType = 6;
					dm_domain.DefaultValue = column.DefaultValue;
					break;
				
				case 10:
					dm_domain.DefaultValueType = 2;
					dm_domain.DefaultValue = column.DefaultValue;
					break;
				
				case 11:
					dm_domain.DefaultValueType = 8;
					dm_domain.DefaultValue = column.DefaultValue;
					break;
				
				case 5:
					dm_domain.DefaultValueType = 7;
					dm_domain.DefaultValue = column.DefaultValue;
					break;
			}
			// Only ever set to true here; a false flag leaves the domain's existing value.
			if (column.isForBitData)
				dm_domain.ForBitData = true;
			
			return dm_domain;
		}
		
		/// <summary> This is where the view is created</summary>
		private View addView(Schema dm_schema, DatabaseView dbView)
		{
			// The view is added before its SQL is parsed. A parse failure leaves the view in the
			// schema, logs the error and still logs the adding-view message. A null view from
			// addView returns before any logging.
			View dm_view = null;
			
			System.String viewSQLDefinition = dbView.ViewSQLDefinition;
			try
			{
				dm_view = dm_schema.addView(dbView.ViewName);
				if (dm_view == null)
					return dm_view;
				if (dbView.Comment != null)
					dm_view.setComment(dbView.Comment);
                DDLParser.loadView(dm_view, viewSQLDefinition);
            }
			catch (com.rational.rose.dm.core.feature.services.engineering.language.parser.ParseException pe)
			{
				System.String[] result = new System.String[2];
				result[0] = dbView.ViewName;
				result[1] = viewSQLDefinition + " " + pe.Message;
				errorHandler.writeLogMessageWithParam(DatabaseMessageID_Fields.DB_ERR_VIEW_PARSE_ERROR, result);
			}
			
			System.String[] args = new System.String[1];
			args[0] = dbView.ViewName;
			errorHandler.writeLogMessageWithParam(DatabaseMessageID_Fields.DB_REVERSE_ENG_DB_ADDING_VIEW, args);
			
			return dm_view;
		}
		
		/// <summary> This is where the table constraint is created. Action include:
		/// 1). For each constraint, call methods to create the constraint based on
		/// constraint's nature.
		/// i) primary key constraint
		/// ii) foreign key constraint
		/// iii) unique key constraint
		/// 
		/// </summary>
		
		private Constraint addConstraint(Table dm_table, DB261Constraint constraint)
		{
			// Type codes: 2 is a foreign key, 1 a primary key, 3 a unique key, 0 a check
			// constraint and 4 an index; any other value returns null. addTable ignores the return
			// value.
			int type = constraint.Type;
			
			switch (type)
			{
				// Foreign keys are deferred so that the parent table and its keys exist before
				// resolution; the stack is drained by batchAddForeignKeys.
				case 2:
					
					// If delay the foreign key constraint, then stack the object and return
					
					SupportClass.StackPush(foreignKeyStack, new ForeignKeyStackElement(this, dm_table, constraint));
					return null;
				
				case 1:
					
					return addPrimaryKeyConstraint(dm_table, constraint);
				
				case 3:
					
					return addUniqueConstraint(dm_table, constraint);
				
				case 0:
					
					return addCheckConstraint(dm_table, constraint);
				
				// An index is added only when it does not repeat the primary key's columns and the
				// wizard chose to include indices.
				case 4:
					//add index type
					
					if (!isIndexConstraintDuplicatePrimaryKeyConstraint(dm_table, constraint))
						if (db261DB.HasIndices)
							return addIndexConstraint(dm_table, constraint);
					return null;
				
				default: 
					return null;
			}
		}
		
		/// <summary>
		/// Only the last column's PCTFree and IsClustered are kept. For example, columns with
		/// PCTFree 10 then 0 leave 0, so no fill factor is set.
		/// </summary>
		private PrimaryKeyConstraint addPrimaryKeyConstraint(Table dm_table, DB261Constraint constraint)
		{
			
			System.String constraintName = constraint.Name;
			
			System.String constraintComments = constraint.Comment;
			int pctFree = 0;
			bool isClusterdIndex = false;
			int constraintColumnCount = constraint.vColumnList.Count;
			Column[] dm_column = new Column[constraintColumnCount];
			for (int j = 0; j < constraintColumnCount; j++)
			{
				DB261Column constraintCol = constraint.getConstraintColumn(j);
				pctFree = constraintCol.PCTFree;
				isClusterdIndex = constraintCol.IsClustered;
				dm_column[j] = (Column)dm_table.getColumn(constraintCol.Name);
			}
			// If any constraint column is missing from the table, no primary key is added and the
			// method returns null.
			for (int ic = 0; ic < dm_column.Length; ic++)
				if (dm_column[ic] == null)
					return null;
			PrimaryKeyConstraint dm_const = dm_table.addPrimaryKeyConstraint(constraintName, dm_column);
			if (pctFree > 0)
				dm_const.IndexFillFactor = pctFree;
			// A second clustered index on a table throws here; the exception is swallowed, and the
			// constraint stays unclustered.
			try
			{
				dm_const.IndexClustered = isClusterdIndex;
			}
			catch (ClusteredIndexConstraintAlreadyExistsException)
			{
				// only one clustered index per table
			}
			if (constraintComments != null)
				dm_const.setComment(constraintComments);
			return dm_const;
		}
		/// <summary>
		/// Same collection of fill factor, clustering and columns as the primary-key method,
		/// creating a unique key instead.
		/// </summary>
		private UniqueKeyConstraint addUniqueConstraint(Table dm_table, DB261Constraint constraint)
		{
			
			System.String constraintName = constraint.Name;
			System.String constraintComments = constraint.Comment;
			int pctFree = 0;
			bool isClusterdIndex = false;
			int constraintColumnCount = constraint.vColumnList.Count;
			Column[] dm_column = new Column[constraintColumnCount];
			for (int j = 0; j < constraintColumnCount; j++)
			{
				DB261Column constraintCol = constraint.getConstraintColumn(j);
				pctFree = constraintCol.PCTFree;
				isClusterdIndex = constraintCol.IsClustered;
				dm_column[j] = (Column)dm_table.getColumn(constraintCol.Name);
			}
			UniqueKeyConstraint dm_const = dm_table.addUniqueKeyConstraint(constraintName, dm_column);
			if (pctFree > 0)
				dm_const.IndexFillFactor = pctFree;
			try
			{
				dm_const.IndexClustered = isClusterdIndex;
			}
			catch (ClusteredIndexConstraintAlreadyExistsException)
			{
				// only one clustered index per table
			}
			if (constraintComments != null)
				dm_const.setComment(constraintComments);
			return dm_const;
		}
		/// <summary>
		/// The index is marked unique when any of its columns reports IsUnique. A column missing
		/// from the table makes the method return null before anything is added.
		/// </summary>
		private IndexConstraint addIndexConstraint(Table dm_table, DB261Constraint constraint)
		{
			
			System.String constraintName = constraint.Name;
			System.String constraintComments = constraint.Comment;
			bool isUnique = false;
			int pctFree = 0;
			bool isClusterdIndex = false;
			int constraintColumnCount = constraint.vColumnList.Count;
			Column[] dm_column = new Column[constraintColumnCount];
			for (int j = 0; j < constraintColumnCount; j++)
			{
				DB261Column constraintCol = constraint.getConstraintColumn(j);
				pctFree = constraintCol.PCTFree;
				isClusterdIndex = constraintCol.IsClustered;
				dm_column[j] = (Column)dm_table.getColumn(constraintCol.Name);
				if (constraintCol.IsUnique)
					isUnique = true;
			}
			for (int ic = 0; ic < dm_column.Length; ic++)
				if (dm_column[ic] == null)
					return null;
			IndexConstraint dm_const = dm_table.addIndexConstraint(constraintName, dm_column);
			dm_const.IndexUnique = isUnique;
			if (pctFree > 0)
				dm_const.IndexFillFactor = pctFree;
			try
			{
				dm_const.IndexClustered = isClusterdIndex;
			}
			catch (ClusteredIndexConstraintAlreadyExistsException)
			{
				// only one clustered index per table
			}
			if (constraintComments != null)
				dm_const.setComment(constraintComments);
			return dm_const;
		}
		/// <summary>
		/// True only when the table has a primary key with the same number of columns and each
		/// index column name is among the key's names. The name comparison is case-sensitive. For
		/// example, key (A,B) against index (B,A) gives true, while index (A) gives false on the
		/// count check.
		/// </summary>
		private bool isIndexConstraintDuplicatePrimaryKeyConstraint(Table dm_table, DB261Constraint constraint)
		{
			bool result = true;
			if (dm_table.containsPrimaryKeyConstraint())
			{
				PrimaryKeyConstraint dkp = dm_table.PrimaryKeyConstraint;
				Column[] dmtclist = dkp.Columns;
				if (dmtclist.Length != constraint.vColumnList.Count)
				{
					result = false;
					return result;
				}
				for (int j = 0; j < constraint.vColumnList.Count; j++)
				{
					DB261Column pkc = constraint.getConstraintColumn(j);
					bool isFound = false;
					for (int dmi = 0; dmi < dmtclist.Length; dmi++)
					{
						if (pkc.Name.Equals(dmtclist[dmi].getName()))
						{
							isFound = true;
							break;
						}
					}
					if (!isFound)
					{
						result = false;
						break;
					}
				}
			}
			else
				result = false;
			return result;
		}
		
		/// <summary>
		/// The check constraint is always added. A condition that fails to parse is ignored, and
		/// the constraint is still returned.
		/// </summary>
		private CheckConstraint addCheckConstraint(Table dm_table, DB261Constraint constraint)
		{
			System.String constraintName = constraint.Name;
			System.String constraintComments = constraint.Comment;
			CheckConstraint dm_const = dm_table.addCheckConstraint(constraintName);
			if (constraintComments != null)
				dm_const.setComment(constraintComments);
			try
			{
				if (constraint.expression != null)
					dm_const.InvariantCondition = constraint.expression;
			}
			catch (InvariantConditionParseException)
			{
			}
			return dm_const;
		}
		
		/// <summary>
		/// Pops until Count reaches 0, so a second call does nothing until addConstraint pushes
		/// again.
		/// </summary>
		public override void  batchAddForeignKeys()
		{
			
			while (foreignKeyStack.Count != 0)
			{
				ForeignKeyStackElement fkse = (ForeignKeyStackElement) foreignKeyStack.Pop();
				addForeignKeyConstraint(fkse.table, fkse.constraint);
			}
		}
		
		/// <summary>
		/// The child table name comes from the first constraint column. The parent table is found
		/// in the schema recorded by addSchema. Each relationship name between parent and child
		/// adds a foreign key with this constraint's name and columns. The method always returns
		/// null, including when it stops early.
		/// </summary>
		private Constraint addForeignKeyConstraint(Table dm_table, DB261Constraint constraint)
		{
			System.String constraintName = constraint.Name;
			System.String constraintComments = constraint.Comment;
			System.String parentTableName = constraint.ParentTableName;
			System.String childTableName = null;
			int constraintColumnCount = constraint.vColumnList.Count;
			Column[] dm_column = new Column[constraintColumnCount];
			for (int j = 0; j < constraintColumnCount; j++)
			{
				DB261Column constraintCol = constraint.getConstraintColumn(j);
				dm_column[j] = (Column)dm_table.getColumn(constraintCol.Name);
				if (j == 0)
					childTableName = constraintCol.TableName;
			}
			System.String[] relationshipNames = db261DB.db261Schema.getRelationshipNames(parentTableName, childTableName);
			// get foreign key constraint by column union
			Table dkptab = dm_table.getOwningSchema().OwningDatabase.getSchema(SchemaNameReverseEngineered).getTable(parentTableName);
			// A parent table absent from the reverse-engineered schema leaves the foreign key
			// unadded.
			if (dkptab == null)
				return null;
			for (int i = 0; i < relationshipNames.Length; i++)
			{
				// Both rules are replaced by the relationship's values below.
				int updateRule = 3;
				int deleteRule = 3;
				// get the primary key vector
				System.String[] s2 = db261DB.db261Schema.getPrimaryKeyColumnsForRelationship(relationshipNames[i]);
				Column[] pkc = new Column[s2.Length];
				// Any parent key column missing from the parent table abandons this and all
				// remaining relationships.
				for (int pkwv2 = 0; pkwv2 < s2.Length; pkwv2++)
				{
					pkc[pkwv2] = (Column)dkptab.getColumn(s2[pkwv2]);
					if (pkc[pkwv2] == null)
						return null;
				}
				// Without a unique constraint on the referenced columns, a unique index on them is
				// turned into a unique key. The index is removed only if that key was created.
				// Otherwise the method returns.
				IUniqueConstraint dmdkp = dkptab.getUniqueConstraint(pkc);
				if (dmdkp == null)
				{
					// try to find the index constraint with the same columns
					IndexConstraint iidx = dkptab.getIndexConstraint(pkc);
					if (iidx != null && iidx.IndexUnique == true)
					{
						// change into a unique key constraint
						dmdkp = dkptab.addUniqueKeyConstraint(iidx.getName(), pkc);
						if (dmdkp != null)
							iidx.removeFromTable();
					}
					else
						return null;
				}
				// detect if there is update and delete rules for this foreign key constraint
				ForeignKeyConstraint dm_constraint = dm_table.addForeignKeyConstraint(constraintName, dmdkp, dm_column);
				Relationship relations = (Relationship)db261DB.db261Schema.RelationShipTable[relationshipNames[i]];
				updateRule = relations.UpdateRule;
				deleteRule = relations.DeleteRule;
				
				IRelationship relationship = dm_constraint.getRelationship();
				relationship.getComment();
				if (constraintComments != null)
					dm_constraint.setComment(constraintComments);
				
				// Maps source rule codes to model codes: 0→0, 3→1, 4→2, 2→3 and 1→4. Any other
				// value leaves the model's rule unchanged. The delete rule below uses the same
				// table.
				switch (updateRule)
				{
					case 0:
						relationship.ReferentialIntegrityUpdateRuleType = 0;
						break;
					
					case 3:
						relationship.ReferentialIntegrityUpdateRuleType = 1;
						break;
					
					case 4:
						relationship.ReferentialIntegrityUpdateRuleType = 2;
						break;
					
					case 2:
						relationship.ReferentialIntegrityUpdateRuleType = 3;
						break;
					
					case 1:
						relationship.ReferentialIntegrityUpdateRuleType = 4;
						break;
				}
				
				switch (deleteRule)
				{
					case 0:
						relationship.ReferentialIntegrityDeleteRuleType = 0;
                        break;

					case 3:
						relationship.ReferentialIntegrityDeleteRuleType = 1;
                        break;

					case 4:
						relationship.ReferentialIntegrityDeleteRuleType = 2;
                        break;

					case 2:
						relationship.ReferentialIntegrityDeleteRuleType = 3;
                        break;

					case 1:
						relationship.ReferentialIntegrityDeleteRuleType = 4;
                        break;
				}
			}
			
			return null;
		}
		
		/// <summary>
		/// Captures a table and its foreign-key constraint when addConstraint defers it, so
		/// batchAddForeignKeys can call addForeignKeyConstraint with them later.
		/// </summary>
		private class ForeignKeyStackElement
		{
			private void  InitBlock(DB261Graph enclosingInstance)
			{
				this.enclosingInstance = enclosingInstance;
			}
			virtual public DB261Graph Enclosing_Instance
			{
				get
				{
					return enclosingInstance;
				}
				
			}
			internal Table table;
			internal DB261Constraint constraint;
            private DB261Graph enclosingInstance;
			/// <summary>
			/// Keeps the owning graph reachable through Enclosing_Instance alongside the deferred
			/// pair.
			/// </summary>
			internal ForeignKeyStackElement(DB261Graph enclosingInstance, Table t, DB261Constraint c)
			{
				InitBlock(enclosingInstance);
				table = t;
				constraint = c;
			}
		}
	}
}
