namespace com.rational.rose.dm.core.collaboration.interaction.modelElements
{
	/// <summary>
	/// Summary description for ISchemaInteraction.
	/// </summary>
	public interface ISchemaInteraction : IElementInteraction, IInteraction
	{
    /// <summary>
    /// Get the database Container that this schema lives in.  You may change the database Container this schema resides in, but
    /// this implies that all the dependencies of this schema must be removed.
    /// </summary>
    IDatabaseInteraction Database
    {
      // Changing this means every dependency of the schema has to be removed first.
      get;
      set;
    }
    com.rational.rose.dm.core.collaboration.interaction.modelElements.iterators.ITableIterator Tables
    {
      get;
    }
    com.rational.rose.dm.core.collaboration.interaction.modelElements.iterators.IViewIterator Views
    {
      get;
    }
		/// <summary>
		/// Lists the valid values for Database; use queryIsDatabaseChangeable to see whether it may
		/// be changed.
		/// </summary>
		com.rational.rose.dm.core.collaboration.interaction.modelElements.iterators.IDatabaseIterator queryCompatibleDatabases();
		bool queryIsDatabaseChangeable();
	}
}
