/*
 * Typed iterator whose next yields check options as int codes.
 */
namespace com.rational.rose.dm.core.collaboration.interaction.modelElements.iterators
{
	public interface ICheckOptionIterator : IElementIterator
	{
		// Methods
		int next();
	}
}
