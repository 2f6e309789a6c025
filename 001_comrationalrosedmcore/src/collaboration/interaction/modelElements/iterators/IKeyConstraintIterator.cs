/*
 * Typed iterator whose next returns key constraint interactions, with hasMore inherited.
 */
namespace com.rational.rose.dm.core.collaboration.interaction.modelElements.iterators
{
	public interface IKeyConstraintIterator : IElementIterator
	{
		// Methods
		IKeyConstraintInteraction next();
	}
}
