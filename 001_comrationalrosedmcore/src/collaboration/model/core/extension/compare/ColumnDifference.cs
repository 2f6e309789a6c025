using System;
using System.Collections;
using com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data;

namespace com.rational.rose.dm.core.collaboration.model.core.extension.compare
{
	/// <summary>
	/// Describes one column that differs between the model (source) and the live database
	/// (target). A null source column makes it target-only, and a null target column makes it
	/// source-only. Nullability and identity are written as YES or NO.
	/// </summary>
	public class ColumnDifference : ElementDifference
	{
		public const int SRC_UNIQUE = 1;
		public const int TRG_UNIQUE = 2;
		
		private IColumn sourceColumn = null, targetColumn = null;
		private bool sourceUnique = false;
		private bool targetUnique = false;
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
		public virtual IColumn SrcColumn
		{
			get
			{
				return sourceColumn;
			}
			
		}
		public virtual IColumn TrgColumn
		{
			get
			{
				return targetColumn;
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
		
		public ColumnDifference(IColumn srcColumn, IColumn trgColumn, com.rational.rose.dm.core.feature.invocation.construction.ICompareWizardInteraction wizardInteraction):base(wizardInteraction)
		{
			if (srcColumn == null)
				targetUnique = true;
			if (trgColumn == null)
				sourceUnique = true;
			sourceColumn = srcColumn;
			targetColumn = trgColumn;
		}
		
		/// <summary>
		/// True when the two columns differ in any attribute the comparison reports.
		/// </summary>
		public virtual bool hasDifference()
		{
			return SourceUnique || TargetUnique || writeColumnDifference().Count > 1;
		}
		
		/// <summary>
		/// Emits the items of a column present on one side only: name, data type or computed
		/// expression, nullability, and the comment, default and identity when set. Values go in
		/// DBValue when the column exists only in the database, and in DMValue otherwise.
		/// </summary>
		public virtual System.Collections.ArrayList writeColumnUnique()
		{
			System.Collections.ArrayList v = new ArrayList(10);
			IColumn column = TargetUnique ? TrgColumn : SrcColumn;
			v.Add(createItem(column, ISynchItemTypeEnumeration_Fields.SYNCITEM_COLUMN_NAME, column.getName()));
			if (column.isDerived())
				v.Add(createItem(column, ISynchItemTypeEnumeration_Fields.SYNCITEM_COLUMN_COMPUTED_COLUMN_EXPRESSION, column.DerivationExpression));
			else
				v.Add(createItem(column, ISynchItemTypeEnumeration_Fields.SYNCITEM_COLUMN_DATATYPE, column.DataType));
			v.Add(createItem(column, ISynchItemTypeEnumeration_Fields.SYNCITEM_COLUMN_NOTNULL, yesNo(column.Nullable)));
			if (CommentsIncluded && column.getComment().Length > 0)
				v.Add(createItem(column, ISynchItemTypeEnumeration_Fields.SYNCITEM_COLUMN_COMMENT, column.getComment()));
			if (column.hasDefaultValue())
				v.Add(createItem(column, ISynchItemTypeEnumeration_Fields.SYNCITEM_COLUMN_DEFAULT_VALUE, column.DefaultValue));
			if (column.Identity)
				v.Add(createItem(column, ISynchItemTypeEnumeration_Fields.SYNCITEM_COLUMN_IDENTITY, yesNo(true)));
			return v;
		}
		
		/// <summary>
		/// Compares a column present on both sides. The name item comes first even when the names
		/// match; the others only for attributes that differ. Data types compare without regard
		/// to case.
		/// </summary>
		public virtual System.Collections.ArrayList writeColumnDifference()
		{
			System.Collections.ArrayList v = new ArrayList(10);
			IColumn dmC = SrcColumn;
			IColumn dbC = TrgColumn;
			v.Add(createItem(dmC, ISynchItemTypeEnumeration_Fields.SYNCITEM_COLUMN_NAME, dmC.getName(), dbC.getName()));
			if (CommentsIncluded && !dmC.getComment().Equals(dbC.getComment()))
				v.Add(createItem(dmC, ISynchItemTypeEnumeration_Fields.SYNCITEM_COLUMN_COMMENT, dmC.getComment(), dbC.getComment()));
			if (dmC.isDerived() || dbC.isDerived())
			{
				System.String dmExpression = dmC.isDerived() ? dmC.DerivationExpression : "";
				System.String dbExpression = dbC.isDerived() ? dbC.DerivationExpression : "";
				if (!dmExpression.Trim().ToUpper().Equals(dbExpression.Trim().ToUpper()))
					v.Add(createItem(dmC, ISynchItemTypeEnumeration_Fields.SYNCITEM_COLUMN_COMPUTED_COLUMN_EXPRESSION, dmExpression, dbExpression));
			}
			else if (!dmC.DataType.ToUpper().Equals(dbC.DataType.ToUpper()) || dmC.ForBitData != dbC.ForBitData)
				v.Add(createItem(dmC, ISynchItemTypeEnumeration_Fields.SYNCITEM_COLUMN_DATATYPE, dmC.DataType, dbC.DataType));
			if (dmC.Nullable != dbC.Nullable)
				v.Add(createItem(dmC, ISynchItemTypeEnumeration_Fields.SYNCITEM_COLUMN_NOTNULL, yesNo(dmC.Nullable), yesNo(dbC.Nullable)));
			System.String dmDefault = dmC.hasDefaultValue() ? dmC.DefaultValue : "";
			System.String dbDefault = dbC.hasDefaultValue() ? dbC.DefaultValue : "";
			if (!dmDefault.Equals(dbDefault))
				v.Add(createItem(dmC, ISynchItemTypeEnumeration_Fields.SYNCITEM_COLUMN_DEFAULT_VALUE, dmDefault, dbDefault));
			if (dmC.Identity != dbC.Identity)
				v.Add(createItem(dmC, ISynchItemTypeEnumeration_Fields.SYNCITEM_COLUMN_IDENTITY, yesNo(dmC.Identity), yesNo(dbC.Identity)));
			if (dmC.OrdinalPosition != dbC.OrdinalPosition)
				v.Add(createItem(dmC, ISynchItemTypeEnumeration_Fields.SYNCITEM_COLUMN_ORDINAL, dmC.OrdinalPosition.ToString(), dbC.OrdinalPosition.ToString()));
			return v;
		}
		
		private static System.String yesNo(bool value_Renamed)
		{
			return value_Renamed ? IEntityDescriptionEnum_Fields.LABEL_YES : IEntityDescriptionEnum_Fields.LABEL_NO;
		}
		
		/// <summary> An item of a column present on one side only.</summary>
		private ISyncItem createItem(IColumn column, int attributeType, System.String value_Renamed)
		{
			ISyncItem i = createItem(column, attributeType);
			if (TargetUnique)
				i.DBValue = value_Renamed;
			else
				i.DMValue = value_Renamed;
			return i;
		}
		
		private ISyncItem createItem(IColumn column, int attributeType, System.String dmValue, System.String dbValue)
		{
			ISyncItem i = createItem(column, attributeType);
			i.DMValue = dmValue;
			i.DBValue = dbValue;
			return i;
		}
		
		private ISyncItem createItem(IColumn column, int attributeType)
		{
			ISyncItem i = new SyncItem(column.getName());
			i.TableName = TableName;
			// The target side finds the column by this name.
			i.ShortenName = TrgColumn != null ? TrgColumn.getName() : column.ShortenName;
			i.ShortenTableName = ShortenTableName;
			i.AttributeType = attributeType;
			return i;
		}
	}
}
