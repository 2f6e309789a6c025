/*
 * createObjectModel returns null on every call and builds no model.
 */
namespace com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.objectmodel
{
	
	public class ObjectModelFactory
	{
		public virtual ObjectModel createObjectModel()
		{
			return null;
		}
	}
}
