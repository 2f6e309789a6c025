/*
 * Declares its own hasMore, so it is not an IElementIterator. Its next yields int tablespace type
 * codes.
 */
namespace com.rational.rose.dm.core.collaboration.interaction.modelElements.iterators
{
	public interface ITablespaceTypeIterator
	{
		// Methods
		bool hasMore();
		int next();
	}
}
