/*
 * A callback that receives containers one call at a time during enumeration.
 */
namespace com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data
{
	public interface IContainerConsumer
	{
		void  consumeContainer(IContainer container);
	}
}
