/*
 * Typed iterator whose next returns view column interactions, with hasMore inherited.
 */
namespace com.rational.rose.dm.core.collaboration.interaction.modelElements.iterators
{
	public interface IViewColumnIterator : IElementIterator
	{
		// Methods
		IViewColumnInteraction next();
	}
}
