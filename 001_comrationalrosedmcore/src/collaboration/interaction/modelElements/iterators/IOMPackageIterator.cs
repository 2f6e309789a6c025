/*
 * Typed iterator whose next returns OM package interactions, with hasMore inherited.
 */
namespace com.rational.rose.dm.core.collaboration.interaction.modelElements.iterators
{
	public interface IOMPackageIterator : IElementIterator
	{
		// Methods
		IOMPackageInteraction next();
	}
}
