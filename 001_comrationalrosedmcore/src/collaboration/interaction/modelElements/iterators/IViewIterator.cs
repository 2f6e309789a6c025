/*
 * Typed iterator whose next returns view interactions, with hasMore inherited.
 */
namespace com.rational.rose.dm.core.collaboration.interaction.modelElements.iterators
{
	public interface IViewIterator : IElementIterator
	{
		// Methods
		IViewInteraction next();
	}
}
