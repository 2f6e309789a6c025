/*
 * Typed iterator whose next returns column interactions, with hasMore inherited.
 */
namespace com.rational.rose.dm.core.collaboration.interaction.modelElements.iterators
{
	public interface IColumnIterator : IElementIterator
	{
		// Methods
		IColumnInteraction next();
	}
}
