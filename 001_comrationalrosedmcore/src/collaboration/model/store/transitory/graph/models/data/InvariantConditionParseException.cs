/*
 * Exception type with no message or data, told apart from other DataModelCheckedException errors
 * by its type alone.
 */
namespace com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data
{
	public class InvariantConditionParseException : DataModelCheckedException
	{
		public InvariantConditionParseException()
		{
		}
	}
}
