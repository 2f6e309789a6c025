using System;
using System.Collections;

namespace com.rational.rose.dm.core.feature.services.engineering.database
{
	
	/// <summary> This class extends the Tables class and holds table objects in Sybase
	/// databases. 
	/// </summary>
	public class SSTable:Tables
	{
		
		public override bool Empty
		{
			get
			{
				// Counts constraints, not columns, so a table with columns but no constraints
				// reports Empty.
				return (constraintList.Count == 0);
			}
			
		}
		/// <summary> This method gets the Sybase table space of the table. 
		/// </summary>
		/// <returns>An object of the table space. 
		/// </returns>
		/// <summary> This method sets the Sybase table space of the table. 
		/// </summary>
		/// <returns>An object of the table space. 
		/// </returns>
		protected internal virtual TableSpace TableSpace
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
		protected internal TableSpace tableSpace = null;
		
		/// <summary> This constructor creates an object of type SSTable. An object of 
		/// type SSTable is instantiated with a table name. 
		/// </summary>
		public SSTable(System.String tableName):base(tableName)
		{
			// Each list is created only if the base constructor left it null, so lists it already
			// made are kept.
			if (constraintList == null)
				constraintList = new System.Collections.Hashtable();
			
			if (indexConstraintList == null)
				indexConstraintList = new System.Collections.Hashtable();
			
			if (theTriggerList == null)
				theTriggerList = new System.Collections.Hashtable();
		}
		
		/// <summary> This method retrieves data of type SSConstraint from the  constraint
		/// list by the constraint name.  
		/// </summary>
		/// <param name="constraintName">Constraint Name, the key. 
		/// </param>
		/// <returns>An object of type SSConstraint.
		/// </returns>
		public virtual SSConstraint getConstraint(System.String constraintName)
		{
			// Returns null when the name is absent, because Hashtable indexers do not throw on a
			// missing key.
			return (SSConstraint) constraintList[constraintName];
		}
		
		/// <summary> This method inserts an object of type SSConstraint to the constraint
		/// list.  
		/// </summary>
		/// <param name="constraintName">Constraint Name, the key.
		/// </param>
		/// <param name="constraintToInsert">Constraint Value, the value. 
		/// </param>
		public virtual void  putCostraint(System.String constraintName, SSConstraint constraintToInsert)
		{
			SupportClass.PutElement(constraintList, constraintName, constraintToInsert);
		}
		
		/// <summary> This method removes an object of type SSConstraint from the
		/// constraint list.  
		/// 
		/// </summary>
		/// <param name="constraintName">Constraint Name, the key. 
		/// </param>
		public virtual void  removeConstraint(System.String constraintName)
		{
			SupportClass.HashtableRemove(constraintList, constraintName);
		}
		
		/// <summary> This method returns the size of the constraint list.
		/// </summary>
		/// <returns>An integer representation of the constraint list size. 
		/// </returns>
		public override int size()
		{
			return constraintList.Count;
		}
		
		/// <summary> This method clears the constraint list. 
		/// 
		/// </summary>
		public virtual void  cleaconstraintList()
		{
			constraintList.Clear();
		}
		
		/// <summary> This method reverts an enumeration of the constraints that
		/// reside in the constraint list.
		/// </summary>
		/// <returns>An enumerator for the constraint values. 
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
			// The key is cast to string, so a non-string key throws InvalidCastException instead
			// of returning false.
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
			// Hashtable.ContainsValue checks the stored values, not the keys.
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
		
		/// <summary> This method clears the entire  constraint list.
		/// </summary>
		public override void  clear()
		{
			constraintList.Clear();
		}
		
		/// <summary> This method adds a column to the constraint list. 
		/// </summary>	
		/// <param name="columnToAdd">column to add.
		/// </param>
		protected internal virtual void  addColumn(SSColumn columnToAdd)
		{
			// This adds to the table's column list, not its constraint list. populateTable adds
			// columns in catalog order, and getColumn's positions follow that order.
			vColumnList.Add(columnToAdd);
		}
		
		/// <summary> This method gets a column in a constraint list by its position.
		/// </summary>
		/// <param name="position">The position of a column to get.
		/// </param>
		/// <returns> An SSColumn object representation of the column.
		/// </returns>
		protected internal virtual SSColumn getColumn(int position)
		{
			return (SSColumn) vColumnList[position];
		}
	}
}
