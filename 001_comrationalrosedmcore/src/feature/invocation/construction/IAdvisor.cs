/*
 * abort and commit each return a bool reporting their outcome.
 */
namespace com.rational.rose.dm.core.feature.invocation.construction
{
    #region Namespace Imports


    #endregion

    public interface IAdvisor
    {
        bool abort();

        bool commit();
    }
}
