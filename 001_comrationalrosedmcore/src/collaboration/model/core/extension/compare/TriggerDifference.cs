/*
 * Turns one trigger, compared between a source side written to DMValue and a target side written
 * to DBValue, into ISyncItem rows tagged with AttributeType codes 35 to 45. The constructor flags
 * the missing side and reads a database type from whichever trigger it can reach; that type later
 * decides whether timing rows are written. writeTriggerUnique lists the attributes of a trigger
 * present on one side only. writeTriggerDifference compares both triggers field by field and adds
 * rows only for differences, apart from the name row. Rows carry the TableName and
 * ShortenTableName set on this object, not values read from the trigger.
 */
using System;
using System.Collections;
using com.rational.rose.dm.core.feature.invocation.construction;
using com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data;

namespace com.rational.rose.dm.core.collaboration.model.core.extension.compare
{
	public class TriggerDifference : ElementDifference
	{
		public const int SRC_UNIQUE = 1;
		public const int TRG_UNIQUE = 2;
		
		private ITrigger srcTrigger = null;
		private ITrigger trgTrigger = null;
		/// <summary>
		/// The constructor does not fill this in, so TableName should be set before writing rows;
		/// otherwise the items get a null table name.
		/// </summary>
		private System.String tableName = null;
		internal bool sourceUnique = false;
		internal bool targetUnique = false;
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
		public virtual ITrigger SrcTrigger
		{
			get
			{
				return srcTrigger;
			}
			
		}
		public virtual ITrigger TrgTrigger
		{
			get
			{
				return trgTrigger;
			}
			
		}
		
		private TriggerLabel label;
		private UtilityForCompare util;
		
		/// <summary>
		/// Holds the database type code found through a trigger's owning schema, with 0 meaning
		/// none was found. The values 6, 7, 8 and 12 switch off the code 39 timing row in both
		/// write methods.
		/// </summary>
		private sbyte dbType;
		
		private void  InitBlock()
		{
			label = new TriggerLabel(this);
			this.util = new UtilityForCompare();
			dbType = 0;
		}
		
		/// <summary>
		/// A null source marks the target unique and a null target marks the source unique. The
		/// source trigger is asked for the database type first, and the target is consulted only
		/// while dbType is still 0, so the source wins when both resolve. A non-null trigger needs
		/// an owning entity and schema, because both are dereferenced without checks; only a null
		/// database is tolerated.
		/// </summary>
		public TriggerDifference(ITrigger srcTrigger, ITrigger trgTrigger, com.rational.rose.dm.core.feature.invocation.construction.ICompareWizardInteraction wizardInteraction):base(wizardInteraction)
		{
			InitBlock();
			if (srcTrigger == null)
			{
				targetUnique = true;
			}
			if (trgTrigger == null)
			{
				sourceUnique = true;
			}
			this.srcTrigger = srcTrigger;
			this.trgTrigger = trgTrigger;
			if (srcTrigger != null && dbType == 0)
			{
				//try to get db type from source trigger's parent schema
				IDatabase db = srcTrigger.getOwningEntity().getOwningSchema().OwningDatabase;
				if (db != null)
					dbType = db.DatabaseType;
			}
			if (trgTrigger != null && dbType == 0)
			{
				//try to get db type from target trigger's parent schema
				IDatabase db = trgTrigger.getOwningEntity().getOwningSchema().OwningDatabase;
				if (db != null)
					dbType = db.DatabaseType;
			}
		}
		
		/// <summary>
		/// Uses the target trigger when TargetUnique is true and the source trigger otherwise. The
		/// name, event list and row-or-statement rows are added every time. The comment row depends
		/// on CommentsIncluded and the timing row on dbType. Rows for the action body, the
		/// referencing names and the when clause appear only for non-empty strings. There is no
		/// catch here, so a null trigger or a null string property throws to the caller.
		/// </summary>
		public virtual System.Collections.ArrayList writeTriggerUnique()
		{
			System.Collections.ArrayList v = new ArrayList(10);
			ITrigger tmpT = null;
			//write diff for whole triggers
			if (TargetUnique)
			{
				tmpT = TrgTrigger;
			}
			else
			{
				tmpT = SrcTrigger;
			}
			ISyncItem i = new SyncItem(tmpT.getName());
			i.TableName = TableName;
			i.ShortenName = tmpT.ShortenName;
			i.ShortenTableName = ShortenTableName;
			i.AttributeType = 35;
			if (TargetUnique)
				i.DBValue = tmpT.getName();
			else
				i.DMValue = tmpT.getName();
			v.Add(i);
			// The comment row is added whenever CommentsIncluded is set, even for an empty or null
			// comment.
			if (CommentsIncluded)
			{
				i = new SyncItem(tmpT.getName());
				i.TableName = TableName;
				i.ShortenName = tmpT.ShortenName;
				i.ShortenTableName = ShortenTableName;
				i.AttributeType = 36;
				if (TargetUnique)
					i.DBValue = tmpT.getComment();
				else
					i.DMValue = tmpT.getComment();
				v.Add(i);
			}
			i = new SyncItem(tmpT.getName());
			i.TableName = TableName;
			i.ShortenName = tmpT.ShortenName;
			i.ShortenTableName = ShortenTableName;
			i.AttributeType = 37;
			// Builds a comma-separated list in the fixed order Delete, Update, Insert. For
			// example, update and insert events give "Update, Insert". A trigger with no events
			// gives an empty string, which is still reported.
			System.String eventType = "";
			if (tmpT.DeleteEvent)
				eventType += "Delete";
			if (tmpT.UpdateEvent)
				if (!eventType.Equals(""))
					eventType += ", Update";
				else
					eventType += "Update";
			if (tmpT.InsertEvent)
				if (!eventType.Equals(""))
					eventType += ", Insert";
				else
					eventType += "Insert";
			if (TargetUnique)
				i.DBValue = eventType;
			else
				i.DMValue = eventType;
			v.Add(i);
			if (!tmpT.ActionBody.Equals(""))
			{
				i = new SyncItem(tmpT.getName());
				i.TableName = TableName;
				i.ShortenName = tmpT.ShortenName;
				i.ShortenTableName = ShortenTableName;
				i.AttributeType = 38;
				if (TargetUnique)
					i.DBValue = tmpT.ActionBody;
				else
					i.DMValue = tmpT.ActionBody;
				v.Add(i);
			}
			
			// The timing row is skipped for database types 6, 7, 8 and 12. A TriggerType other
			// than 0, 1 or 2 leaves the value empty.
			if (dbType != 6 && dbType != 7 && dbType != 8 && dbType != 12)
			{
				i = new SyncItem(tmpT.getName());
				i.TableName = TableName;
				i.ShortenName = tmpT.ShortenName;
				i.ShortenTableName = ShortenTableName;
				i.AttributeType = 39;
				System.String val_Renamed = "";
				switch (tmpT.TriggerType)
				{
					
					case 0: 
						val_Renamed += "After";
						break;
					
					case 1: 
						val_Renamed += "Before";
						break;
					
					case 2: 
						val_Renamed += "Instead Of";
						break;
					}
				if (TargetUnique)
					i.DBValue = val_Renamed;
				else
					i.DMValue = val_Renamed;
				v.Add(i);
			}
			if (!tmpT.ReferenceOldRow.Equals(""))
			{
				i = new SyncItem(tmpT.getName());
				i.TableName = TableName;
				i.ShortenName = tmpT.ShortenName;
				i.ShortenTableName = ShortenTableName;
				i.AttributeType = 40;
				if (TargetUnique)
					i.DBValue = tmpT.ReferenceOldRow;
				else
					i.DMValue = tmpT.ReferenceOldRow;
				v.Add(i);
			}
			if (!tmpT.ReferenceNewRow.Equals(""))
			{
				i = new SyncItem(tmpT.getName());
				i.TableName = TableName;
				i.ShortenName = tmpT.ShortenName;
				i.ShortenTableName = ShortenTableName;
				i.AttributeType = 41;
				if (TargetUnique)
					i.DBValue = tmpT.ReferenceNewRow;
				else
					i.DMValue = tmpT.ReferenceNewRow;
				v.Add(i);
			}
			if (!tmpT.ReferenceOldTable.Equals(""))
			{
				i = new SyncItem(tmpT.getName());
				i.TableName = TableName;
				i.ShortenName = tmpT.ShortenName;
				i.ShortenTableName = ShortenTableName;
				i.AttributeType = 42;
				if (TargetUnique)
					i.DBValue = tmpT.ReferenceOldTable;
				else
					i.DMValue = tmpT.ReferenceOldTable;
				v.Add(i);
			}
			if (!tmpT.ReferenceNewTable.Equals(""))
			{
				i = new SyncItem(tmpT.getName());
				i.TableName = TableName;
				i.ShortenName = tmpT.ShortenName;
				i.ShortenTableName = ShortenTableName;
				i.AttributeType = 43;
				if (TargetUnique)
					i.DBValue = tmpT.ReferenceNewTable;
				else
					i.DMValue = tmpT.ReferenceNewTable;
				v.Add(i);
			}
			// Exactly one code 44 row is added: "Row" for a row-level trigger and "Statement"
			// otherwise.
			if (tmpT.Row)
			{
				i = new SyncItem(tmpT.getName());
				i.TableName = TableName;
				i.ShortenName = tmpT.ShortenName;
				i.ShortenTableName = ShortenTableName;
				i.AttributeType = 44;
				if (TargetUnique)
					i.DBValue = "Row";
				else
					i.DMValue = "Row";
				v.Add(i);
			}
			else
			{
				i = new SyncItem(tmpT.getName());
				i.TableName = TableName;
				i.ShortenName = tmpT.ShortenName;
				i.ShortenTableName = ShortenTableName;
				i.AttributeType = 44;
				if (TargetUnique)
					i.DBValue = "Statement";
				else
					i.DMValue = "Statement";
				v.Add(i);
			}
			if (!tmpT.WhenClause.Equals(""))
			{
				i = new SyncItem(tmpT.getName());
				i.TableName = TableName;
				i.ShortenName = tmpT.ShortenName;
				i.ShortenTableName = ShortenTableName;
				i.AttributeType = 45;
				if (TargetUnique)
					i.DBValue = tmpT.WhenClause;
				else
					i.DMValue = tmpT.WhenClause;
				v.Add(i);
			}
			
			
			return v;
		}
		
		/// <summary>
		/// SrcTrigger is the DM side and TrgTrigger the DB side, and both must be non-null. The
		/// name row is added whether or not the names differ. Each later attribute gets a row only
		/// when the sides disagree, with the target value in DBValue and the source value in
		/// DMValue. String checks are exact and case-sensitive and call Equals on the source value,
		/// so a null there throws.
		/// </summary>
		public virtual System.Collections.ArrayList writeTriggerDifference()
		{
			System.Collections.ArrayList v = new ArrayList(10);
			
			ITrigger dmT = SrcTrigger;
			ITrigger dbT = TrgTrigger;
			
			ISyncItem i = new SyncItem(dmT.getName());
			i.TableName = TableName;
			i.ShortenName = dmT.ShortenName;
			i.ShortenTableName = ShortenTableName;
			i.AttributeType = 35;
			
			i.DBValue = dbT.getName();
			i.DMValue = dmT.getName();
			
			v.Add(i);
			
			if (!dmT.getComment().Equals(dbT.getComment()) && CommentsIncluded)
			{
				i = new SyncItem(dmT.getName());
				i.TableName = TableName;
				i.ShortenName = dmT.ShortenName;
				i.ShortenTableName = ShortenTableName;
				i.AttributeType = 36;
				i.DBValue = dbT.getComment();
				i.DMValue = dmT.getComment();
				
				v.Add(i);
			}
			
			// Both event lists are built the same way, so comparing the strings compares the three
			// event flags. For example, Delete plus Insert against Insert alone gives "Delete,
			// Insert" versus "Insert".
			System.String srcValue = "";
			System.String trgValue = "";
			if (dmT.DeleteEvent)
				srcValue += "Delete";
			if (dmT.UpdateEvent)
				if (!srcValue.Equals(""))
					srcValue += ", Update";
				else
					srcValue += "Update";
			if (dmT.InsertEvent)
				if (!srcValue.Equals(""))
					srcValue += ", Insert";
				else
					srcValue += "Insert";
			
			if (dbT.DeleteEvent)
				trgValue += "Delete";
			if (dbT.UpdateEvent)
				if (!trgValue.Equals(""))
					trgValue += ", Update";
				else
					trgValue += "Update";
			if (dbT.InsertEvent)
				if (!trgValue.Equals(""))
					trgValue += ", Insert";
				else
					trgValue += "Insert";
			
			if (!srcValue.Equals(trgValue))
			{
				i = new SyncItem(dmT.getName());
				i.TableName = TableName;
				i.ShortenName = dmT.ShortenName;
				i.ShortenTableName = ShortenTableName;
				i.AttributeType = 37;
				i.DBValue = trgValue;
				i.DMValue = srcValue;
				v.Add(i);
			}
			// Type names come from availableTriggerTypeNames indexed by TriggerType, so they read
			// in capitals here, unlike the mixed-case words writeTriggerUnique writes. A type
			// difference is not reported for database types 6, 7, 8 or 12.
			if (dmT.TriggerType != dbT.TriggerType)
			{
				if (dbType != 6 && dbType != 7 && dbType != 8 && dbType != 12)
				{
					
					i = new SyncItem(dmT.getName());
					i.TableName = TableName;
					i.ShortenName = dmT.ShortenName;
					i.ShortenTableName = ShortenTableName;
					i.AttributeType = 39;
					i.DBValue = availableTriggerTypeNames[(int) dbT.TriggerType];
					i.DMValue = availableTriggerTypeNames[(int) dmT.TriggerType];
					v.Add(i);
				}
			}
			if (!dmT.ActionBody.Equals(dbT.ActionBody))
			{
				i = new SyncItem(dmT.getName());
				i.TableName = TableName;
				i.ShortenName = dmT.ShortenName;
				i.ShortenTableName = ShortenTableName;
				i.AttributeType = 38;
				i.DBValue = dbT.ActionBody;
				i.DMValue = dmT.ActionBody;
				v.Add(i);
			}
			if (!dmT.ReferenceOldRow.Equals(dbT.ReferenceOldRow))
			{
				i = new SyncItem(dmT.getName());
				i.TableName = TableName;
				i.ShortenName = dmT.ShortenName;
				i.ShortenTableName = ShortenTableName;
				i.AttributeType = 40;
				i.DBValue = dbT.ReferenceOldRow;
				i.DMValue = dmT.ReferenceOldRow;
				v.Add(i);
			}
			if (!dmT.ReferenceNewRow.Equals(dbT.ReferenceNewRow))
			{
				i = new SyncItem(dmT.getName());
				i.TableName = TableName;
				i.ShortenName = dmT.ShortenName;
				i.ShortenTableName = ShortenTableName;
				i.AttributeType = 41;
				i.DBValue = dbT.ReferenceNewRow;
				i.DMValue = dmT.ReferenceNewRow;
				v.Add(i);
			}
			if (!dmT.ReferenceOldTable.Equals(dbT.ReferenceOldTable))
			{
				i = new SyncItem(dmT.getName());
				i.TableName = TableName;
				i.ShortenName = dmT.ShortenName;
				i.ShortenTableName = ShortenTableName;
				i.AttributeType = 42;
				i.DBValue = dbT.ReferenceOldTable;
				i.DMValue = dmT.ReferenceOldTable;
				v.Add(i);
			}
			if (!dmT.ReferenceNewTable.Equals(dbT.ReferenceNewTable))
			{
				i = new SyncItem(dmT.getName());
				i.TableName = TableName;
				i.ShortenName = dmT.ShortenName;
				i.ShortenTableName = ShortenTableName;
				i.AttributeType = 43;
				i.DBValue = dbT.ReferenceNewTable;
				i.DMValue = dmT.ReferenceNewTable;
				v.Add(i);
			}
			// Only the row-versus-statement flag is compared, and it is written as "Row" or
			// "Statement" on both sides.
			if (dmT.Row != dbT.Row)
			{
				i = new SyncItem(dmT.getName());
				i.TableName = TableName;
				i.ShortenName = dmT.ShortenName;
				i.ShortenTableName = ShortenTableName;
				i.AttributeType = 44;
				i.DBValue = (dbT.Row)?"Row":"Statement";
				i.DMValue = (dmT.Row)?"Row":"Statement";
				v.Add(i);
			}
			if (!dmT.WhenClause.Equals(dbT.WhenClause))
			{
				i = new SyncItem(dmT.getName());
				i.TableName = TableName;
				i.ShortenName = dmT.ShortenName;
				i.ShortenTableName = ShortenTableName;
				i.AttributeType = 45;
				i.DBValue = dbT.WhenClause;
				i.DMValue = dmT.WhenClause;
				v.Add(i);
			}
			return v;
		}
		
		/// <summary>
		/// Indexed by TriggerType 0, 1 and 2, in the same order as the cases in
		/// writeTriggerUnique's switch.
		/// </summary>
		private static readonly System.String[] availableTriggerTypeNames = new System.String[]{"AFTER", "BEFORE", "INSTEAD OF"};
		
		/// <summary>
		/// Only keeps a reference back to the TriggerDifference that created it.
		/// </summary>
		private class TriggerLabel:IEntityDescriptionEnum
		{
			private void  InitBlock(TriggerDifference enclosingInstance)
			{
				this.enclosingInstance = enclosingInstance;
			}
			public TriggerDifference Enclosing_Instance
			{
				get
				{
					return enclosingInstance;
				}
				
			}
			private TriggerDifference enclosingInstance;
			public TriggerLabel(TriggerDifference enclosingInstance)
			{
				InitBlock(enclosingInstance);
			}
		}
	}
}
