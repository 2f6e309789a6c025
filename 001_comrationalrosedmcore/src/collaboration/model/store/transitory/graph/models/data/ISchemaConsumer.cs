/*
 * Callback contract that receives one ISchema per consumeSchema call.
 */
namespace com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data
{
	public interface ISchemaConsumer
	{
		void consumeSchema(ISchema schema);
	}
}
