/*
 * Base for feature services that need the model store's object model: it keeps the given
 * object-model connection for subclasses and passes the user-interaction connection to the base.
 */
using com.rational.rose.dm.core.collaboration.model.store.connection;
using com.rational.rose.dm.core.feature.invocation.construction;
namespace com.rational.rose.dm.core.feature.services
{
	
	abstract public class AbstractObjectModelFeatureService : AbstractFeatureService
	{
		/// <summary>
		/// Set once by the constructor and never reassigned here; subclasses reach the object model
		/// through it.
		/// </summary>
		protected internal IModelStoreObjectModelConnection modelStoreObjectModelConnection;
		protected internal AbstractObjectModelFeatureService(IModelStoreObjectModelConnection modelStoreObjectModelConnection, IUserInteractionConnection userInteractionConnection):base(userInteractionConnection)
		{
			this.modelStoreObjectModelConnection = modelStoreObjectModelConnection;
		}
	} //AbstractObjectModelFeatureService
}
