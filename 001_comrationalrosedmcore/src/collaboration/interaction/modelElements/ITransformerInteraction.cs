namespace com.rational.rose.dm.core.collaboration.interaction.modelElements
{
	/// <summary>
	/// Summary description for ITransformerInteraction.
	/// </summary>
	public interface ITransformerInteraction : IInteraction
	{
    /// <summary>Prefix to be used in the generated package names.</summary>
    string Prefix
    {
      get;
      set;
    }
    /// <summary>Flag whether or not to delete elements in the destination.</summary>
    bool DeleteExtraElementsInDest
    {
      // When true, elements in the destination that the source does not have are deleted.
      get;
      set;
    }
    bool abort();
    bool commit();
  }
}
