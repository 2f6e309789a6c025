/*
 * Typed iterator whose next returns database interactions, with hasMore inherited.
 */
namespace com.rational.rose.dm.core.collaboration.interaction.modelElements.iterators
{
	public interface IDatabaseIterator : IElementIterator
	{
		// Methods
		IDatabaseInteraction next();
	}
}
