/*
 * Typed iterator whose next returns stored procedure interactions, with hasMore inherited.
 */
namespace com.rational.rose.dm.core.collaboration.interaction.modelElements.iterators
{
	public interface IStoredProcedureIterator : IElementIterator
	{
		// Methods
		IStoredProcedureInteraction next();
	}
}
