/*
 * Holds one database view: its name, its SQL definition, its comment and the column names added in
 * order through putViewColumn.
 */
using System;

namespace com.rational.rose.dm.core.feature.services.engineering.database
{
	
	public class DatabaseView : IDataBaseView
	{
		public virtual System.Collections.IEnumerator ViewColumnNames
		{
			get
			{
				// With no columns added this returns null rather than an empty enumerator, so
				// callers must check before iterating.
				if (vColumnNameList.Count > 0)
					return vColumnNameList.GetEnumerator();
				else
					return null;
			}
			
		}
		public virtual System.String ViewSQLDefinition
		{
			get
			{
				return sqlDefinition;
			}
			
			set
			{
				sqlDefinition = value;
			}
			
		}
		public virtual System.String ViewName
		{
			get
			{
				return viewName;
			}
			
		}
		public virtual System.Collections.ArrayList TriggerList
		{
			get
			{
				// Views carry no triggers: the getter always returns null and the setter discards
				// its value.
				return null;
			}
			
			set
			{
			}
			
		}
		public virtual System.String Comment
		{
			get
			{
				return comment;
			}
			
			set
			{
				comment = value;
			}
			
		}
		private System.String viewName = null;
		private System.Collections.ArrayList vColumnNameList = null;
		private System.String sqlDefinition = null;
		private System.String comment = null;
		
		public DatabaseView(System.String name)
		{
			viewName = name;
			// The field is always null at this point, so every view starts with an empty list and
			// putViewColumn always appends.
			if (vColumnNameList == null)
				vColumnNameList = new System.Collections.ArrayList(10);
		}
		public virtual void  putViewColumn(System.String columnName)
		{
			if (vColumnNameList != null)
				vColumnNameList.Add(columnName);
		}
	}
}
