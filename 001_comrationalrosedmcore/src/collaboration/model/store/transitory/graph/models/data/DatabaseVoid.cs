using System;

namespace com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data
{
    /// <summary> This class serves as the void form of database, never an actual
    /// database returned to an importer/exporter, etc. It exists
    /// as the "void" for dynamic dispatching purposes.
    /// </summary>
    internal class DatabaseVoid:Database
    {
        /// <summary> Returns whether this database is the void database.</summary>
        override public bool Void
        {
            // Always true here, so callers can branch on Void instead of checking for null.
            get
            {
                return true;
            }
            
        }
        
        // name of database void
        private const System.String DATABASE_VOID_NAME = "Database Void";
        
        /// <summary>
        /// Every void database shares one fixed name, so a caller cannot use the name alone to tell
        /// void instances apart.
        /// </summary>
        internal DatabaseVoid(IUniqueIdentity uniqueIdentity, DataModel dataModel) : base(DATABASE_VOID_NAME, uniqueIdentity, dataModel)
        {
        }
    }
}
