/*
 * Lets callers visit schemas by passing an ISchemaConsumer to enumerate.
 */
namespace com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data
{
	public interface ISchemaHashMapEnumerable
	{
		void enumerate(ISchemaConsumer schemaConsumer);
	}
}
