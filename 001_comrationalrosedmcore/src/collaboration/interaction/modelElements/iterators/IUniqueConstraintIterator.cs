/*
 * Its next returns IKeyConstraintInteraction, the same element type that IKeyConstraintIterator
 * yields.
 */
namespace com.rational.rose.dm.core.collaboration.interaction.modelElements.iterators
{
	public interface IUniqueConstraintIterator : IElementIterator
	{
		// Methods
		IKeyConstraintInteraction next();
	}
}
