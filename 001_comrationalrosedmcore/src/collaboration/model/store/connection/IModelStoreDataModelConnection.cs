using com.rational.rose.dm.core.feature.invocation.construction ;
using com.rational.rose.dm.core.collaboration.model.store.connection ;
using com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data ;
using com.rational.rose.dm.core.collaboration.model.store.transitory.graph.configuration ;

namespace com.rational.rose.dm.core.collaboration.model.store.connection
{
	/// <summary>  Provides the required methods for a connection to a transitory data model
	/// store.
	/// </summary>
	/// <seealso cref="IModelStoreConnectionFactory">
	/// 
	/// </seealso>
	/// <seealso cref="IModelStoreObjectModelConnection">
	/// 
	/// </seealso>
	public interface IModelStoreDataModelConnection:IModelStoreConnection
	{
		/// <summary> Retrieves the Transitory Data Model
		/// </summary>
		IDataModel TransitoryDataModel
		{
			// The transitory data model belongs to this connection and is the one that commit
			// writes to the persistent store.
			get;
			
		}
		/// <summary> Retrieves the local transitory model store seed
		/// 
		/// </summary>
		/// <returns> A ITransitoryModelStoreSeed
		/// 
		/// </returns>
		ITransitoryModelStoreSeed TransitoryModelStoreSeed
		{
			get;
			
		}

		/// <summary>
		/// Returns a data model detached from this connection. The overload bases it on a connected
		/// model given by the caller.
		/// </summary>
		IDataModel createDisconnectedTransitoryDataModel();
		IDataModel createDisconnectedTransitoryDataModel(IDataModel referenceConnectedTransitoryDataModel);

		/// <summary>
		/// Rebuilds the current transitory model according to the given graph configuration.
		/// </summary>
		void  refreshCurrentTransitoryModel(IGraphConfiguration graphConfiguration);
	}
	
}
