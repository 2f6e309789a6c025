/*
 * Typed iterator whose next yields default constraints as plain strings.
 */
namespace com.rational.rose.dm.core.collaboration.interaction.modelElements.iterators
{
	public interface IDefaultConstraintIterator : IElementIterator
	{
		// Methods
		string next();
	}
}
