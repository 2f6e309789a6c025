/*
 * Describes one DB2 constraint or index on a table. It holds a type code from the nested constants
 * and either a check expression or an ordered list of member columns built as DB261Column objects.
 * Each constructor fills the columns for its kind of constraint and sets the type code last. The
 * database service reads the code and the columns back when it writes its dump, casting each
 * stored column to DB261Column.
 */
namespace com.rational.rose.dm.core.feature.services.engineering.database
{

	/// <summary>
	/// Title:        DB261Constraint
	/// Description:  Utility class to read DB2 schema information.
	/// </summary>
	public class DB261Constraint:BaseConstraint
	{
		/// <summary> Constraint type codes: check 0, primary key 1, referential 2, unique 3, index 4.</summary>
		public struct IConstraintTypeEnum_Fields
		{
			public const int CHECK_TYPE_CONSTRAINT = 0;
			public const int PRIMARY_TYPE_CONSTRAINT = 1;
			public const int REFERENTIAL_CONSTRAINT = 2;
			public const int UNIQUE_TYPE_CONSTRAINT = 3;
			public const int INDEX_TYPE = 4;
		}
		/// <summary>
		/// Short aliases for the four kinds the dump writes out. The index code 4 has no alias
		/// here.
		/// </summary>
		internal const int CHECK = IConstraintTypeEnum_Fields.CHECK_TYPE_CONSTRAINT;
		internal const int PKEY = IConstraintTypeEnum_Fields.PRIMARY_TYPE_CONSTRAINT;
		internal const int FKEY = IConstraintTypeEnum_Fields.REFERENTIAL_CONSTRAINT;
		internal const int UNIQUE = IConstraintTypeEnum_Fields.UNIQUE_TYPE_CONSTRAINT;

		public DB261Constraint(string name, string expressionOrColumnName, int type):base(name)
		{
			// Only a CHECK keeps the string as an expression; for any other code the same string
			// is taken as the name of a single member column.
			if (type == CHECK)
			{
				this.expression = expressionOrColumnName;
			}
			else
			{
				this.addConstraintColumn(new DB261Column(expressionOrColumnName));
			}
			this.cType = type;
		}

		/// <summary>
		/// Builds a one-column constraint whose column carries pctThreshold as its free-space
		/// percentage and isIOT as its clustering flag.
		/// </summary>
		public DB261Constraint(string name, string columnName, int type, int pctThreshold, bool isIOT):base(name)
		{
			this.addConstraintColumn(new DB261Column(columnName, pctThreshold, isIOT));
			// PKEY Threshold could be only one!!!
			this.cType = type;
		}

		public DB261Constraint(string name, string[] columnNames, int type, object[] vGroup):base(name)
		{
			// Every column gets the same vGroup values, so all members share one free-space
			// percentage and one clustering flag.
			for (int i = 0; i < columnNames.Length; ++i)
			{
				this.addConstraintColumn(new DB261Column(columnNames[i], vGroup));
			}
			this.cType = type;
		}

		public DB261Constraint(string name, string[] columnName, int type, object[] vGroup, bool isUnique):base(name)
		{
			for (int i = 0; i < columnName.Length; ++i)
			{
				DB261Column aCol = new DB261Column(columnName[i], vGroup);
				aCol.IsUnique = isUnique;
				this.addConstraintColumn(aCol);
			}
			this.cType = type;
		}

		// for foreign key constraint
		public DB261Constraint(string name, string[] columnNames, string parentTableName, int type, string childTableName):base(name)
		{
			this.ParentTableName = parentTableName;
			for (int i = 0; i < columnNames.Length; ++i)
			{
				DB261Column aCol = new DB261Column(columnNames[i]);
				// Member columns are tagged with the child table, while the parent table is kept
				// on the constraint itself.
				aCol.TableName = childTableName;
				this.addConstraintColumn(aCol);
			}
			this.cType = type;
		}

        protected internal virtual void addConstraintColumn(DB261Column columnToAdd)
        {
            vColumnList.Add(columnToAdd);
        }

        protected internal virtual DB261Column getConstraintColumn(int position)
        {
            // Position is zero-based, in the order columns were added through addConstraintColumn.
            return (DB261Column) vColumnList[position];
        }
    }
}
