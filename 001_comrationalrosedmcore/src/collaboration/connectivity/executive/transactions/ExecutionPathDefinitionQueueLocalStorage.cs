/*
 * Maps transaction identifier strings to transaction identities over a Hashtable and implements
 * the IMap interface. TransactionCoordinator.service creates one per call and uses it to recognise
 * definitions in the same batch that share an original identifier. The mapping therefore lives for
 * one batch only.
 */
namespace com.rational.rose.dm.core.collaboration.connectivity.executive.transactions
{
	using System;
	using System.Collections;
	public class ExecutionPathDefinitionQueueLocalStorage:com.rational.rose.dm.util.collections.IMap
	{
		private Hashtable executionPathDefinitionLocalStorageHashtable;

		public virtual bool Empty
		{
			get
			{
				return executionPathDefinitionLocalStorageHashtable.Count == 0;
			}
		}

		public ExecutionPathDefinitionQueueLocalStorage()
		{
			executionPathDefinitionLocalStorageHashtable = new Hashtable();
		}
		
		public virtual com.rational.rose.dm.core.collaboration.connectivity.executive.transactions.ITransactionIdentity get_Renamed(string transactionIdentifier)
		{
			// Returns null when there is no entry for the identifier, because the Hashtable
			// indexer does so. A null identifier throws ArgumentNullException.
			return (ITransactionIdentity) executionPathDefinitionLocalStorageHashtable[transactionIdentifier];
		}
		
		public virtual com.rational.rose.dm.core.collaboration.connectivity.executive.transactions.ITransactionIdentity put(string transactionIdentifier, com.rational.rose.dm.core.collaboration.connectivity.executive.transactions.ITransactionIdentity transactionIdentity)
		{
			// The identity is stored under the identifier passed in, which the coordinator reads
			// before it replaces the identity's own identifier.
			return (ITransactionIdentity) SupportClass.PutElement(executionPathDefinitionLocalStorageHashtable, transactionIdentifier, transactionIdentity);
		}
		
		public virtual com.rational.rose.dm.core.collaboration.connectivity.executive.transactions.ITransactionIdentity remove(string transactionIdentifier)
		{
			return (ITransactionIdentity) SupportClass.HashtableRemove(executionPathDefinitionLocalStorageHashtable, transactionIdentifier);
		}
		
		public virtual int size()
		{
			return executionPathDefinitionLocalStorageHashtable.Count;
		}
		
		public virtual void  clear()
		{
			executionPathDefinitionLocalStorageHashtable.Clear();
		}
		
		public virtual System.Collections.IEnumerator elements()
		{
			return executionPathDefinitionLocalStorageHashtable.Values.GetEnumerator();
		}

		public virtual bool containsKey(object key)
		{
			// The key is cast to string, so a key of any other type throws InvalidCastException
			// instead of returning false.
			return executionPathDefinitionLocalStorageHashtable.ContainsKey((string) key);
		}
		
		public virtual bool contains(object value_Renamed)
		{
			return executionPathDefinitionLocalStorageHashtable.ContainsValue(value_Renamed);
		}
		
		public virtual System.Collections.IEnumerator keys()
		{
			return executionPathDefinitionLocalStorageHashtable.Keys.GetEnumerator();
		}
	}
}
