/*
 * Interface whose single method returns an object created from a progid string.
 */
namespace com.rational.rose.dm.core.collaboration.connectivity.executive.transactions
{
	public interface ICOMTransactionalObjectFactory
	{
		object createInstance(string progid);
	}
}
