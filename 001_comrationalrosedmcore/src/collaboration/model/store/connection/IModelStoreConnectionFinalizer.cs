using com.rational.rose.dm.core.collaboration.model.store.connection ;

namespace com.rational.rose.dm.core.collaboration.model.store.connection
{
	/// <summary>  A pseudo finalizer that ensures all modifications made to the transitory
	/// model store are reflected to the persistent model store. Though not
	/// very useful, it does provide a means of performing implicit commit
	/// operations when services are lost or not explicitly committed.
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
	public interface IModelStoreConnectionFinalizer
	{
		/// <summary>  Commits all model store changes to the persistent model
		/// store and flushes all resources associated with the
		/// model store connection.
		/// </summary>
		void  execute();
	}
}
