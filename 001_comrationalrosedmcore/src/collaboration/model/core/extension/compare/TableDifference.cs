/*
 * Groups the differences found for one table under its name. Four lists, for table attribute,
 * column, constraint and trigger differences, are created empty in the constructor. They are
 * filled through the add methods, and the has methods report whether a list holds anything. Two
 * flags record that the table exists on only one side; setDMUnique and setDBUnique only ever set
 * them to true. IsTableISyncItemNeeded starts true.
 */
using System;
using System.Collections;

namespace com.rational.rose.dm.core.collaboration.model.core.extension.compare
{
	public class TableDifference
	{
		public virtual System.Collections.ArrayList TableAttributeDifference
		{
			get
			{
				return vTableAttributeDifference;
			}
			
		}
		public virtual System.Collections.ArrayList ColumnDifference
		{
			get
			{
				return vColumnDifference;
			}
			
		}
		public virtual System.Collections.ArrayList ConstraintDifference
		{
			get
			{
				return vConstraintDifference;
			}
			
		}
		public virtual System.Collections.ArrayList TriggerDifference
		{
			get
			{
				return vTriggerDifference;
			}
			
		}
		public virtual System.String TableName
		{
			get
			{
				return tableName;
			}
			
		}
		public virtual bool IsTableISyncItemNeeded
		{
			set
			{
				isTableISyncItemNeeded = value;
			}
			get
			{
				return isTableISyncItemNeeded;
			}
			
		}
		public virtual System.String ShortenTableName
		{
			get
			{
				return shortTableName;
			}
			
			set
			{
				shortTableName = value;
			}
			
		}
		
		private System.String tableName = null;
		private System.Collections.ArrayList vColumnDifference = null;
		private System.Collections.ArrayList vConstraintDifference = null;
		private System.Collections.ArrayList vTriggerDifference = null;
		private System.Collections.ArrayList vTableAttributeDifference = null;
		private bool dmUnique = false;
		private bool dbUnique = false;
		private bool isTableISyncItemNeeded = true;
		private System.String shortTableName = null;
		
		/// <summary>
		/// ShortenTableName starts equal to the full name until a caller overrides it. The lists
		/// begin with room for ten items but grow as needed.
		/// </summary>
		public TableDifference(System.String tableName)
		{
			this.tableName = tableName;
			this.shortTableName = tableName;
			vTableAttributeDifference = new ArrayList(10);
			vColumnDifference = new ArrayList(10);
			vConstraintDifference = new ArrayList(10);
			vTriggerDifference = new ArrayList(10);
		}
		/// <summary>
		/// Returns true once at least one item is present. The getters hand out the live lists, so
		/// items added directly through them count too.
		/// </summary>
		public virtual bool hasTableAttributeDifference()
		{
			if (vTableAttributeDifference.Count == 0)
				return false;
			return true;
		}
		
		public virtual bool hasColumnDifference()
		{
			if (vColumnDifference.Count == 0)
				return false;
			return true;
		}
		
		public virtual bool hasConstraintDifference()
		{
			if (vConstraintDifference.Count == 0)
				return false;
			return true;
		}
		public virtual bool hasTriggerDifference()
		{
			if (vTriggerDifference.Count == 0)
				return false;
			return true;
		}
		
		/// <summary>
		/// There is no check for null or duplicate entries, and items keep the order in which they
		/// were added.
		/// </summary>
		public virtual void  addTableAttributeDifference(TableAttributeDifference td)
		{
			vTableAttributeDifference.Add(td);
		}
		
		public virtual void  addColumnDifference(ColumnDifference cd)
		{
			vColumnDifference.Add(cd);
		}
		
		public virtual void  addConstraintDifference(ConstraintDifference cd)
		{
			vConstraintDifference.Add(cd);
		}
		public virtual void  addTriggerDifference(TriggerDifference td)
		{
			vTriggerDifference.Add(td);
		}
		
		public virtual void  setDMUnique()
		{
			dmUnique = true;
		}
		
		public virtual void  setDBUnique()
		{
			dbUnique = true;
		}
		
		public virtual bool getDMUnique()
		{
			return dmUnique;
		}
		
		public virtual bool getDBUnique()
		{
			return dbUnique;
		}
	}
}
