/*
 * A checked data-model exception with no message or data, recognised only by its type.
 */
namespace com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data
{
	public class IdentityColumnAlreadyExistsException:DataModelCheckedException
	{
		public IdentityColumnAlreadyExistsException()
		{
		}
	}
}
