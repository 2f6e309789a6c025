/*
 * Typed iterator whose next yields default value types as plain strings.
 */
namespace com.rational.rose.dm.core.collaboration.interaction.modelElements.iterators
{
	public interface IDefaultValueTypeIterator : IElementIterator
	{
		// Methods
		string next();
	}
}
