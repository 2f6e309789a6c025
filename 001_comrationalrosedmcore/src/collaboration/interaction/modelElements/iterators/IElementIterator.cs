/*
 * Base hasMore contract, extended by every iterator here except IManagedByIterator,
 * IPageSizeIterator and ITablespaceTypeIterator.
 */
namespace com.rational.rose.dm.core.collaboration.interaction.modelElements.iterators
{
	public interface IElementIterator
	{
		// Methods
		bool hasMore();
	}
}
