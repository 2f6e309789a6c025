/*
 * Typed iterator whose next returns parameter interactions, with hasMore inherited.
 */
namespace com.rational.rose.dm.core.collaboration.interaction.modelElements.iterators
{
	public interface IParameterIterator : IElementIterator
	{
		// Methods
		IParameterInteraction next();
	}
}
