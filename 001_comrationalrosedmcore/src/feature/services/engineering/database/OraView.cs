using System;
using System.Collections;
namespace com.rational.rose.dm.core.feature.services.engineering.database
{
	
	/// <summary>
	/// <p>Oracle extensions to View Data.</p>
	/// </summary>
	public class OraView:Tables
	{
		/// <summary>
		/// Counts dependent tables only; the constraint map is tested by Empty.
		/// </summary>
		public virtual bool EmptyDependentTableList
		{
			get
			{
				return dependentTableList.Count == 0;
			}
			
		}
		public override bool Empty
		{
			get
			{
				// Empty looks only at constraints, so a view with dependent tables can still be
				// empty.
				return constraintList.Count == 0;
			}
			
		}
		/// <summary>
		/// Write-only; the value is kept but this class never reads it back.
		/// </summary>
		protected internal virtual bool CheckOption
		{
			set
			{
				check_option = value;
			}
			
		}
		protected internal virtual bool Updateable
		{
			set
			{
				is_updateable = value;
			}
			
		}
		protected internal virtual System.String SQLStatement
		{
			get
			{
				return sql_statement;
			}
			
			set
			{
				sql_statement = value;
			}
			
		}
		/// <summary>
		/// Returns the live map itself, so callers that change it change this view.
		/// </summary>
		protected internal virtual System.Object DependentTables
		{
			get
			{
				return dependentTableList;
			}
			
		}
		private bool check_option;
		private bool is_updateable;
		private System.String sql_statement;
		protected internal System.Collections.Hashtable dependentTableList;
		
		/// <summary> Create a new Oracle View.</summary>
		public OraView(System.String name):base(name)
		{
			// The map is created once here, so it is never null after construction.
			if (dependentTableList == null)
				dependentTableList = new System.Collections.Hashtable();
		}
		
		/// <summary> Get the dependent table object with a particular name.
		/// 
		/// </summary>
		/// <param name="tableName">the name of the <code>OraTable</code> dependent object.
		/// </param>
		/// <returns> The <code>OraTable</code> object if found.
		/// else null.
		/// </returns>
		public virtual OraTable getDependentTable(System.String tableName)
		{
			// A missing name gives null; a value of another type throws on the cast.
			return (OraTable) dependentTableList[tableName];
		}
		
		/// <summary> Put a view dependent table in the database view.
		/// 
		/// </summary>
		/// <param name="tableName">the name of the <code>OraTable</code> object
		/// that is is dependent on this view.
		/// </param>
		/// <param name="tableToInsert">the <code>OraTable</code> object to be inserted.
		/// </param>
		public virtual void  putDependentTable(System.String tableName, OraTable tableToInsert)
		{
			// Tables are keyed by name, so one name holds one table.
			SupportClass.PutElement(dependentTableList, tableName, tableToInsert);
		}
		
		/// <summary> Remove a dependent table from the list of dependent tables.
		/// 
		/// </summary>
		/// <param name="tableName">the dependent table to be removed.
		/// </param>
		public virtual void  removeDependentTable(System.String tableName)
		{
			// Removing a name that is absent is passed to HashtableRemove unchanged.
			SupportClass.HashtableRemove(dependentTableList, tableName);
		}
		
		/// <summary> Get the number of dependent tables in the list dependent tables.
		/// 
		/// </summary>
		/// <returns> number of dependent tables
		/// </returns>
		public virtual int sizeDependentTableList()
		{
			return dependentTableList.Count;
		}
		
		/// <summary> Remove all dependent tables from the list.</summary>
		public virtual void  clearDependentTableList()
		{
			dependentTableList.Clear();
		}
		
		/// <summary> Get an enumeration of all the Orale dependent tables.
		/// 
		/// Returns an enumeration of the values. Use the Enumeration methods on
		/// the returned object to get the values sequentially.
		/// 
		/// </summary>
		/// <returns> an enumeration of the values.
		/// </returns>
		public virtual System.Collections.IEnumerator elementsDependentTableList()
		{
			// Hashtable order is unspecified, so tables do not come back in insertion order.
			return dependentTableList.Values.GetEnumerator();
		}
		
		/// <summary> Look for a particular dependent table name.
		/// 
		/// </summary>
		/// <param name="key">name of the dependent table to look for.
		/// </param>
		/// <returns> true if found, else false.
		/// </returns>
		public virtual bool containsKeyDependentTableList(System.Object key)
		{
			// A key that is not a string throws InvalidCastException instead of returning false.
			return dependentTableList.ContainsKey((System.String) key);
		}
		
		/// <summary> Look for a dependent table object in the list.
		/// 
		/// </summary>
		/// <param name="value_Renamed">the dependent table to look for.
		/// </param>
		/// <returns> true if found, else false.
		/// </returns>
		public virtual bool containsDependentTableList(System.Object value_Renamed)
		{
			// Hashtable.ContainsValue tests values, so this looks up a table by object, not by name.
			return dependentTableList.ContainsValue(value_Renamed);
		}
		
		/// <summary> Get an enumeration of all of the dependent table names.
		/// 
		/// </summary>
		/// <returns> a <code>Collection</code> object of all the dependent table names.
		/// </returns>
		public virtual System.Collections.IEnumerator keysDependentTableList()
		{
			// Keys come back in no fixed order.
			return dependentTableList.Keys.GetEnumerator();
		}
		
		/// <summary> Get the OraConstraint object with a particular name.
		/// 
		/// </summary>
		/// <param name="constraintName">the name of the <code>OraConstraint</code> object.
		/// </param>
		/// <returns> The <code>OraConstraint</code> object if found.
		/// else null.
		/// </returns>
		public virtual OraConstraint get_Renamed(System.String constraintName)
		{
			// Same lookup as on tables: a missing name gives null, a non-OraConstraint value
			// throws.
			return (OraConstraint) constraintList[constraintName];
		}
		
		/// <summary> Put a constraint in the database view.
		/// 
		/// </summary>
		/// <param name="constraintName">the name of the constraint.
		/// </param>
		/// <param name="constraintToInsert">the <code>OraConstraint</code> object to be inserted.
		/// </param>
		public virtual void  put(System.String constraintName, OraConstraint constraintToInsert)
		{
			// Constraints share one map keyed by name with the view's other constraint methods.
			SupportClass.PutElement(constraintList, constraintName, constraintToInsert);
		}
		
		/// <summary> Remove a constraint from the database view.
		/// 
		/// </summary>
		/// <param name="constraintName">the constraint name.
		/// </param>
		public virtual void  remove(System.String constraintName)
		{
			SupportClass.HashtableRemove(constraintList, constraintName);
		}
		
		/// <summary> Get the number of the elements in the constraint list.
		/// 
		/// </summary>
		/// <returns> number of constraints in the database view.
		/// </returns>
		public override int size()
		{
			// Counts constraints only, not dependent tables.
			return constraintList.Count;
		}
		
		/// <summary> Remove all the constraints in the constraint list.</summary>
		public override void  clear()
		{
			// Dependent tables survive this; use clearDependentTableList for them.
			constraintList.Clear();
		}
		
		/// <summary> Get an enumeration of all the constraints in this view.
		/// 
		/// Returns an enumeration of the values. Use the Enumeration methods on
		/// the returned object to get the values sequentially.
		/// 
		/// </summary>
		/// <returns> an enumeration of the values.
		/// </returns>
		public override System.Collections.IEnumerator elements()
		{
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
			// Hashtable.ContainsValue tests values, so the argument is matched as a constraint object.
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
	}
}
