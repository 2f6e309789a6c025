using System;

namespace com.rational.rose.dm.core.collaboration.model.store.connection
{

	/// <summary>  Provides the required methods for service the model store. 
	/// </summary>
	/// <seealso cref="IModelStoreDataModelConnection">
	/// 
	/// </seealso>
	/// <seealso cref="IModelStoreObjectModelConnection">
	/// 
	/// </seealso>
	/// <seealso cref="IModelStoreConnectionFactory">
	/// 
	/// </seealso>
	 public interface IModelStoreConnection
	{
		/// <summary> Boolean value that indcates action visibility has been enabled, this is not
		///	the persistent data model flag. 
		/// </summary>
		bool ActionVisibilityEnabled
		{
			// Reflects only the runtime visibility setting, not the flag stored in the persistent
			// model.
			get;
			
		}

		/// <summary>
		/// Abort drops the transitory changes. Commit writes them to the persistent store. Refresh
		/// reloads the transitory store from the persistent store.
		/// </summary>
		void  abortTransitoryModelStore();
		void  commitTransitoryModelStoreToPersistentModelStore();

		/// <summary>
		/// Disable and enable change the value that ActionVisibilityEnabled reports.
		/// </summary>
		void  disableActionVisibility();

		void  enableActionVisibility();
		void  refreshTransitoryModelStoreFromPersistentModelStore();
		/// <summary>
		/// Resets the seed used to reach the persistent store.
		/// </summary>
		void  resetPersistentModelStoreSeed();
	}
}
