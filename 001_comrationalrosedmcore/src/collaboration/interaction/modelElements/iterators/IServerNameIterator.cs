/*
 * Typed iterator whose next yields server names as plain strings.
 */
namespace com.rational.rose.dm.core.collaboration.interaction.modelElements.iterators
{
	public interface IServerNameIterator : IElementIterator
	{
		// Methods
		string next();
	}
}
