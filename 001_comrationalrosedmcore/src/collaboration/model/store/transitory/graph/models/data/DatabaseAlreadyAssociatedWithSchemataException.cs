namespace com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data
{
    /// <summary> This exception is an indication that an attempt to initialize a database that
    /// is already intialized has been made.
    /// </summary>
    public class DatabaseAlreadyAssociatedWithSchemataException : DataModelCheckedException
    {
        /// <summary>
        /// Raised when a database that is already tied to schemata is initialized again; it carries
        /// no message or state.
        /// </summary>
        public DatabaseAlreadyAssociatedWithSchemataException()
        {
        }
    }
}
