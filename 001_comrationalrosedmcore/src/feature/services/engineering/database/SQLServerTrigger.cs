/*
 * Reads a SQL Server CREATE TRIGGER statement. The constructor makes one uppercase copy of the
 * text. Its helpers search that copy for FOR and AS: the words between them set the delete, insert
 * and update flags, and the text after AS becomes the trigger body. The body is cut from the
 * original-case text using offsets found in the uppercase copy.
 */
namespace com.rational.rose.dm.core.feature.services.engineering.database {
    /// <summary>
    ///  The SQLServerTrigger provides the IL import for the Microsoft SQL Server 6.5/7.0 
    ///  driver into ROSE Data Modeler.  For more information about SQL Server 6.5/7.0 triggers, see 
    ///  Microsoft SQL Server 6.5/7.0 documentation on <i>CREATE TRIGGER</i>.
    /// </summary>
    public class SQLServerTrigger : Trigger {
        private const string DELIMETER_WITH_APPEND = " WITH APPEND ";
        private const string DELIMETER_NOT_FOR_REP = " NOT FOR REPLICATION ";
        private const string DELIMETER_AS = " AS ";
        private const string DELIMETER_WITH_ENCRYPTION = " WITH ENCRYPTION ";
        private string upperCaseRawSQLText = null;

        /// <summary>
        /// Constructor.
        /// </summary>
        internal SQLServerTrigger(string triggerName, string triggerText):base(triggerName, triggerText){
            // Both parse helpers search this uppercase copy, so it must be assigned before they
            // run.
            upperCaseRawSQLText = triggerText.ToUpper();
            initialized = findDeleteInsertUpdateOption();
            SQLText = parseRawTriggerTextForSQLText();
            TriggerType = triggerTypeEnum[1];
        }

        private bool findDeleteInsertUpdateOption() {
            bool result = true;
            if(rawTriggerText == null) return false;               
            parseRawTriggerTextForOption();
            return result;
        }

        private void parseRawTriggerTextForOption() {
            int indexFor = upperCaseRawSQLText.IndexOf(DELIMETER_FOR);
            if(indexFor == -1)
                indexFor = upperCaseRawSQLText.IndexOf("\r\nFOR ");
            // AS is tried with spaces first, then as a line of its own, then after a line break.
            int indexOfOption = upperCaseRawSQLText.IndexOf(DELIMETER_AS);
            if(indexOfOption == -1)
                indexOfOption = upperCaseRawSQLText.IndexOf("\r\nAS\r\n");
            if(indexOfOption == -1)
                indexOfOption = upperCaseRawSQLText.IndexOf("\r\nAS");
            // With no FOR, or with AS before FOR, all three flags stay false.
            if(indexFor == -1 || indexOfOption < indexFor)
                return;
            // For "CREATE TRIGGER t ON x FOR INSERT, UPDATE AS ...", this slice runs from FOR up
            // to AS and sets isInsert and isUpdate.
            string optionString = upperCaseRawSQLText.Substring(indexFor, (indexOfOption - indexFor));
            if(optionString.IndexOf(DELETE_WORD) != -1)
                isDelete = true;
            if(optionString.IndexOf(INSERT_WORD) != -1)
                isInsert = true;
            if(optionString.IndexOf(UPDATE_WORD) != -1)
                isUpdate = true;

		}

        private string parseRawTriggerTextForSQLText() {
            string sqlText = null;
            int indexOfAs = upperCaseRawSQLText.IndexOf(DELIMETER_AS);
            if(indexOfAs == -1) {
                indexOfAs = upperCaseRawSQLText.IndexOf("\r\nAS\r\n");
                // The skipped length matches the AS form that was found, so the body starts right
                // after the keyword.
                int asLength = "\r\nAS\r\n".Length;
                if(indexOfAs == -1) {
                    indexOfAs = upperCaseRawSQLText.IndexOf("\r\nAS");
                    asLength = "\r\nAS".Length;
                }
                if(indexOfAs != -1)
                    sqlText = rawTriggerText.Substring((indexOfAs + asLength));
            }
            else
                sqlText = rawTriggerText.Substring((indexOfAs + DELIMETER_AS.Length));

            // Only one trailing semicolon is removed.
            if(sqlText.EndsWith(";"))
                sqlText = sqlText.Substring(0, (sqlText.Length - 1));

            return sqlText;

		}
    }
}
