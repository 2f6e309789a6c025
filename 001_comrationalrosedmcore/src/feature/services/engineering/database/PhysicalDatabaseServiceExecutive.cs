/*
 * Reverse engineers one or more database schemata named by a wizard target into the data model.
 * execute builds a connection string from the target, gathers the schema names, and for each one
 * works out a schema or user name, finds or creates the model database, and hands these to the
 * static loadDatabaseModel. loadDatabaseModel picks a graph class by numeric type, reports
 * progress through the callback, loads the schema, and records the location and type on the
 * database. Graphs are collected on the way, so batchAddForeignKeys adds their foreign keys in one
 * pass after every schema has loaded. The model is then committed once, and the completion message
 * is sent only when the fail flag is not set.
 */
namespace com.rational.rose.dm.core.feature.services.engineering.database
{
	
	using REAL = System.Double;
	using IDatabase = com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.IDatabase;
	using ISchema = com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.ISchema;
	using ISchemaInteraction = com.rational.rose.dm.core.collaboration.interaction.modelElements.ISchemaInteraction;
	using ISchemaIterator = com.rational.rose.dm.core.collaboration.interaction.modelElements.iterators.ISchemaIterator;
	using DatabaseMessageID_Fields = com.rational.rose.dm.core.user.messageID.DatabaseMessageID_Fields;
	using DatabaseAlreadyAssociatedWithSchemataException = com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.DatabaseAlreadyAssociatedWithSchemataException;
	using IReverseEngineeringWizardInteraction = com.rational.rose.dm.core.feature.invocation.construction.IReverseEngineeringWizardInteraction;
	
	/// <summary> PhysicalDatabaseServicesExecutive provides the sub-feauture for physical database tasks.  For the 
	/// interface to the physical database serivices see PhysicalDatabaseServices.
	/// 
	/// </summary>
	
	//==========================================
	// Interfaces from which this class inherits
	//==========================================
	
	public class PhysicalDatabaseServiceExecutive:IFeatureExecutive, com.rational.rose.dm.core.feature.services.engineering.database.datatype.IDataType
	{
		protected internal const string DEFAULT_SS_DATABASE_NAME = "SQL Server Database";
		protected internal const string DEFAULT_ORA_DATABASE_NAME = "Oracle Database";
		protected internal const string DEFAULT_DB2_DATABASE_NAME = "DB2 Database";
		protected internal const string DEFAULT_DB2MVS_DATABASE_NAME = "DB2 OS390 Database";
		protected internal const string DEFAULT_SYBASE_DATABASE_NAME = "Sybase Database";
		
		/// <summary>
		/// Progress points for the schema-read and model-update stages of every load. A full load
		/// reports 5, 10, 20, 70, 80, 85 and 95, and execute closes with 100.
		/// </summary>
		protected internal const int TWENTY_PERCENT = 20;
		protected internal const int SEVENTY_PERCENT = 70;
		
		/// <summary>
		/// These keys are used both to build connection strings in execute and to read values back
		/// out with util.parseConnectionString. TBCREATOR has a space before its equals sign, so it
		/// must be matched exactly as written.
		/// </summary>
		protected internal const string INIT_CATALOG = "Initial Catalog=";
		protected internal const string SCHEMA = "Schema=";
		protected internal const string DB = "DB=";
		protected internal const string USER_ID = "User ID=";
		protected internal const string PROVIDER = "Provider=";
		protected internal const string DATASOURCE = "Data Source=";
		protected internal const string GRANTOR_SCHEMA = "Grantor Schema=";
		protected internal const string TBCREATOR = "TBCREATOR =";
		
		/// <summary>
		/// Set from util.convertToDBType on each pass. This value, not the target ID, selects the
		/// branch in loadDatabaseModel.
		/// </summary>
		protected internal int dbType = 0;
		protected internal PhysicalDatabaseServices service = null;
		protected internal com.rational.rose.dm.core.feature.services.engineering.database.util.Utilities util;
		
		/// <summary>
		/// Both are reassigned on every pass of the schema loop. connectionString is rebuilt from
		/// the fixed prefix each time, so one schema's suffix never carries into the next pass.
		/// </summary>
		protected internal string connectionString = null, schemaName = null;
		
		protected internal IReverseEngineeringWizardInteraction reverseEngineeringWizardInteraction;
		
		/// <summary> Creates the executive for the given services and wizard interaction.
		/// 
		/// </summary>
		public PhysicalDatabaseServiceExecutive(PhysicalDatabaseServices service, IReverseEngineeringWizardInteraction reverseEngineeringWizardInteraction):base()
		{
			this.service = service;
			this.reverseEngineeringWizardInteraction = reverseEngineeringWizardInteraction;
			util = new com.rational.rose.dm.core.feature.services.engineering.database.util.Utilities();
		}
		
		//--------------------
		//-- PUBLIC METHODS --
		//--------------------
		
		/// <summary> execute executes the physical database tasks.
		/// 
		/// </summary>
		public virtual void execute()
		{
			
			string dbName = null;
			// Each entry drives one pass of the load loop below.
			System.Collections.ArrayList schemaNames = new System.Collections.ArrayList(10);
			string savedDBName = "";
			
			// One handler serves every pass and every graph created in loadDatabaseModel, so all
			// errors reach the same user interaction connection.
			ErrorHandler errH = new ErrorHandler(service, service.UserInteractionConnection);
			
			// Before Trying to get any schema names from the wizard, create the
			// connection string for the connection request
			
			connectionString = reverseEngineeringWizardInteraction.Target.formatConnectionString();
			
			// ==========================
			// Get the list of schemas...
			// ==========================
			
			if (reverseEngineeringWizardInteraction.Target.ID == 6 || reverseEngineeringWizardInteraction.Target.ID == 7 || reverseEngineeringWizardInteraction.Target.ID == 8)
			{
				// Handle database specified schema...
				ISchemaIterator theSchemaIterator = reverseEngineeringWizardInteraction.Target.Schemata;
				// For targets 6 to 8 a null iterator simply yields no schema names, and then the
				// loop below does no loading.
				while (theSchemaIterator != null && theSchemaIterator.hasMore())
				{
					ISchemaInteraction schema = theSchemaIterator.next();
					schemaNames.Add(schema.Name);
				}
				
				// The string ends in an open Schema= key that the loop completes. For example,
				// base + ";Initial Catalog='Sales';Schema=" becomes "...;Schema=dbo" for schema
				// dbo.
				connectionString = connectionString + ";" + INIT_CATALOG + "'" + reverseEngineeringWizardInteraction.Target.Database.Trim() + "';" + SCHEMA;
			}
			else if (reverseEngineeringWizardInteraction.Target.ID == 1 || reverseEngineeringWizardInteraction.Target.ID == 2 || reverseEngineeringWizardInteraction.Target.ID == 3 || reverseEngineeringWizardInteraction.Target.ID == 4 || reverseEngineeringWizardInteraction.Target.ID == 5)
			{
				// Handle database specified schema...
				ISchemaIterator theSchemaIterator = reverseEngineeringWizardInteraction.Target.Schemata;
				while (theSchemaIterator.hasMore())
				{
					ISchemaInteraction schema = theSchemaIterator.next();
					schemaNames.Add(schema.Name);
				}
				// For targets 1 to 5 the string ends in an open Initial Catalog= key, so each
				// schema name becomes the catalog value on its pass.
				connectionString = connectionString + ";" + INIT_CATALOG;
			}
			else if (reverseEngineeringWizardInteraction.Target.ID == 9 || reverseEngineeringWizardInteraction.Target.ID == 10 || reverseEngineeringWizardInteraction.Target.ID == 11)
			{
				// Handle database specified schema...
				ISchemaIterator theSchemaIterator = reverseEngineeringWizardInteraction.Target.Schemata;
				// Targets 9 to 11 add no key here. The Grantor Schema= key is appended after this
				// chain instead, so each schema name becomes the grantor.
				while (theSchemaIterator.hasMore())
				{	
					ISchemaInteraction schema = theSchemaIterator.next();
					schemaNames.Add(schema.Name);
				}
			}
			else if (reverseEngineeringWizardInteraction.Target.ID == 12)
			{
				// Handle database specified schema...
				ISchemaIterator theSchemaIterator = reverseEngineeringWizardInteraction.Target.Schemata;
				while (theSchemaIterator != null && theSchemaIterator.hasMore())
				{
					ISchemaInteraction schema = theSchemaIterator.next();
					schemaNames.Add(schema.Name);
				}
				
				// Target 12 puts the trimmed database name, unquoted, under DB= and leaves Schema=
				// open for the loop.
				connectionString = connectionString + ";" + DB + reverseEngineeringWizardInteraction.Target.Database.Trim() + ";" + SCHEMA;
			}
			else
			{
				// Any other target gets a single ";" entry, so the loop runs exactly once. The
				// switch default below then reports the database as unsupported and returns.
				schemaNames.Add(";");
			}
			
			
			// User may reverse engineer more than one schemaName
			
			
			System.String grantorSchemaName = connectionString;
			// grantorSchemaName is the fixed prefix for every pass. For 9 to 11 it ends in
			// ";Grantor Schema=", which loadDatabaseModel reads as the creator and then cuts off.
			if (10 == reverseEngineeringWizardInteraction.Target.ID || 11 == reverseEngineeringWizardInteraction.Target.ID || 9 == reverseEngineeringWizardInteraction.Target.ID)
			{
				grantorSchemaName += ";" + GRANTOR_SCHEMA;
			}
			
			System.Collections.ArrayList theForeignKeysToAdd = new System.Collections.ArrayList();
			
			int i;
			for (i = 0; i < schemaNames.Count; i++)
			{
				// For example, target 9 with schemas HR and SALES gives base + ";Grantor
				// Schema=HR" on the first pass and base + ";Grantor Schema=SALES" on the second.
				connectionString = grantorSchemaName + ((System.String) schemaNames[i]);
				
				if (reverseEngineeringWizardInteraction.Target.ID == 5 || reverseEngineeringWizardInteraction.Target.ID == 4)
				{
					// For 4 and 5 the value is closed with ";" so that the TBCREATOR pair added in
					// the switch starts a new entry, for example "...Initial Catalog=SCH;TBCREATOR
					// =ADM;".
					connectionString = connectionString.Trim() + ";";
				}
				
				reverseEngineeringWizardInteraction.Target.UserInteraction = service.UserInteractionConnection;
				
				if ((System.Object) connectionString == null)
				{
					errH.writeLogMessageWithID(DatabaseMessageID_Fields.DB_REVERSE_ENG_DB_WARNING_NCS);
					return;
				}
				
				dbType = util.convertToDBType(reverseEngineeringWizardInteraction.Target.ID);
				
				switch (reverseEngineeringWizardInteraction.Target.ID)
				{
					
					
					case 6: 
					case 7: 
					case 8: 
						// For 6 to 8 the catalog value names the model database.
						schemaName = util.parseConnectionString(connectionString, INIT_CATALOG).Trim();
						break;
					
					
					case 9: 
					case 10: 
					case 11: 
						// For 9 to 11 the model database is named by the user ID value, not by the
						// grantor.
						schemaName = util.parseConnectionString(connectionString, USER_ID);
						break;
					
					
					case 1: 
					case 2: 
					case 3: 
					case 4: 
					case 5: 
						// schemaName changes only when the catalog key is present. Otherwise it
						// keeps the previous pass's value, or null on the first pass.
						if (connectionString.IndexOf(INIT_CATALOG) != - 1)
							schemaName = util.parseConnectionString(connectionString, INIT_CATALOG).Trim();
						
						System.String creator = reverseEngineeringWizardInteraction.Target.TableCreator;
						// An empty creator adds nothing. A non-empty one is appended to the string
						// that goes to loadDatabaseModel.
						if (!creator.Equals(""))
							connectionString = connectionString + TBCREATOR + creator + ";";
						break;
					
					
					case 12: 
						if (connectionString.IndexOf(DB) != - 1)
							schemaName = util.parseConnectionString(connectionString, DB);
						break;
					
					default: 
						// Returning here skips the foreign-key batch, the commit and the
						// completion message for the whole run.
						errH.dbConnectionError(DatabaseMessageID_Fields.DB_ERR_CONNECTION_DB_NOT_SUP); // Database not supported.
						return ;
				}
				
				dbName = schemaName;
				
				// A read-only root schema ends the whole run before any database is touched on
				// this pass, again without a commit.
				if (!service.DataModel.RootSchemaModifiable)
				{
					errH.writeLogMessageWithID(DatabaseMessageID_Fields.DB_REVERSE_ENG_DB_WARNING_READONLY_SCHEMA);
					return ;
				}
				
				IDatabase theDatabase;
				
				// With no focus, the database is found by name or created; an empty name gets a
				// name generated by the model. With a focus, the database is looked up by
				// savedDBName, which only the no-focus branch sets.
				if (service.DataModel.hasNoFocus())
				{
					if (service.DataModel.containsDatabase(dbName))
					{
						theDatabase = service.DataModel.getDatabase(dbName);
					}
					else if ((System.Object) dbName != null && dbName.Equals(""))
					{
						theDatabase = service.DataModel.addDatabase();
					}
					else
					{
						theDatabase = service.DataModel.addDatabase(dbName);
					}
					// When dbName is empty, the generated name is kept, so a later lookup by
					// savedDBName finds the same database.
					savedDBName = dbName.Equals("")?theDatabase.getName():dbName;
				}
				else
				{
					theDatabase = service.DataModel.getDatabase(savedDBName);
				}
				
				// A read-only database stops the run, and its name goes into the logged message.
				if (!theDatabase.Modifiable)
				{
					System.String[] params_Renamed = new System.String[]{theDatabase.getName()};
					errH.writeLogMessageWithParam(DatabaseMessageID_Fields.DB_REVERSE_ENG_DB_WARNING_READONLY_DB, params_Renamed);
					return ;
				}
				
				try
				{
					// Setting the type throws if the database already has schemata. The exception
					// is swallowed, so the existing type stays and loading goes on.
					theDatabase.DatabaseType = reverseEngineeringWizardInteraction.Target.ID;
				}
				catch (DatabaseAlreadyAssociatedWithSchemataException)
				{
				}
				
				IReverseEngineeringFromDBCallBack callBack = new ReverseEngineeringFromDBCallBack(service, reverseEngineeringWizardInteraction);
				
				// Passing true with theForeignKeysToAdd makes the graph defer its foreign keys and
				// join the list. On failure the run is flagged and the transaction aborted, but
				// the loop still moves to the next schema, and the batch and commit below still
				// run.
				if (!loadDatabaseModel(theDatabase, connectionString, dbType, callBack, errH, reverseEngineeringWizardInteraction, true, theForeignKeysToAdd))
				{
					service.setfailed();
					service.abortDataModel();
				}
			}
			
			//add all the foreign keys, should be done after the schemas were added.
			IReverseEngineeringFromDBCallBack callBackFinal = new ReverseEngineeringFromDBCallBack(service, reverseEngineeringWizardInteraction);
			// The list holds graph objects, not keys. Running the batch after the loop means every
			// schema's tables are already in the model when any graph adds its keys.
			batchAddForeignKeys(theForeignKeysToAdd);
			
			service.commitDataModel();
			
			// Once a pass has called setfailed, the flag suppresses the 100 percent message.
			if (!service.getfailed())
				callBackFinal.updateWithMessage(100, DatabaseMessageID_Fields.DB_REVERSE_ENG_COMPLETED, null);
		}
		
		//----------------------------------------------------------------------
		//-- LOAD DATABASE MODEL -----------------------------------------------
		//----------------------------------------------------------------------
		/// <summary> loadDatabaseModel loads a schema from the database.
		/// 
		/// </summary>
		/// <param name="database">a IDatabase object to be reversed 
		/// </param>
		/// <param name="connectionString">the connection string for an ODBC connection 
		/// </param>
		/// <param name="databaseType">the database type for the database to be reversed 
		/// </param>
		/// <param name="callBack">composition 
		/// </param>
		/// <param name="erH">instance of ErrorHandler 
		/// </param>
		/// <param name="wizardInteraction">instance of IEngineeringWizardInteraction 
		/// 
		/// </param>
		/// <returns> true, if Database Model is loaded sucessfully. 
		/// </returns>
		public static bool loadDatabaseModel(IDatabase database, System.String connectionString, int databaseType, IReverseEngineeringFromDBCallBack callBack, ErrorHandler erH, com.rational.rose.dm.core.feature.invocation.construction.IEngineeringWizardInteraction wizardInteraction, bool delayForeignKeyProcessing, System.Collections.ArrayList dbGraphs)
		{
			com.rational.rose.dm.core.feature.services.engineering.database.util.Utilities util = new com.rational.rose.dm.core.feature.services.engineering.database.util.Utilities();
			
			System.String creator = null;
			
			// Grab the schema (or user) name from the connection string
			
			switch (databaseType)
			{
				
				
				// For 8, 9 and 10 the creator is the grantor when that key parses. The grantor
				// pair is then cut off: index - 1 is the ";" that execute put before the key, so
				// "...;User ID=scott;Grantor Schema=HR" is passed on as "...;User ID=scott".
				// Without a grantor, the user ID becomes the creator.
				case 9: 
				case 8: 
				case 10: 
					//Custom schema user
					creator = util.parseConnectionString(connectionString, GRANTOR_SCHEMA);
					if (creator != null)
					{
						int index = connectionString.IndexOf(GRANTOR_SCHEMA);
						connectionString = connectionString.Substring(0, (index - 1) - (0));
					}
					else
						creator = util.parseConnectionString(connectionString, USER_ID);
					break;
				
				
				// Type 13 takes its creator from the DB key; every other type takes it from the
				// trimmed catalog value.
				case 13: 
					creator = util.parseConnectionString(connectionString, DB);
					break;
				
				
				default: 
					creator = util.parseConnectionString(connectionString, INIT_CATALOG).Trim();
					break;
				
			}
			
			// This stays false unless a graph's initialize returns true.
			bool loadSucccessfull = false;
			// start the load
			
			switch (databaseType)
			{
				
				
				// The graph joins dbGraphs before initialize runs. A graph whose load fails
				// therefore stays in the list that execute later passes to batchAddForeignKeys.
				case 6: 
				case 7: 
				case 12: 
				case 14: 
					if (callBack != null)
						callBack.updateWithMessage(5, DatabaseMessageID_Fields.DB_REVERSE_ENG_DB_CONNECTING, null);
					
					SS70Graph ss70Graph = new SS70Graph(connectionString, creator);
					ss70Graph.DelayForeignKeyProcessing = delayForeignKeyProcessing;
					if (delayForeignKeyProcessing && dbGraphs != null)
						dbGraphs.Add(ss70Graph);
					// Only this branch and the type 13 branch pass the Schema value to their
					// graph.
					ss70Graph.setSchemaName(util.parseConnectionString(connectionString, SCHEMA));
					ss70Graph.ReverseEngineeringWizardInteraction = wizardInteraction;
					ss70Graph.setErrorHandler(erH);
					
					if (callBack != null)
						callBack.update(10);
					
					ss70Graph.setGraphDatabase(database);
					
					if (callBack != null)
						callBack.updateWithMessage(TWENTY_PERCENT, DatabaseMessageID_Fields.DB_REVERSE_ENG_DB_GET_SCHEMA, null);
					
					
					if (callBack != null)
						ss70Graph.CallBack = callBack;
					
					// PercentComplete gives the graph its starting point for its own progress: 20
					// before it reads the schema and 70 before it updates the model.
					ss70Graph.PercentComplete = TWENTY_PERCENT;
					
					// Only a successful initialize leads to addSchema, to recording the location
					// and to success. The 85 and 95 steps have no work between them.
					if (ss70Graph.initialize())
					{
						if (callBack != null)
						{
							callBack.updateWithMessage(SEVENTY_PERCENT, DatabaseMessageID_Fields.DB_REVERSE_ENG_DB_UPDATE_ROSE, null);
							ss70Graph.PercentComplete = SEVENTY_PERCENT;
						}
						
						ss70Graph.addSchema();
						
						if (callBack != null)
							callBack.update(80);
						
						// The full connection string, including any appended keys, is stored as
						// the database location.
						database.DatabaseLocation = connectionString;
						
						if (callBack != null)
							callBack.update(85);
						
						if (callBack != null)
							callBack.update(95);
						
						loadSucccessfull = true;
					}
					
					
					// This runs whether or not initialize succeeded. A non-null SS65Schema turns
					// the type into 6, and the stored type then follows 6 to 6, 7 and 12 to 7, and
					// 14 to 8.
					if (ss70Graph.SS70DB.SS65Schema != null)
						databaseType = 6;
					
					if (databaseType == 6)
					{
						try
						{
							database.DatabaseType = 6;
						}
						catch (DatabaseAlreadyAssociatedWithSchemataException)
						{
						}
					}
					else if (databaseType == 7 || databaseType == 12)
					{
						try
						{
							database.DatabaseType = 7;
						}
						catch (DatabaseAlreadyAssociatedWithSchemataException)
						{
						}
					}
					else if (databaseType == 14)
					{
						try
						{
							database.DatabaseType = 8;
						}
						catch (DatabaseAlreadyAssociatedWithSchemataException)
						{
						}
					}
					break;
				
				
				// For 8, 9 and 10 the stored type is set before connecting, mapping 8 to 9, 9 to
				// 10 and 10 to 11.
				case 8: 
				case 9: 
				case 10: 
					if (databaseType == 8)
					{
						try
						{
							database.DatabaseType = 9;
						}
						catch (DatabaseAlreadyAssociatedWithSchemataException)
						{
						}
					}
					else
					{
						try
						{
							if (databaseType == 9)
								database.DatabaseType = 10;
							if (databaseType == 10)
								database.DatabaseType = 11;
						}
						catch (DatabaseAlreadyAssociatedWithSchemataException)
						{
						}
					}
					
					if (callBack != null)
						callBack.updateWithMessage(5, DatabaseMessageID_Fields.DB_REVERSE_ENG_DB_CONNECTING, null);
					
					// This graph gets the creator but no schema name.
					Ora80Graph ora80Graph = new Ora80Graph(connectionString, creator);
					ora80Graph.DelayForeignKeyProcessing = delayForeignKeyProcessing;
					if (delayForeignKeyProcessing && dbGraphs != null)
						dbGraphs.Add(ora80Graph);
					ora80Graph.ReverseEngineeringWizardInteraction = wizardInteraction;
					ora80Graph.setErrorHandler(erH);
					
					if (callBack != null)
						callBack.update(10);
					
					ora80Graph.setGraphDatabase(database);
					
					if (callBack != null)
						callBack.updateWithMessage(TWENTY_PERCENT, DatabaseMessageID_Fields.DB_REVERSE_ENG_DB_GET_SCHEMA, null);
					
					
					if (callBack != null)
						ora80Graph.CallBack = callBack;
					
					ora80Graph.PercentComplete = TWENTY_PERCENT;
					
					if (ora80Graph.initialize())
					{
						if (callBack != null)
							callBack.updateWithMessage(SEVENTY_PERCENT, DatabaseMessageID_Fields.DB_REVERSE_ENG_DB_UPDATE_ROSE, null);
						ora80Graph.PercentComplete = SEVENTY_PERCENT;
						
						ora80Graph.addSchema();
						
						if (callBack != null)
							callBack.update(80);
						
						database.DatabaseLocation = connectionString;
						
						if (callBack != null)
							callBack.update(85);
						
						if (callBack != null)
							callBack.update(95);
						
						loadSucccessfull = true;
					}
					break;
				
				
				case 1: 
				case 2: 
				case 3: 
				case 4: 
				case 5: 
					// For 1 to 5 the stored type equals the given type and is set before the
					// connection values are checked.
					if (databaseType == 1)
					{
						try
						{
							database.DatabaseType = 1;
						}
						catch (DatabaseAlreadyAssociatedWithSchemataException)
						{
						}
					}
					else if (databaseType == 2)
					{
						try
						{
							database.DatabaseType = 2;
						}
						catch (DatabaseAlreadyAssociatedWithSchemataException)
						{
						}
					}
					else if (databaseType == 3)
					{
						try
						{
							database.DatabaseType = 3;
						}
						catch (DatabaseAlreadyAssociatedWithSchemataException)
						{
						}
					}
					else if (databaseType == 5)
					{
						try
						{
							database.DatabaseType = 5;
						}
						catch (DatabaseAlreadyAssociatedWithSchemataException)
						{
						}
					}
					else if (databaseType == 4)
					{
						try
						{
							database.DatabaseType = 4;
						}
						catch (DatabaseAlreadyAssociatedWithSchemataException)
						{
						}
					}
					
					// Both the creator and the data source must parse. Each missing one reports
					// its own error, both are reported when both are missing, and the result stays
					// false.
					System.String dsn = util.parseConnectionString(connectionString, DATASOURCE);
					if (creator == null || dsn == null)
					{
						if (creator == null)
							erH.dbConnectionError(DatabaseMessageID_Fields.DB_NO_INITIAL_CATALOG);
						if (dsn == null)
							erH.dbConnectionError(DatabaseMessageID_Fields.DB_ERR_ODBC_DSN_NOTSET);
					}
					else
					{
						// Types 1 to 3 use DB261Graph; types 4 and 5 reach DB2390V6Graph through
						// the default.
						switch (databaseType)
						{
							
							case 1: 
							case 2: 
							case 3: 
								if (callBack != null)
									callBack.updateWithMessage(5, DatabaseMessageID_Fields.DB_REVERSE_ENG_DB_CONNECTING, null);
			
								DB261Graph db261Graph = new DB261Graph(connectionString, creator);
								db261Graph.DelayForeignKeyProcessing = delayForeignKeyProcessing;
								if (delayForeignKeyProcessing && dbGraphs != null)
									dbGraphs.Add(db261Graph);
								db261Graph.ReverseEngineeringWizardInteraction = wizardInteraction;
								db261Graph.setErrorHandler(erH);
			
								if (callBack != null)
									callBack.update(10);
			
								db261Graph.setGraphDatabase(database);
			
								if (callBack != null)
									callBack.updateWithMessage(TWENTY_PERCENT, DatabaseMessageID_Fields.DB_REVERSE_ENG_DB_GET_SCHEMA, null);
			
								if (callBack != null)
									db261Graph.CallBack = callBack;
			
								db261Graph.PercentComplete = TWENTY_PERCENT;
			
								if (db261Graph.initialize())
								{
									if (callBack != null)
									{
										callBack.updateWithMessage(SEVENTY_PERCENT, DatabaseMessageID_Fields.DB_REVERSE_ENG_DB_UPDATE_ROSE, null);
										db261Graph.PercentComplete = SEVENTY_PERCENT;
									}
			
									db261Graph.addSchema();
			
									if (callBack != null)
										callBack.update(80);
			
									database.DatabaseLocation = connectionString;
			
									if (callBack != null)
										callBack.update(85);
			
									if (callBack != null)
										callBack.update(95);
			
									loadSucccessfull = true;
								}
								break;
							
							default: 
								if (callBack != null)
									callBack.updateWithMessage(5, DatabaseMessageID_Fields.DB_REVERSE_ENG_DB_CONNECTING, null);
			
								DB2390V6Graph db2390V6 = new DB2390V6Graph(connectionString, creator);
								db2390V6.DelayForeignKeyProcessing = delayForeignKeyProcessing;
								if (delayForeignKeyProcessing && dbGraphs != null)
									dbGraphs.Add(db2390V6);
								db2390V6.ReverseEngineeringWizardInteraction = wizardInteraction;
								db2390V6.setErrorHandler(erH);
			
								if (callBack != null)
									callBack.update(10);
			
								db2390V6.setGraphDatabase(database);
			
								if (callBack != null)
									callBack.updateWithMessage(TWENTY_PERCENT, DatabaseMessageID_Fields.DB_REVERSE_ENG_DB_GET_SCHEMA, null);
			
								if (callBack != null)
									db2390V6.CallBack = callBack;
			
								db2390V6.PercentComplete = TWENTY_PERCENT;
			
								if (db2390V6.initialize())
								{
									if (callBack != null)
									{
										callBack.updateWithMessage(SEVENTY_PERCENT, DatabaseMessageID_Fields.DB_REVERSE_ENG_DB_UPDATE_ROSE, null);
										db2390V6.PercentComplete = SEVENTY_PERCENT;
									}
			
									db2390V6.addSchema();
			
									if (callBack != null)
										callBack.update(80);
			
									database.DatabaseLocation = connectionString;
			
									if (callBack != null)
										callBack.update(85);
			
									if (callBack != null)
										callBack.update(95);
			
									loadSucccessfull = true;
								}
								break;
							
						}
					}
					
					break;
				
				
				// Type 13 stores type 12 after the load, whether or not initialize succeeded.
				case 13: 
					if (callBack != null)
						callBack.updateWithMessage(5, DatabaseMessageID_Fields.DB_REVERSE_ENG_DB_CONNECTING, null);
					
					Sybase12Graph sybGraph = new Sybase12Graph(connectionString, creator);
					sybGraph.DelayForeignKeyProcessing = delayForeignKeyProcessing;
					if (delayForeignKeyProcessing && dbGraphs != null)
						dbGraphs.Add(sybGraph);
					sybGraph.setSchemaName(util.parseConnectionString(connectionString, SCHEMA));
					sybGraph.ReverseEngineeringWizardInteraction = wizardInteraction;
					sybGraph.setErrorHandler(erH);
					
					if (callBack != null)
						callBack.update(10);
					
					sybGraph.setGraphDatabase(database);
					
					if (callBack != null)
						callBack.updateWithMessage(TWENTY_PERCENT, DatabaseMessageID_Fields.DB_REVERSE_ENG_DB_GET_SCHEMA, null);
					
					if (callBack != null)
						sybGraph.CallBack = callBack;
					
					sybGraph.PercentComplete = TWENTY_PERCENT;
					
					if (sybGraph.initialize())
					{
						if (callBack != null)
						{
							callBack.updateWithMessage(SEVENTY_PERCENT, DatabaseMessageID_Fields.DB_REVERSE_ENG_DB_UPDATE_ROSE, null);
							sybGraph.PercentComplete = SEVENTY_PERCENT;
						}
						
						sybGraph.addSchema();
						
						if (callBack != null)
							callBack.update(80);
						
						database.DatabaseLocation = connectionString;
						
						if (callBack != null)
							callBack.update(85);
						
						if (callBack != null)
							callBack.update(95);
						loadSucccessfull = true;
					}
					try
					{
						
						database.DatabaseType = 12;
					}
					catch (DatabaseAlreadyAssociatedWithSchemataException)
					{
					}
					break;
				
			}
			
			// A type outside 1 to 14 matches no case and returns false without touching the
			// database.
			return loadSucccessfull;
		}
		
		/// <summary> findDBTypeFromConnectionString, used to get the database type from conenction string
		/// 
		/// </summary>
		/// <param name="connectionString">the connection string from wizard. 
		/// </param>
		/// <returns> the database type. 
		/// </returns>
		private int findDBTypeFromConnectionString(System.String connectionString)
		{
			// Three recognised provider values map to 7, 9 and 2, and anything else gives 1000.
			// The comparisons are exact and case-sensitive.
			int dbType = 1000; // Unknow
			System.String providerString = util.parseConnectionString(connectionString, PROVIDER);
			if (providerString.Equals("SQLOLEDB.1"))
				dbType = 7;
			else if (providerString.Equals("OraOLEDB.Oracle") || providerString.Equals("MSDAORA.1"))
				dbType = 9;
			else if (providerString.Equals("MSDASQL.1"))
				dbType = 2;
			
			return dbType;
		}
		
		/// <summary> Adds the foreign keys of multiple graphs in a batch, by calling each graph's
		/// batchAddForeignKeys method.
		/// 
		/// </summary>
		/// <param name="dbGraphs">
		/// </param>
		public static void  batchAddForeignKeys(System.Collections.ArrayList dbGraphs)
		{
			// Every element must be a BaseGraphContainer or the cast throws. Graphs are processed
			// in load order, and an empty list does nothing.
			for (int i = 0; i < dbGraphs.Count; i++)
			{
				BaseGraphContainer graph = (BaseGraphContainer) dbGraphs[i];
				
				graph.batchAddForeignKeys();
			}
		}
	}
}
