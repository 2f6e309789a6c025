/*
 * ActionVisibility can only be set and ActionVisibilityEnabled can only be read, so this interface
 * offers no way to read back a visibility value once it is set.
 */
namespace com.rational.rose.dm.core.feature.invocation.construction
{
    #region Namespace Imports


    #endregion

    public interface IActionVisibility
    {
        bool ActionVisibilityEnabled
        {
            get;
        }

        bool ActionVisibility
        {
            set;
        }

        void enableActionVisibility();

        void disableActionVisibility();
    }
}
