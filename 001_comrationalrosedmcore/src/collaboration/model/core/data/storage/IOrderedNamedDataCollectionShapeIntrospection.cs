/*
 * Looks up a position's data type code by name, maps a name to its int position, and feeds
 * position names to an IStringConsumer.
 */
namespace com.rational.rose.dm.core.collaboration.model.core.data.storage
{
	public interface IOrderedNamedDataCollectionShapeIntrospection : IOrderedDataCollectionShapeIntrospection
	{
		// Methods
		sbyte queryShape(string identifierPositionName);
		int getPosition(string identifierPositionName);
		void enumeratePositionNames(IStringConsumer stringConsumer);
	}
}
