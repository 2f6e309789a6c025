/*
 * Map from a transaction identity to its TransactionRoot, backed by a Hashtable. Lookups use the
 * key's GetHashCode and Equals, so for TransactionIdentity keys any identity with the same
 * identifier string finds the same root, whatever its status.
 */
using System;
using System.Collections;
using com.rational.rose.dm.util.collections;

namespace com.rational.rose.dm.core.collaboration.connectivity.executive.transactions
{
	public class TransactionRootMap : IMap
	{
		public virtual bool Empty
		{
			get
			{
				return transactionRootHashtable.Count == 0;
			}
			
		}
		private System.Collections.Hashtable transactionRootHashtable;
		
		public TransactionRootMap()
		{
			transactionRootHashtable = new System.Collections.Hashtable();
		}
		internal virtual TransactionRoot get_Renamed(ITransactionIdentity transactionIdentity)
		{
			// Returns null when no root is stored for the identity.
			return (TransactionRoot) transactionRootHashtable[transactionIdentity];
		}
		internal virtual TransactionRoot put(ITransactionIdentity transactionIdentity, TransactionRoot transactionRoot)
		{
			return (TransactionRoot) SupportClass.PutElement(transactionRootHashtable, transactionIdentity, transactionRoot);
		}
		internal virtual TransactionRoot remove(ITransactionIdentity transactionIdentity)
		{
			return (TransactionRoot) SupportClass.HashtableRemove(transactionRootHashtable, transactionIdentity);
		}
		public virtual System.Collections.IEnumerator elements()
		{
			return transactionRootHashtable.Values.GetEnumerator();
		}
		public virtual bool containsKey(object object_Renamed)
		{
			return transactionRootHashtable.ContainsKey(object_Renamed);
		}
		public virtual void  clear()
		{
			transactionRootHashtable.Clear();
		}
		public virtual bool contains(object object_Renamed)
		{
			// Compares the given object with the stored roots, not with the identity keys.
			return transactionRootHashtable.ContainsValue(object_Renamed);
		}
		public virtual System.Collections.IEnumerator keys()
		{
			return transactionRootHashtable.Keys.GetEnumerator();
		}
		public virtual int size()
		{
			return transactionRootHashtable.Count;
		}
	}
}
