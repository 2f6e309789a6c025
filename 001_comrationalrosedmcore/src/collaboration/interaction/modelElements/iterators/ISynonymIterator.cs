/*
 * Typed iterator whose next yields synonyms as plain strings.
 */
namespace com.rational.rose.dm.core.collaboration.interaction.modelElements.iterators
{
	public interface ISynonymIterator : IElementIterator
	{
		// Methods
		string next();
	}
}
