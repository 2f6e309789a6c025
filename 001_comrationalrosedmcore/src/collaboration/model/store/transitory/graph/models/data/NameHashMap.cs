/*
 * Maps keys to names in a Hashtable and offers two ways to insert: add refuses a key that is
 * already present and reports false, while forceAdd overwrites it. Lookups fall back to the key
 * itself when no name, or an empty one, is stored. contains searches the stored names without
 * regard to case.
 */
using System;
namespace com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data
{
	
	public class NameHashMap
	{
		virtual public bool Empty
		{
			get
			{
				return names.Count == 0;
			}
			
		}
		
		private System.Collections.Hashtable names;
		
		public NameHashMap()
		{
			names = new System.Collections.Hashtable();
		}
		
		public virtual System.String forceAdd(System.String key, System.String name)
		{
			return ((System.String) SupportClass.PutElement(names, key, name));
		}
		
		public virtual bool add(System.String key, System.String name)
		{
			// Keeps the first name stored for a key; the caller learns of the clash only from the
			// false result.
			if (names.ContainsKey(key))
				return false;
			SupportClass.PutElement(names, key, name);
			return true;
		}
		
		public virtual System.String remove(System.String key)
		{
			return ((System.String) SupportClass.HashtableRemove(names, key));
		}
		
		public virtual bool containsKey(System.String key)
		{
			return names.ContainsKey(key);
		}
		
		public virtual System.String lookupNameBy(System.String key)
		{
			System.String name = (System.String) names[key];
			if (name == null || name.Equals(""))
			{
				return key;
			}
			return name;
		}
		
		public virtual bool isKeyContainsName(System.String key, System.String name)
		{
			System.String lname = (System.String) names[key];
			if (lname != null && lname.Equals(name))
			{
				return true;
			}
			return false;
		}
		
		/// <summary>
		/// Compares upper-cased forms, so a stored "Orders" matches "ORDERS"; the loop runs over
		/// all values even after a match is found.
		/// </summary>
		public virtual bool contains(System.String value_Renamed)
		{
			bool found = false;
			System.Collections.IEnumerator e = ((System.Collections.IEnumerable) names.Values).GetEnumerator();
			while (e.MoveNext())
			{
				System.String element = (System.String) e.Current;
				if (element.ToUpper().Equals(value_Renamed.ToUpper()))
				{
					found = true;
				}
			}
			return found;
		}
	}
}
