/*
 * Typed iterator whose next returns schema interactions, with hasMore inherited.
 */
namespace com.rational.rose.dm.core.collaboration.interaction.modelElements.iterators
{
	public interface ISchemaIterator : IElementIterator
	{
		// Methods
		ISchemaInteraction next();
	}
}
