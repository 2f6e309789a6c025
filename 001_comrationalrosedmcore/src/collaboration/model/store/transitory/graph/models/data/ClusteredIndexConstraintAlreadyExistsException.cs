/*
 * Exception type that carries no message and derives from DataModelCheckedException, so that base
 * can catch it.
 */
namespace com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data
{
	
	public class ClusteredIndexConstraintAlreadyExistsException:DataModelCheckedException
	{
		public ClusteredIndexConstraintAlreadyExistsException() : base()
		{
		}
	}
}
