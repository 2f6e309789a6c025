/*
 * Typed iterator whose next yields database names as plain strings.
 */
namespace com.rational.rose.dm.core.collaboration.interaction.modelElements.iterators
{
	public interface IDatabaseNameIterator : IElementIterator
	{
		// Methods
		string next();
	}
}
