namespace com.rational.rose.dm.core.collaboration.interaction.modelElements
{
	/// <summary>
	/// Summary description for IWizardInteraction.
	/// </summary>
	public interface IWizardInteraction : IInteraction
	{
    bool abort();
    bool commit();
    /// <summary>
    /// Same as commit() but reports progress through the callback.
    /// </summary>
    bool commit(IStatusCallback statusCallback);
  }
}
