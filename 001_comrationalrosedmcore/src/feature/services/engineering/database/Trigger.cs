/*
 * Base record for a database trigger: its name, raw text, derived SQL text, owning table, firing
 * events, type code and comment. The constructor stores only the name and raw text. sqlText and
 * tableOwner stay null until a subclass or the setters fill them, as DB261Trigger does by setting
 * the owner first and then deriving the SQL text from the raw text. The three event flags are
 * independent, so one trigger may be marked for several events.
 */
namespace com.rational.rose.dm.core.feature.services.engineering.database
{
    public class Trigger
    {
        protected internal virtual bool IsDelete
        {
            get
            {
                return isDelete;
            }
            
            set
            {
                isDelete = value;
            }
            
        }
        protected internal virtual bool IsInsert
        {
            get
            {
                return isInsert;
            }
            
            set
            {
                isInsert = value;
            }
            
        }
        protected internal virtual bool IsUpdate
        {
            get
            {
                return isUpdate;
            }
            
            set
            {
                isUpdate = value;
            }
            
        }
        protected internal virtual string SQLText
        {
            get
            {
                return sqlText;
            }
            
            set
            {
                sqlText = value;
            }
            
        }
        protected internal virtual string RawTriggerText
        {
            get
            {
                return rawTriggerText;
            }
            
            set
            {
                rawTriggerText = value;
            }
            
        }
        protected internal virtual string TableOwner
        {
            get
            {
                return tableOwner;
            }
            
            set
            {
                tableOwner = value;
            }
            
        }
        protected internal virtual sbyte TriggerType
        {
            get
            {
                return triggerType;
            }
            
            set
            {
                triggerType = value;
            }
            
        }
        protected internal virtual string Comment
        {
            get
            {
                // Never returns null: an unset comment reads as an empty string, while the setter
                // stores null as given.
                string tempString = "";
                if (comment != null)
                    tempString = comment;
                return tempString;
            }
            
            set
            {
                comment = value;
            }
            
        }
        protected internal const string DELIMETER_FOR = "FOR ";
        /// <summary>
        /// DB261Trigger uses this length, 3, when skipping past ON and the owner name, so changing
        /// the text changes where the SQL text starts.
        /// </summary>
        protected internal const string DELIMETER_ON = "ON ";
        protected internal const string DELETE_WORD = "DELETE";
        protected internal const string INSERT_WORD = "INSERT";
        protected internal const string UPDATE_WORD = "UPDATE";
        /// <summary>
        /// The only public field; the others are protected internal.
        /// </summary>
        public string name;
        protected internal bool isDelete = false;
        protected internal bool isInsert = false;
        protected internal bool isUpdate = false;
        protected internal bool initialized = false;
        protected internal string sqlText = null;
        protected internal string rawTriggerText = null;
        protected internal string tableOwner = null;
        protected internal string comment = null;
        /// <summary>
        /// Type codes 0, 1 and 2; triggerType starts at 0, the first of them, by default.
        /// </summary>
        protected internal static readonly sbyte[] triggerTypeEnum = new sbyte[]{0, 1, 2};
        
        protected internal sbyte triggerType;
        public Trigger(string triggerName, string triggerText)
        {
            name = triggerName;
            // The derived SQL text is kept apart in sqlText, so the raw text stays available
            // through RawTriggerText.
            rawTriggerText = triggerText;
        }
    }
}
