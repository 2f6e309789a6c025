/*
 * Typed iterator whose next returns domain interactions, with hasMore inherited.
 */
namespace com.rational.rose.dm.core.collaboration.interaction.modelElements.iterators
{
	public interface IDomainIterator : IElementIterator
	{
		// Methods
		IDomainInteraction next();
	}
}
