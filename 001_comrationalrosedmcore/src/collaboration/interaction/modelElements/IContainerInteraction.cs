namespace com.rational.rose.dm.core.collaboration.interaction.modelElements
{
	/// <summary>
	/// This interface provides service access to querying a Container instance (which represents the
	/// regandling our DB2-specific Container instances within the DataModeler and how they relate to Tablespace
	/// instances within the DataModel) for state information or, furthermore, modifying the state of a
	/// Container instance.
	/// </summary>
	public interface IContainerInteraction : IElementInteraction, IInteraction
	{
		string FileName { get; set; }
		/// <summary>
		/// The sizes are plain ints with no unit in the signature. The querySupportsContainer
		/// methods on IDatabaseInteraction tell which of them apply.
		/// </summary>
		int MaxSize { get; set; }
		int InitSize { get; set; }
		int ExtentSize { get; set; }

		ITablespaceInteraction Tablespace { get; }
	}
}
