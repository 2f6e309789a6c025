/*
 * Typed iterator whose next yields key constraint types as strings.
 */
namespace com.rational.rose.dm.core.collaboration.interaction.modelElements.iterators
{
	public interface IKeyConstraintTypeIterator : IElementIterator
	{
		// Methods
		string next();
	}
}
