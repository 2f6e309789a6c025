/*
 * Reports progress as a percentage, optionally with a message given as a feature id, a message id
 * and string parameters.
 */
namespace com.rational.rose.dm.core.feature.invocation.construction
{
	/// <summary>
	/// Summary description for IStatusCallback.
	/// </summary>
	public interface IStatusCallback
	{
		void update( int percentComplete );
		void updateWithMessage( int percentComplete, int featureIdentification, int statusMessageIdentity, string[] statusMessageParameters );
	}
}
