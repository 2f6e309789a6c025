namespace com.rational.rose.dm.core.collaboration.interaction.modelElements
{
	/// <summary>
	/// Summary description for IInteraction.
	/// </summary>
	public interface IInteraction
	{
    /// <summary>
    /// Discards pending edits on this interaction; returns whether that succeeded.
    /// </summary>
    bool abort();
	  /// <summary>
	  /// Applies pending edits to the model; returns false when they were not applied.
	  /// </summary>
	  bool commit();
	}
}
