/*
 * AbstractHashMap answers every member of this read, test and clear view of a key-value map from
 * its Hashtable.
 */
namespace com.rational.rose.dm.util.collections
{
	
	public interface IMap
	{
		bool Empty
		{
            get; 
		}
		void clear();
		System.Boolean contains(System.Object value_Renamed);
		System.Boolean containsKey(System.Object key);
		System.Collections.IEnumerator elements();
		System.Collections.IEnumerator keys();
		int size();
	}
}
