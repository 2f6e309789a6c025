/*
 * Parses a DDL script file named by the compare wizard's target into a database, then compares
 * that database with the database owning the focused schema, or with the focused database. The
 * result is kept as sync items. execute picks the parser by target ID and reports progress at 30
 * percent and, on a match, at 100 percent. When the compare finds nothing, it logs a warning and
 * sets the failed flag. After the compare it aborts the transitory data model. The results stay
 * readable through ISyncItem, and the parsed database through TargetDatabase.
 */
using System;

namespace com.rational.rose.dm.core.feature.services.compare {
	using ErrorHandler = com.rational.rose.dm.core.feature.services.engineering.database.ErrorHandler;
	using PhysicalDatabaseServiceExecutive = com.rational.rose.dm.core.feature.services.engineering.database.PhysicalDatabaseServiceExecutive;
	using Utilities = com.rational.rose.dm.core.feature.services.engineering.database.util.Utilities;
	using ResourceLoader = com.rational.rose.dm.util.resources.ResourceLoader;
    using MessageID = com.rational.rose.dm.core.user.messageID;
	
	/*<font face="Verdana" color="#428193"><b>CompareDDLScriptExecutive  Class</b></font>
	<pre><font face="Verdana" color="#05057D">Executive class of DDL script Compare services </font></pre> 
	*/

	public class CompareDDLScriptExecutive : AbstractCompareExecutive, com.rational.rose.dm.core.feature.services.engineering.database.datatype.IDataType
	{
        /// <summary>
        /// Filled by compare from CompareModel.CompareResult; it stays null until compare or this
        /// setter has run.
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
        /// The database produced by the last successful parse in execute; null before any script
        /// has been parsed.
        /// </summary>
        virtual public com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.IDatabase TargetDatabase
        {
            get
            {
                return db;
            }

        }

        //Load the Resource file
        private com.rational.rose.dm.util.resources.ResourceLoader resourceLoader;
        /// <summary>
        /// Fetches the resource loader from the GUI resources once per executive; execute uses it
        /// to turn the no-match warning key into text.
        /// </summary>
        private void InitBlock()
        {
            resourceLoader = com.rational.rose.dm.core.user.GUIResources.queryGUIResources().queryResourceLoader();
        }
        private com.rational.rose.dm.util.resources.ResourceLoader ResourceLoader
        {
            get
            {
                return resourceLoader;
            }
        }

        /// <summary>
        /// Supplies the target, meaning the script's data source and its ID. It is also handed to
        /// the parser interaction and to CompareModel.
        /// </summary>
        protected internal com.rational.rose.dm.core.feature.invocation.construction.ICompareWizardInteraction wizardInteraction = null;
        protected internal com.rational.rose.dm.core.collaboration.model.core.extension.compare.CompareModel compareObject = null;
        protected internal com.rational.rose.dm.core.collaboration.model.core.extension.compare.ISyncItem[] syncItems = null;
        private System.String outPutString = "";
        private com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.IDatabase db = null;

        /// <summary> constructor </summary>
        public CompareDDLScriptExecutive(CompareServices service,
            com.rational.rose.dm.core.collaboration.interaction.modelElements.IStatusCallback statusCallback,
            com.rational.rose.dm.core.feature.invocation.construction.ICompareWizardInteraction wizard)
            : base(service, statusCallback, com.rational.rose.dm.core.engine.FeatureID_Fields.languageFeature)
        {
            // The base constructor has already tagged this executive with the language feature ID,
            // so every updateWithMessage call made here reports under that feature.
            InitBlock();

            wizardInteraction = wizard;

        }
		
		/*
		*
		* Execute: parse the DDL script and compare it with the focal database
		*
		*/

        public override void execute()
        {
            // The script file name comes from the wizard target's DataSource. A null name ends
            // execute before any parser is created or any status is sent.
            System.String fileName = null;

            fileName = wizardInteraction.Target.DataSource;

            if (fileName == null)
                return;

            // Target IDs 0 to 8 and 12 take the first branch, and 9 to 11 take the second. Both
            // branches run the same steps. Any other ID leaves the switch without parsing,
            // comparing or aborting.
            switch (wizardInteraction.Target.ID)
            {
                case 0:
                case 1:
                case 2:
                case 3:
                case 4:
                case 5:
                case 6:
                case 7:
                case 8:
                case 12:
                    {
                        try
                        {
                            // A fresh parser interaction is built for each run over the service
                            // and the wizard, attached to the parser, and closed once parsing
                            // returns.
                            CompareSyncDdlParserInteraction compareDdlParserInteraction = new CompareSyncDdlParserInteraction(service, wizardInteraction);
                            // The factory chooses the parser from the same target ID that selected
                            // this branch.
                            com.rational.rose.dm.core.feature.services.engineering.language.parser.ddl.IDdlParser ddlParser = com.rational.rose.dm.core.feature.services.engineering.language.parser.ddl.DdlParserFactory.createDdlParser(wizardInteraction.Target.ID);
                            ddlParser.DdlParserInteraction = compareDdlParserInteraction;
                            db = ddlParser.parseDdlScriptFile(fileName);
                            compareDdlParserInteraction.close();
                            // A null database leaves the switch at this point. There is no status
                            // update, no failed flag and no abort.
                            if (db == null)
                                break;
                        }
                        catch (System.Exception)
                        {
                            // Any exception while building the parser or parsing marks the run
                            // failed and discards pending transitory data model changes before
                            // leaving the switch.
                            setfailed();
                            service.abortDataModel();
                            break;
                        }

                        //status callback 
                        updateWithMessage(30, MessageID.LanguageMessageID_Fields.LTS_UPDATE_ROSE, null);

                        // Commit the initial state of the model
                        db.getOwningDataModel().commitInitialState();
                        // The parsed database's initial state has just been committed. A false
                        // result means CompareModel found nothing to compare; that case is logged
                        // as a warning and the run is marked failed.
                        if (!this.compare(db))
                        {
                            // The resource key joins the database feature ID and the no-match
                            // warning ID with +. The text therefore comes from the database
                            // messages, even though progress here is tagged with the language
                            // feature.
                            System.String message = ResourceLoader.queryString(com.rational.rose.dm.core.engine.FeatureID_Fields.databaseFeature + com.rational.rose.dm.core.user.messageID.DatabaseMessageID_Fields.DB_REVERSE_ENG_DB_WARNING_NOSCMAMATCH);

                            service.UserInteractionConnection.writeLogMessage(message);
                            setfailed();
                        }
                        else
                            updateWithMessage(100, com.rational.rose.dm.core.user.messageID.LanguageMessageID_Fields.LTS_COMPLETE, null);

                        // Runs on both outcomes. The compare result is already held in syncItems,
                        // so the pending transitory data model changes are discarded afterwards.
                        service.abortDataModel();
                        break;
                    }

                // Same steps as the first branch; only the set of target IDs that reaches it
                // differs.
                case 9:
                case 10:
                case 11:
                    {
                        try
                        {
                            CompareSyncDdlParserInteraction compareDdlParserInteraction = new CompareSyncDdlParserInteraction(service, wizardInteraction);
                            com.rational.rose.dm.core.feature.services.engineering.language.parser.ddl.IDdlParser ddlParser = com.rational.rose.dm.core.feature.services.engineering.language.parser.ddl.DdlParserFactory.createDdlParser(wizardInteraction.Target.ID);
                            ddlParser.DdlParserInteraction = compareDdlParserInteraction;
                            db = ddlParser.parseDdlScriptFile(fileName);
                            compareDdlParserInteraction.close();
                            if (db == null)
                                break;
                        }
                        catch (System.Exception)
                        {
                            setfailed();
                            service.abortDataModel();
                            break;
                        }

                        //status callback 
                        updateWithMessage(30, MessageID.LanguageMessageID_Fields.LTS_UPDATE_ROSE, null);

                        // Commit the initial state of the model
                        db.getOwningDataModel().commitInitialState();
                        if (!this.compare(db))
                        {
                            System.String message = ResourceLoader.queryString(com.rational.rose.dm.core.engine.FeatureID_Fields.databaseFeature + com.rational.rose.dm.core.user.messageID.DatabaseMessageID_Fields.DB_REVERSE_ENG_DB_WARNING_NOSCMAMATCH);

                            service.UserInteractionConnection.writeLogMessage(message);
                            setfailed();
                        }
                        else
                            updateWithMessage(100, com.rational.rose.dm.core.user.messageID.LanguageMessageID_Fields.LTS_COMPLETE, null);

                        service.abortDataModel();
                        break;
                    }

                default:
                    break;
            }
        }
		
		/* Function queryDDLScriptFileName
		* *
		* * 
		* *      Query for the name of the DDL script file.
		* *
		* *        |return fileName : name of the DDL script file
		* *
		*/

        private System.String queryDDLScriptFileName()
        {
            // Asks the user interaction connection for a file name, passing false and an empty
            // string as given, and returns the answer unchanged.
            System.String fileName = service.UserInteractionConnection.queryFileName(false, "");
            return fileName;
        }

        /* Function createDatabase
        * *
        * *        Create a new database to load into
        * *        |return
        * *                database : newly created database
        * *
        */
        private com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.IDatabase createDatabase()
        {
            com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.IDatabase database = null;
            com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.IDatabase focalDatabase = null;
            // Needs a focused schema or database. With neither, focalDatabase stays null and the
            // getName call below throws.
            if (service.DataModel.schemaHasFocus())
            {
                com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.ISchema sch=service.DataModel.FocalSchema;
                focalDatabase = sch.OwningDatabase;
            }
            else if (service.DataModel.databaseHasFocus())
                focalDatabase = service.DataModel.FocalDatabase;

            // If the session data model already holds a database of that name, the new one is
            // added to a disconnected transitory data model instead. Otherwise it is added to the
            // session model itself.
            if (service.DataModel.containsDatabase(focalDatabase.getName()))
                database = service.getTransitoryDisconnectedDataModel().addDatabase(focalDatabase.getName());
            else
                database = service.DataModel.addDatabase(focalDatabase.getName());
            return database;
        }

        /* Function compare
        * *
        * *        |param
        * *                compareDB : database to be compared vs database with focus
        * *        |return
        * *                compareValues : boolean indicating if does database have same number of or schemata than focus database
        * *
        */
        public virtual bool compare(com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.IDatabase database)
        {
            bool compareValues = false;
            com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.IDatabase dbToMatch = null;
            
            // The side compared against is the database owning the focused schema, or else the
            // focused database. Schema focus wins when both apply, and dbToMatch stays null when
            // neither does.
            if (service.DataModel.schemaHasFocus())
            {
                com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.ISchema sch=service.DataModel.FocalSchema;
                dbToMatch = sch.OwningDatabase;
            }
            else if (service.DataModel.databaseHasFocus())
                dbToMatch = service.DataModel.FocalDatabase;

            // CompareModel gets the focal database first, then the given database, then the
            // wizard. compareDatabase must run before CompareResult and getNothingToCompare are
            // read.
            compareObject = new com.rational.rose.dm.core.collaboration.model.core.extension.compare.CompareModel(dbToMatch, database, wizardInteraction);
            compareObject.compareDatabase();
            ISyncItem = compareObject.CompareResult;
            // Returns true unless CompareModel reports nothing to compare; the sync items are
            // stored in either case.
            if (compareObject.getNothingToCompare())
                compareValues = false;
            else
                compareValues = true;
            return compareValues;
        }
    } 
}
