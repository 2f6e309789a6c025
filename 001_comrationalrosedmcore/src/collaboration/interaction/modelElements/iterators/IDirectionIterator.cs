/*
 * Typed iterator whose next yields directions as plain strings.
 */
namespace com.rational.rose.dm.core.collaboration.interaction.modelElements.iterators
{
	public interface IDirectionIterator : IElementIterator
	{
		// Methods
		string next();
	}
}
