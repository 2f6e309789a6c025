namespace com.rational.rose.dm.core.collaboration.interaction.modelElements
{
	/// <summary>
	/// Summary description for IOMTransformerInteraction.
	/// </summary>
	public interface IOMTransformerInteraction : ITransformerInteraction, IInteraction
	{
    /// <summary>Prefix to be used in the generated package names.</summary>
    string Prefix
    {
      // Overrides the inherited Prefix and has the same meaning.
      get;
      set;
    }
    /// <summary>Whether or not to create indexes on the foreign keys.</summary>
    bool CreateIndexForForeignKeys
    {
      get;
      set;
    }
    /// <summary>Schema that contains the resulting logical model.</summary>
    ISchemaInteraction DestinationSchema
    {
      get;
      set;
    }
    /// <summary>Generalization transform mode.</summary>
    int GeneralizationTransform
    {
      // Holds the mode that controls how generalizations are transformed.
      get;
      set;
    }
    /// <summary>Database container to put resulting schema.</summary>
    IDatabaseInteraction TargetDatabase
    {
      // Pick one from queryAllAvailableDatabases.
      get;
      set;
    }
    bool abort();
    bool commit();
    com.rational.rose.dm.core.collaboration.interaction.modelElements.iterators.IDatabaseIterator queryAllAvailableDatabases();
    /// <summary>
    /// Candidate values for DestinationSchema.
    /// </summary>
    com.rational.rose.dm.core.collaboration.interaction.modelElements.iterators.ISchemaIterator queryAllAvailableSchemas();
	}
}
