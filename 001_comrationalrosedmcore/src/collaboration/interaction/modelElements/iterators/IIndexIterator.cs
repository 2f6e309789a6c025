/*
 * Typed iterator whose next returns index interactions, with hasMore inherited.
 */
namespace com.rational.rose.dm.core.collaboration.interaction.modelElements.iterators
{
	public interface IIndexIterator : IElementIterator
	{
		// Methods
		IIndexInteraction next();
	}
}
