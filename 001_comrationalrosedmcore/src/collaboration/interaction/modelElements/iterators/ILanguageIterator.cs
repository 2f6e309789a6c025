/*
 * Typed iterator whose next yields languages as plain strings.
 */
namespace com.rational.rose.dm.core.collaboration.interaction.modelElements.iterators
{
	public interface ILanguageIterator : IElementIterator
	{
		// Methods
		string next();
	}
}
