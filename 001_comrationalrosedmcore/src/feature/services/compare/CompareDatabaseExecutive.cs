/*
 * Loads a live database, described by a connection string, into a disconnected transitory data
 * model and compares it with the database owning the focused schema, or with the focused database.
 * execute builds the connection string from the focal database's stored location or from the
 * wizard target. It then appends catalog, DB, schema or grantor-schema entries by target ID. Next
 * it gathers the focal database's schemata through SchemaConsumer, loads the target through
 * PhysicalDatabaseServiceExecutive, and calls compare. Results stay available through ISyncItem,
 * and the loaded database through TargetDatabase. The failed flag is set when the compare finds
 * nothing to compare.
 */
using System;

namespace com.rational.rose.dm.core.feature.services.compare {
	using ErrorHandler = com.rational.rose.dm.core.feature.services.engineering.database.ErrorHandler;
    using ResourceLoader = com.rational.rose.dm.util.resources.ResourceLoader;
    using MessageID = com.rational.rose.dm.core.user.messageID;

	/*<font face="Verdana" color="#428193"><b>CompareDatabaseExecutive Class</b></font>
	<pre><font face="Verdana" color="#05057D">Executive class of Compare services </font></pre> 
	*/

	/// <summary>An implementation of the Compare execution that takes a database as
	/// input.
	/// </summary>
	public class CompareDatabaseExecutive:AbstractCompareExecutive, com.rational.rose.dm.core.feature.services.engineering.database.datatype.IDataType
	{
		/// <summary>
		/// Filled by compare from CompareModel.CompareResult and left null until a compare has run.
		/// </summary>
		virtual public com.rational.rose.dm.core.collaboration.model.core.extension.compare.ISyncItem[] ISyncItem
		{
			get
			{
				return syncItems;
			}
			
			set
			{
				syncItems = value;
			}
			
		}
		/// <summary>
		/// The database that the last execute created in the disconnected transitory data model;
		/// null before execute gets past its first switch.
		/// </summary>
		virtual public com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.IDatabase TargetDatabase
		{
			get
			{
				return database;
			}
			
		}

        /// <summary>
        /// vSchemata starts empty with room for ten entries, and SchemaConsumer refills it during
        /// each execute that has a focal database.
        /// </summary>
        private void  InitBlock()
        {
            util = new com.rational.rose.dm.core.feature.services.engineering.database.util.Utilities();
            vSchemata = new System.Collections.ArrayList(10);
        }

        /// <summary>
        /// The base constructor tags this executive with the database feature ID.
        /// </summary>
        internal CompareDatabaseExecutive(CompareServices service, com.rational.rose.dm.core.collaboration.interaction.modelElements.IStatusCallback statusCallback, com.rational.rose.dm.core.feature.invocation.construction.ICompareWizardInteraction wizard)
            : base(service, statusCallback, com.rational.rose.dm.core.engine.FeatureID_Fields.databaseFeature)
        {
            InitBlock();

            wizardInteraction = wizard;
        }


		/// <summary>* String constants for db information
		/// </summary>
		protected internal const string INIT_CATALOG = "Initial Catalog=";
		/// <summary>
		/// Each constant names a key=value entry. execute appends entries after a ';', and
		/// Utilities.parseConnectionString reads values back using the same prefix.
		/// </summary>
		protected internal const string USER_ID = "User ID=";
		protected internal const string PROVIDER = "Provider=";
		protected internal const string DATASOURCE = "Data Source=";
		protected internal const string SCHEMA = "Schema=";
		protected internal const string GRANTOR_SCHEMA = "Grantor Schema=";
		protected internal const string DB = "DB=";
		
		/// <summary>
		/// Supplies the target's ID, the chosen Database and formatConnectionString, and is handed
		/// to the load callback and to CompareModel.
		/// </summary>
		protected internal com.rational.rose.dm.core.feature.invocation.construction.ICompareWizardInteraction wizardInteraction = null;
		
		protected internal com.rational.rose.dm.core.collaboration.model.core.extension.compare.CompareModel compareObject = null;
		protected internal com.rational.rose.dm.core.collaboration.model.core.extension.compare.ISyncItem[] syncItems = null;
		
		private System.String outPutString = "";
		protected internal com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.IDatabase database = null;
		
		protected internal System.IO.StreamWriter out_Renamed = null;
		
		protected internal com.rational.rose.dm.core.feature.services.engineering.database.util.Utilities util;
		
		/// <summary>
		/// Holds the schemata from the latest enumeration of the focal database. Only target IDs 9
		/// to 11 read it, to choose a grantor schema.
		/// </summary>
		protected internal System.Collections.ArrayList vSchemata;

        /*
        *
        * Execute:
        * - Determine the connection string and syntax type
        * - Load the target database
        * - Compare it with the focal database
        *
        */

        public override void execute()
        {
            com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.ISchema focalSchema;
            System.String schemaCodeName = "";
            System.String databaseName = "";
            com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.IDatabase focalDatabase = null;
            System.String baseDatabaseLocation = "";
            int targetDbType = 0;

            // Only a focused schema fills these values. With just a database in focus,
            // schemaCodeName and baseDatabaseLocation stay empty and focalDatabase stays null.
            if (service.DataModel.schemaHasFocus())
            {
                focalSchema = service.DataModel.FocalSchema;
                // The code name is used when it is set; the plain name is used only when the code
                // name is empty.
                schemaCodeName = focalSchema.getCodeName().Equals("") ? focalSchema.getName() : focalSchema.getCodeName();
                focalDatabase = focalSchema.OwningDatabase;
                baseDatabaseLocation = focalDatabase.DatabaseLocation;
            }

            // The stored location is replaced by the wizard target's formatted connection string
            // when it is empty, already holds an Initial Catalog= entry, or contains "******".
            if (baseDatabaseLocation.Equals("") || baseDatabaseLocation.IndexOf(INIT_CATALOG) != -1 || baseDatabaseLocation.IndexOf("******") != -1)
                baseDatabaseLocation = wizardInteraction.Target.formatConnectionString();

            targetDbType = wizardInteraction.Target.ID;

            System.String selectedDb = "";
            // IDs 1 to 8 append the wizard's chosen database as an Initial Catalog= entry, and ID
            // 12 appends it as a DB= entry. For example, location L with database Shop becomes
            // L;Initial Catalog=Shop for ID 7, or L;DB=Shop for ID 12.
            if (wizardInteraction.Target.ID == 6 || wizardInteraction.Target.ID == 7 || wizardInteraction.Target.ID == 8 || wizardInteraction.Target.ID == 1 || wizardInteraction.Target.ID == 2 || wizardInteraction.Target.ID == 3 || wizardInteraction.Target.ID == 4 || wizardInteraction.Target.ID == 5)
            {
                selectedDb = wizardInteraction.Target.Database;
                baseDatabaseLocation = baseDatabaseLocation + ";" + INIT_CATALOG + selectedDb;
            }
            else if (wizardInteraction.Target.ID == 12)
            {
                selectedDb = wizardInteraction.Target.Database;
                baseDatabaseLocation = baseDatabaseLocation + ";" + DB + selectedDb;
            }

            // Each branch reads the database name back by its own prefix. Any ID outside 1 to 12
            // returns here, before any database is created or loaded.
            switch (targetDbType)
            {
                case 6:
                case 7:
                case 8:
                    databaseName = this.util.parseConnectionString(baseDatabaseLocation, INIT_CATALOG).Trim();
                    // An empty schema name, or one equal to the database name, becomes dbo. For
                    // example, with no schema in focus, ID 6 ends the location with ;Schema=dbo.
                    if (schemaCodeName.Equals("") || schemaCodeName.Equals(databaseName))
                        schemaCodeName = "dbo";
                    baseDatabaseLocation = baseDatabaseLocation + ";" + SCHEMA + schemaCodeName;
                    break;

                case 12:
                    // Unlike the Initial Catalog= branches, the DB= value is not trimmed, and
                    // databaseName stays empty when no DB= entry is present.
                    if (baseDatabaseLocation.IndexOf(DB) != -1)
                        databaseName = this.util.parseConnectionString(baseDatabaseLocation, DB);

                    if (schemaCodeName.Equals("") || schemaCodeName.Equals(databaseName))
                        schemaCodeName = "dbo";
                    baseDatabaseLocation = baseDatabaseLocation + ";" + SCHEMA + schemaCodeName;
                    break;

                case 9:
                case 10:
                case 11:
                    // For IDs 9 to 11 the database name is the User ID= value, and no schema entry
                    // is appended at this point.
                    databaseName = this.util.parseConnectionString(baseDatabaseLocation, USER_ID);
                    break;

                case 1:
                case 2:
                case 3:
                case 4:
                case 5:
                    // Without an Initial Catalog= entry, databaseName stays empty and the new
                    // database is named with an empty string.
                    if (baseDatabaseLocation.IndexOf(INIT_CATALOG) != -1)
                        databaseName = this.util.parseConnectionString(baseDatabaseLocation, INIT_CATALOG).Trim();
                    break;

                default:
                    return ;
                
            }

            // Enumerate Schema under database if focus is on schema or database
            // Needed for MS SQL Databases
            // Send schemata info back
            if (focalDatabase != null)
                focalDatabase.enumerateSchemata(new SchemaConsumer(this));

            System.String databaseLoc = databaseName;

            // A name already present in the disconnected model gets 1 appended, so Shop becomes
            // Shop1. The appended name is not checked again.
            if (service.getTransitoryDisconnectedDataModel().containsDatabase(databaseLoc))
                database = service.getTransitoryDisconnectedDataModel().addDatabase(databaseLoc + "1");
            else
                database = service.getTransitoryDisconnectedDataModel().addDatabase(databaseLoc);

            // Set DB Type of generated Transitory Database
            try
            {
                // The target copies the focal database's type. If setting the type throws
                // DatabaseAlreadyAssociatedWithSchemataException, the exception is ignored and the
                // type is left as it was.
                if (focalDatabase != null)
                    database.DatabaseType = focalDatabase.DatabaseType;
            }
            catch (com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.DatabaseAlreadyAssociatedWithSchemataException)
            {
                // Not Applicable
            }

            System.String ownerSchema = null;
            // Writes log messages through the user interaction connection. It is passed to
            // loadDatabaseModel and is also used below for the no-match warning.
            ErrorHandler errorhandler = new ErrorHandler(null, service.UserInteractionConnection);

            // Load progress and the final completed message go through this callback rather than
            // through the base update methods.
            ICompareREFromDBCallback reFromDBStatusCallback = new CompareREFromDBCallback(this, 
                                                                                          wizardInteraction);

            // flag becomes false only when loadDatabaseModel returns true, and only then does the
            // compare run. isProcedural is always passed as false.
            bool flag = true;
            bool isProcedural = false;

            // The switch uses the wizard target ID, as the connection string above was built
            // from it.
            switch (targetDbType)
            {
                case 9:
                case 10:
                case 11:
                    // When the focal database had schemata, the grantor schema is the focused
                    // schema's name. If no schema was focused, it is the first enumerated schema's
                    // code name, or its name when the code name is empty. For example, location L
                    // and schema HR give L;Grantor Schema=HR.
                    if (vSchemata.Count > 0)
                    {
                        if (schemaCodeName.Equals(""))
                        {
                            com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.ISchema firstSchema = (com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.ISchema) vSchemata[0];
                            schemaCodeName = firstSchema.getCodeName().Equals("") ? firstSchema.getName() : firstSchema.getCodeName();
                        }
                        ownerSchema = baseDatabaseLocation + ";" + GRANTOR_SCHEMA + schemaCodeName;
                    }
                    else
                        ownerSchema = baseDatabaseLocation;

                    // Load target DB
                    if (com.rational.rose.dm.core.feature.services.engineering.database.PhysicalDatabaseServiceExecutive.loadDatabaseModel(database, ownerSchema, this.util.convertToDBType(targetDbType), reFromDBStatusCallback, errorhandler, wizardInteraction, isProcedural, null)) flag = false;
                    break;

                default:
                    // Load target DB
                    if (com.rational.rose.dm.core.feature.services.engineering.database.PhysicalDatabaseServiceExecutive.loadDatabaseModel(database, baseDatabaseLocation, this.util.convertToDBType(targetDbType), reFromDBStatusCallback, errorhandler, wizardInteraction, isProcedural, null)) flag = false;
                    break;
                
            }

            // If loadDatabaseModel returned false, execute ends here without committing, comparing
            // or setting the failed flag.
            if (!flag)
            {
                // Commit the initial state of the model
                database.getOwningDataModel().commitInitialState();
                // The loaded database's initial state is committed before comparing. No match is
                // logged by message ID and marks the run failed; a match reports 100 percent
                // through the load callback.
                if (!this.compare(database))
                {
                    errorhandler.writeLogMessageWithID(MessageID.DatabaseMessageID_Fields.DB_REVERSE_ENG_DB_WARNING_NOSCMAMATCH);
                    setfailed();
                }
                else
                    reFromDBStatusCallback.updateWithMessage(100, MessageID.DatabaseMessageID_Fields.DB_REVERSE_ENG_COMPLETED, null);
            }
        }

        /* Function compare
        * *
        * *        |param
        * *                compareDB : database to be compared vs database with focus
        * *        |return
        * *                compareValues : boolean indicating if does database have same number of or schemata than focus database
        * *
        */

        private bool compare(com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.IDatabase database)
        {
            bool compareValues = false;
            com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.IDatabase dbToMatch = null;

            if (service.DataModel.schemaHasFocus())
            {
                com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.ISchema focalSchema = service.DataModel.FocalSchema;
                dbToMatch = focalSchema.OwningDatabase;
            }
            else if (service.DataModel.databaseHasFocus())
                dbToMatch = service.DataModel.FocalDatabase;

            // dbToMatch is null when neither a schema nor a database has focus, and that null is
            // passed on to CompareModel unchanged.
            compareObject = new com.rational.rose.dm.core.collaboration.model.core.extension.compare.CompareModel(dbToMatch, database, wizardInteraction);
            compareObject.compareDatabase();
            ISyncItem = compareObject.CompareResult;
            // True unless CompareModel reports nothing to compare; the sync items are stored
            // either way.
            if (compareObject.getNothingToCompare())
                compareValues = false;
            else
                compareValues = true;
            return compareValues;
        }
	
		/// <summary>
		/// Collects schemata for execute. Building one empties the executive's vSchemata, and each
		/// consumed schema is then appended, so after an enumeration the list holds only that
		/// enumeration's schemata.
		/// </summary>
		private class SchemaConsumer:com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.ISchemaConsumer {
			public virtual void  consumeSchema(com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.ISchema schema)
			{
				enclosingInstance.vSchemata.Add(schema);
			}
			private void  InitBlock(CompareDatabaseExecutive enclosingInstance)
			{
				this.enclosingInstance = enclosingInstance;
				if (Enclosing_Instance.vSchemata.Count > 0)
				{
					System.Collections.ArrayList temp_arraylist;
					temp_arraylist = Enclosing_Instance.vSchemata;
					// RemoveRange over the full count empties the shared list in place rather than
					// replacing it.
					temp_arraylist.RemoveRange(0, temp_arraylist.Count);
				}
			}
			public CompareDatabaseExecutive Enclosing_Instance
			{
				get
				{
					return enclosingInstance;
				}
				
			}
			public SchemaConsumer(CompareDatabaseExecutive enclosingInstance)
			{
				InitBlock(enclosingInstance);
			}
			private CompareDatabaseExecutive enclosingInstance;
		}

	}

}
