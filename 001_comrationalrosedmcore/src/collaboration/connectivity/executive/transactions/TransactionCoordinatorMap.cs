/*
 * Map from a coordinator-type byte to its TransactionCoordinator, backed by a Hashtable. Typed
 * get, put and remove take sbyte keys, while the IMap members take plain objects.
 */
using System;
using System.Collections;
using com.rational.rose.dm.util.collections;

namespace com.rational.rose.dm.core.collaboration.connectivity.executive.transactions
{
	public class TransactionCoordinatorMap : IMap
	{
		public virtual bool Empty
		{
			get
			{
				return transactionCoordinatorMap.Count == 0;
			}
			
		}
		private System.Collections.Hashtable transactionCoordinatorMap;
		
		public TransactionCoordinatorMap()
		{
			transactionCoordinatorMap = new System.Collections.Hashtable();
		}
		internal virtual TransactionCoordinator get_Renamed(sbyte transactionCoordinatorType)
		{
			// The Hashtable indexer returns null for a missing key, so callers such as
			// ExecutionFacade check containsKey before relying on the result.
			return (TransactionCoordinator) transactionCoordinatorMap[transactionCoordinatorType];
		}
		internal virtual TransactionCoordinator put(sbyte transactionCoordinatorType, TransactionCoordinator transactionCoordinator)
		{
			return (TransactionCoordinator) SupportClass.PutElement(transactionCoordinatorMap, transactionCoordinatorType, transactionCoordinator);
		}
		internal virtual TransactionCoordinator remove(sbyte transactionCoordinatorType)
		{
			return (TransactionCoordinator) SupportClass.HashtableRemove(transactionCoordinatorMap, transactionCoordinatorType);
		}
		public virtual System.Collections.IEnumerator elements()
		{
			return transactionCoordinatorMap.Values.GetEnumerator();
		}
		/// <summary>
		/// Keys are stored as boxed sbyte, and a boxed int never equals a boxed sbyte. So
		/// containsKey(1) with an int literal returns false even when sbyte 1 is stored.
		/// </summary>
		public virtual bool containsKey(object object_Renamed)
		{
			return transactionCoordinatorMap.ContainsKey(object_Renamed);
		}
		public virtual void clear()
		{
			transactionCoordinatorMap.Clear();
		}
		public virtual bool contains(object object_Renamed)
		{
			// Searches the values, not the keys, with a linear scan over the whole table.
			return transactionCoordinatorMap.ContainsValue(object_Renamed);
		}
		public virtual System.Collections.IEnumerator keys()
		{
			return transactionCoordinatorMap.Keys.GetEnumerator();
		}
		public virtual int size()
		{
			return transactionCoordinatorMap.Count;
		}
	}
}
