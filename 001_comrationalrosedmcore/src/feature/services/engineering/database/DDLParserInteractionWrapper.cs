/*
 * Adapts the DDL parser's callbacks to a reverse-engineering run. The data model and database type
 * come from the database and wizard passed in, while parse errors and progress go to the callback.
 * The constructor checks none of its arguments for null, so a missing one shows up as
 * NullReferenceException on the first member that uses it.
 */
using System;
namespace com.rational.rose.dm.core.feature.services.engineering.database
{
    using com.rational.rose.dm.util.resources;
    using IDataModel = com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.IDataModel;
    using IDatabase = com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.IDatabase;
    using IDdlParserInteraction = com.rational.rose.dm.core.feature.services.engineering.language.parser.ddl.IDdlParserInteraction;
    using ParseException = com.rational.rose.dm.core.feature.services.engineering.language.parser.ParseException;
    using IEngineeringWizardInteraction = com.rational.rose.dm.core.feature.invocation.construction.IEngineeringWizardInteraction;
    using com.rational.rose.dm.core.feature.services.engineering.language.parser.ddl;
    using com.rational.rose.dm.core.user;
    using com.rational.rose.dm.core.user.messageID;


    public class DDLParserInteractionWrapper : IDdlParserInteraction, LanguageMessageID
    {
        virtual public IDataModel DataModel
        {
            get
            {
                return database.getOwningDataModel();
            }
        }
        virtual public sbyte DatabaseType
        {
            get
            {
                // Read from the wizard's Target on each call, not cached.
                return reverseEngineeringWizardInteraction.Target.ID;
            }
        }
        virtual public string DefaultSchemaName
        {
            get
            {
                // No default schema is supplied to the parser.
                return null;
            }
        }
        protected internal IEngineeringWizardInteraction reverseEngineeringWizardInteraction = null;
        protected internal IDatabase database = null;
        protected internal IReverseEngineeringFromDBCallBack callBack = null;
        public DDLParserInteractionWrapper(IDatabase db, IEngineeringWizardInteraction interaction, IReverseEngineeringFromDBCallBack cb)
        {
            reverseEngineeringWizardInteraction = interaction;
            this.database = db;
            callBack = cb;
        }
        public virtual bool  parseError(ParseException exception)
        {
            // The text comes from a resource string whose key joins languageFeature and
            // LTS_PARSE_ERROR, with the exception message placed at {0} by String.Format.
            ResourceLoader rl = GUIResources.queryGUIResources().queryResourceLoader();
            System.String[] args0 = new System.String[]{ exception.Message };
            System.String errorMessage = System.String.Format(rl.queryString(com.rational.rose.dm.core.engine.FeatureID_Fields.languageFeature + LanguageMessageID_Fields.LTS_PARSE_ERROR), (System.Object[]) args0);
            callBack.writeLogMessage(errorMessage);
            // Both overloads log and return true; no error is thrown or stored here.
            return true;
        }
        public virtual bool  parseError(string errorMessage)
        {
            callBack.writeLogMessage(errorMessage);
            return true;
        }
        public virtual void  updateStatus(int percentComplete)
        {
            // The percentage is passed on unchanged, with no range check.
            callBack.update(percentComplete);
        }
    }
}
