/*
 * Typed iterator whose next yields join elements as plain strings.
 */
namespace com.rational.rose.dm.core.collaboration.interaction.modelElements.iterators
{
	public interface IJoinElementIterator : IElementIterator
	{
		// Methods
		string next();
	}
}
