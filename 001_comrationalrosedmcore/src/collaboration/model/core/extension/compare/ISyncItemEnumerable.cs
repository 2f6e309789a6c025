namespace com.rational.rose.dm.core.collaboration.model.core.extension.compare
{
	/// <summary>  
	///  This interface specifies the behavior of enumeration -list of sync items
	///  
	///  With Enumeration interface, user has to ensure that the underlying object doesn't
	///  change (may be obtained using getRootSynchroItem() ).
	///  SyncItemEnumerable interface uses the proper way to access the Collection. 
	/// </summary>
    /// <seealso cref="SynchroItemCollection">
    ///	</seealso>
    ///	<seealso cref="SynchroDatabaseEngine">
    ///	</seealso>
	public interface ISyncItemEnumerable
	{
		/// <summary> 
		/// 	Enumerates list of sync items
		/// </summary>
		void  enumerate(ISyncItemConsumer syncItemConsumer);
	}
}
