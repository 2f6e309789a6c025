/*
 * Callback that receives value constraints, one per consumeValueConstraint call.
 */
namespace com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data
{
	public interface IValueConstraintConsumer
	{
	   void consumeValueConstraint(IValueConstraint valueConstraint);
	}

}
