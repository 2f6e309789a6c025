/*
 * Typed iterator whose next yields referential rules as int codes.
 */
namespace com.rational.rose.dm.core.collaboration.interaction.modelElements.iterators
{
	public interface IRIRuleIterator : IElementIterator
	{
		// Methods
		int next();
	}
}
