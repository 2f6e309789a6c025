/*
 * Typed iterator whose next returns a check constraint interaction.
 */
namespace com.rational.rose.dm.core.collaboration.interaction.modelElements.iterators
{
	public interface ICheckConstraintIterator : IElementIterator
	{
		// Methods
		ICheckConstraintInteraction next();
	}
}
