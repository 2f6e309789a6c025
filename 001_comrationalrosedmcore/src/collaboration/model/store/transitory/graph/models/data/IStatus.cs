/*
 * Status sink that takes a message by integer ID, together with its string parameters.
 */
using com.rational.rose.dm.core.collaboration.model.store.transitory.graph.visitors;

namespace com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data
{
	public interface IStatus
	{
		void putMessage(int messageID, string[] logMessageParameters);
	}
}
