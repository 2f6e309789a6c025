/*
 * Typed iterator whose next yields database versions as int values.
 */
namespace com.rational.rose.dm.core.collaboration.interaction.modelElements.iterators
{
	public interface IDatabaseVersionIterator : IElementIterator
	{
		// Methods
		int next();
	}
}
