using com.rational.rose.dm.core.feature.invocation.construction ;
using com.rational.rose.dm.core.collaboration.model.store.connection ;

namespace com.rational.rose.dm.core.collaboration.model.store.connection
{
	/// <summary>  A seed factory for the class produces implicitly connected services.
	/// </summary>
	/// <seealso cref="IModelStoreDataModelConnection">
	/// 
	/// </seealso>
	/// <seealso cref="IModelStoreObjectModelConnection">
	/// 
	/// </seealso>
	/// <seealso cref="IModelStoreConnection">
	/// 
	/// </seealso>
	 public interface IModelStoreConnectionFactory
	{
		/// <summary>  Returns an implicitly connected service object to the specified persistent
		/// model store and working transitory model store
		/// </summary>
		/// <param name="persistentModelStoreSeed">a representation of the persistent model
		/// store from which a connected service will be constructed
		/// </param>
		/// <param name="transitoryModelStoreSeed">a representation of the transitory model
		/// store from which a connected service will be constructed
		/// 
		/// </param>
		/// <returns> an implicitly connected service object for manipulating a physical
		/// model store
		/// 
		/// </returns>
		IModelStoreDataModelConnection createModelStoreDataModelConnection(IPersistentModelStoreSeed persistentModelStoreSeed, ITransitoryModelStoreSeed transitoryModelStoreSeed);
		
		/// <summary>  Returns an implicitly connected service object to the specified persistent
		/// model store and working transitory model store
		/// </summary>
		/// <param name="persistentModelStoreSeed">a representation of the persistent model
		/// store from which a connected service will be constructed
		/// </param>
		/// <param name="transitoryModelStoreSeed">a representation of the transitory model
		/// store from which a connected service will be constructed
		/// 
		/// </param>
		/// <returns> an implicitly connected service object for manipulating a physical
		/// model store
		/// 
		/// </returns>
		IModelStoreObjectModelConnection createModelStoreObjectModelConnection(IPersistentModelStoreSeed persistentModelStoreSeed, ITransitoryModelStoreSeed transitoryModelStoreSeed);
	}
}
