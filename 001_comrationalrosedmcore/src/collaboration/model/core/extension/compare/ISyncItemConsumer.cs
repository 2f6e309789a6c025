namespace com.rational.rose.dm.core.collaboration.model.core.extension.compare
{
	/// <summary>  
	///  This interface specifies the behavior of a generic consumer of sync items.
	/// </summary>
    /// <seealso cref="SynchroItemCollection">
    ///	</seealso>
    ///	<seealso cref="SynchroDatabaseEngine">
    ///	</seealso>
	public interface ISyncItemConsumer
	{
		/// <summary> 
		/// 	Consumes sync item
		/// </summary>
		void  consumeSyncItem(ISyncItem syncItem);
	}
}
