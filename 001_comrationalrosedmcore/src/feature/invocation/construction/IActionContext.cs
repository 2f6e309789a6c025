/*
 * Read-only facts about an action: int codes for its entity type and operation, the object owning
 * a context change, and two checks for whether the entity's context or end point changed.
 */
namespace com.rational.rose.dm.core.feature.invocation.construction
{
    #region Namespace Imports


    #endregion

    public interface IActionContext
    {
        int ActionEntityType
        {
            get;
        }

        int ActionEntityOperation
        {
            get;
        }

        object ContextChangedOwner
        {
            get;
        }

        bool hasEntityContextChanged();

        bool hasEntityEndpointChanged();
    }
}
