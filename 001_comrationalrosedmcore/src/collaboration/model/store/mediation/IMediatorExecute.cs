/*
 * Declares one call, execute, which takes no arguments and returns nothing.
 */
namespace com.rational.rose.dm.core.collaboration.model.store.mediation
{
	public interface IMediatorExecute
	{
		void execute();
	}
}
