/*
 * Typed iterator whose next returns table interactions, with hasMore inherited.
 */
namespace com.rational.rose.dm.core.collaboration.interaction.modelElements.iterators
{
	public interface ITableIterator : IElementIterator
	{
		// Methods
		ITableInteraction next();
	}
}
