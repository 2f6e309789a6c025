/*
 * Typed iterator whose next returns relationship interactions, with hasMore inherited.
 */
namespace com.rational.rose.dm.core.collaboration.interaction.modelElements.iterators
{
	public interface IRelationshipIterator : IElementIterator
	{
		// Methods
		IRelationshipInteraction next();
	}
}
