/*
 * Typed iterator whose next yields data sources as plain strings.
 */
namespace com.rational.rose.dm.core.collaboration.interaction.modelElements.iterators
{
	public interface IDataSourceIterator : IElementIterator
	{
		// Methods
		string next();
	}
}
