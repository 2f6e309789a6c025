/*
 * Declares one call, retrigger, which takes no arguments and returns nothing.
 */
namespace com.rational.rose.dm.core.collaboration.model.store.mediation
{
	public interface IMediationRetrigger
	{
		void retrigger();
	}
}
