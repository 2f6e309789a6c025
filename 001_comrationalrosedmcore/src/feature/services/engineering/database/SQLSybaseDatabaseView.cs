using System.Collections;
using engineering = com.rational.rose.dm.core.feature.services.engineering;

namespace com.rational.rose.dm.core.feature.services.engineering.database {
    /// <summary>
    /// Sybase does not support <i>false select</i> for views as SQL Server does.  That's why this class 
    /// is created. Specifically, in order to retrieve triggers from Sybase, we need a valid view name
    /// to create a connection.
    /// </summary>
    internal class SQLSybaseDatabaseView : DatabaseView {
        /// <summary>
        /// The override lets this view hold triggers retrieved through its name.
        /// </summary>
        public override System.Collections.ArrayList TriggerList { get => vTriggerList; set => vTriggerList = value; }

        private System.Collections.ArrayList vTriggerList					= null;

        public SQLSybaseDatabaseView(string name) :base (name) {
            // The field is still null here, so a new view always starts with an empty list rather
            // than null.
            if(vTriggerList == null)
                vTriggerList = new ArrayList(10);
        }
    }
}
