using System;

namespace com.rational.rose.dm.core.feature.services.engineering.database
{
	
	/// <summary> Class SSConstraint extends the BaseConstraint class.
	/// <p>
	/// This class holds the SSConstraint objects in Sybase databases. This
	/// class contains an array of constraint column for all the columns in 
	/// the constraint.This array contains objects of type SSColumn.
	/// </summary>
	
	public class SSConstraint:BaseConstraint
	{
		/// <summary> Constraint type codes: check 0, primary key 1, foreign key 2, unique 3 (index
		/// constraints are 4).</summary>
		public const int CHECK_COLUMN_CONS = 0;
		public const int PRIMARY_COLUMN_CONS = 1;
		public const int FOREIGN_COLUMN_CONS = 2;
		public const int UNIQUE_COLUMN_CONS = 3;
		
		/// <summary> Constructor creates an object of type SSConstraint that takes a
		/// contsraint name, a expressionOrColumnName and an type.
		/// </summary>
		/// <param name="name">constraint name.
		/// </param>
		/// <param name="expressionOrColumnName">expressionOrColumnName.
		/// </param>
		/// <param name="type">constraint type.
		/// </param>
		public SSConstraint(System.String name, System.String expressionOrColumnName, int type):base(name)
		{
			// Type 0 is a check constraint: the string is its expression and no column is added.
			// Every other type treats the same string as a single column name.
			if (type == 0)
			{
				expression = expressionOrColumnName;
			}
			else
			{
				addConstraintColumn(new SSColumn(expressionOrColumnName));
			}
			
			// cType is set last in every constructor. The summary writer relies on it to choose
			// between CHECK (0), PRIMARY KEY (1), FOREIGN KEY (2) and UNIQUE (3).
			cType = type;
		}
		
		/// <summary> Constructor creates an object of type SSConstraint that takes a
		/// contsraint name, a ColumnNameParentTableName, a type
		/// and a table name.
		/// </summary>
		/// <param name="name">constraint name.
		/// </param>
		/// <param name="ColumnNameParentTableName">ColumnNameParentTableName.
		/// </param>
		/// <param name="type">constraint type. 
		/// </param>
		/// <param name="tableName">table name. 
		/// </param>
		public SSConstraint(System.String name, System.String[] ColumnNameParentTableName, int type, System.String tableName):base(name)
		{
			// The array is positional: index 0 is the constrained column and index 1 is the parent
			// table name. A shorter array throws.
			SSColumn theColumn = new SSColumn(ColumnNameParentTableName[0]);
			theColumn.TableName = tableName;
			ParentTableName = ColumnNameParentTableName[1];
			addConstraintColumn(theColumn);
			cType = type;
		}
		
		/// <summary> Constructor creates an object of type SSConstraint that takes a
		/// contsraint name an array of ColumnNames, a type, a table name
		/// and a parent table name.
		/// </summary>
		/// <param name="name">constraint name.
		/// </param>
		/// <param name="ColumnNames">ColumnNames.
		/// </param>
		/// <param name="type">constraint type. 
		/// </param>
		/// <param name="tableName">table name. 
		/// </param>
		/// <param name="parentTable">parent table name. 
		/// </param>
		public SSConstraint(System.String name, System.String[] ColumnNames, int type, System.String tableName, System.String parentTable) : base(name)
		{
			for (int i = 0; i < ColumnNames.Length; i++)
			{
				SSColumn theColumn = new SSColumn(ColumnNames[i]);
				theColumn.TableName = tableName;
				// Assigned on every pass, so the parent table is the same for all columns. With an
				// empty ColumnNames array it is never set.
				ParentTableName = parentTable;
				addConstraintColumn(theColumn);
			}
			cType = type;
		}
		
		/// <summary> Constructor creates an object of type SSConstraint that takes a
		/// contsraint name, an array of ColumnNames, a type, an array of fillFactor
		/// and an array of Boolean.
		/// </summary>
		/// <param name="name">constraint name.
		/// </param>
		/// <param name="columnNames">ColumnNames.
		/// </param>	
		/// <param name="type">constraint type.
		/// </param>
		/// <param name="fillFactor">fillFactor.
		/// </param>
		/// <param name="isClustered">isClustered Attribute. 
		/// </param>
		public SSConstraint(System.String name, System.String[] columnNames, int type, int[] fillFactor, bool[] isClustered):base(name)
		{
			// fillFactor and isClustered are indexed in step with columnNames and must be at least
			// as long, or the loop throws.
			for (int i = 0; i < columnNames.Length; i++)
				addConstraintColumn(new SSColumn(columnNames[i], fillFactor[i], isClustered[i]));
			cType = type;
		}
		
		public SSConstraint(System.String name, System.String[] columnNames, int type, int fillFactor, bool isClustered):base(name)
		{
			for (int i = 0; i < columnNames.Length; i++)
				addConstraintColumn(new SSColumn(columnNames[i], fillFactor, isClustered));
			cType = type;
		}
		
		public SSConstraint(System.String name, System.String[] columnNames, int type, System.Object[] vGroup):base(name)
		{
			// vGroup is read as consecutive pairs, one per column: fill factor then clustered
			// flag. For example, 3 columns need 6 entries, with column 2 reading entries 4 and 5.
			int j = 0;
			for (int i = 0; i < columnNames.Length; i++)
			{
				System.Object[] tmp2 = new System.Object[2];
				tmp2[0] = vGroup[j];
				j++;
				tmp2[1] = vGroup[j];
				// A fresh two-element array is built per column because the SSColumn constructor
				// always reads indexes 0 and 1.
				addConstraintColumn(new SSColumn(columnNames[i], tmp2));
				j++;
			}
			cType = type;
		}
		
		public SSConstraint(System.String name, System.String columnName, int type, System.Object[] vGroup):base(name)
		{
			// This whole vGroup goes to one column, so only its first two entries are used.
			addConstraintColumn(new SSColumn(columnName, vGroup));
			cType = type;
		}
		
		public SSConstraint(System.String name, System.String[] columnNames, int type):base(name)
		{
			for (int i = 0; i < columnNames.Length; i++)
				addConstraintColumn(new SSColumn(columnNames[i]));
			cType = type;
		}
		
		/// <summary> Constructor creates an object of type SSConstraint that takes a
		/// contsraint name, a columnName, a type, a fillFactor, an isClustered
		/// attribute and an isUnique attribute.
		/// </summary>
		/// <param name="name">constraint name.
		/// </param>
		/// <param name="columnName">columnName.
		/// </param>	
		/// <param name="type">constraint type.
		/// </param>
		/// <param name="fillFactor">fillFactor.
		/// </param>
		/// <param name="isClustered">isClustered Attribute.
		/// </param>
		///  	<param name="isUnique">isUnique Attribute. 
		/// </param>
		public SSConstraint(System.String name, System.String columnName, int type, int fillFactor, bool isClustered, bool isUnique):base(name)
		{
			SSColumn column = new SSColumn(columnName, fillFactor, isClustered);
			// Uniqueness is set on the column rather than the constraint, and only this
			// constructor sets it.
			column.IsUnique = isUnique;
			addConstraintColumn(column);
			cType = type;
		}
		
		/// <summary> This method adds a type of SSColumn(a column) to the column list. 
		/// </summary>	
		/// <param name="columnToAdd">column to add.
		/// </param>
		protected internal virtual void  addConstraintColumn(SSColumn columnToAdd)
		{
			// The order of addition is the column order. getConstraintColumn and the summary
			// writer read the columns back by position.
			vColumnList.Add(columnToAdd);
		}
		
		/// <summary> This method gets an object of type SSColumn(a column) from a
		/// position in the index of constraint column list. 
		/// </summary>
		/// <param name="position">the index position.
		/// </param>
		protected internal virtual SSColumn getConstraintColumn(int position)
		{
			return (SSColumn) vColumnList[position];
		}
	}
}
