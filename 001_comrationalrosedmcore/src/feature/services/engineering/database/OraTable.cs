using System;

namespace com.rational.rose.dm.core.feature.services.engineering.database
{
	
	/// <summary>
	/// <p>Oracle extensions to Table Data.</p>
	/// </summary>
	public class OraTable:Tables
	{
		/// <summary>
		/// Empty looks only at constraints, so a table with columns but no constraints still counts
		/// as empty.
		/// </summary>
		public override bool Empty
		{
			get
			{
				return constraintList.Count == 0;
			}
			
		}
		protected internal virtual OracleTableSpace TableSpace
		{
			get
			{
				return tableSpace;
			}
			
			set
			{
				tableSpace = value;
			}
			
		}
		protected internal OracleTableSpace tableSpace = null;
		
		/// <summary> Create a new table.
		/// 
		/// </summary>
		/// <param name="tableName">the table name.
		/// </param>
		public OraTable(System.String tableName):base(tableName)
		{
			// The maps are created only when the base constructor left them null, so any maps it
			// set up are kept.
			if (constraintList == null)
				constraintList = new System.Collections.Hashtable();
			if (indexConstraintList == null)
				indexConstraintList = new System.Collections.Hashtable();
		}
		
		/// <summary> Get the OraConstraint object with a particular name.
		/// 
		/// </summary>
		/// <param name="constraintName">the name of the <code>OraConstraint</code> object.
		/// </param>
		/// <returns> The <code>OraConstraint</code> object if found.
		/// else null.
		/// </returns>
		public virtual OraConstraint getConstraint(System.String constraintName)
		{
			// Hashtable returns null for a missing key, so a missing name gives null; a key held
			// by a non-OraConstraint value throws on the cast.
			return (OraConstraint) constraintList[constraintName];
		}
		
		/// <summary> Put a constraint in the table.
		/// 
		/// </summary>
		/// <param name="constraintName">the name of the constraint.
		/// </param>
		/// <param name="constraintToInsert">the <code>OraConstraint</code> object to be inserted.
		/// </param>
		public virtual void  putCostraint(System.String constraintName, OraConstraint constraintToInsert)
		{
			// Constraints are keyed by name, so storing a second one under the same name goes
			// through PutElement and does not add a new entry.
			SupportClass.PutElement(constraintList, constraintName, constraintToInsert);
		}
		
		/// <summary> Remove a constraint from the table
		/// 
		/// </summary>
		/// <param name="constraintName">the constraint name.
		/// </param>
		public virtual void  removeConstraint(System.String constraintName)
		{
			SupportClass.HashtableRemove(constraintList, constraintName);
		}
		
		/// <summary> Get the number of the elements in the constraint list.
		/// 
		/// </summary>
		/// <returns> number of constraints in the table.
		/// </returns>
		public override int size()
		{
			// Counts constraints, not columns.
			return constraintList.Count;
		}
		
		/// <summary> Remove all the constraints in the constraint list.</summary>
		public virtual void  clearColumnList()
		{
			// Despite its name this clears the constraint map and leaves the column list
			// untouched.
			constraintList.Clear();
		}
		
		/// <summary> Get an enumeration of all the constraints in this table.
		/// 
		/// Returns an enumeration of the values. Use the Enumeration methods on
		/// the returned object to get the values sequentially.
		/// 
		/// </summary>
		/// <returns> an enumeration of the values.
		/// </returns>
		public override System.Collections.IEnumerator elements()
		{
			// Hashtable order is unspecified, so constraints do not come back in the order they
			// were put.
			return constraintList.Values.GetEnumerator();
		}
		
		/// <summary> Check if a particular string is a key in the constraint list.
		/// 
		/// </summary>
		/// <param name="key">the key to look for.
		/// </param>
		/// <returns> true if found, else false.
		/// </returns>
		public override bool containsKey(System.Object key)
		{
			// A key that is not a string throws InvalidCastException instead of returning false.
			return constraintList.ContainsKey((System.String) key);
		}
		
		/// <summary> Look for a OraConstraint object in the constraint list.
		/// 
		/// </summary>
		/// <param name="value_Renamed">the OraConstraint object to look for.
		/// </param>
		/// <returns> true if found, else false.
		/// </returns>
		public override bool contains(System.Object value_Renamed)
		{
			// Hashtable.ContainsValue tests values, so this finds the constraint object itself.
			return constraintList.ContainsValue(value_Renamed);
		}
		
		/// <summary> Get an enumeration of the keys.
		/// 
		/// </summary>
		/// <returns> a list of all the keys.
		/// </returns>
		public override System.Collections.IEnumerator keys()
		{
			return constraintList.Keys.GetEnumerator();
		}
		
		/// <summary> Clear all constraints in the constraint list.</summary>
		public override void  clear()
		{
			constraintList.Clear();
		}
		
		/// <summary> Add a column to the Vector vColunList.
		/// @since 1.0
		/// </summary>
		/// <param name="columnToAdd">the OraColumn object to be added to the vector.
		/// </param>
		protected internal virtual void  addColumn(OraColumn columnToAdd)
		{
			// Columns keep insertion order and duplicates are not rejected.
			vColumnList.Add(columnToAdd);
		}
		
		/// <summary> Get an OraColumn object from the list of columns.
		/// 
		/// </summary>
		/// <param name="position">position of the column object.
		/// </param>
		/// <returns> OraColumn object if found, else null
		/// </returns>
		/// <since>1.0</since>
		protected internal virtual OraColumn getColumn(int position)
		{
			return (OraColumn) vColumnList[position];
		}
	}
}
