/*
 * Keeps a copy of a set of sync items to visit later: the constructor copies the array into a
 * list, and enumerate hands each item to the consumer in array order.
 */
using System.Collections;


namespace com.rational.rose.dm.core.collaboration.model.core.extension.compare
{
	/// <summary>
	///  This class enumerates all the Sync items
	/// </summary>
	public class SyncItemEnumerable : ISyncItemEnumerable
	{
	    private System.Collections.ArrayList vSyncItems;

	    private void  InitBlock()
	    {
	        vSyncItems = new System.Collections.ArrayList(10);
	    }
		
		/// <summary> Constructor
		/// 
		/// </summary>
		public SyncItemEnumerable(ISyncItem[] syncItems)
		{
		    InitBlock();
		    // A null array throws here, while null elements are copied as they are.
		    for (int i = 0; i < syncItems.Length; i++)
		        vSyncItems.Add(syncItems[i]);
		}
		
		public virtual void  enumerate(ISyncItemConsumer syncItemConsumer)
		{
		    for (System.Collections.IEnumerator syncItemEnum = vSyncItems.GetEnumerator(); syncItemEnum.MoveNext(); )
		        syncItemConsumer.consumeSyncItem((ISyncItem) syncItemEnum.Current);
		}
	}
}
