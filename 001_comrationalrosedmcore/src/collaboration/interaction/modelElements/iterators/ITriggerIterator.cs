/*
 * Typed iterator whose next returns trigger interactions, with hasMore inherited.
 */
namespace com.rational.rose.dm.core.collaboration.interaction.modelElements.iterators
{
	public interface ITriggerIterator : IElementIterator
	{
		// Methods
		ITriggerInteraction next();
	}
}
