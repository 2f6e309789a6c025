/*
 * Callback contract that receives one IRelationship per consumeRelationship call.
 */
namespace com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data
{
	public interface IRelationshipConsumer
	{
		void consumeRelationship(IRelationship relationship);
	}
}
