/*
 * Turns one table, compared on two sides, into a list of ISyncItem rows that pair a DB-side value
 * with a DM-side value. The constructor records which side is missing. writeTableUnique handles a
 * table found on one side only, and writeTableDifference needs both tables. Both methods tag each
 * row with an AttributeType code: 0 for the name, 1 for the comment and 2 for the tablespace. Both
 * also copy the ShortenTableName set beforehand onto every row.
 */
using System;
using System.Collections;
using com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data;

namespace com.rational.rose.dm.core.collaboration.model.core.extension.compare
{
	public class TableAttributeDifference : ElementDifference
	{
		public const int SRC_UNIQUE = 1;
		public const int TRG_UNIQUE = 2;
		
		
		
		/// <summary>
		/// Either table may be null, and a null side is what marks the other side as unique.
		/// </summary>
		private ITable sourceTable = null, targetTable = null;
		private System.String tableName = null;
		private bool sourceUnique = false;
		private bool targetUnique = false;
		private bool tableCommentDifferent = false;
		private System.String tableSrcComment = null;
		private System.String tableTrgComment = null;
		/// <summary>
		/// Stays null until set through ShortenTableName, and the write methods copy it into each
		/// item they build.
		/// </summary>
		private System.String shortTableName = null;
		
		public virtual System.String TableName
		{
			get
			{
				return tableName;
			}
			
			set
			{
				tableName = value;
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
		public virtual ITable SrcTable
		{
			get
			{
				return sourceTable;
			}
			
		}
		public virtual ITable TrgTable
		{
			get
			{
				return targetTable;
			}
			
		}
		public virtual bool SourceUnique
		{
			get
			{
				return sourceUnique;
			}
			
		}
		public virtual bool TargetUnique
		{
			get
			{
				return targetUnique;
			}
			
		}
		
		private ColumnLabel label;
        private UtilityForCompare util;

        private void InitBlock()
        {
            label = new ColumnLabel(this);
            this.util = new UtilityForCompare();
        }
		
		/// <summary>
		/// A null srcTab marks the target as unique and a null trgTab marks the source as unique,
		/// so two nulls set both flags. The tables are stored as given, so SrcTable or TrgTable may
		/// return null.
		/// </summary>
		public TableAttributeDifference(ITable srcTab, ITable trgTab, com.rational.rose.dm.core.feature.invocation.construction.ICompareWizardInteraction wizard):base(wizard)
		{
            InitBlock();
			if (srcTab == null)
			{
				targetUnique = true;
			}
			if (trgTab == null)
			{
				sourceUnique = true;
			}
			sourceTable = srcTab;
			targetTable = trgTab;
		}
		
		/// <summary>
		/// Reads TrgTable when TargetUnique is true and SrcTable otherwise. Its values go into
		/// DBValue for the target side or DMValue for the source side, and the other value is left
		/// unset. Any exception ends the work and the rows gathered so far are returned, so a null
		/// table yields an empty list.
		/// </summary>
		public virtual System.Collections.ArrayList writeTableUnique()
		{
			System.Collections.ArrayList v = new ArrayList(10);
			ITable tmpT = null;
			
			try
			{
				
				//write diff for whole columns
				if (TargetUnique)
				{
					tmpT = TrgTable;
				}
				else
				{
					tmpT = SrcTable;
				}
				
				ISyncItem i = new SyncItem(tmpT.getName());
				i.TableName = tmpT.getName();
				i.ShortenName = tmpT.ShortenName;
				i.ShortenTableName = ShortenTableName;
				if (TargetUnique)
					i.DBValue = tmpT.getName();
				else
					i.DMValue = tmpT.getName();
				i.AttributeType = 0;
				
				v.Add(i);
				// A comment row is added only when a comment exists and the inherited
				// CommentsIncluded flag is set.
				if ((System.Object) tmpT.getComment() != null && CommentsIncluded)
				{
					i = new SyncItem(tmpT.getName());
					i.TableName = tmpT.getName();
					i.ShortenName = tmpT.ShortenName;
					i.ShortenTableName = ShortenTableName;
					if (TargetUnique)
						i.DBValue = tmpT.getComment();
					else
						i.DMValue = tmpT.getComment();
					i.AttributeType = 1;
					
					v.Add(i);
				}
				// Both the tablespace and its name must be present, otherwise no code 2 row is
				// added.
				if (tmpT.AssociatedTableSpace != null && (System.Object) tmpT.AssociatedTableSpace.getName() != null)
				{
					i = new SyncItem(tmpT.getName());
					i.TableName = tmpT.getName();
					i.ShortenName = tmpT.ShortenName;
					i.ShortenTableName = ShortenTableName;
					if (TargetUnique)
						i.DBValue = tmpT.AssociatedTableSpace.getName();
					else
						i.DMValue = tmpT.AssociatedTableSpace.getName();
					i.AttributeType = 2;
					
					v.Add(i);
				}
			}
			catch (System.Exception)
			{
			}
			return v;
		}
		
		/// <summary>
		/// SrcTable is the DM side and TrgTable the DB side. The name row is added even when the
		/// names match, while comment and tablespace rows are added only when they differ. If
		/// either table is null, the first getName call on it throws, the catch swallows the
		/// exception and an empty list comes back.
		/// </summary>
		public virtual System.Collections.ArrayList writeTableDifference()
		{
			System.Collections.ArrayList v = new ArrayList(10);
			ITable dmT = null;
			ITable dbT = null;
			
			try
			{
				
				dbT = TrgTable;
				dmT = SrcTable;
				
				
				ISyncItem i = new SyncItem(dmT.getName());
				i.TableName = dmT.getName();
				i.ShortenName = dmT.ShortenName;
				i.ShortenTableName = ShortenTableName;
				
				i.DBValue = dbT.getName();
				i.DMValue = dmT.getName();
				
				i.AttributeType = 0;
				
				v.Add(i);
				// The comparison is exact and case-sensitive. A null DM comment throws here, and
				// the method returns just the name row.
				if (!dmT.getComment().Equals(dbT.getComment()) && CommentsIncluded == true)
				{
					i = new SyncItem(dmT.getName());
					i.TableName = dmT.getName();
					i.ShortenName = dmT.ShortenName;
					i.ShortenTableName = ShortenTableName;
					
					i.DBValue = dbT.getComment();
					i.DMValue = dmT.getComment();
					
					i.AttributeType = 1;
					
					v.Add(i);
				}
				// When both tablespaces are present, a row is added only if their names differ.
				if (dmT.AssociatedTableSpace != null && dbT.AssociatedTableSpace != null)
				{
					if (!dmT.AssociatedTableSpace.getName().Equals(dbT.AssociatedTableSpace.getName()))
					{
						i = new SyncItem(dmT.getName());
						i.TableName = dmT.getName();
						i.ShortenName = dmT.ShortenName;
						i.ShortenTableName = ShortenTableName;
						i.AttributeType = 2;
						
						i.DBValue = dbT.AssociatedTableSpace.getName();
						i.DMValue = dmT.AssociatedTableSpace.getName();
						v.Add(i);
					}
				}
				else if (dmT.AssociatedTableSpace != null || dbT.AssociatedTableSpace != null)
				{
					i = new SyncItem(dmT.getName());
					i.TableName = dmT.getName();
					i.ShortenName = dmT.ShortenName;
					i.ShortenTableName = ShortenTableName;
					i.AttributeType = 2;
					
					if (dbT.AssociatedTableSpace != null)
						i.DBValue = dbT.AssociatedTableSpace.getName();
					if (dmT.AssociatedTableSpace != null)
						i.DMValue = dmT.AssociatedTableSpace.getName();
					v.Add(i);
				}
			}
			catch (System.Exception)
			{
			}
			return v;
		}
		/// <summary>
		/// Only keeps a reference to the TableAttributeDifference that created it.
		/// </summary>
		private class ColumnLabel:IEntityDescriptionEnum
		{
			private void  InitBlock(TableAttributeDifference enclosingInstance)
			{
				this.enclosingInstance = enclosingInstance;
			}
			public TableAttributeDifference Enclosing_Instance
			{
				get
				{
					return enclosingInstance;
				}
				
			}
			private TableAttributeDifference enclosingInstance;
			public ColumnLabel(TableAttributeDifference enclosingInstance)
			{
				InitBlock(enclosingInstance);
			}
		}
	}
}
