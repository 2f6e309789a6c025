/*
 * Lets callers visit relationships by passing an IRelationshipConsumer to enumerate.
 */
namespace com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data
{
	public interface IRelationshipHashMapEnumerable
	{
		void enumerate(IRelationshipConsumer relationshipConsumer);
	}
}
