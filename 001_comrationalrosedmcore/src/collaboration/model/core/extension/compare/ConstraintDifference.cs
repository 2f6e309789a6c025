using System;
using System.Collections;
using com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data;

namespace com.rational.rose.dm.core.collaboration.model.core.extension.compare
{
	/// <summary>
	/// Describes one constraint of a table (primary key, unique key, foreign key, check or index)
	/// that differs between the model (source) and the live database (target). A null source
	/// makes it target-only, and a null target makes it source-only. Column lists are the key
	/// column names joined by ", ".
	/// </summary>
	public class ConstraintDifference : ElementDifference
	{
		public const int SRC_UNIQUE = 1;
		public const int TRG_UNIQUE = 2;
		
		// Kinds of constraint; each has its own range of item attribute types.
		private const int PRIMARY_KEY = 0;
		private const int UNIQUE_KEY = 1;
		private const int FOREIGN_KEY = 2;
		private const int CHECK = 3;
		private const int INDEX = 4;
		
		private static readonly System.String[] ruleNames = new System.String[]{"Cascade", "No Action", "Restrict", "Set Default", "Set Null"};
		
		private IConstraint sourceConstraint = null, targetConstraint = null;
		private bool sourceUnique = false;
		private bool targetUnique = false;
		private int kind;
		private System.String tableName = null;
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
		public virtual IConstraint SrcConstraint
		{
			get
			{
				return sourceConstraint;
			}
			
		}
		public virtual IConstraint TrgConstraint
		{
			get
			{
				return targetConstraint;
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
		
		public ConstraintDifference(IConstraint srcConstraint, IConstraint trgConstraint, com.rational.rose.dm.core.feature.invocation.construction.ICompareWizardInteraction wizardInteraction):base(wizardInteraction)
		{
			if (srcConstraint == null)
				targetUnique = true;
			if (trgConstraint == null)
				sourceUnique = true;
			sourceConstraint = srcConstraint;
			targetConstraint = trgConstraint;
			kind = queryKind(srcConstraint != null ? srcConstraint : trgConstraint);
		}
		
		private static int queryKind(IConstraint constraint)
		{
			IKeyConstraint keyConstraint = constraint as IKeyConstraint;
			if (keyConstraint == null)
				return CHECK;
			if (keyConstraint.isPrimaryKeyConstraint())
				return PRIMARY_KEY;
			if (keyConstraint.isForeignKeyConstraint())
				return FOREIGN_KEY;
			if (keyConstraint.isIndexConstraint())
				return INDEX;
			return UNIQUE_KEY;
		}
		
		/// <summary>
		/// True when the two constraints agree in everything but their names, which is what a
		/// renamed constraint looks like.
		/// </summary>
		public virtual bool hasDifferenceOnlyOnName()
		{
			return !SourceUnique && !TargetUnique && !SrcConstraint.getName().Equals(TrgConstraint.getName()) && writeConstraintDifference().Count == 2;
		}
		
		/// <summary>
		/// True when the two constraints differ in any attribute the comparison reports.
		/// </summary>
		public virtual bool hasDifference()
		{
			return SourceUnique || TargetUnique || writeConstraintDifference().Count > 1;
		}
		
		/// <summary>
		/// Emits the items of a constraint present on one side only. Values go in DBValue when the
		/// constraint exists only in the database, and in DMValue otherwise.
		/// </summary>
		public virtual System.Collections.ArrayList writeConstraintUnique()
		{
			System.Collections.ArrayList v = new ArrayList(10);
			IConstraint constraint = TargetUnique ? TrgConstraint : SrcConstraint;
			System.String[] attributes = queryAttributes(constraint);
			int[] types = queryAttributeTypes();
			for (int i = 0; i < attributes.Length; i++)
			{
				if (attributes[i] == null)
					continue;
				if (types[i] == queryCommentType() && (!CommentsIncluded || attributes[i].Length == 0))
					continue;
				ISyncItem item = createItem(constraint, types[i]);
				if (TargetUnique)
					item.DBValue = attributes[i];
				else
					item.DMValue = attributes[i];
				v.Add(item);
			}
			return v;
		}
		
		/// <summary>
		/// Compares a constraint present on both sides. The name item comes first even when the
		/// names match; the others only for attributes that differ, compared without regard to
		/// case. When only the names differ, a marker item of undefined type follows, named after
		/// the model's constraint, so the synchronization renames instead of rebuilding it.
		/// </summary>
		public virtual System.Collections.ArrayList writeConstraintDifference()
		{
			System.Collections.ArrayList v = new ArrayList(10);
			System.String[] dmAttributes = queryAttributes(SrcConstraint);
			System.String[] dbAttributes = queryAttributes(TrgConstraint);
			int[] types = queryAttributeTypes();
			ISyncItem nameItem = createItem(SrcConstraint, types[0]);
			nameItem.DMValue = dmAttributes[0];
			nameItem.DBValue = dbAttributes[0];
			v.Add(nameItem);
			for (int i = 1; i < types.Length; i++)
			{
				if (dmAttributes[i] == null || dbAttributes[i] == null)
					continue;
				if (types[i] == queryCommentType() ? (!CommentsIncluded || dmAttributes[i].Equals(dbAttributes[i])) : dmAttributes[i].ToUpper().Equals(dbAttributes[i].ToUpper()))
					continue;
				ISyncItem item = createItem(SrcConstraint, types[i]);
				item.DMValue = dmAttributes[i];
				item.DBValue = dbAttributes[i];
				v.Add(item);
			}
			if (v.Count == 1 && !dmAttributes[0].Equals(dbAttributes[0]))
			{
				ISyncItem marker = new SyncItem(dmAttributes[0]);
				marker.TableName = TableName;
				marker.ShortenName = dbAttributes[0];
				marker.ShortenTableName = ShortenTableName;
				marker.AttributeType = ISynchItemTypeEnumeration_Fields.SYNCITEM_UNDEFINED;
				marker.DMValue = IEntityDescriptionEnum_Fields.DIFF_ONLY_ON_NAME;
				v.Add(marker);
			}
			return v;
		}
		
		/// <summary>
		/// The item attribute types of this kind of constraint, in the order of queryAttributes.
		/// </summary>
		private int[] queryAttributeTypes()
		{
			switch (kind)
			{
				case PRIMARY_KEY: 
					return new int[]{ISynchItemTypeEnumeration_Fields.SYNCITEM_PRIMARYKEY_CONSTRAINT_NAME, ISynchItemTypeEnumeration_Fields.SYNCITEM_PRIMARYKEY_CONSTRAINT_COMMENT, ISynchItemTypeEnumeration_Fields.SYNCITEM_PRIMARYKEY_CONSTRAINT_COLUMNLIST, ISynchItemTypeEnumeration_Fields.SYNCITEM_PRIMARYKEY_CONSTRAINT_DEFERRALMODE, ISynchItemTypeEnumeration_Fields.SYNCITEM_PRIMARYKEY_CONSTRAINT_CLUSTERED, ISynchItemTypeEnumeration_Fields.SYNCITEM_PRIMARYKEY_CONSTRAINT_FILLFACTOR};
				case UNIQUE_KEY: 
					return new int[]{ISynchItemTypeEnumeration_Fields.SYNCITEM_UNIQUE_CONSTRAINT_NAME, ISynchItemTypeEnumeration_Fields.SYNCITEM_UNIQUE_CONSTRAINT_COMMENT, ISynchItemTypeEnumeration_Fields.SYNCITEM_UNIQUE_CONSTRAINT_COLUMNLIST, ISynchItemTypeEnumeration_Fields.SYNCITEM_UNIQUE_CONSTRAINT_DEFERRALMODE, ISynchItemTypeEnumeration_Fields.SYNCITEM_UNIQUE_CONSTRAINT_CLUSTERED, ISynchItemTypeEnumeration_Fields.SYNCITEM_UNIQUE_CONSTRAINT_FILLFACTOR};
				case FOREIGN_KEY: 
					return new int[]{ISynchItemTypeEnumeration_Fields.SYNCITEM_FOREIGNKEY_CONSTRAINT_NAME, ISynchItemTypeEnumeration_Fields.SYNCITEM_FOREIGNKEY_CONSTRAINT_COMMENT, ISynchItemTypeEnumeration_Fields.SYNCITEM_FOREIGNKEY_CONSTRAINT_COLUMNLIST, ISynchItemTypeEnumeration_Fields.SYNCITEM_FOREIGNKEY_CONSTRAINT_DEFERRALMODE, ISynchItemTypeEnumeration_Fields.SYNCITEM_FOREIGNKEY_CONSTRAINT_PARENT_TABLE, ISynchItemTypeEnumeration_Fields.SYNCITEM_FOREIGNKEY_CONSTRAINT_KEYLIST, ISynchItemTypeEnumeration_Fields.SYNCITEM_FOREIGNKEY_CONSTRAINT_RIDELETE_RULE, ISynchItemTypeEnumeration_Fields.SYNCITEM_FOREIGNKEY_CONSTRAINT_RIUPDATE_RULE};
				case CHECK: 
					return new int[]{ISynchItemTypeEnumeration_Fields.SYNCITEM_CHECK_CONSTRAINT_NAME, ISynchItemTypeEnumeration_Fields.SYNCITEM_CHECK_CONSTRAINT_COMMENT, ISynchItemTypeEnumeration_Fields.SYNCITEM_CHECK_CONSTRAINT_DEFERRALMODE, ISynchItemTypeEnumeration_Fields.SYNCITEM_CHECK_CONSTRAINT_EXPRESSION};
				default: 
					return new int[]{ISynchItemTypeEnumeration_Fields.SYNCITEM_INDEX_NAME, ISynchItemTypeEnumeration_Fields.SYNCITEM_INDEX_COMMENT, ISynchItemTypeEnumeration_Fields.SYNCITEM_INDEX_COLUMNLIST, ISynchItemTypeEnumeration_Fields.SYNCITEM_INDEX_ISUNIQUE, ISynchItemTypeEnumeration_Fields.SYNCITEM_INDEX_IS_CLUSTERED, ISynchItemTypeEnumeration_Fields.SYNCITEM_INDEX_FILLFACTOR};
			}
		}
		
		private int queryCommentType()
		{
			return queryAttributeTypes()[1];
		}
		
		/// <summary>
		/// The reported attributes of a constraint, in the order of queryAttributeTypes; null for
		/// an attribute the constraint does not have.
		/// </summary>
		private System.String[] queryAttributes(IConstraint constraint)
		{
			switch (kind)
			{
				case PRIMARY_KEY: 
				case UNIQUE_KEY: 
				{
					IUniqueConstraint uniqueConstraint = (IUniqueConstraint) constraint;
					return new System.String[]{constraint.getName(), constraint.getComment(), columnList(uniqueConstraint.Columns), deferralMode(constraint), yesNo(uniqueConstraint.IndexClustered), uniqueConstraint.IndexFillFactor.ToString()};
				}
				case FOREIGN_KEY: 
				{
					IRelationship relationship = ((IReferenceConstraint) constraint).getRelationship();
					System.String parentTable = null, keyList = null, deleteRule = null, updateRule = null;
					if (relationship != null)
					{
						parentTable = relationship.getUniqueConstraintOwningTable().getName();
						keyList = columnList(relationship.getUniqueConstraint().Columns);
						deleteRule = ruleName(relationship.ReferentialIntegrityDeleteRuleType);
						updateRule = ruleName(relationship.ReferentialIntegrityUpdateRuleType);
					}
					return new System.String[]{constraint.getName(), constraint.getComment(), columnList(((IKeyConstraint) constraint).Columns), deferralMode(constraint), parentTable, keyList, deleteRule, updateRule};
				}
				case CHECK: 
					return new System.String[]{constraint.getName(), constraint.getComment(), deferralMode(constraint), ((ICheckConstraint) constraint).InvariantCondition};
				default: 
				{
					IIndexConstraint indexConstraint = (IIndexConstraint) constraint;
					return new System.String[]{constraint.getName(), constraint.getComment(), columnList(indexConstraint.Columns), yesNo(indexConstraint.IndexUnique), yesNo(indexConstraint.IndexClustered), indexConstraint.IndexFillFactor.ToString()};
				}
			}
		}
		
		private static System.String columnList(IColumn[] columns)
		{
			System.Text.StringBuilder list = new System.Text.StringBuilder();
			for (int i = 0; i < columns.Length; i++)
			{
				if (i > 0)
					list.Append(IEntityDescriptionEnum_Fields.COMMA);
				list.Append(columns[i].getName());
			}
			return list.ToString();
		}
		
		private static System.String deferralMode(IConstraint constraint)
		{
			if (!constraint.Deferrable)
				return "Not Deferrable";
			return constraint.InitiallyDeferred ? "Initially Deferred" : "Initially Immediate";
		}
		
		private static System.String ruleName(sbyte rule)
		{
			return rule >= 0 && rule < ruleNames.Length ? ruleNames[rule] : "";
		}
		
		private static System.String yesNo(bool value_Renamed)
		{
			return value_Renamed ? IEntityDescriptionEnum_Fields.LABEL_YES : IEntityDescriptionEnum_Fields.LABEL_NO;
		}
		
		private ISyncItem createItem(IConstraint constraint, int attributeType)
		{
			ISyncItem i = new SyncItem(constraint.getName());
			i.TableName = TableName;
			// The target side finds the constraint by this name.
			i.ShortenName = TrgConstraint != null ? TrgConstraint.getName() : constraint.ShortenName;
			i.ShortenTableName = ShortenTableName;
			i.AttributeType = attributeType;
			return i;
		}
	}
}
