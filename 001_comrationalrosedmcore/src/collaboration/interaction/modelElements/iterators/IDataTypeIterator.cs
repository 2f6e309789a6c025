/*
 * Typed iterator whose next returns data type interactions, with hasMore inherited.
 */
namespace com.rational.rose.dm.core.collaboration.interaction.modelElements.iterators
{
	public interface IDataTypeIterator : IElementIterator
	{
		// Methods
		IDataTypeInteraction next();
	}
}
