/*
 * Callback that receives unique constraints, one per consumeUniqueConstraint call.
 */
namespace com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data
{
	public interface IUniqueConstraintConsumer
	{
		void consumeUniqueConstraint(IUniqueConstraint uniqueConstraint);
	}

}
