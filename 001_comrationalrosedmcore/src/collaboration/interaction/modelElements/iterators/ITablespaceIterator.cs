/*
 * Typed iterator whose next returns tablespace interactions, with hasMore inherited.
 */
namespace com.rational.rose.dm.core.collaboration.interaction.modelElements.iterators
{
	public interface ITablespaceIterator : IElementIterator
	{
		// Methods
		ITablespaceInteraction next();
	}
}
