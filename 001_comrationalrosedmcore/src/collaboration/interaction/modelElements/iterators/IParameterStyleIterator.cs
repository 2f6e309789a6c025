/*
 * Typed iterator whose next yields parameter styles as plain strings.
 */
namespace com.rational.rose.dm.core.collaboration.interaction.modelElements.iterators
{
	public interface IParameterStyleIterator : IElementIterator
	{
		// Methods
		string next();
	}
}
