/*
 * Typed iterator whose next returns container interactions, with hasMore inherited.
 */
namespace com.rational.rose.dm.core.collaboration.interaction.modelElements.iterators
{
	public interface IContainerIterator : IElementIterator
	{
		// Methods
		IContainerInteraction next();
	}
}
