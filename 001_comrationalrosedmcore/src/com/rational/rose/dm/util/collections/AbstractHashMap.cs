using System;
using System.Collections;

namespace com.rational.rose.dm.util.collections
{
	/// <summary> Provides an abstract hash map. The subclasses add the typed put and get
	/// methods and store their entries in the shared hashtable.
	/// </summary>
	public abstract class AbstractHashMap : IMap, IHashMapEnumerable
	{
		/// <summary> Hashtable (collection) is core hash map implementation</summary>
		protected internal Hashtable hashtable;
		
		/// <summary> Constructs an empty hash map</summary>
		protected internal AbstractHashMap()
		{
			hashtable = new Hashtable();
		}
		
		public virtual bool Empty
		{
			get
			{
				return hashtable.Count == 0;
			}
			
		}
		
		/// <summary> Removes all entries from this map.</summary>
		public virtual void  clear()
		{
			hashtable.Clear();
		}
		
		/// <summary> Tests if some key maps into the specified value in this map.</summary>
		public virtual bool contains(System.Object value_Renamed)
		{
			return hashtable.ContainsValue(value_Renamed);
		}
		
		public virtual bool containsKey(System.Object key)
		{
			return hashtable.ContainsKey(key);
		}
		
		/// <summary> Returns an enumeration of the values in this map.</summary>
		public virtual IEnumerator elements()
		{
			return hashtable.Values.GetEnumerator();
		}
		
		/// <summary> Returns an enumeration of the keys in this map.</summary>
		public virtual IEnumerator keys()
		{
			return hashtable.Keys.GetEnumerator();
		}
		
		/// <summary> Returns the number of keys in this map.</summary>
		public virtual int size()
		{
			return hashtable.Count;
		}
		
		/// <summary> Passes every value of this map to the consumer. The values are taken from a
		/// copy, so the consumer may change the map.
		/// </summary>
		public virtual void  enumerate(IObjectConsumer objectConsumer)
		{
			System.Object[] values = new System.Object[hashtable.Count];
			hashtable.Values.CopyTo(values, 0);
			for (int i = 0; i < values.Length; i++)
				objectConsumer.consumeObject(values[i]);
		}
	}
}
