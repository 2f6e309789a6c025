/*
 * Typed iterator whose next returns entity interactions, with hasMore inherited.
 */
namespace com.rational.rose.dm.core.collaboration.interaction.modelElements.iterators
{
	public interface IEntityIterator : IElementIterator
	{
		// Methods
		IEntityInteraction next();
	}
}
