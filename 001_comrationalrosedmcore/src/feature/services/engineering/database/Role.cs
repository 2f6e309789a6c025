/*
 * Maps column names to BaseColumn objects for one role of a table, with the role's name and Tables
 * reference held as public fields; ChildRole adds a Trigger reference. Every map operation
 * delegates to one Hashtable keyed by column name.
 */
using System;

namespace com.rational.rose.dm.core.feature.services.engineering.database
{
	
	public class Role : com.rational.rose.dm.core.feature.services.engineering.database.util.ITableMap
	{
		public virtual bool Empty
		{
			get
			{
				return columnList.Count == 0;
			}
			
		}
		public System.String name;
		public Tables role_table;
		protected internal System.Collections.Hashtable columnList;
		
		public Role()
		{
			// columnList is always null here, so each role starts with an empty map.
			if (columnList == null)
				columnList = new System.Collections.Hashtable();
		}
		/* containsKey(Object) */
		public virtual bool containsKey(System.Object key)
		{
			// The key is cast to a string, so a key of any other type throws InvalidCastException.
			return columnList.ContainsKey((System.String) key);
		}
		/* contains(Object) */
		public virtual bool contains(System.Object value_Renamed)
		{
			// Tests the stored BaseColumn values, not the column-name keys.
			return columnList.ContainsValue(value_Renamed);
		}
		/* elements() */
		public virtual System.Collections.IEnumerator elements()
		{
			return columnList.Values.GetEnumerator();
		}
		/* keys() */
		public virtual System.Collections.IEnumerator keys()
		{
			return columnList.Keys.GetEnumerator();
		}
		/* size() */
		public virtual int size()
		{
			return columnList.Count;
		}
		/* clear() */
		public virtual void  clear()
		{
			columnList.Clear();
		}
		/* get(Object) */
		public virtual BaseColumn get_Renamed(System.String colName)
		{
			// Returns null for a name that is not present.
			return (BaseColumn) columnList[colName];
		}
		/* put(Object, Object) */
		public virtual BaseColumn put(System.String colName, BaseColumn colToInsert)
		{
			return (BaseColumn) SupportClass.PutElement(columnList, colName, colToInsert);
		}
		/* remove(Object) */
		public virtual BaseColumn remove(System.String colName)
		{
			return (BaseColumn) SupportClass.HashtableRemove(columnList, colName);
		}
	}
	public class ChildRole : Role
	{
		public Trigger multiplicity_trigger;
		
		/// <summary>
		/// Both ChildRole constructors run the Role constructor, so the column map exists; this one
		/// leaves multiplicity_trigger null.
		/// </summary>
		public ChildRole()
		{
		}
		
		public ChildRole(Trigger trigger)
		{
			multiplicity_trigger = trigger;
		}
	}
}
