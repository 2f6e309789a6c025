using System;
using com.rational.rose.dm.core.collaboration.model.store.connection ;
using com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.objectmodel ;
using IOMFactory = com.rational.rose.dm.core.collaboration.model.store.persistent.interfaces.objectmodel.IOMFactory;

namespace com.rational.rose.dm.core.collaboration.model.store.connection
{
	
	/// <summary>  Provides the required methods for a connection to a physical object model
	/// store.
	/// </summary>
	/// <seealso cref="IModelStoreConnectionFactory">
	/// 
	/// </seealso>
	/// <seealso cref="IModelStoreDataModelConnection">
	/// 
	/// </seealso>
	public interface IModelStoreObjectModelConnection:IModelStoreConnection
	{
		/// <summary> Retrieves the Transitory Object Model
		/// 
		/// </summary>
		/// <returns> Returns a handle to Transitory Object Model.
		/// 
		/// </returns>
		IObjectModel TransitoryObjectModel
		{
			// The transitory object model that commit writes to the persistent store.
			get;
			
		}

		/// <summary> Retrieves the Persistent Object Model
        /// 
        /// </summary>
		/// <returns> Returns a handle to Persistent Object Model
        /// 
        /// </returns>
		IOMFactory PersistentObjectModel
		{
			
			// The persistent object model is reached through its factory, not through a transitory
			// copy.
			get;
			
		}
		
	}
}
