/*
 * Reverse-engineers a SQL Server catalog into the data model graph. initialize builds an
 * SS70DatabaseService, sets its feature flags from the wizard target and has it load its physical
 * snapshot. addSchema then turns that snapshot into a logical schema: it adds table spaces, then
 * each table through addTable, which adds columns, constraints and triggers. Foreign keys are
 * pushed on a stack and resolved by batchAddForeignKeys only after all tables exist, so parent
 * tables can be found by name. Stored procedures and views follow, each parsed through the DDL
 * parser, and parse failures are logged rather than thrown. initialize must run before addSchema,
 * since addSchema and every helper read ss70DB.
 */
using System;
using System.Collections;					// needed for Stack

using com.rational.rose.dm.core.collaboration.model.store.transitory.graph.definition;
using com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data;
using com.rational.rose.dm.core.collaboration.model.core.data.types.definition;
using com.rational.rose.dm.core.collaboration.model.core.data.types.resolution.database;
using com.rational.rose.dm.core.feature.services.engineering.language.parser; // for ParseException

using com.rational.rose.dm.core.user.messageID;
using com.rational.rose.dm.core.engine;


namespace com.rational.rose.dm.core.feature.services.engineering.database
{
	public class SS70Graph:BaseGraphContainer
	{
		/// <summary>
		/// Native type names that get both precision and scale when a column has a nonzero
		/// precision. The type is matched by substring search in this space-separated list.
		/// </summary>
		private const string TYPE_WITH_PS = "numeric decimal char varchar binary varbinary nchar nvarchar";
		/// <summary>
		/// Native types that never get a length argument, even when the column reports a positive
		/// maximum length. They are checked by substring search, like TYPE_WITH_PS.
		/// </summary>
		private const string TYPE_EXCLUDING = "timestamp text ntext image";
		/// <summary>
		/// Name of the stored procedure package created when the catalog has at least one
		/// procedure. The package is removed again if it ends up empty.
		/// </summary>
		private const string STORED_PROCEDURE_PK_NAME = "SQL Server Stored Procedures";
		/// <summary>
		/// Filled by StoredProcedureConsumer with each procedure found in the package. addSchema
		/// only reads its count, to decide whether to keep the package.
		/// </summary>
		private ArrayList vStoredProcedureInDefaultPackage = new ArrayList(10);

        /// <summary>
        /// Exposes the service created by initialize; it is null until initialize has reached the
        /// point where it creates the service.
        /// </summary>
        public virtual SS70DatabaseService SS70DB
        {
            get
            {
                return ss70DB;
            }
        }

		/// <summary>
		/// Created in initialize and read by every later step, so addSchema and the helpers must
		/// not run before initialize has set it.
		/// </summary>
		private SS70DatabaseService ss70DB = null;
		// Stored Procedure Package
		private IStoredProcedurePackage spp = null;

		
		/// <summary>
		/// Only passes the connection string and schema name to the base; no database work happens
		/// until initialize.
		/// </summary>
		public SS70Graph(String connectString, String schemaName):base(connectString, schemaName)
		{}
	
		//-------------------------------------------------------------------------
		//This method will do all the ground work for creating the physical entries in the database metadata
		// database in the format that is required
		//-------------------------------------------------------------------------
		public override bool initialize()
		{
			bool populateTable = true;
			// Both the error handler and the graph database must be set; otherwise initialize
			// returns false without logging anything.
			if(errorHandler != null && graphDB != null) {
				// Without an initial catalog, the error is reported through the handler and no
				// service is created.
				if(catalogName == null) {
					errorHandler.dbConnectionError(DatabaseMessageID_Fields.DB_NO_INITIAL_CATALOG);
					return false;
				}

				String[] args = {catalogName};
				// The wizard target's ID selects the log message and the dbType given to the
				// service. The 7.0 ID keeps its value, 8 is mapped to the ANY type, and every
				// other ID is treated as 6.5.
				int dbType = this.ReverseEngineeringWizardInteraction.Target.ID;
				if(DatabaseType_Fields.DB_T_SYBASE_SQLSERVER_7_0 == dbType)
				{
					errorHandler.writeLogMessageWithParam(DatabaseMessageID_Fields.DB_REVERSE_ENG_DB_SS_V70, args);
					dbType = DatabaseType_Fields.DB_T_SYBASE_SQLSERVER_7_0;
				}
				else if(8 == dbType)
				{
					errorHandler.writeLogMessageWithParam(DatabaseMessageID_Fields.DB_REVERSE_ENG_DB_SS_V2000, args);
					dbType = DatabaseType_Fields.DB_T_SYBASE_SQLSERVER_ANY;
				}
				else
				{
					errorHandler.writeLogMessageWithParam(DatabaseMessageID_Fields.DB_REVERSE_ENG_DB_SS_V65, args);
					dbType = DatabaseType_Fields.DB_T_SYBASE_SQLSERVER_6_5;
				}

				// The service gets the same error handler, so its messages go to the same log.
				ss70DB = new SS70DatabaseService(connectionString, catalogName, dbType, errorHandler);
				// The wizard's choices decide which object kinds the service collects. HasView and
				// HasIndices are read again later, in addSchema and addConstraint.
				ss70DB.HasTrigger = this.ReverseEngineeringWizardInteraction.Target.hasTrigger();
				ss70DB.HasStoredProcedure = this.ReverseEngineeringWizardInteraction.Target.hasStoredProcedure();
				ss70DB.HasView = this.ReverseEngineeringWizardInteraction.Target.hasView();
				ss70DB.HasIndices = this.ReverseEngineeringWizardInteraction.Target.hasIndicesIncluded();

				// The progress callback and percentage are handed over so the service can report
				// progress while it populates.
				ss70DB.CallBack = callBack;
				ss70DB.PercentComplete = PercentComplete;
				// Kept for addColumn, which builds native data types for columns that have no
				// domain.
				typeResolver = getGraphDatabase().getDatabaseDataTypeResolver();
			}
			else
				return false;
			// The parser is set up before population and is used later by addSP, addTable and
			// addView.
			initializeDDLParser(getGraphDatabase());
			// The result of populating the physical snapshot becomes the result of initialize.
			populateTable = ss70DB.populatePhysicalDatabase();
			
			return populateTable;
		}

		//-------------------------------------------------------------------------------------
		// This methods walks over the physical database and generates the logical layer entries
		// using the addTable() method.
		//-------------------------------------------------------------------------------------
		public override void addSchema()
		{
			//--------------------
			//set name of default database and default schema
			//--------------------
			// Modified for multiple schema support for RDN env
			ISchema dm_schema = null;
			// If the graph already has a schema with this name, addSchema() is called without a
			// name to get a new schema. Its generated name is logged beside the requested one.
			if(getGraphDatabase().containsSchema(getSchemaName()))
			{
				dm_schema = getGraphDatabase().addSchema();
				String[] args = {getSchemaName(), dm_schema.getName()};
				errorHandler.writeLogMessageWithParam(DatabaseMessageID_Fields.DB_REVERSE_ENG_DB_WARNING_DUP_SCHEMA, args);
			}
			else
			{
				// The same renaming happens when another database in the model already holds a
				// schema of this name. Only when neither clash exists is the requested name used.
				IDatabase existDB = findDatabaseWithSchema(getSchemaName());
				if(existDB != null)
				{
					dm_schema = getGraphDatabase().addSchema();
					String[] args = {getSchemaName(), dm_schema.getName()};
					errorHandler.writeLogMessageWithParam(DatabaseMessageID_Fields.DB_REVERSE_ENG_DB_WARNING_DUP_SCHEMA, args);
				}
				if(dm_schema == null)
					dm_schema = getGraphDatabase().addSchema(getSchemaName());
			}
			// The name actually used is stored because addForeignKeyConstraint later looks up
			// parent tables by it, and it can differ from getSchemaName().
			SchemaNameReverseEngineered = dm_schema.getName();

			((IGraphFocusProvider)getGraphDatabase().getOwningDataModel()).focus((IGraphVertex)dm_schema);

			// Add table spaces
			ArrayList tableSpaces = ss70DB.TableSpaces;
			int i=0;
			// Table spaces named like the owning database, or already present in it, are skipped,
			// so they are never added twice.
			for(; i < tableSpaces.Count; i++)
			{
				TableSpace ts = (TableSpace)tableSpaces[i];
				if((!dm_schema.OwningDatabase.containsTableSpace(ts.Name)) &&
					!dm_schema.OwningDatabase.getName().Equals(ts.Name))
				{
					ITableSpace dm_tableSpace = dm_schema.OwningDatabase.addTableSpace(ts.Name);
					// Add necessary information to TableSpace
					if(dm_tableSpace != null)
					{
						dm_tableSpace.Default = ts.Default;
						dm_tableSpace.TableSpaceType = ts.TableSpaceDataType;
						String[] tblSpcContainer = ts.Containers;
						String[] containerNames = ts.ContainerNames;
						int[] initSizes = ts.InitSizes;
						int[] maxSizes = ts.MaxSizes;
						int[] growthValues = ts.Growth;
						// Container details are copied only when all five parallel arrays exist.
						// The same index in each array describes one container, and the loop
						// length comes from Containers alone.
						if((tblSpcContainer != null) && (initSizes != null) && (maxSizes != null) &&
							(containerNames != null) && (growthValues != null))
						{
							for(int index=0; index < tblSpcContainer.Length; index++)
							{
								IContainer dm_container = dm_tableSpace.addContainer(containerNames[index]);
								dm_container.Device = tblSpcContainer[index];
								dm_container.InitSize = initSizes[index];
								dm_container.MaxSize = maxSizes[index];
								dm_container.ExtentSize = growthValues[index];
							}
						}
					}
				}
			}

			System.Collections.IEnumerator tables_enum = ss70DB.elements();
			// Integer share of 29 progress points given to each table. With 10 tables each adds
			// 29/10 = 2, so the tables move progress by 20 points in all.
			increment = 29/ss70DB.size();
			
			//pass 1 add tables without relationships
			
			while (tables_enum.MoveNext())
			{
				// Pass 1 adds every table with its columns, keys, checks, indexes and triggers,
				// while its foreign keys are only queued on the stack.
				SSTable table = ((SSTable)tables_enum.Current);
				addTable(dm_schema, table);
			}
			// Foreign keys are resolved once all tables exist. When DelayForeignKeyProcessing is
			// set, they stay on the stack for a later batchAddForeignKeys call.
			if(!(DelayForeignKeyProcessing))
				batchAddForeignKeys();

            //Trigger is parsed when it is added

			System.Collections.IEnumerator procs_enum = ss70DB.elementsForStoreProcedures();
			// The package is created only when the first procedure is found. A catalog without
			// procedures gets no package, and addSP would return at once because spp is null.
			bool hasCatalogStoredProcedurePackage = false;
			if (procs_enum.MoveNext())
			{
				spp = dm_schema.addStoredProcedurePackage(STORED_PROCEDURE_PK_NAME);
				hasCatalogStoredProcedurePackage = true;
				BaseStoredProcedure procedure = (BaseStoredProcedure)procs_enum.Current;
				addSP(procedure);
			}
			// The enumerator already stands past the first procedure, so this loop handles the
			// rest.
			while (procs_enum.MoveNext())
			{
				BaseStoredProcedure procedure = (BaseStoredProcedure)procs_enum.Current;
				addSP(procedure);
			}

			if(hasCatalogStoredProcedurePackage)
			{
				// Counts the procedures the package actually holds after parsing. If parse
				// failures left it empty, the package is removed from the schema.
				spp.enumerateStoredProcedures(new StoredProcedureConsumer(this));
				if(vStoredProcedureInDefaultPackage.Count == 0)
					dm_schema.removeStoredProcedurePackage(spp.getName());
			}

			//Views parsed...
            if (ss70DB.HasView)
            {
                // Views are only added when the wizard asked for them.
                System.Collections.IEnumerator views_enum = ss70DB.elementsForViews();
                while (views_enum.MoveNext())
                {
                    SQLSybaseDatabaseView view = ((SQLSybaseDatabaseView)views_enum.Current);
                    addView(dm_schema, view);
                }
            }
			// A final progress message at 79 percent points the user to the log when
			// needToGenerateWarning was set.
			if(callBack != null && needToGenerateWarning)
				callBack.updateWithMessage(79, DatabaseMessageID_Fields.DB_REVERSE_ENG_DB_WARNING_LOG, null);
		}

		//-------------------------------------------------------------------------
		// This methods walks over the physical database and generates the logical layer entries
		//
		//-------------------------------------------------------------------------
		private void addSP(BaseStoredProcedure sp)
		{
			// Does nothing until addSchema has created the stored procedure package.
			if (spp == null)
				return;
			String sp_txt = sp.StoredProcedureText;
			String upperCaseSp_txt = sp_txt.ToUpper();
			String header = null;
			bool haveHeader = false;
			bool isProcedure = false;
			bool isFunction = false;
			// The keywords are searched in an upper-cased copy so they match in any case, while
			// the header is cut from the original text.
			isProcedure = (upperCaseSp_txt.IndexOf("CREATE PROC") == -1) ? false : true;
			isFunction = (upperCaseSp_txt.IndexOf("CREATE FUNC") == -1) ? false : true;
			// Text before CREATE PROC is kept as a header. Substring stops one character before
			// the keyword: for "-- sales report\nCREATE PROC x" the keyword is at 16, Substring(0,
			// 15) drops the newline, and Trim removes any remaining whitespace.
			if(isProcedure && (upperCaseSp_txt.IndexOf("CREATE PROC") != 0))
				{
					// There is a header for the procedure,
					// we need to extract header and  put it as comment to the store procedure
					header = sp_txt.Substring(0, upperCaseSp_txt.IndexOf("CREATE PROC")-1);
					header = header.Trim();
					haveHeader = true;
				}
			// Functions are handled the same way. If both keywords occur after the start, this
			// later check overwrites the procedure header.
			if (isFunction && (upperCaseSp_txt.IndexOf("CREATE FUNC") != 0))
				{
					// There is a header for the procedure,
					// we need to extract header and  put it as comment to the store procedure
					header = sp_txt.Substring(0, upperCaseSp_txt.IndexOf("CREATE FUNC")-1);
					header = header.Trim();
					haveHeader = true;
				}
			try 
			{
				IStoredProcedure dm_sp = null;	
				// The parser creates the procedure inside spp. The header becomes its comment only
				// after a successful parse.
				dm_sp = DDLParser.parseStoredProcedure(sp_txt, spp);
                if(haveHeader)
					dm_sp.setComment(header);
			}
			catch(ParseException pe)
			{
				// A parse failure is logged with the procedure name, the full text and the parser
				// message, and reverse engineering continues with the next procedure.
				String[] args = {sp.StoredProcedureName, sp_txt + " " + pe.Message};
				errorHandler.writeLogMessageWithParam(DatabaseMessageID_Fields.DB_ERR_SPROC_PARSE_ERROR, args);
			}
		}

		//-------------------------------------------------------------------------
        //This method uses the temporary database table to populate the DM logical database.
		//-------------------------------------------------------------------------
		private ITable addTable(ISchema dm_schema, SSTable table)
		{
			// A table already in the schema is logged as a warning and returned as it is, so its
			// columns, constraints and triggers are not added again.
			ITable dm_table = null;
			String name = table.name;
			String comments = table.comments;
			String[] args = {name};
			// Modified for multiple schema support for RDN env
			if(dm_schema.containsTable(name))
			{
				dm_table = dm_schema.getTable(name);
				errorHandler.writeLogMessageWithParam(DatabaseMessageID_Fields.DB_REVERSE_ENG_DB_WARNING_TE, args);
				return dm_table;
			}
			dm_table = dm_schema.addTable(name);
			// Table space rules: a new table space is created with its containers and attached to
			// the table; an existing one is only attached. A table space named like the database
			// is neither created nor attached.
			TableSpace ts = table.TableSpace;
			ITableSpace dm_tableSpace = null;
			if(ts != null)
			{
				if(!dm_schema.OwningDatabase.containsTableSpace(ts.Name))
				{
					if(!dm_schema.OwningDatabase.getName().Equals(ts.Name))
					{
						dm_tableSpace = dm_schema.OwningDatabase.addTableSpace(ts.Name);
						if(dm_tableSpace != null)
							dm_table.AssociatedTableSpace = dm_tableSpace;
						// Add necessary information to TableSpace
						if(dm_tableSpace != null)
						{
							dm_tableSpace.Default = ts.Default;
							String[] tblSpcContainer = ts.Containers;
							String[] containerNames = ts.ContainerNames;
							int[] initSizes = ts.InitSizes;
							int[] maxSizes = ts.MaxSizes;
							int[] growthValues = ts.Growth;
							if((tblSpcContainer != null) && (initSizes != null) && (maxSizes != null) &&
								(containerNames != null) && (growthValues != null))
							{
								for(int index=0; index < tblSpcContainer.Length; index++)
								{
									IContainer dm_container = dm_tableSpace.addContainer(containerNames[index]);
									dm_container.Device = tblSpcContainer[index];
									dm_container.InitSize = initSizes[index];
									dm_container.MaxSize = maxSizes[index];
									dm_container.ExtentSize = growthValues[index];
								}
							}
						}
					}
				}
				else
				{
					dm_tableSpace = dm_schema.OwningDatabase.getTableSpace(ts.Name);
					if(dm_tableSpace != null)
						dm_table.AssociatedTableSpace = dm_tableSpace;
				}
			}

			errorHandler.writeLogMessageWithParam(DatabaseMessageID_Fields.DB_REVERSE_ENG_DB_ADDING_TBL, args);
			if(comments != null)
				dm_table.setComment(comments);

            SSColumn column;
            // Columns are added in list order before any constraint, because the constraint
            // helpers look up their columns on dm_table by name.
            for (int i = 0; i < table.vColumnList.Count; i++)
            {
                column = table.getColumn(i); 
				addColumn(dm_table,column);
			}

            // Declared constraints go first, then index constraints from their own list. Both go
            // through addConstraint, which queues foreign keys instead of adding them.
            System.Collections.IEnumerator constraints_enum = table.elementsConstraintsList();
            while (constraints_enum.MoveNext())
            {
                SSConstraint constraint = (SSConstraint)constraints_enum.Current;
				addConstraint(dm_table,constraint);
			}

            constraints_enum = table.elementsIndexConstraintsList();
            while (constraints_enum.MoveNext())
            {
                SSConstraint constraint = (SSConstraint)constraints_enum.Current;
                addConstraint(dm_table, constraint);
            }
				
            // Each trigger's text is parsed against the schema and the returned trigger is not
            // kept here. A parse error logs the trigger name, table name and text, then goes on to
            // the next trigger.
            if (table.hasTrigger)
			{
				Hashtable hashTriggers = table.TriggerList;
				System.Collections.IEnumerator triggers_enum = hashTriggers.Values.GetEnumerator();
				while(triggers_enum.MoveNext())
				{	
					BaseTrigger triggerObj = (BaseTrigger)(triggers_enum.Current);
					try 
					{
						ITrigger dm_trigger = null;
						dm_trigger = DDLParser.parseTrigger(triggerObj.TriggerText, dm_schema);
					} 
					catch(ParseException pe)
					{
						String[] args22 = {triggerObj.TriggerName, name, triggerObj.TriggerText};
						errorHandler.writeLogMessageWithParam(DatabaseMessageID_Fields.DB_ERR_TRIGGER_PARSE_ERROR, args22);
						errorHandler.writeLogMessage(pe.Message);
					}
				}
			}
			// Progress advances by the per-table increment set in addSchema each time a table is
			// finished.
			String[] args1 = {table.name};
			if(callBack != null)
			{
				percentComplete += increment;
				callBack.updateWithMessage(percentComplete, DatabaseMessageID_Fields.DB_REVERSE_ENG_DB_ADDTABLE, args1);
			}
		
			return dm_table;
		}

		private IColumn addColumn(ITable dm_table, SSColumn column)
		{
            String name = column.name;
			IColumn dm_column = dm_table.addColumn(name);
			
			String comments = column.comments;
			if(comments != null)
				dm_column.setComment(comments);

			// A computed column gets its expression and is marked nullable. Its type, identity,
			// nullability and default are not read.
			if(column.is_derived)
			{
				dm_column.setAsDerived(column.ComputedExpression);
				dm_column.Nullable = true;
				return dm_column;
			};

			INativeDataType dbType = null;

			// A column tied to a user-defined type takes it from a domain in the package named
			// after the schema plus DOMAINPACKAGE_SURFIX. That package is created on first use.
			if(column.DomainName != null)
			{
				IDomainPackage dp = getGraphDatabase().getOwningDataModel().getDomainPackage(getSchemaName() + DOMAINPACKAGE_SURFIX);
				if(dp == null)
				{
					dp = getGraphDatabase().getOwningDataModel().addDomainPackage(getSchemaName() + DOMAINPACKAGE_SURFIX);
					try
					{
						// A new package is bound to the SQL Server DBMS. If that clashes with an
						// existing association, the error is rethrown as
						// InvalidOperationException, which stops this column's import.
						dp.DBMS = DatabaseType_Fields.DB_T_SYBASE_SQLSERVER;
					}
					catch(DomainPackageAlreadyAssociatedWithDomainException)
					{
						throw new com.rational.rose.dm.util.InvalidOperationException(FeatureID_Fields.databaseFeature , EditingMessageID_Fields.DOMAINPACKAGE_ALREADY_ASSOCIATED_WITH_DOMAIN);
					}
				}
				// A domain is built from the first column that uses its name. Later columns with
				// the same domain name reuse it, so their own type details are not read.
				IDomain dm_domain = dp.getDomain(column.DomainName);
				if(dm_domain == null)
					dm_domain = createDomainColumn(dp, column);
				dm_column.DependingOnDomain=dm_domain;
			}
			else
			{
				// With a nonzero precision, float gets the precision with scale 0, names found in
				// TYPE_WITH_PS get precision and scale, and any other type is created from its
				// name alone.
				if(column.Precision != 0)
				{
					if(column.NativeDBTypeString.Equals("float"))
						dbType = typeResolver.createNativeDataType(column.NativeDBTypeString, column.Precision, 0);
					else if (TYPE_WITH_PS.IndexOf(column.NativeDBTypeString) != -1)
						dbType = typeResolver.createNativeDataType(column.NativeDBTypeString, column.Precision, column.Scale);
					else
						dbType = typeResolver.createNativeDataType(column.NativeDBTypeString);
				}
				else if (column.MaxCharLen > 0 && TYPE_EXCLUDING.IndexOf(column.NativeDBTypeString) == -1)
				{
					// The character length is passed only for types outside TYPE_EXCLUDING. For
					// nchar and nvarchar it is halved, so a MaxCharLen of 200 gives a length of
					// 100.
					if(column.NativeDBTypeString.ToUpper().Equals("nVarChar".ToUpper()) || column.NativeDBTypeString.ToUpper().Equals("nChar".ToUpper()))
						dbType = typeResolver.createNativeDataType(column.NativeDBTypeString, column.MaxCharLen/2);
					else
						dbType = typeResolver.createNativeDataType(column.NativeDBTypeString, column.MaxCharLen);
				}
				else 
					dbType = typeResolver.createNativeDataType(column.NativeDBTypeString);
				
				dm_column.NativeDataType = dbType;
				
				// An identity column gets no nullability or default settings here. If
				// setAsIdentity throws IdentityColumnAlreadyExistsException, the exception is
				// ignored and the import goes on.
				if(column.isIdentity())
				{
					try 
					{
						dm_column.setAsIdentity();
					}
					catch(IdentityColumnAlreadyExistsException) 
					{
					}
				}
				else
				{
					if(column.isNullable)
						dm_column.setAsNullable();
					else
						dm_column.setAsNotNullable();
					
					// Maps DefaultType codes to model default kinds. Only codes 6 and 5 also copy
					// the default text; 7, or any code not listed, leaves the default untouched.
					switch(column.DefaultType)
					{
						case 1: dm_column.DefaultValueType=IColumn_Fields.DV_CONSTANT;break;
						case 2: dm_column.DefaultValueType=IColumn_Fields.DV_UNQUOTED_STRING;break;
						case 3: dm_column.DefaultValueType=IColumn_Fields.DV_APPLICATION_NAMED;break;
						case 7: break;
						case 4: dm_column.DefaultValueType=IColumn_Fields.DV_TIMESTAMP;break;
						case 0: dm_column.DefaultValueType=IColumn_Fields.DV_USER;break;
						case 6: dm_column.DefaultValueType=IColumn_Fields.DV_QUOTED_STRING;dm_column.DefaultValue=column.DefaultValue;break;
						case 5: dm_column.DefaultValueType=IColumn_Fields.DV_UNKOWN;dm_column.DefaultValue=column.DefaultValue;break;
						default: break;
					}
				}
			
			}
			return dm_column;

		}

		/// <summary>
		/// Builds a new domain from the column's type, nullability and default, using the same
		/// rules as addColumn; returns null for a null column.
		/// </summary>
		private IDomain createDomainColumn(IDomainPackage dp, SSColumn column)
		{
			// 1) Get data type
			// 2) Get constraints
			IDomain dm_domain = null;
			if(column == null)
				return dm_domain;

			dm_domain = dp.addDomain(column.DomainName);
			// Types are resolved through the domain package's own resolver, not the graph's
			// typeResolver.
			IDatabaseDataTypeResolver dataTypeResolver = dm_domain.OwingDomainPackage.DatabaseDataTypeResolver;

			INativeDataType dbType = null;
			if(column.Precision != 0)
			{
					if(column.NativeDBTypeString.Equals("float"))
						dbType = dataTypeResolver.createNativeDataType(column.NativeDBTypeString, column.Precision, 0);
					else if (TYPE_WITH_PS.IndexOf(column.NativeDBTypeString) != -1)
						dbType = dataTypeResolver.createNativeDataType(column.NativeDBTypeString, column.Precision, column.Scale);
					else
						dbType = dataTypeResolver.createNativeDataType(column.NativeDBTypeString);
			}
			else if (column.MaxCharLen > 0 && TYPE_EXCLUDING.IndexOf(column.NativeDBTypeString) == -1 )
			{
				if(column.NativeDBTypeString.ToUpper().Equals("nVarChar".ToUpper()) || column.NativeDBTypeString.ToUpper().Equals("nChar".ToUpper()))
					dbType = dataTypeResolver.createNativeDataType(column.NativeDBTypeString, column.MaxCharLen/2);
				else
					dbType = dataTypeResolver.createNativeDataType(column.NativeDBTypeString, column.MaxCharLen);
			}
			else 
				dbType = dataTypeResolver.createNativeDataType(column.NativeDBTypeString);
				
			dm_domain.NativeDataType = dbType;

			// Mark nullable
			if(column.isNullable)
				dm_domain.Nullable = true;
			else
				dm_domain.Nullable = false;
			
			// Same DefaultType mapping as in addColumn, applied to the domain.
			switch (column.DefaultType)
			{
				case 1: dm_domain.DefaultValueType=IColumn_Fields.DV_CONSTANT;break;
				case 2: dm_domain.DefaultValueType=IColumn_Fields.DV_UNQUOTED_STRING;break;
				case 3: dm_domain.DefaultValueType=IColumn_Fields.DV_APPLICATION_NAMED;break;
				case 7:  break;
				case 4: dm_domain.DefaultValueType=IColumn_Fields.DV_TIMESTAMP;break;
				case 0: dm_domain.DefaultValueType=IColumn_Fields.DV_USER;break;
				case 6: dm_domain.DefaultValueType=IColumn_Fields.DV_QUOTED_STRING;dm_domain.DefaultValue=column.DefaultValue;break;
				case 5: dm_domain.DefaultValueType=IColumn_Fields.DV_UNKOWN;dm_domain.DefaultValue=column.DefaultValue;break;
				default: break;
			}

			return dm_domain;		
		}

		/// <summary>
		/// Adds the view, its column names and its parsed query, then parses the triggers on the
		/// view. It returns null only when the schema refuses the view, and then no triggers are
		/// processed.
		/// </summary>
		private IView addView(ISchema dm_schema, SQLSybaseDatabaseView dbView)
		{
			IView dm_view = null;
			String queryDefinition = dbView.ViewSQLDefinition;

			try
			{
				dm_view = dm_schema.addView(dbView.ViewName);
				if(dm_view == null)
					return dm_view;
				// Column names are added before loadView parses the query definition.
				for(System.Collections.IEnumerator col_iter = dbView.ViewColumnNames; col_iter.MoveNext();)
				{
					String col_name = (String)col_iter.Current;
					dm_view.addColumn(col_name);
				}
				DDLParser.loadView(dm_view, queryDefinition);

			}
			catch(ParseException pe)
			{
				// A query that fails to parse is logged with the view name, definition and
				// message. The view and its columns stay in the schema, and its triggers are still
				// processed.
				String[] args2 = {dbView.ViewName, queryDefinition + " " + pe.Message};
				errorHandler.writeLogMessageWithParam(DatabaseMessageID_Fields.DB_ERR_VIEW_PARSE_ERROR, args2);
			}
			// Add trigger to view, triggerText are full with DDL for trigger (validated though)
			String[] args11 = {dbView.ViewName};
			// Triggers on the view are parsed against the schema one by one; a failure is logged
			// and the next trigger is tried.
			ArrayList triggers = dbView.TriggerList;
			if(triggers != null)
			{
				for(int i = 0; i < (triggers.Count); i++)
				{
					BaseTrigger triggerObj = (BaseTrigger)(triggers[i]);
					try 
					{
						ITrigger dm_trigger = null;
						dm_trigger = DDLParser.parseTrigger(triggerObj.TriggerText, dm_schema);
					} 
					catch(ParseException pe)
					{
						String[] args21 = {triggerObj.TriggerName, dbView.ViewName, triggerObj.TriggerText};
						errorHandler.writeLogMessageWithParam(DatabaseMessageID_Fields.DB_ERR_TRIGGER_PARSE_ERROR, args21);
						errorHandler.writeLogMessage(pe.Message);
					}
				}
			}
			errorHandler.writeLogMessageWithParam(DatabaseMessageID_Fields.DB_REVERSE_ENG_DB_ADDING_VIEW, args11);
			return dm_view;
		}
	
		/// <summary>
		/// Routes a constraint by its type. Foreign keys are pushed on foreignKeyStack and return
		/// null, because their parent table may not exist yet. Index constraints are skipped unless
		/// the wizard asked for indexes, and unknown types also return null.
		/// </summary>
		private IConstraint addConstraint(ITable dm_table, SSConstraint constraint)
		{
			switch(constraint.Type)
			{
				case SS70DatabaseService.CONSTRAINT_FOREIGN_KEY: 
					ForeignKeyStackElement fk = new ForeignKeyStackElement(this, dm_table, constraint);
					SupportClass.StackPush(foreignKeyStack, fk);
					return null;
				case SS70DatabaseService.CONSTRAINT_PRIMARY_KEY: 
					return addPrimaryKeyConstraint(dm_table, constraint);
				case SS70DatabaseService.CONSTRAINT_UNIQUE: 
					return addUniqueConstraint(dm_table, constraint);
				case SS70DatabaseService.CONSTRAINT_CHECK: 
					return addCheckConstraint(dm_table, constraint);
				case SS70DatabaseService.CONSTRAINT_INDEX: 
					if(ss70DB.HasIndices)
						return addIndexConstraint(dm_table, constraint);
					break;
			}
			return null;
		}

		/// <summary>
		/// Column flags decide the index options. The key is clustered if any column is flagged
		/// clustered, and the fill factor is the last positive value seen: columns with 0, 80 and
		/// 90 give 90.
		/// </summary>
		private IPrimaryKeyConstraint addPrimaryKeyConstraint(ITable dm_table, SSConstraint constraint)
		{
			String name = constraint.Name;
			String comment = constraint.Comment;
			int size = constraint.vColumnList.Count;
			IColumn[] columns = new IColumn[size];
			bool isClustered = false;
			bool hasFillFactor = false;
			int fillFactorValue = 0;

			for(int colindex=0; colindex < size; colindex++)
			{
				SSColumn column = constraint.getConstraintColumn(colindex);
				if(column.Clustered)
					isClustered = true;
				if(column.FillFactor > 0)
				{
					hasFillFactor = true;
					fillFactorValue = column.FillFactor;
				}
				// Columns are found by name on the table, so addTable must have added them first.
				columns[colindex] = dm_table.getColumn(column.Name);
			}
			IPrimaryKeyConstraint dm_constraint = dm_table.addPrimaryKeyConstraint(name, columns);

			if(isClustered)
			{

				try
				{
					// If setIndexAsClustered throws
					// ClusteredIndexConstraintAlreadyExistsException, the exception is ignored.
					dm_constraint.setIndexAsClustered();
				}
				catch(ClusteredIndexConstraintAlreadyExistsException exists)
				{}
			}
			if(hasFillFactor)
				dm_constraint.IndexFillFactor = fillFactorValue;
			if(comment != null)
				dm_constraint.setComment(comment);

			return dm_constraint;
		}

		/// <summary>
		/// Same column scan as addPrimaryKeyConstraint, but it creates a unique key constraint.
		/// </summary>
		private IUniqueKeyConstraint addUniqueConstraint(ITable dm_table, SSConstraint constraint)
		{
			String name = constraint.Name;
			String comment = constraint.Comment;
			int size = constraint.vColumnList.Count;
			IColumn[] columns = new IColumn[size];
			bool isClustered = false;
			bool hasFillFactor = false;
			int fillFactorValue = 0;

			for(int colindex=0; colindex < size; colindex++)
			{
				SSColumn column = constraint.getConstraintColumn(colindex);
				if(column.Clustered)
					isClustered = true;
				if(column.FillFactor > 0)
				{
					hasFillFactor = true;
					fillFactorValue = column.FillFactor;
				}
				columns[colindex] = dm_table.getColumn(column.Name);
			}
			IUniqueKeyConstraint dm_constraint = dm_table.addUniqueKeyConstraint(name, columns);

			if(isClustered)
			{
				try
				{
					dm_constraint.setIndexAsClustered();
				}
				catch(ClusteredIndexConstraintAlreadyExistsException exists)
				{}
			}
			if(hasFillFactor)
				dm_constraint.IndexFillFactor = fillFactorValue;
			if(comment != null)
				dm_constraint.setComment(comment);

			return dm_constraint;
		}


		/// <summary>
		/// Same column scan as for primary keys; in addition, the index is marked unique when any
		/// of its columns is flagged unique.
		/// </summary>
		private IIndexConstraint addIndexConstraint(ITable dm_table, SSConstraint constraint)
		{
			String name = constraint.Name;
			String comment = constraint.Comment;
			int size = constraint.vColumnList.Count;
			IColumn[] columns = new IColumn[size];
			bool isClustered = false;
			bool hasFillFactor = false;
			bool isUnique=false;
			int fillFactorValue = 0;

			for(int colindex=0; colindex < size; colindex++)
			{
				SSColumn column = constraint.getConstraintColumn(colindex);
				if(column.Clustered)
					isClustered = true;
				if(column.FillFactor > 0)
				{
					hasFillFactor = true;
					fillFactorValue = column.FillFactor;
				}
				if(column.IsUnique)
					isUnique=true;
				columns[colindex] = dm_table.getColumn(column.Name);
			}
			IIndexConstraint dm_constraint = dm_table.addIndexConstraint(name, columns);

			if(isClustered)
			{
				try
				{
					dm_constraint.setIndexAsClustered();
				}
				catch(ClusteredIndexConstraintAlreadyExistsException exists)
				{}
			}
			if(hasFillFactor)
				dm_constraint.IndexFillFactor = fillFactorValue;
			dm_constraint.IndexUnique=isUnique;
			if(comment != null)
				dm_constraint.setComment(comment);

			return dm_constraint;
		}

		/// <summary>
		/// Adds a check constraint. If setting the expression throws
		/// InvariantConditionParseException, the exception is ignored.
		/// </summary>
		private ICheckConstraint addCheckConstraint(ITable dm_table, SSConstraint constraint)
		{
			String name = constraint.Name;
			String comment = constraint.Comment;
			ICheckConstraint dm_constraint = dm_table.addCheckConstraint(name);
			if(comment != null)
				dm_constraint.setComment(comment);
			try
			{
				if (constraint.expression != null)
					dm_constraint.InvariantCondition = constraint.expression;
			}
			catch(InvariantConditionParseException)
			{}
			return dm_constraint;
		}

		/**
		 * Batch add foreign key constraints to physical model
		 */
		public override void batchAddForeignKeys()
		{
			// Pops entries until the stack is empty, so they come out in reverse order of addition
			// and each one is handled once.
			while(foreignKeyStack.Count != 0)
			{
				ForeignKeyStackElement fk = ((ForeignKeyStackElement)foreignKeyStack.Pop());
				addForeignKeyConstraint(fk.table, fk.constraint);
			}
		}

		/// <summary>
		/// Resolves one queued foreign key. It finds the relationship names linking the parent
		/// table to this table, maps each relationship's key columns onto the parent table, and
		/// adds a foreign key per relationship with its referential integrity rules. It always
		/// returns null, and returns early when a parent column or a usable unique key is missing,
		/// skipping any remaining relationships.
		/// </summary>
		private IConstraint addForeignKeyConstraint(ITable dm_table, SSConstraint constraint)
		{
			String name = constraint.Name;
			String comment = constraint.Comment;
			String referenced_table = constraint.ParentTableName;

			//get child/local fk column
			int size = constraint.vColumnList.Count;
			IColumn[] columns = new IColumn[size];
			String nativeTableName = null;
			for(int colindex=0; colindex < size; colindex++)
			{
				SSColumn column = constraint.getConstraintColumn(colindex);
				columns[colindex] = dm_table.getColumn(column.Name);
				// The first column's TableName serves as the child table name in the relationship
				// lookup.
				if (colindex==0)
					nativeTableName=column.TableName;
			}

			//get parent/foreign pk column
			String[] relationshipNames = null;
			// The 7.0, 2000 and ANY types read relationships from ss70Schema; any other type uses
			// ss65Schema.
			if((ss70DB.dbType == DatabaseType_Fields.DB_T_SYBASE_SQLSERVER_7_0) ||
				(ss70DB.dbType == DatabaseType_Fields.DB_T_SYBASE_SQLSERVER_2000)||
				(ss70DB.dbType == DatabaseType_Fields.DB_T_SYBASE_SQLSERVER_ANY))
				relationshipNames = ss70DB.ss70Schema.getRelationshipNames(referenced_table, nativeTableName); 
			else
				relationshipNames = ss70DB.ss65Schema.getRelationshipNames(referenced_table, nativeTableName);
            // the referential integrity action rules, they are set default to no action/reject
            int updateRule = SS70DatabaseService.NO_ACTION;
            int deleteRule = SS70DatabaseService.NO_ACTION;
			// The parent table is looked up in the schema that addSchema actually created, whose
			// name is kept in SchemaNameReverseEngineered.
			ITable parent_table = dm_table.getOwningSchema().OwningDatabase.getSchema(SchemaNameReverseEngineered).getTable(referenced_table);
			for(int k=0; k < relationshipNames.Length; k++)
			{
				String[] pkColumnNames = null;
                // get RI rule types
                if ((ss70DB.dbType == DatabaseType_Fields.DB_T_SYBASE_SQLSERVER_2000) ||
                    (ss70DB.dbType == DatabaseType_Fields.DB_T_SYBASE_SQLSERVER_ANY))
                {
                    // Only the 2000 and ANY types read the update and delete rules from the
                    // relationship table; for the others both rules stay NO_ACTION.
                    pkColumnNames = ss70DB.ss70Schema.getPrimaryKeyColumnsForRelationship(relationshipNames[k]);
                    Relationship rs = (Relationship)ss70DB.ss70Schema.RelationShipTable[relationshipNames[k]];
                    updateRule = rs.UpdateRule;
                    deleteRule = rs.DeleteRule;
                }
				if((ss70DB.dbType == DatabaseType_Fields.DB_T_SYBASE_SQLSERVER_7_0) ||
					(ss70DB.dbType == DatabaseType_Fields.DB_T_SYBASE_SQLSERVER_ANY))
					pkColumnNames = ss70DB.ss70Schema.getPrimaryKeyColumnsForRelationship(relationshipNames[k]); 
				else
					pkColumnNames = ss70DB.ss65Schema.getPrimaryKeyColumnsForRelationship(relationshipNames[k]);
				// Each parent key column must exist on the parent table; one missing name ends the
				// whole method.
				IColumn[] ref_columns = new IColumn[pkColumnNames.Length];
				for(int y=0; y < pkColumnNames.Length; y++)
				{
					ref_columns[y] = parent_table.getColumn(pkColumnNames[y]);
					if(ref_columns[y]==null)
						return null;										
				}

				// The foreign key must refer to a unique constraint on those columns. Failing
				// that, a unique index on them is turned into a unique key of the same name and
				// the index is removed; with neither, the method returns.
				IUniqueConstraint ref_constraint = parent_table.getUniqueConstraint(ref_columns);
				if(ref_constraint==null)
				{
					IIndexConstraint constraint_index=parent_table.getIndexConstraint(ref_columns);
					if (constraint_index!=null && constraint_index.IndexUnique)
					{		
						ref_constraint=parent_table.addUniqueKeyConstraint(constraint_index.getName(), ref_columns);
						if(ref_constraint!=null)
							constraint_index.removeFromTable();
					}
					else
						return null;
				}
				// One foreign key constraint, with the same name and child columns, is added per
				// relationship name.
				IForeignKeyConstraint fk_constraint = dm_table.addForeignKeyConstraint(name, ref_constraint, columns);
				IRelationship rel = fk_constraint.getRelationship();
				String comments = rel.getComment();

				if(comment != null)
					fk_constraint.setComment(comment);
				// Set update rule
				switch (updateRule)
				{
					// Maps update and delete codes to the model's rule types. Codes outside these
					// five cases leave the relationship's rule as it was.
					case SS70DatabaseService.CASCADE :
						rel.ReferentialIntegrityUpdateRuleType = IRelationship_Fields.IR_UPDATE_CASCADE;
						break;
					case SS70DatabaseService.NO_ACTION : 
						rel.ReferentialIntegrityUpdateRuleType = IRelationship_Fields.IR_UPDATE_RESTRICT;
						break;
					case SS70DatabaseService.SET_NULL  :
						rel.ReferentialIntegrityUpdateRuleType = IRelationship_Fields.IR_UPDATE_SET_NULL;
						break;
					case SS70DatabaseService.SET_DEFAULT:
						rel.ReferentialIntegrityUpdateRuleType = IRelationship_Fields.IR_UPDATE_SET_DEFAULT;
						break;
					case SS70DatabaseService.NONE :
						rel.ReferentialIntegrityUpdateRuleType = IRelationship_Fields.IR_UPDATE_NONE;
						break;
				}
                // Set delete rule
                switch (deleteRule)
                {
                    case SS70DatabaseService.CASCADE:
                        rel.ReferentialIntegrityDeleteRuleType = IRelationship_Fields.IR_DELETE_CASCADE;
                        break;
                    case SS70DatabaseService.NO_ACTION:
                        rel.ReferentialIntegrityDeleteRuleType = IRelationship_Fields.IR_DELETE_RESTRICT;
                        break;
                    case SS70DatabaseService.SET_NULL:
                        rel.ReferentialIntegrityDeleteRuleType = IRelationship_Fields.IR_DELETE_SET_NULL;
                        break;
                    case SS70DatabaseService.SET_DEFAULT:
                        rel.ReferentialIntegrityDeleteRuleType = IRelationship_Fields.IR_DELETE_SET_DEFAULT;
                        break;
                    case SS70DatabaseService.NONE:
                        rel.ReferentialIntegrityDeleteRuleType = IRelationship_Fields.IR_DELETE_NONE;
                        break;
                }
				// Insert restriction is switched off on every relationship created here.
				rel.ReferentialIntegrityInsertRestriction = false;
			}				
			return null;
		}

		/// <summary>
		/// Pairs a table with a foreign key constraint whose creation waits until
		/// batchAddForeignKeys.
		/// </summary>
		class ForeignKeyStackElement
		{
			private void InitBlock(SS70Graph enclosingInstance)
			{
				this.enclosingInstance = enclosingInstance;
			}
			public SS70Graph Enclosing_Instance
			{
				get
				{
					return enclosingInstance;
				}
				
			}
			internal ITable table;
			internal SSConstraint constraint;
			private SS70Graph enclosingInstance;
			internal ForeignKeyStackElement(SS70Graph enclosingInstance, ITable t, SSConstraint c)
			{
				InitBlock(enclosingInstance);
				table = t;
				constraint = c;
			}
		}


		/// <summary>
		/// Collects each procedure the package enumerates into vStoredProcedureInDefaultPackage.
		/// Its constructor empties the list first, so only procedures from this enumeration are
		/// counted.
		/// </summary>
		class StoredProcedureConsumer:IStoredProcedureConsumer
		{
			public StoredProcedureConsumer(SS70Graph enclosingInstance)
			{
				InitBlock(enclosingInstance);
				if(Enclosing_Instance.vStoredProcedureInDefaultPackage.Count> 0)
				{
					ArrayList temp = Enclosing_Instance.vStoredProcedureInDefaultPackage;
					temp.RemoveRange(0, temp.Count);
				}
			}
			private void InitBlock(SS70Graph enclosingInstance)
			{
				this.enclosingInstance = enclosingInstance;
			}
			public SS70Graph Enclosing_Instance
			{
				get
				{
					return enclosingInstance;
				}
				
			}
			private int type;
			private SS70Graph enclosingInstance;
			public virtual void  consumeStoredProcedure(IStoredProcedure sp)
			{
				Enclosing_Instance.vStoredProcedureInDefaultPackage.Add(sp);
			}
		}

		/// <summary>
		/// Stores the schema name straight into the inherited field, replacing the name given to
		/// the constructor.
		/// </summary>
		internal protected override void setSchemaName(String schemaName)
		{
			this.schemaName = schemaName;
		}
	}
}
