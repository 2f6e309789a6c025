/*
 * Exposes one untyped application object through a get-only property.
 */
namespace com.rational.rose.dm.core.feature.invocation.construction
{
    #region Namespace Imports


    #endregion

    public interface IApplicationObjectProvider
    {
        object ApplicationObject
        {
            get;
        }
    }
}
