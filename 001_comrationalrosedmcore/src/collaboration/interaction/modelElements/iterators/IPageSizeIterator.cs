/*
 * Declares its own hasMore, so it is not an IElementIterator. Its next yields int page sizes.
 */
namespace com.rational.rose.dm.core.collaboration.interaction.modelElements.iterators
{
	public interface IPageSizeIterator
	{
		// Methods
		bool hasMore();
		int next();
	}
}
