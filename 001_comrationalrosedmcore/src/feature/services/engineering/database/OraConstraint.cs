using System;

namespace com.rational.rose.dm.core.feature.services.engineering.database
{
	/// <summary>
	/// <p>Oracle extensions to Constraint Data.</p>
	/// </summary>
	public class OraConstraint:BaseConstraint
	{
		protected internal virtual bool Deferrable
		{
			get
			{
				return deferrable;
			}
			
			set
			{
				deferrable = value;
			}
			
		}
		/// <summary>
		/// Despite the name this is an int, read and written through the initial check time field.
		/// </summary>
		protected internal virtual int Deferred
		{
			get
			{
				return initial_check_time;
			}
			
			set
			{
				initial_check_time = value;
			}
			
		}
		
		/// <summary> Create Oracle BaseConstraint Constraint.</summary>
		public OraConstraint(System.String name, System.String expressionOrColumnName, int type):base(name)
		{
			// Type 0 keeps the second argument as a check expression; every other type treats it
			// as a single column name.
			if (type == 0)
				expression = expressionOrColumnName;
			else
				addConstraintColumn(new OraColumn(expressionOrColumnName));
			// The type is set after the column is added, so addConstraintColumn cannot rely on it.
			cType = type;
		}
		
		/// <summary> Create Oracle BaseConstraint Group reference constraint.
		/// 
		/// </summary>
		/// <param name="name">the constraint name.
		/// </param>
		/// <param name="columnNames">list of column names that compose the foreign key.
		/// </param>
		/// <param name="type">the constraint type.
		/// </param>
		/// <param name="parentTable">parent table name.
		/// </param>
		/// <param name="parentTableOwner">parent table owner.
		/// </param>
		public OraConstraint(System.String name, System.String[] columnNames, int type, System.String tableName, System.String parentTable, System.String parentTableOwner):base(name)
		{
			// An empty array yields a constraint with no columns; the parent table name and owner
			// are set inside the loop, so they stay unset when no columns are given.
			for (int i = 0; i < columnNames.Length; i++)
			{
				OraColumn column = new OraColumn(columnNames[i]);
				// Only the column gets the child table name; the constraint itself gets the parent
				// table and owner.
				column.TableName = tableName;
				ParentTableName = parentTable;
				ParentTableOwner = parentTableOwner;
				addConstraintColumn(column);
			}
			cType = type;
		}
		
		/// <summary> Create Orale BaseConstraint single column constraint, where pctThreshold and isIOT
		/// are specified in the DDL.
		/// </summary>
		/// <param name="name">the constraint name.
		/// </param>
		/// <param name="columnName">name of the column with the unique constraint.
		/// </param>
		/// <param name="type">Check, Not Null, Reference, Primary or Unique.
		/// </param>
		/// <param name="pctThreshold">specifies the maximum percentage of
		/// space of an index block that is reserved for the nonkey column
		/// of any row.
		/// </param>
		/// <param name="isIOT">whether it is an IOT index or not.
		/// NonIOT index - iotIndexType = false
		/// IOT overflow - iotIndexType = true
		/// @since 1.0
		/// </param>
		public OraConstraint(System.String name, System.String columnName, int type, int pctThreshold, bool isIOT):base(name)
		{
			addConstraintColumn(new OraColumn(columnName, pctThreshold, isIOT));
			cType = type;
		}
		
		/// <summary> Create Orale BaseConstraint Constraint, where pctThreshold and isIOT
		/// are specified in the DDL.
		/// </summary>
		/// <param name="name">the constraint name.
		/// </param>
		/// <param name="columnNames">list of column names that make up the column group.
		/// </param>
		/// <param name="type">Check, Not Null, Reference, Primary or Unique.
		/// </param>
		/// <param name="vGroup">a specific column group.
		/// </param>
		public OraConstraint(System.String name, System.String[] columnNames, int type, object[] vGroup):base(name)
		{
			// Every column shares the same group values, so all get one threshold and one IOT
			// flag.
			for (int i = 0; i < columnNames.Length; i++)
			{
				addConstraintColumn(new OraColumn(columnNames[i], vGroup));
			}
			cType = type;
		}
		
		/// <summary> Create Orale BaseConstraint Constraint (Column Group, Unique constraint), where pctThreshold and isIOT
		/// are specified in the DDL.
		/// </summary>
		/// <param name="name">the constraint name.
		/// </param>
		/// <param name="columnName">name of the column with the unique constraint.
		/// </param>
		/// <param name="type">Check, Not Null, Reference, Primary or Unique.
		/// </param>
		/// <param name="vGroup">a specific column group.
		/// </param>
		/// <param name="isUnique">Is this column in a composit unique constraint</param>
		public OraConstraint(System.String name, System.String columnName, int type, object[] vGroup, bool isUnique):base(name)
		{
			// Only the single column is marked with the unique flag given.
			OraColumn column = new OraColumn(columnName, vGroup);
			column.IsUnique = isUnique;
			addConstraintColumn(column);
			cType = type;
		}
		
		/// <summary> Create Orale BaseConstraint (Primary, Reference) Constraint
		/// 
		/// </summary>
		/// <param name="name">the constraint name.
		/// </param>
		/// <param name="columnNames">list of column names that compose the foreign key.
		/// </param>
		/// <param name="type">the constraint type.
		/// @since 1.0
		/// </param>
		public OraConstraint(System.String name, System.String[] columnNames, int type):base(name)
		{
			// Columns are added in array order, which is the order the constraint keeps.
			for (int i = 0; i < columnNames.Length; i++)
			{
				addConstraintColumn(new OraColumn(columnNames[i]));
			}
			cType = type;
		}
		
		/// <summary> Add a column, in cnstr_column order, to make up the
		/// BaseConstraint.
		/// </summary>
		/// <param name="columnToAdd">an OraColumn to add.
		/// @since 1.0
		/// </param>
		protected internal virtual void  addConstraintColumn(OraColumn columnToAdd)
		{
			// Columns keep insertion order; nothing stops the same column being added twice.
			vColumnList.Add(columnToAdd);
		}
		
		/// <summary> Get the column at a specific position in the
		/// cnstr_column order.
		/// 
		/// </summary>
		/// <param name="position">the position in the list of columns.
		/// </param>
		/// <returns> <code>OraColumn</code> object if found.
		/// else null.
		/// @since 1.0
		/// </returns>
		protected internal virtual OraColumn getConstraintColumn(int position)
		{
			// An out-of-range position throws ArgumentOutOfRangeException rather than returning
			// null.
			return (OraColumn) vColumnList[position];
		}
	}
}
