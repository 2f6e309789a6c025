/*
 * Typed iterator whose next returns DBMS interactions, with hasMore inherited.
 */
namespace com.rational.rose.dm.core.collaboration.interaction.modelElements.iterators
{
	public interface IDBMSIterator : IElementIterator
	{
		// Methods
		IDBMSInteraction next();
	}
}
