/*
 * Typed iterator whose next returns entity column interactions, with hasMore inherited.
 */
namespace com.rational.rose.dm.core.collaboration.interaction.modelElements.iterators
{
	public interface IEntityColumnIterator : IElementIterator
	{
		// Methods
		IEntityColumnInteraction next();
	}
}
