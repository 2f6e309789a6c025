/*
 * Typed iterator whose next returns join interactions, with hasMore inherited.
 */
namespace com.rational.rose.dm.core.collaboration.interaction.modelElements.iterators
{
	public interface IJoinIterator : IElementIterator
	{
		// Methods
		IJoinInteraction next();
	}
}
