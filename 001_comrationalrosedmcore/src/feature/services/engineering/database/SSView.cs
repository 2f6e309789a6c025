using System;
using System.Collections;
namespace com.rational.rose.dm.core.feature.services.engineering.database
{
	
	/// <summary> This class extends the Tables class and holds view objects in Sybase
	/// databases. 
	/// </summary>
	
	public class SSView:Tables
	{
		
		public virtual bool EmptyDependentTableList
		{
			get
			{
				// Reports on the dependent tables only. Empty below reports on constraints.
				return (dependentTableList.Count == 0);
			}
			
		}
		public override bool Empty
		{
			get
			{
				return (constraintList.Count == 0);
			}
			
		}
		/// <summary> This method sets a boolean value indicating whether the view should be
		/// enforced by check option. 
		/// </summary>
		/// <returns>An boolean value, true or false. 
		/// </returns>
		protected internal virtual bool CheckOption
		{
			// Write-only, like Updateable: no member shown here reads check_option or
			// is_updateable back.
			set
			{
				check_option = value;
			}
			
		}
		/// <summary> This method sets a boolean value indicating whether the view is
		/// updateable. 
		/// </summary>
		/// <returns>An boolean value, true or false. 
		/// </returns>
		protected internal virtual bool Updateable
		{
			set
			{
				is_updateable = value;
			}
			
		}
		/// <summary> This method gets the Sybase view statement. 
		/// </summary>
		/// <returns>A String statement for the view. 
		/// </returns>
		/// <summary> This method is sets Sybase view statement. 
		/// </summary>
		/// <returns>A String statement for the view.  
		/// </returns>	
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
		protected internal virtual System.Object DependentTables
		{
			get
			{
				// Returned as the live Hashtable typed as object, so callers must cast it, and any
				// changes they make affect this view.
				return this.dependentTableList;
			}
			
		}
		private bool check_option;
		private bool is_updateable;
		private System.String sql_statement;
		protected internal System.Collections.Hashtable dependentTableList;
		
		/// <summary> This constructor instantiates an object of type SSView with a view name.
		/// </summary>
		/// <param name="name">The View Name. 
		/// </param>
		public SSView(System.String name):base(name)
		{
			// Created only if the base constructor did not already provide it, so the
			// dependent-table methods never meet a null list.
			if (dependentTableList == null)
				dependentTableList = new System.Collections.Hashtable();
		}
		
		/// <summary> This method retrieves data of type SSTable from a dependent table list
		/// by the tabe name. 
		/// </summary>	
		/// <param name="tableName">The key of the table in the dependent table list. 
		/// </param>
		/// <returns>An object of type SSTable. 
		/// </returns>
		public virtual SSTable getDependentTable(System.String tableName)
		{
			// Returns null for an unknown table name, and the cast throws if the stored value is
			// not an SSTable.
			return (SSTable) dependentTableList[tableName];
		}
		
		/// <summary> This method inserts data of type SSTable into a dependent table list.
		/// </summary>
		/// <param name="tableName">The key, a table name. 
		/// </param>
		/// <param name="tableToInsert">The value, an object of type SSTable. 
		/// </param>
		public virtual void  putDependentTable(System.String tableName, SSTable tableToInsert)
		{
			SupportClass.PutElement(dependentTableList, tableName, tableToInsert);
		}
		
		/// <summary> This method removes data of type SSTable from a dependent table list.
		/// </summary>
		/// <param name="tableName">The key in the dependent table list, a table name. 
		/// </param>
		public virtual void  removeDependentTable(System.String tableName)
		{
			SupportClass.HashtableRemove(dependentTableList, tableName);
		}
		
		/// <summary> This method returns the size of the dependent table list. 
		/// </summary>
		/// <returns> An integer representing the size. 
		/// </returns>
		public virtual int sizeDependentTableList()
		{
			return dependentTableList.Count;
		}
		
		/// <summary> This method deletes all the tables in the dependent table list. 
		/// </summary>
		public virtual void  clearDependentTableList()
		{
			dependentTableList.Clear();
		}
		
		/// <summary> This method returns an enumeration of all the tables in the dependent
		/// table list. 
		/// </summary>
		/// <returns>An enumeration a list of tables. 
		/// </returns>
		public virtual System.Collections.IEnumerator elementsDependentTableList()
		{
			return dependentTableList.Values.GetEnumerator();
		}
		
		/// <summary> This method returns a boolean value indicating whether a value exists for
		/// a given key in a dependent table list. 
		/// </summary>
		/// <param name="key">A key in the dependent table list. 
		/// </param>
		/// <returns>A boolean value, true or false. 
		/// </returns>	
		public virtual bool containsKeyDependentTableList(System.Object key)
		{
			// A non-string key throws InvalidCastException.
			return dependentTableList.ContainsKey((System.String) key);
		}
		
		/// <summary> This method returns a boolean value indicating whether a value is
		/// contained in a dependent table list. 
		/// </summary>
		/// <param name="value">The value of a table an object. 
		/// </param>
		/// <returns>A boolean value, true or false. 
		/// </returns>
		public virtual bool containsDependentTableList(System.Object value_Renamed)
		{
			// Tests the stored SSTable values, not the table-name keys.
			return dependentTableList.ContainsValue(value_Renamed);
		}
		
		/// <summary> This method returns an enumeration of the keys of the tables in the 
		/// dependent table list.
		/// </summary>
		/// <returns>An enumeration of the keys of all the tables in the 
		/// dependent table list. 
		/// </returns>
		public virtual System.Collections.IEnumerator keysDependentTableList()
		{
			return dependentTableList.Keys.GetEnumerator();
		}
		
		/// <summary> This method retrieves an object of type SSConstraint from the  constraint
		/// list by the constraint name.  
		/// </summary>
		/// <param name="constraintName">Constraint Name, the key. 
		/// </param>
		/// <returns>An object of type SSConstraint.
		/// </returns>
		public virtual SSConstraint get_Renamed(System.String constraintName)
		{
			// Null when the name is absent.
			return (SSConstraint) constraintList[constraintName];
		}
		
		/// <summary> This method inserts an object of type SSConstraint to the constraint
		/// list.  
		/// </summary>
		/// <param name="constraintName">Constraint Name, the key.
		/// </param>
		/// <param name="constraintToInsert">Constraint Value, the value. 
		/// </param>
		public virtual void  put(System.String constraintName, SSConstraint constraintToInsert)
		{
			SupportClass.PutElement(constraintList, constraintName, constraintToInsert);
		}
		
		/// <summary> This method removes an object of type SSConstraint from the
		/// constraint list.  
		/// 
		/// </summary>
		/// <param name="constraintName">Constraint Name, the key. 
		/// </param>
		public virtual void  remove(System.String constraintName)
		{
			SupportClass.HashtableRemove(constraintList, constraintName);
		}
		
		/// <summary> This method returns the size of the constraint list. 
		/// </summary>
		/// <returns>An integer representation of the tconstraint list size. 
		/// </returns>
		public override int size()
		{
			return constraintList.Count;
		}

		/// <summary> This method clears the entire constraint list.
		/// </summary>
		public override void  clear()
		{
			constraintList.Clear();
		}
		
		/// <summary> This method returns an enumeration of the constraints that
		/// reside in the constraint list.
		/// </summary>
		/// <returns>An enumerator for all the constraint values. 
		/// </returns>
		public override System.Collections.IEnumerator elements()
		{
			return constraintList.Values.GetEnumerator();
		}
		
		/// <summary> This method returns a boolean value based on whether the key is
		/// contained in the constraint list. 
		/// </summary>
		/// <param name="key">The Key that we look to see has a constraint in the
		/// list. 
		/// </param>
		///	 <returns>a boolean value, true or false. 
		/// </returns>	
		public override bool containsKey(System.Object key)
		{
			return constraintList.ContainsKey((System.String) key);
		}
		
		/// <summary> This method returns a boolean value based on whether the value is
		/// contained in the constraint list.
		/// </summary>
		/// <param name="value">The value that we look to see has a constraint in the
		/// list. 
		/// </param>
		/// <returns> a boolean value, true or false. 
		/// </returns>	
		public override bool contains(System.Object value_Renamed)
		{
			// This checks stored constraint values, not keys.
			return constraintList.ContainsValue(value_Renamed);
		}
		
		/// <summary> This method returns an enumeration of the constraints in the constraint
		/// list by the constraint name.  
		/// </summary>
		/// <returns> An enumerator of the list of constraints by constraint name. 
		/// </returns>
		public override System.Collections.IEnumerator keys()
		{
			return constraintList.Keys.GetEnumerator();
		}
	}
}
