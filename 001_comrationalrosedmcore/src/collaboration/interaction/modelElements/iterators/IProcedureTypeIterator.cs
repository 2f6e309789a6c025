/*
 * Typed iterator whose next yields procedure types as plain strings.
 */
namespace com.rational.rose.dm.core.collaboration.interaction.modelElements.iterators
{
	public interface IProcedureTypeIterator : IElementIterator
	{
		// Methods
		string next();
	}
}
