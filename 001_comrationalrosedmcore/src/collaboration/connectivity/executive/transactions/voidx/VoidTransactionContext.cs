/*
 * Creates objects from a type name through reflection, for the void transaction kind.
 */
namespace com.rational.rose.dm.core.collaboration.connectivity.executive.transactions.voidx
{
	
	using System;
	using TransactionContext = com.rational.rose.dm.core.collaboration.connectivity.executive.transactions.TransactionContext;
	
	public class VoidTransactionContext:TransactionContext
	{		
		public virtual object createInstance(string qualifiedClassName)
		{
			try
			{
				// Any failure, whether finding the type or creating the instance, becomes a
				// TransactionCoordinatorException. The original exception is not kept.
				return SupportClass.CreateNewInstance(Type.GetType(qualifiedClassName));
			}
			catch (System.Exception)
			{
				throw new TransactionCoordinatorException("[VoidTransactionContext] Object could not be instatiated!");
			}
		}
	}
}
