/*
 * Two actions on an element, each taking it as a plain object with an IPersistentModelStoreSeed;
 * neither returns a result.
 */
using com.rational.rose.dm.core.feature.invocation.construction;

namespace com.rational.rose.dm.core.feature.invocation.construction
{
	public interface IElementInstructor
	{
		void clearKeyIcon( object roseElement, IPersistentModelStoreSeed persistentModelStoreSeed );
		void convertElementToTrigger( object roseElement, IPersistentModelStoreSeed persistentModelStoreSeed );
	}
}
