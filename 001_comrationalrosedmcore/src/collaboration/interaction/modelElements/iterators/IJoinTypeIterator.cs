/*
 * Typed iterator whose next yields join types as int codes.
 */
namespace com.rational.rose.dm.core.collaboration.interaction.modelElements.iterators
{
	public interface IJoinTypeIterator : IElementIterator
	{
		// Methods
		int next();
	}
}
