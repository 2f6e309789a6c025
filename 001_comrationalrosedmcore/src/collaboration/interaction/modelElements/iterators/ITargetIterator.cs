/*
 * Typed iterator whose next returns target interactions, with hasMore inherited.
 */
namespace com.rational.rose.dm.core.collaboration.interaction.modelElements.iterators
{
	public interface ITargetIterator : IElementIterator
	{
		// Methods
		ITargetInteraction next();
	}
}
