/*
 * Holds one foreign-key relationship: the primary and foreign table names, lists of primary and
 * foreign key columns, update and delete rules, and optional parent and child roles. It can be
 * built whole through a constructor or filled step by step: storeTable takes the first two
 * distinct table names and putColumn sorts each column by its table.
 */
namespace com.rational.rose.dm.core.feature.services.engineering.database
{
	
	using REAL = System.Double;
	public class Relationship
	{
		/// <summary> Deferrability of a foreign key, as OLE DB numbers it (3: not deferrable); the DB2
		/// OS/390 reader gives it as the update rule, where 3 is also NO ACTION.</summary>
		public struct IDeffermentEnum_Fields
		{
			public const int NOT_DEFERRABLE_IMMEDIATE = 3;
		}

		/// <summary>
		/// Every relationship reports itself as non-identifying.
		/// </summary>
		virtual protected internal bool Identifying
		{
			get
			{
				return false;
			}
			
		}
		virtual protected internal int UpdateRule
		{
			get
			{
				return updateRule;
			}
			
		}
		virtual protected internal int DeleteRule
		{
			get
			{
				return deleteRule;
			}
			
		}
		
		public System.String theRelationshipName;
		public System.String thePrimaryTable;
		public System.String theForeignTable;
		public System.Collections.ArrayList vForeignKeys;
		public System.Collections.ArrayList vPrimaryKeys;
		protected internal int updateRule;
		protected internal int deleteRule;
		
		public ParentRole parent_role;
		public ChildRole child_role;
		
		public Relationship(System.String relationshipName, System.String primaryTable, System.String foreignTable, System.String primaryKey, System.String foreignKey, int ruleUpdate, int ruleDelete)
		{
			InitBlock();
			theRelationshipName = relationshipName;
			thePrimaryTable = primaryTable;
			theForeignTable = foreignTable;
			vPrimaryKeys.Add(primaryKey);
			vForeignKeys.Add(foreignKey);
			updateRule = ruleUpdate;
			deleteRule = ruleDelete;
		}
		/// <summary>
		/// The caller's lists are stored, not copied, so later changes through either reference
		/// show in both. The update and delete rules stay 0.
		/// </summary>
		public Relationship(System.String relationshipName, System.String primaryTable, System.String foreignTable, System.Collections.ArrayList primaryKeys, System.Collections.ArrayList foreignKeys)
		{
			InitBlock();
			theRelationshipName = relationshipName;
			thePrimaryTable = primaryTable;
			theForeignTable = foreignTable;
			vPrimaryKeys = primaryKeys;
			vForeignKeys = foreignKeys;
		}
		public Relationship(System.String relationshipName)
		{
			InitBlock();
			theRelationshipName = relationshipName;
		}
		public Relationship(ParentRole parentR, ChildRole childR)
		{
			InitBlock();
			
			parent_role = parentR;
			child_role = childR;
		}
		/// <summary>
		/// The first unseen name fills the primary slot and the second fills the foreign slot;
		/// repeats and any third name are ignored. For example, A, A, B, C gives primary A and
		/// foreign B.
		/// </summary>
		public virtual void  storeTable(System.String tableName)
		{
			if ((thePrimaryTable != null) && (thePrimaryTable.Equals(tableName)) || (theForeignTable != null) && (theForeignTable.Equals(tableName)))
			{
				return ;
			}
			
			if (thePrimaryTable == null)
			{
				thePrimaryTable = tableName;
			}
			else if (theForeignTable == null)
			{
				theForeignTable = tableName;
			}
			
			return ;
		}
		/// <summary>
		/// If the new foreign table is the current primary, the old foreign table moves into the
		/// primary slot. For example, primary A and foreign B followed by storeForeignTable("A")
		/// gives primary B and foreign A.
		/// </summary>
		public virtual void  storeForeignTable(System.String tableName)
		{
			if (thePrimaryTable.Equals(tableName))
			{
				thePrimaryTable = theForeignTable;
			}
			
			theForeignTable = tableName;
		}
		/// <summary>
		/// Columns of any other table, including a null name, go to the primary list. The foreign
		/// table must therefore be set before foreign columns are added.
		/// </summary>
		public virtual void  putColumn(System.String tableName, System.String columnName)
		{
			if (tableName != null && tableName.Equals(theForeignTable))
			{
				vForeignKeys.Add(columnName);
			}
			else
			{
				vPrimaryKeys.Add(columnName);
			}
		}
		/// <summary>
		/// Every constructor calls this first, so both lists are never null unless a caller passes
		/// null lists to the list constructor.
		/// </summary>
		private void  InitBlock()
		{
			vForeignKeys = new System.Collections.ArrayList(10);
			vPrimaryKeys = new System.Collections.ArrayList(10);
		}
	}
}
