/*
 * Adds a granularity code to the base Trigger and, at construction, cuts the raw trigger text down
 * to what follows the table name after ON. The constructor must set TableOwner before the parse,
 * because the cut length depends on the length of the owner name. Granularity starts at NOTSET,
 * which is 2.
 */
using System;
namespace com.rational.rose.dm.core.feature.services.engineering.database
{
    public class DB261Trigger : Trigger
    {
        protected internal virtual sbyte TriggerGranularity
        {
            get
            {
                return granularity;
            }
            
            set
            {
                granularity = value;
            }
        }
        /// <summary>
        /// Holds the codes 0, 1 and 2 in that order, so index 2 is NOTSET.
        /// </summary>
        protected internal static readonly sbyte[] granularityTypeEnum = new sbyte[]{(sbyte) DB261Trigger.granularityEnumeration.STATEMENT, (sbyte) DB261Trigger.granularityEnumeration.ROW, (sbyte) DB261Trigger.granularityEnumeration.NOTSET};
        
        private sbyte granularity;
        internal DB261Trigger(string triggerName, string triggerBody, string tableName):base(triggerName, triggerBody)
        {
            TableOwner = tableName;
            SQLText = parseRawTriggerTextForSQLText();
            granularity = DB261Trigger.granularityTypeEnum[2];
        }
        private struct granularityEnumeration
        {
            public static readonly sbyte STATEMENT = (sbyte) 0;
            public static readonly sbyte ROW = (sbyte) 0 + (sbyte) 1;
            public static readonly sbyte NOTSET = (sbyte) (DB261Trigger.granularityEnumeration.ROW + 1);
        }

        private string parseRawTriggerTextForSQLText()
        {
            bool badFormat = false;
            int indexToSQLStatement;
            indexToSQLStatement = rawTriggerText.IndexOf(new System.String(" ON ".ToCharArray()));
            if (indexToSQLStatement == - 1)
            {
                // Fallback for text where ON stands on its own line. If neither form is found, the
                // raw text is used as it stands.
                indexToSQLStatement = rawTriggerText.IndexOf(new System.String(("\r\nON\r\n").ToCharArray()));
                if (indexToSQLStatement == - 1)
                    return rawTriggerText;
                badFormat = true;
            }
            
            // Example with owner EMP: the offset is 3 + 2 + 3 = 8, which skips " ON EMP " from the
            // space before ON. In the line-break form, the two extra characters dropped below make
            // up for CR LF ON CR LF being two longer than " ON ". Either way the result starts one
            // character past the owner name, and a null tableOwner throws NullReferenceException.
            int triggerOffset = DELIMETER_ON.Length + 2 + tableOwner.Length;
            string sqlStarMark = rawTriggerText.Substring(indexToSQLStatement + triggerOffset);
            
            if (badFormat)
                sqlStarMark = sqlStarMark.Substring(2);
            return sqlStarMark;
        }
    }
}
