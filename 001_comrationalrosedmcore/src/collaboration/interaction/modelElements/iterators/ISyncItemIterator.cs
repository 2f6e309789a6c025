/*
 * Typed iterator whose next returns sync item interactions, with hasMore inherited.
 */
namespace com.rational.rose.dm.core.collaboration.interaction.modelElements.iterators
{
	public interface ISyncItemIterator : IElementIterator
	{
		// Methods
		ISyncItemInteraction next();
	}
}
