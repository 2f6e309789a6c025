/*
 * Models one column of a table or view as a vertex in an in-memory data-model graph. Scalar
 * attributes (ordinal position, derivation, explicit nullability, column order and the
 * identity-sequence settings) live in named slots of a static shape and are read and written
 * through the base class's typed get/set data calls. Type, nullability and default-value questions
 * go to a swappable AbstractColumnDataType object, which is replaced when a native type or domain
 * is assigned. Key, view-column and view-constraint memberships sit in per-instance lists that
 * answer the primary, unique and foreign key queries. Type changes spread to related columns by
 * walking unique constraints to their relationships and copying state into the column at the same
 * key position. The nested consumer classes hold the captured state for each enumeration callback.
 */
using System;
using System.Collections;
using System.Text;
using com.rational.rose.dm.core.collaboration.model.core.data.storage;
using com.rational.rose.dm.core.collaboration.model.core.data.types.definition;
using com.rational.rose.dm.core.collaboration.model.core.data.types.resolution;
using com.rational.rose.dm.core.collaboration.model.store.transitory.graph.visitors;
using com.rational.rose.dm.core.collaboration.model.store.transitory.graph.definition;
using com.rational.rose.dm.core.feature.services.engineering.database.util;
using com.rational.rose.dm.core.user;
using com.rational.rose.dm.util;
using com.rational.rose.dm.util.resources;

namespace com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data
{
	internal class Column:AbstractDataModelElement, IColumn
	{
		/// <summary>
		/// Both constructors call this first. It creates the empty membership lists and seeds the
		/// column-order and sequence slots through the Set...Data helpers with INITIALIZE_VALUE
		/// rather than UPDATE_STATE. Cache, max and min start at -1 with their has-flags false, so
		/// readers should test hasMaxValue, hasMinValue and the other has-flags, not the raw
		/// numbers.
		/// </summary>
		private void  InitBlock()
		{
			viewColumns = CreateViewColumnList();
			viewConstraints = CreateViewConstraintList();
			keyConstraints = CreateKeyConstraintList();
			SetColumnOrderData(createDefaultColumnOrder(), IDataGraphVertex_Fields.INITIALIZE_VALUE);
			SetGeneratedTypeData(0, IDataGraphVertex_Fields.INITIALIZE_VALUE);
			SetStartWithData(0, IDataGraphVertex_Fields.INITIALIZE_VALUE);
			SetIncrementData(0, IDataGraphVertex_Fields.INITIALIZE_VALUE);
			SetCycleData(false, IDataGraphVertex_Fields.INITIALIZE_VALUE);
			SetCacheValueData(- 1, IDataGraphVertex_Fields.INITIALIZE_VALUE);
			SetMaxValueData(- 1, IDataGraphVertex_Fields.INITIALIZE_VALUE);
			SetMinValueData(- 1, IDataGraphVertex_Fields.INITIALIZE_VALUE);
			SetHasStartWithData(false, IDataGraphVertex_Fields.INITIALIZE_VALUE);
			SetHasIncrementData(false, IDataGraphVertex_Fields.INITIALIZE_VALUE);
			SetHasMaxValueData(false, IDataGraphVertex_Fields.INITIALIZE_VALUE);
			SetHasMinValueData(false, IDataGraphVertex_Fields.INITIALIZE_VALUE);
			// Starts with capacity 10; the UserProperties setter can later swap in a different
			// list.
			userDefinedProperties = new ArrayList(10);
		}
		
		private const string EMPTY_DERIVATION_EXPRESSION = "";
		/// <summary>
		/// Kept as an ordinary field, not a shape slot. The AsAccoiatedWithDomain setter reads it
		/// before overwriting it, to detect the first association.
		/// </summary>
		private bool isAsscoiatedWithDomain = false;
		private bool isExplicitNullable_Renamed_Field = false;
		/// <summary>
		/// Per-column nullability used in place of the type object's own while the column has a
		/// domain type; see Nullable.
		/// </summary>
		private bool isNullable_Renamed_Field = false;
		/// <summary>
		/// Plain field outside the shape. When it is set and name-change propagation is enabled,
		/// accept pushes this column's state to its related columns.
		/// </summary>
		private bool isRenamed;
		
		/// <summary>
		/// Display names indexed by default-value type code, filled once in the static constructor.
		/// queryDefaultValueTypeName indexes it directly, so a code outside 0..9 throws
		/// IndexOutOfRangeException.
		/// </summary>
		private static readonly string[] defaultValueTypeNames = new string[10];
		
		/// <summary>
		/// The table or view that holds the column. The OwningEntityAs... accessors cast it to
		/// Table or View, and the type resolver is reached through its schema and database.
		/// </summary>
		internal Entity owningEntity;
		/// <summary>
		/// The domain whose type object the column uses. It is cleared when a native type is set or
		/// the default type is restored.
		/// </summary>
		private IDomain dependingOnDomain;
		
		/// <summary>
		/// Per-column membership lists maintained by the add/remove methods below, so the key
		/// queries never scan the table.
		/// </summary>
		private ViewColumnList viewColumns;
		private ViewConstraintList viewConstraints;
		private KeyConstraintList keyConstraints;
		
		/// <summary>
		/// The current type object: a ColumnBaseDataType for native types, or the domain's
		/// ColumnDomainDataType after DependingOnDomain is set. Most type, nullability, default,
		/// identity and for-bit-data members forward to it.
		/// </summary>
		private AbstractColumnDataType abstractColumnDataType;
		
		/// <summary>
		/// Shared by all columns. The field initializer creates a bare shape, and the static
		/// constructor then defines the slots and replaces it with the combined shape. Static
		/// initialization finishes before any instance constructor, so every Column passes the
		/// combined layout to its base constructor.
		/// </summary>
		private static IOrderedNamedDataCollectionShape columnShape = OrderedNamedDataCollectionShapeFactory.createOrderedNamedDataCollectionShape(17);
		private ArrayList userDefinedProperties;
		
		/// <summary>
		/// Backed by the ExplicitNullable slot and independent of Nullable. The setter records
		/// UPDATE_STATE, and setAsExplicitNullable and setAsNotExplicitNullable write through it.
		/// </summary>
		private bool IsExplicitNullable
		{
			get
			{
				return getBooleanData("ExplicitNullable");
			}
			set
			{
				setBooleanData("ExplicitNullable", value, IDataGraphVertex_Fields.UPDATE_STATE);
			}
		}
		
		/// <summary>
		/// Runs once before the first Column exists. It defines seventeen named slots on the
		/// designer view of the shape, merges them with the column-data-type slots, and fills the
		/// default-value name table, loading index 8 from the localized resources.
		/// </summary>
		static Column()
		{
			{
				IOrderedNamedDataCollectionShapeDesigner columnShapeDesigner = (IOrderedNamedDataCollectionShapeDesigner) columnShape;
				columnShapeDesigner.defineShape("derivationExpression", 0);
				columnShapeDesigner.defineShape("isAssociatedWithDomain", 5);
				columnShapeDesigner.defineShape("isDerived", 5);
				columnShapeDesigner.defineShape("ordinalPosition", 3);
				columnShapeDesigner.defineShape("ExplicitNullable", 5);
				columnShapeDesigner.defineShape("columnOrder", 0);
				columnShapeDesigner.defineShape("generatedType", 1);
				columnShapeDesigner.defineShape("startWith", 3);
				columnShapeDesigner.defineShape("incrementBy", 3);
				columnShapeDesigner.defineShape("cycle", 5);
				columnShapeDesigner.defineShape("cacheValue", 3);
				columnShapeDesigner.defineShape("maxValue", 3);
				columnShapeDesigner.defineShape("minValue", 3);
				columnShapeDesigner.defineShape("hasStartWith", 5);
				columnShapeDesigner.defineShape("hasIncrementBy", 5);
				columnShapeDesigner.defineShape("hasMaxValue", 5);
				columnShapeDesigner.defineShape("hasMinValue", 5);
				// Reassigning the static field is what hands the base constructors a shape
				// containing both this class's slots and those of
				// AbstractColumnDataType.ColumnDataTypeShape.
				columnShape = columnShapeDesigner.getCombinedShape(AbstractColumnDataType.ColumnDataTypeShape);
				
				ResourceLoader resourceLoader = GUIResources.queryGUIResources().queryResourceLoader();
				defaultValueTypeNames[0] = "CURRENT_DATE";
				defaultValueTypeNames[1] = "UID";
				defaultValueTypeNames[2] = "CURRENT_PATH";
				defaultValueTypeNames[3] = "CURRENT_TIMESTAMP";
				defaultValueTypeNames[4] = "CURRENT_TIME";
				defaultValueTypeNames[5] = "CURRENT_USER";
				defaultValueTypeNames[6] = "<expression>";
				// Index 8 is the localized no-default label, and hasDefaultValue treats type code
				// 8 as having no default, so the table and that check must stay aligned.
				defaultValueTypeNames[8] = resourceLoader.queryString(LocalizedResourcesConsts_Fields.NO_DEFAULT_VALUE_STRING);
				defaultValueTypeNames[7] = "<literal>";
				defaultValueTypeNames[9] = "NULL";
			}
		}
		
		/// <summary>
		/// Answered from this column's own key list, which addKeyConstraint and removeKeyConstraint
		/// keep current.
		/// </summary>
		public virtual bool PartOfPrimaryKey
		{
			get
			{
				return keyConstraints.containsPrimaryKeyConstraint();
			}
			
		}
		
		public virtual bool NotPartOfPrimaryKey
		{
			get
			{
				return (!PartOfPrimaryKey);
			}
			
		}
		
		public virtual bool PartOfUniqueKey
		{
			get
			{
				return keyConstraints.containsUniqueKeyConstraint();
			}
			
		}
		
		public virtual bool NotPartOfUniqueKey
		{
			get
			{
				return (!PartOfUniqueKey);
			}
			
		}
		
		/// <summary>
		/// Delegates to the key list's non-composite unique-key check. addAsUniqueKeyConstraint,
		/// removeAsUniqueKeyConstraint and removed use it as their guard.
		/// </summary>
		public virtual bool UniqueKey
		{
			get
			{
				return keyConstraints.containsNonCompositeUniqueKeyConstraint();
			}
			
		}
		
		public virtual bool PartOfForeignKey
		{
			get
			{
				return keyConstraints.containsForeignKeyConstraint();
			}
			
		}
		
		/// <summary>
		/// Lets callers tell a column that sits in one foreign key from one shared by several.
		/// </summary>
		public virtual bool PartOfMultipleForeignKeys
		{
			get
			{
				return keyConstraints.containsMultipleForeignKeyConstraints();
			}
			
		}
		
		public virtual bool NotPartOfForeignKey
		{
			get
			{
				return (!PartOfForeignKey);
			}
			
		}
		
		public virtual bool NotPartOfMultipleForeignKeys
		{
			get
			{
				return (!PartOfMultipleForeignKeys);
			}
			
		}
		
		/// <summary>
		/// The getter returns the native type of whichever type object is current, including a
		/// domain's.
		/// </summary>
		public virtual INativeDataType NativeDataType
		{
			get
			{
				return abstractColumnDataType.NativeDataType;
			}
			// Marks the column modified and replaces the type object with a new
			// ColumnBaseDataType, which drops any domain link. It then pushes the change to
			// related columns and finally updates native attributes on the new object.
			set
			{
				modified();
				abstractColumnDataType = CreateColumnBaseDataType(value, this);
				dependingOnDomain = null;
				// Related columns receive this column's new native type through transferLikeState.
				MigrateToRelatedColumns();
				abstractColumnDataType.updateNativeDataTypeAttributes();
			}
			
		}
		
		public virtual string DataTypeName
		{
			get
			{
				return abstractColumnDataType.DataTypeName;
			}
			
		}
		
		public virtual string DataType
		{
			get
			{
				return abstractColumnDataType.DataType;
			}
			
		}
		
		public virtual int DataTypeSize
		{
			get
			{
				return abstractColumnDataType.DataTypeSize;
			}
			
		}
		
		public virtual int DataTypePrecision
		{
			get
			{
				return abstractColumnDataType.DataTypePrecision;
			}
			
		}
		
		public virtual int DataTypeScale
		{
			get
			{
				return abstractColumnDataType.DataTypeScale;
			}
			
		}
		
		public virtual bool DataTypeSizeDefined
		{
			get
			{
				return abstractColumnDataType.DataTypeSizeDefined;
			}
			
		}
		
		public virtual bool DataTypeScaleDefined
		{
			get
			{
				return abstractColumnDataType.DataTypeScaleDefined;
			}
			
		}
		
		public virtual bool DataTypePrecisionDefined
		{
			get
			{
				return abstractColumnDataType.DataTypePrecisionDefined;
			}
			
		}
		
		public virtual bool DataTypeDefined
		{
			get
			{
				return abstractColumnDataType.DataTypeDefined;
			}
			
		}
		
		/// <summary>
		/// A domain type object is the domain's, not the column's, so while DomainDataType is true
		/// nullability is kept in the column field; otherwise it is stored on the column's own type
		/// object. The setter calls modified even when the value does not change.
		/// </summary>
		public virtual bool Nullable
		{
			get
			{
				if (DomainDataType)
					return isNullable_Renamed_Field;
				else
					return abstractColumnDataType.Nullable;
			}
			
			set
			{
				if (DomainDataType)
					isNullable_Renamed_Field = value;
				else
					abstractColumnDataType.Nullable = value;
				
				modified();
			}
			
		}
		
		public virtual bool ExplicitNullable
		{
			get
			{
				return IsExplicitNullable;
			}
			
		}
		
		public virtual bool NotNullable
		{
			get
			{
				return (!Nullable);
			}
			
		}
		
		/// <summary>
		/// Acts only when stateChanged reports a difference. It then writes through the
		/// WithoutStateChange variant and migrates the new flag to related columns.
		/// </summary>
		public virtual bool ForBitData
		{
			get
			{
				return abstractColumnDataType.ForBitData;
			}
			
			set
			{
				if (stateChanged(ForBitData, value))
				{
					abstractColumnDataType.ForBitDataWithoutStateChange = value;
					MigrateToRelatedColumns();
				}
			}
			
		}
		
		/// <summary>
		/// Forwarded to the type object; this class calls modified for neither DefaultValue nor
		/// DefaultValueType.
		/// </summary>
		public virtual string DefaultValue
		{
			get
			{
				return abstractColumnDataType.DefaultValue;
			}
			
			set
			{
				abstractColumnDataType.DefaultValue = value;
			}
			
		}
		
		public virtual bool IsRenamed
		{
			get
			{
				return isRenamed;
			}
			
			set
			{
				isRenamed = value;
			}
			
		}
		
		/// <summary>
		/// The type code that indexes defaultValueTypeNames; code 8 means no default, as tested by
		/// hasDefaultValue.
		/// </summary>
		public virtual System.SByte DefaultValueType
		{
			get
			{
				return abstractColumnDataType.DefaultValueType;
			}
			
			set
			{
				abstractColumnDataType.DefaultValueType = value;
			}
			
		}
		
		public virtual bool NotDerived
		{
			get
			{
				return (!isDerived());
			}
			
		}
		
		/// <summary>
		/// Read-only here. It is written by setDerived and its overloads, which store an empty
		/// string when no expression is given.
		/// </summary>
		public virtual string DerivationExpression
		{
			get
			{
				return GetDerivationExpressionData();
			}
			
		}
		
		/// <summary>
		/// Defaults to the empty string from createDefaultColumnOrder; the setter records an
		/// UPDATE_STATE change.
		/// </summary>
		public virtual string ColumnOrder
		{
			get
			{
				return GetColumnOrderData();
			}
			
			set
			{
				UpdateColumnOrderData(value);
			}
			
		}
		
		/// <summary>
		/// The generated type and the sequence values that follow are slots seeded by InitBlock.
		/// Their setters record UPDATE_STATE but leave the matching has-flags alone, so callers
		/// toggle hasStartWith, hasIncrement, hasMaxValue and hasMinValue separately.
		/// </summary>
		public virtual System.SByte GeneratedType
		{
			get
			{
				return GetGeneratedTypeData();
			}
			
			set
			{
				UpdateGeneratedTypeData(value);
			}
			
		}
		
		public virtual int StartWith
		{
			get
			{
				return GetStartWithData();
			}
			
			set
			{
				UpdateStartWithData(value);
			}
			
		}
		
		public virtual int Increment
		{
			get
			{
				return GetIncrementData();
			}
			
			set
			{
				UpdateIncrementData(value);
			}
			
		}
		
		public virtual bool Cycle
		{
			get
			{
				return GetCycleData();
			}
			
			set
			{
				UpdateCycleData(value);
			}
			
		}
		
		public virtual int CacheValue
		{
			get
			{
				return GetCacheValueData();
			}
			
			set
			{
				UpdateCacheValueData(value);
			}
			
		}
		
		public virtual int MaxValue
		{
			get
			{
				return GetMaxValueData();
			}
			
			set
			{
				UpdateMaxValueData(value);
			}
			
		}
		
		public virtual int MinValue
		{
			get
			{
				return GetMinValueData();
			}
			
			set
			{
				UpdateMinValueData(value);
			}
			
		}
		
		public virtual bool Identity
		{
			get
			{
				return abstractColumnDataType.Identity;
			}
			
			// Nothing is checked or written when stateChanged reports no change. Turning identity
			// off writes directly. Turning it on first scans the owning table and throws
			// IdentityColumnAlreadyExistsException if any column already reports Identity, so this
			// setter does not add a second identity column. The scan casts the owner to Table, so
			// the owner must be a table.
			set
			{
				if (stateChanged(Identity, value))
				{
					if (!value)
						abstractColumnDataType.IdentityWithoutStateChange = value;
					else if (!IdentityColumnAlreadyExists())
						abstractColumnDataType.IdentityWithoutStateChange = value;
					else
						throw CreateIdentityColumnAlreadyExistsException();
				}
			}
			
		}
		
		public virtual int OrdinalPosition
		{
			get
			{
				return GetOrdinalPositionData();
			}
			
			// Does nothing when the position is unchanged. Otherwise it marks the owning view or
			// table modified and then writes the slot with IGNORE_STATE. swapOrdinalPositionWith
			// and setOrdinalPositionToNextAvailable both go through this path.
			set
			{
				if (OrdinalPosition != value)
				{
					if (getOwningEntity().isView())
						OwningEntityAsView.modified();
					else
						OwningEntityAsTable.modified();
					SetOrdinalPositionData(value, IDataGraphVertex_Fields.IGNORE_STATE);
				}
			}
			
		}
		
		/// <summary>
		/// Writes the slot with no equality check and no notification to the owner.
		/// </summary>
		public virtual int OrdinalPositionWithoutStateChange
		{
			set
			{
				SetOrdinalPositionData(value, IDataGraphVertex_Fields.IGNORE_STATE);
			}
			
		}
		
		public virtual bool BaseDataType
		{
			get
			{
				return abstractColumnDataType.BaseDataType;
			}
			
		}
		
		/// <summary>
		/// Chooses which store Nullable reads and writes.
		/// </summary>
		public virtual bool DomainDataType
		{
			get
			{
				return abstractColumnDataType.DomainDataType;
			}
			
		}
		
		public virtual bool NotUniqueKey
		{
			get
			{
				return (!UniqueKey);
			}
			
		}
		
		/// <summary>
		/// A consumer filters this column's key list down to foreign keys, which are collected into
		/// an ArrayList and copied into a typed array. Example: a column in the primary key and two
		/// foreign keys yields an array of length 2; a column in no foreign key yields an empty
		/// array.
		/// </summary>
		public virtual IForeignKeyConstraint[] ForeignKeyConstraints
		{
			get
			{
				ArrayList foreignKeyConstraintVector = new ArrayList(10);
				enumerateKeyConstraints(new AnonymousClassIKeyConstraintConsumer(foreignKeyConstraintVector, this));
				IForeignKeyConstraint[] result = new IForeignKeyConstraint[foreignKeyConstraintVector.Count];
				foreignKeyConstraintVector.CopyTo(result);
				return result;
			}
			
		}
		
		/// <summary>
		/// Hard cast that throws InvalidCastException when the owner is a View. Callers that may
		/// hold either kind test isView or isTable first.
		/// </summary>
		internal virtual Table OwningEntityAsTable
		{
			get
			{
				return (Table) owningEntity;
			}
			
		}
		
		internal virtual View OwningEntityAsView
		{
			get
			{
				return (View) owningEntity;
			}
			
		}
		
		/// <summary>
		/// Walks owner, schema and database, so owningEntity must be assigned before any type is
		/// resolved.
		/// </summary>
		private IDataTypeResolver DataTypeResolver
		{
			get
			{
				return owningEntity.owningSchema.owningDatabase.getDatabaseDataTypeResolver();
			}
			
		}
		
		/// <summary>
		/// When a column first becomes associated with a domain, the domain's nullability (from the
		/// type the column now shares) is copied into the column-level field as the column's own,
		/// since the shared type cannot carry a per-column value. Later true assignments do not
		/// overwrite the copy.
		/// </summary>
		public virtual bool AsAccoiatedWithDomain
		{
			// Assigning false resets the flag, so a later true copies nullability from the type
			// object again.
			set
			{
				if (!isAsscoiatedWithDomain)
				{
					if (value)
						isNullable_Renamed_Field = abstractColumnDataType.Nullable;
				}
				
				isAsscoiatedWithDomain = value;
			}
			
		}
		public virtual bool AccoiatedWithDomain => isAsscoiatedWithDomain;
		
		public virtual IDomain DependingOnDomain
		{
			get
			{
				return dependingOnDomain;
			}
			
			// The domain's ColumnDomainDataType becomes the column's type object; a null domain
			// throws NullReferenceException here. The association flag is set after the swap, so
			// on first association the copied nullability comes from the domain's type rather than
			// the old base type. The change is then marked and migrated.
			set
			{
				dependingOnDomain = value;
				abstractColumnDataType = value.ColumnDomainDataType;
				
				AsAccoiatedWithDomain = true;
				modified();
				MigrateToRelatedColumns();
			}
			
		}
		
		/// <summary>
		/// The setter replaces the list reference rather than copying entries.
		/// </summary>
		public override ArrayList UserProperties
		{
			get
			{
				return userDefinedProperties;
			}
			set
			{
				userDefinedProperties = value;
			}
			
		}
		
		public override bool ShortNameElement
		{
			get
			{
				return true;
			}
			
		}

		/// <summary>
		/// Order matters: owningEntity is set before CreateColumnDefaultDataType, which resolves
		/// the default type through the owner's schema and database.
		/// </summary>
		internal Column(string columnName, IUniqueIdentity uniqueIdentity, Table owningTable, int ordinalPosition):base(columnName, uniqueIdentity, owningTable.getDataModel(), (DataGraphVertex) owningTable, columnShape)
		{
			InitBlock();
			owningEntity = owningTable;
			SetOrdinalPositionData(ordinalPosition, IDataGraphVertex_Fields.INITIALIZE_VALUE);
			abstractColumnDataType = CreateColumnDefaultDataType();
			abstractColumnDataType.initializeNativeDataTypeAttributes();
		}
		
		/// <summary>
		/// Same sequence as the table constructor, but a view column starts as derived with an
		/// empty expression. queryCanBeInPrimaryKeyConstraint and queryCanBeInUniqueKeyConstraint
		/// then report false for it.
		/// </summary>
		internal Column(string columnName, IUniqueIdentity uniqueIdentity, View owningView, int ordinalPosition):base(columnName, uniqueIdentity, owningView.getDataModel(), (DataGraphVertex) owningView, columnShape)
		{
			InitBlock();
			owningEntity = owningView;
			SetOrdinalPositionData(ordinalPosition, IDataGraphVertex_Fields.INITIALIZE_VALUE);
			abstractColumnDataType = CreateColumnDefaultDataType();
			abstractColumnDataType.initializeNativeDataTypeAttributes();
			setAsDerived();
		}
        private string GetColumnOrderData()
        {
            return getStringData("columnOrder");
        }
        /// <summary>
        /// Each Update...Data helper records UPDATE_STATE, while the Set...Data helpers take the
        /// state from the caller; InitBlock and the constructors pass INITIALIZE_VALUE through
        /// them.
        /// </summary>
        private void UpdateColumnOrderData(string colOrder)
		{
			setStringData("columnOrder", colOrder, IDataGraphVertex_Fields.UPDATE_STATE);
		}

		private void SetColumnOrderData(string colOrder, sbyte updateState)
		{
			setStringData("columnOrder", colOrder, IDataGraphVertex_Fields.UPDATE_STATE);
		}
		
		private System.SByte GetGeneratedTypeData()
		{
			return getByteData("generatedType");
		}
		
		private void UpdateGeneratedTypeData(System.SByte genType)
		{
			setByteData("generatedType", genType, IDataGraphVertex_Fields.UPDATE_STATE);
		}
		
		private void SetGeneratedTypeData(System.SByte genType, System.SByte updateState)
		{
			setByteData("generatedType", genType, updateState);
		}
		
		private int GetStartWithData()
		{
			return getIntegerData("startWith");
		}
		
		private void UpdateStartWithData(int startWith)
		{
			setIntegerData("startWith", startWith, IDataGraphVertex_Fields.UPDATE_STATE);
		}
		
		private void SetStartWithData(int startWith, System.SByte updateState)
		{
			setIntegerData("startWith", startWith, updateState);
		}
		
		private int GetIncrementData()
		{
			return getIntegerData("incrementBy");
		}
		
		private void UpdateIncrementData(int increment)
		{
			setIntegerData("incrementBy", increment, IDataGraphVertex_Fields.UPDATE_STATE);
		}
		
		private void SetIncrementData(int increment, System.SByte updateState)
		{
			setIntegerData("incrementBy", increment, updateState);
		}
		
		private bool GetCycleData()
		{
			return getBooleanData("cycle");
		}
		
		private void UpdateCycleData(bool cycle)
		{
			setBooleanData("cycle", cycle, IDataGraphVertex_Fields.UPDATE_STATE);
		}
		
		private void SetCycleData(bool cycle, System.SByte updateState)
		{
			setBooleanData("cycle", cycle, updateState);
		}
		
		private int GetCacheValueData()
		{
			return getIntegerData("cacheValue");
		}
		
		private void UpdateCacheValueData(int cacheVal)
		{
			setIntegerData("cacheValue", cacheVal, IDataGraphVertex_Fields.UPDATE_STATE);
		}
		
		private void SetCacheValueData(int cacheVal, System.SByte updateState)
		{
			setIntegerData("cacheValue", cacheVal, updateState);
		}
		
		private int GetMaxValueData()
		{
			return getIntegerData("maxValue");
		}
		
		private void UpdateMaxValueData(int maxVal)
		{
			setIntegerData("maxValue", maxVal, IDataGraphVertex_Fields.UPDATE_STATE);
		}
		
		private void SetMaxValueData(int maxVal, System.SByte updateState)
		{
			setIntegerData("maxValue", maxVal, updateState);
		}
		
		private int GetMinValueData()
		{
			return getIntegerData("minValue");
		}
		
		private void UpdateMinValueData(int minVal)
		{
			setIntegerData("minValue", minVal, IDataGraphVertex_Fields.UPDATE_STATE);
		}
		
		private void SetMinValueData(int minVal, System.SByte updateState)
		{
			setIntegerData("minValue", minVal, updateState);
		}
		
		private bool GetHasStartWithData()
		{
			return getBooleanData("hasStartWith");
		}
		
		private void UpdateHasStartWithData(bool hasStartWith)
		{
			setBooleanData("hasStartWith", hasStartWith, IDataGraphVertex_Fields.UPDATE_STATE);
		}
		
		private void SetHasStartWithData(bool hasStartWith, System.SByte updateState)
		{
			setBooleanData("hasStartWith", hasStartWith, updateState);
		}
		
		private bool GetHasIncrementData()
		{
			return getBooleanData("hasIncrementBy");
		}
		
		private void UpdateHasIncrementData(bool hasIncrement)
		{
			setBooleanData("hasIncrementBy", hasIncrement, IDataGraphVertex_Fields.UPDATE_STATE);
		}
		
		private void SetHasIncrementData(bool hasIncrement, System.SByte updateState)
		{
			setBooleanData("hasIncrementBy", hasIncrement, updateState);
		}
		
		private bool GetHasMaxValueData()
		{
			return getBooleanData("hasMaxValue");
		}
		
		private void  UpdateHasMaxValueData(bool hasMax)
		{
			setBooleanData("hasMaxValue", hasMax, IDataGraphVertex_Fields.UPDATE_STATE);
		}
		
		private void  SetHasMaxValueData(bool hasMax, System.SByte updateState)
		{
			setBooleanData("hasMaxValue", hasMax, updateState);
		}
		
		private bool GetHasMinValueData()
		{
			return getBooleanData("hasMinValue");
		}
		
		private void  UpdateHasMinValueData(bool hasMin)
		{
			setBooleanData("hasMinValue", hasMin, IDataGraphVertex_Fields.UPDATE_STATE);
		}
		
		private void  SetHasMinValueData(bool hasMin, System.SByte updateState)
		{
			setBooleanData("hasMinValue", hasMin, updateState);
		}
		
		private int GetOrdinalPositionData()
		{
			return getIntegerData("ordinalPosition");
		}
		
		private void  UpdateOrdinalPositionData(int ordinalPosition)
		{
			setIntegerData("ordinalPosition", ordinalPosition, IDataGraphVertex_Fields.UPDATE_STATE);
		}
		
		private void  SetOrdinalPositionData(int ordinalPosition, System.SByte updateState)
		{
			setIntegerData("ordinalPosition", ordinalPosition, updateState);
		}
		
		private string GetDerivationExpressionData()
		{
			return getStringData("derivationExpression");
		}
		
		private void UpdateDerivationExpressionData(string derivationExpression)
		{
			setStringData("derivationExpression", derivationExpression, IDataGraphVertex_Fields.UPDATE_STATE);
		}
		
		private void SetDerivationExpressionData(string derivationExpression, sbyte updateState)
		{
			setStringData("derivationExpression", derivationExpression, updateState);
		}
		
		private bool GetIsDerivedData()
		{
			return getBooleanData("isDerived");
		}
		
		private void UpdateIsDerivedData(bool isDerived)
		{
			setBooleanData("isDerived", isDerived, IDataGraphVertex_Fields.UPDATE_STATE);
		}
		
		private void SetIsDerivedData(bool isDerived, sbyte updateState)
		{
			setBooleanData("isDerived", isDerived, updateState);
		}
		
		/// <summary>
		/// Installs a freshly resolved default base type and drops the domain link and association
		/// flag. It then clears derivation, writing an empty expression, migrates the new type to
		/// related columns and marks the column modified. Because association is cleared, the next
		/// domain assignment copies nullability afresh.
		/// </summary>
		public virtual void resetColumnDefaultDataType()
		{
			abstractColumnDataType = CreateColumnDefaultDataType();
			dependingOnDomain = null;
			AsAccoiatedWithDomain = false;
			setAsNotDerived();
			MigrateToRelatedColumns();
			modified();
		}
		
		/// <summary>
		/// Asks the owning table for a generated name. A namespace conflict is swallowed and the
		/// old name kept; the name in effect afterwards is returned in either case. The owner must
		/// be a Table.
		/// </summary>
		public virtual string rename()
		{
			try
			{
				setName(OwningEntityAsTable.createColumnName());
			}
			catch (ElementNamespaceConflictException)
			{
			}
			return getName();
		}
		
		/// <summary>
		/// A name is refused whenever the owner's containsColumn reports it as taken.
		/// </summary>
		public override bool canChangeNameTo(string newName)
		{
			return !owningEntity.containsColumn(newName);
		}
		
		/// <summary>
		/// Notifies the table, then rebuilds this column's short-name map entry. The old entry is
		/// removed, keyed by code name or by ShortenName when the code name is empty. The new one
		/// is keyed by the code name, or by the new name when the code name is empty. Example:
		/// empty code name, rename A to B gives entry B→B.
		/// </summary>
		public override void nameChange(string originalName, string newName)
		{
			OwningEntityAsTable.columnNameChange(originalName, newName);
			removeSQLNameFromNameMap();
			if (getCodeName().Equals(""))
				addSQLNameToNameMap(newName, newName);
			else
				addSQLNameToNameMap(getCodeName(), newName);
		}
		
		/// <summary>
		/// Each check constraint selected by enumerateValueConstraints rewrites originalName to
		/// newName in its expression, and the renamed state is then pushed to related columns.
		/// </summary>
		internal override void  postNameChange(string originalName, string newName)
		{
			enumerateValueConstraints(new AnonymousClassIValueConstraintConsumer(originalName, newName, this));
			MigrateToRelatedColumns();
		}
		
		internal virtual void addKeyConstraint(KeyConstraint keyConstraint)
		{
			keyConstraints.addElement(keyConstraint);
		}
		
		/// <summary>
		/// Besides leaving the key list, the graph edge to the constraint is removed so the vertex
		/// no longer links to it.
		/// </summary>
		internal virtual void removeKeyConstraint(KeyConstraint keyConstraint)
		{
			keyConstraints.removeElement(keyConstraint);
			removeGraphEdgeTo(keyConstraint);
		}
		
		internal virtual void addViewColumn(ViewColumn viewColumn)
		{
			viewColumns.addElement(viewColumn);
		}
		
		internal virtual void  addViewConstraint(ViewConstraint viewConstraint)
		{
			viewConstraints.addElement(viewConstraint);
		}
		
		internal virtual void  removeViewConstraint(ViewConstraint viewConstraint)
		{
			viewConstraints.removeElement(viewConstraint);
		}
		public IEntity getOwningEntity()
		{
			return owningEntity;
		}
		public virtual void removeFromEntity()
		{
			owningEntity.removeColumn(getName());
		}
		/// <summary>
		/// The next position comes from the owner's column list. Assigning it through
		/// OrdinalPosition marks the owner modified when the value actually changes.
		/// </summary>
		public virtual void setOrdinalPositionToNextAvailable()
		{
			if (getOwningEntity().isView())
				OrdinalPosition = OwningEntityAsView.columns.queryNextAvailableOrdinalPosition();
			else
				OrdinalPosition = OwningEntityAsTable.columns.queryNextAvailableOrdinalPosition();
		}
		
		public virtual void setAsNullable()
		{
			Nullable = true;
		}
		
		public virtual void setAsExplicitNullable()
		{
			IsExplicitNullable = true;
		}
		
		public virtual void setAsNotExplicitNullable()
		{
			IsExplicitNullable = false;
		}
		
		public virtual void setAsNotNullable()
		{
			Nullable = false;
		}
		
		public virtual void setAsForBitData()
		{
			ForBitData = true;
		}
		
		public virtual void setAsNotForBitData()
		{
			ForBitData = false;
		}
		
		/// <summary>
		/// Type code 8 is the only code treated as having no default.
		/// </summary>
		public virtual bool hasDefaultValue()
		{
			return (!(DefaultValueType == 8));
		}
		
		public virtual bool hasNoDefaultValue()
		{
			return (!hasDefaultValue());
		}
		
		/// <summary>
		/// Passes an empty expression, so setting true through this overload leaves the expression
		/// empty.
		/// </summary>
		public virtual void setDerived(bool isDerived)
		{
			setDerived(isDerived, "");
		}
		
		/// <summary>
		/// An identity column cannot be defaulted, whatever its type allows.
		/// </summary>
		public virtual bool queryCanBeDefaulted()
		{
			return abstractColumnDataType.queryCanBeDefaulted() && !Identity;
		}
		
		public virtual bool queryCanBeForBitData()
		{
			return abstractColumnDataType.queryCanBeForBitData();
		}
		
		public virtual bool queryCanBeIdentityColumn()
		{
			return abstractColumnDataType.queryCanBeIdentityColumn();
		}
		
		/// <summary>
		/// Requires both primary and unique eligibility, so a derived column fails.
		/// </summary>
		public virtual bool queryCanBeInKeyConstraint()
		{
			return queryCanBeInPrimaryKeyConstraint() && queryCanBeInUniqueKeyConstraint();
		}
		
		public virtual bool queryCanBeInPrimaryKeyConstraint()
		{
			return abstractColumnDataType.queryCanBeInPrimaryKeyConstraint() && NotDerived;
		}
		public virtual bool queryCanBeInUniqueKeyConstraint()
		{
			return abstractColumnDataType.queryCanBeInUniqueKeyConstraint() && NotDerived;
		}
		
		public virtual bool queryCanBeNullable()
		{
			return abstractColumnDataType.queryCanBeNullable();
		}
		
		public virtual bool queryIsLengthConfigurable()
		{
			return abstractColumnDataType.queryIsLengthConfigurable();
		}
		
		public virtual bool queryIsPrecisionConfigurable()
		{
			return abstractColumnDataType.queryIsPrecisionConfigurable();
		}
		
		public virtual bool queryIsScaleConfigurable()
		{
			return abstractColumnDataType.queryIsScaleConfigurable();
		}
		
		public virtual int queryMaximumLength()
		{
			return abstractColumnDataType.queryMaximumLength();
		}
		
		public virtual int queryMaximumPrecision()
		{
			return abstractColumnDataType.queryMaximumPrecision();
		}
		
		public virtual int queryMaximumScale()
		{
			return abstractColumnDataType.queryMaximumScale();
		}
		
		/// <summary>
		/// The expression slot is written before the flag, both with UPDATE_STATE. setAsNotDerived
		/// and setDerived(bool) pass an empty expression.
		/// </summary>
		public virtual void setDerived(bool isDerived, string derivationExpression)
		{
			UpdateDerivationExpressionData(derivationExpression);
			UpdateIsDerivedData(isDerived);
		}
		public virtual void setAsDerived()
		{
			setAsDerived("");
		}
		
		public virtual void setAsDerived(string derivationExpression)
		{
			setDerived(true, derivationExpression);
		}
		
		public virtual void setAsNotDerived()
		{
			setDerived(false, "");
		}
		
		public virtual bool isDerived()
		{
			return GetIsDerivedData();
		}
		
		/// <summary>
		/// The has-flags are independent of the sequence values they describe; they are written
		/// with UPDATE_STATE and read back as stored.
		/// </summary>
		public virtual void setHasStartWith()
		{
			UpdateHasStartWithData(true);
		}
		
		public virtual void setHasNoStartWith()
		{
			UpdateHasStartWithData(false);
		}
		
		public virtual bool hasStartWith()
		{
			return GetHasStartWithData();
		}
		
		public virtual void setHasIncrement()
		{
			UpdateHasIncrementData(true);
		}
		public virtual void setHasNoIncrement()
		{
			UpdateHasIncrementData(false);
		}
		public virtual bool hasIncrement()
		{
			return GetHasIncrementData();
		}
		public virtual void setHasMaxValue()
		{
			UpdateHasMaxValueData(true);
		}
		
		public virtual void setHasNoMaxValue()
		{
			UpdateHasMaxValueData(false);
		}
		
		public virtual bool hasMaxValue()
		{
			return GetHasMaxValueData();
		}
		
		public virtual void setHasMinValue()
		{
			UpdateHasMinValueData(true);
		}
		
		public virtual void setHasNoMinValue()
		{
			UpdateHasMinValueData(false);
		}
		
		public virtual bool hasMinValue()
		{
			return GetHasMinValueData();
		}
		
		private IdentityColumnAlreadyExistsException CreateIdentityColumnAlreadyExistsException()
		{
			return new IdentityColumnAlreadyExistsException();
		}
		
		/// <summary>
		/// A consumer sets the shared MutableBoolean whenever an enumerated column reports
		/// Identity. The flag is never reset, so a single hit decides the result.
		/// </summary>
		private bool IdentityColumnAlreadyExists()
		{
			MutableBoolean identityColumnAlreadyExists = new MutableBoolean(false);
			OwningEntityAsTable.enumerateColumns(new AnonymousClassIColumnConsumer(identityColumnAlreadyExists, this));
			return identityColumnAlreadyExists.True;
		}
		public virtual void setAsIdentity()
		{
			Identity = true;
		}
		/// <summary>
		/// Any IdentityColumnAlreadyExistsException raised by the setter is swallowed here.
		/// </summary>
		public virtual void setAsNotIdentity()
		{
			try
			{
				Identity = false;
			}
			catch (IdentityColumnAlreadyExistsException)
			{
			}
		}
		/// <summary>
		/// Saves this position first, then assigns both through the OrdinalPosition setter so each
		/// owner is marked modified. Example: positions 2 and 5 become 5 and 2. Between the two
		/// assignments both columns hold the same position.
		/// </summary>
		public virtual void swapOrdinalPositionWith(IColumn otherColumn)
		{
			int ordinalPosition = OrdinalPosition;
			OrdinalPosition = otherColumn.OrdinalPosition;
			otherColumn.OrdinalPosition = ordinalPosition;
		}
		public virtual string[] queryAvailableDataTypes()
		{
			// The list comes from the resolver of the owning database, not from the current type.
			return DataTypeResolver.ResolvableDataTypeRenderings;
		}
		/// <summary>
		/// Direct array index with no range check; see defaultValueTypeNames.
		/// </summary>
		public virtual string queryDefaultValueTypeName(System.SByte defaultValueType)
		{
			return defaultValueTypeNames[defaultValueType];
		}
		/// <summary>
		/// Asks the database definition which type codes apply to the current native type and maps
		/// each to its name, keeping the order. Example: codes {8, 9} give {localized no-default
		/// label, "NULL"}.
		/// </summary>
		public virtual string[] queryAvailableDefaultValueTypeNames()
		{
			System.SByte[] defaultValueTypeVector = owningEntity.owningSchema.owningDatabase.getDatabaseDefinition().queryDefaultValueType(NativeDataType);
			string[] defaultValueTypeNamesVector = new string[defaultValueTypeVector.Length];
			for (int i = 0; i < defaultValueTypeNamesVector.Length; i++)
				defaultValueTypeNamesVector[i] = queryDefaultValueTypeName(defaultValueTypeVector[i]);
			return defaultValueTypeNamesVector;
		}
		
		public virtual void enumerateKeyConstraints(IKeyConstraintConsumer keyConstraintConsumer)
		{
			keyConstraints.enumerate(keyConstraintConsumer);
		}
		
		/// <summary>
		/// The wrapper passes every trigger of the owning table to the caller's consumer unchanged;
		/// callers such as RemoveFromTriggerUpdateKeylist run their own per-column test.
		/// </summary>
		public virtual void enumerateDependentTriggers(ITriggerConsumer triggerConsumer)
		{
			OwningEntityAsTable.enumerateTriggers(new AnonymousClassITriggerConsumer(triggerConsumer, this));
		}
		
		public virtual void enumerateViewConstraints(IViewConstraintConsumer viewConstraintConsumer)
		{
			viewConstraints.enumerate(viewConstraintConsumer);
		}
		
		/// <summary>
		/// Returns null when the column is already a unique key; otherwise it returns the
		/// constraint the table creates.
		/// </summary>
		public virtual IUniqueKeyConstraint addAsUniqueKeyConstraint()
		{
			IUniqueKeyConstraint uniqueKeyConstraint = null;
			if (NotUniqueKey)
				uniqueKeyConstraint = OwningEntityAsTable.addUniqueKeyConstraint(this);
			return uniqueKeyConstraint;
		}
		
		/// <summary>
		/// Makes the column not nullable before the table adds it to the primary key. Nothing
		/// happens if it is already in the key.
		/// </summary>
		public virtual void addToPrimaryKeyConstraint()
		{
			if (NotPartOfPrimaryKey)
			{
				setAsNotNullable();
				OwningEntityAsTable.addToPrimaryKeyConstraint(this);
			}
		}
		
		public virtual void addToPrimaryKeyConstraint(int ordinalPositionInKey)
		{
			if (NotPartOfPrimaryKey)
			{
				setAsNotNullable();
				OwningEntityAsTable.addToPrimaryKeyConstraint(this, ordinalPositionInKey);
			}
		}
		
		/// <summary>
		/// Guarded by UniqueKey, so nothing is removed when that check is false.
		/// </summary>
		public virtual void removeAsUniqueKeyConstraint()
		{
			if (UniqueKey)
				OwningEntityAsTable.removeUniqueKeyConstraint(this);
		}
		
		public virtual void addToUniqueKeyConstraint(IUniqueKeyConstraint uniqueKeyConstraint)
		{
			// Resolves the schema's internal constraint for the interface and appends without a
			// membership check; the overload below inserts at ordinalPositionInKey instead.
			owningEntity.owningSchema.getUniqueConstraint(uniqueKeyConstraint).addToKey(this);
		}
		
		public virtual void addToUniqueKeyConstraint(IUniqueKeyConstraint uniqueKeyConstraint, int ordinalPositionInKey)
		{
			owningEntity.owningSchema.getUniqueConstraint(uniqueKeyConstraint).insertIntoKey(this, ordinalPositionInKey);
		}
		
		/// <summary>
		/// Does nothing unless the column is part of some unique key.
		/// </summary>
		public virtual void removeFromUniqueKeyConstraint(IUniqueKeyConstraint uniqueKeyConstraint)
		{
			if (PartOfUniqueKey)
				OwningEntityAsTable.owningSchema.getUniqueConstraint(uniqueKeyConstraint).removeFromKey(this);
		}
		
		public virtual void removeFromPrimaryKeyConstraint()
		{
			if (PartOfPrimaryKey)
				OwningEntityAsTable.removeFromPrimaryKeyConstraint(this);
		}
		
		/// <summary>
		/// Both foreign-key add methods resolve the reference constraint through the table's
		/// schema, so the owner must be a Table.
		/// </summary>
		public virtual void addToForeignKeyConstraint(IForeignKeyConstraint foreignKeyConstraint)
		{
			OwningEntityAsTable.owningSchema.getReferenceConstraint(foreignKeyConstraint).addToKey(this);
		}
		
		public virtual void addToForeignKeyConstraint(IForeignKeyConstraint foreignKeyConstraint, int ordinalPositionInKey)
		{
			OwningEntityAsTable.owningSchema.getReferenceConstraint(foreignKeyConstraint).insertIntoKey(this, ordinalPositionInKey);
		}
		
		public virtual void removeFromForeignKeyConstraint(IForeignKeyConstraint foreignKeyConstraint)
		{
			if (PartOfForeignKey)
				OwningEntityAsTable.owningSchema.getReferenceConstraint(foreignKeyConstraint).removeFromKey(this);
		}
		
		public virtual void removeFromIndexConstraint(IIndexConstraint indexConstraint)
		{
			OwningEntityAsTable.owningSchema.getIndexConstraint(indexConstraint).removeFromKey(this);
		}
		
		public virtual void addToIndexConstraint(IIndexConstraint indexConstraint)
		{
			owningEntity.owningSchema.getIndexConstraint(indexConstraint).addToKey(this);
		}
		
		/// <summary>
		/// Narrows the owning table's value constraints to those whose invariant condition names a
		/// column matching this one by name, and passes them on. Every constraint is cast to
		/// CheckConstraint, and a match is delivered once for each matching column the condition
		/// enumerates.
		/// </summary>
		public virtual void enumerateValueConstraints(IValueConstraintConsumer valueConstraintConsumer)
		{
			OwningEntityAsTable.enumerateValueConstraints(new AnonymousClassIValueConstraintConsumer1(this, valueConstraintConsumer));
		}
		private ColumnVoidDataType CreateColumnVoidDataType()
		{
			return new ColumnVoidDataType();
		}
		/// <summary>
		/// The default type is a generic bit-defined numeric type resolved through the owning
		/// database's resolver, so the result depends on the database.
		/// </summary>
		private ColumnBaseDataType CreateColumnDefaultDataType()
		{
			IGenericDataType genericDataType = GenericDataTypeFactory.createGenericBitDefinedNumericDataType(16);
			return CreateColumnBaseDataType(genericDataType.resolve(DataTypeResolver), this);
		}
		private ColumnBaseDataType CreateColumnBaseDataType(INativeDataType nativeDataType, Column owningColumn)
		{
			return new ColumnBaseDataType(nativeDataType, owningColumn);
		}
		private ColumnDomainDataType CreateColumnDomainDataType(INativeDataType nativeDataType, IDomain dependingOnDomain)
		{
			return new ColumnDomainDataType(nativeDataType, dependingOnDomain);
		}
		/// <summary>
		/// Asks each dependent trigger whether it updates the column and, if so, removes the column
		/// from that trigger's update key list.
		/// </summary>
		private void RemoveFromTriggerUpdateKeylist(IColumn column)
		{
			enumerateDependentTriggers(new AnonymousClassITriggerConsumer1(column, this));
		}
		private ViewColumnList CreateViewColumnList()
		{
			return new ViewColumnList();
		}
		private KeyConstraintList CreateKeyConstraintList()
		{
			return new KeyConstraintList();
		}
		private ViewConstraintList CreateViewConstraintList()
		{
			return new ViewConstraintList();
		}
		/// <summary>
		/// Pushes this column's type, for-bit flag, comment, domain and possibly its name to each
		/// column that EnumerateRelatedColumns finds.
		/// </summary>
		private void MigrateToRelatedColumns()
		{
			EnumerateRelatedColumns(new AnonymousClassIColumnConsumer1(this));
		}
		/// <summary>
		/// Copies state through the target's public setters, so that column's own checks run. When
		/// the target is a Column, its NativeDataType setter migrates onward, carrying the change
		/// along chains of keys. The name is copied only when propagation is enabled, and a clash
		/// is swallowed so the remaining fields still copy. The domain is reassigned last because
		/// setting the native type clears the target's domain.
		/// </summary>
		public virtual void transferLikeState(IColumn column)
		{
			column.NativeDataType = NativeDataType;
			column.ForBitData = ForBitData;
			try
			{
				if (Utilities.getColumnNameChangePropagation())
					column.setName(getName());
			}
			catch (ElementNamespaceConflictException)
			{
			}
			column.setComment(getComment());
			if (DomainDataType)
				column.DependingOnDomain = DependingOnDomain;
		}
		/// <summary>
		/// Related columns are found only through this column's key constraints that report
		/// UniqueConstraint, via the relationships that reference them. For each relationship, the
		/// column at this column's position in the unique key is taken from the reference key.
		/// </summary>
		private void EnumerateRelatedColumns(IColumnConsumer columnConsumer)
		{
			enumerateKeyConstraints(new AnonymousClassIKeyConstraintConsumer1(this, columnConsumer));
		}
		/// <summary>
		/// Visits only this column, without walking dependents.
		/// </summary>
		public override void  acceptForSelfOnly(IDataModelGuardianFirstVisitor dataModelVisitor)
		{
			((IDataModelVisitor) dataModelVisitor).visit(this);
		}
		/// <summary>
		/// Dependent-first walk, done only when acceptVisitor allows. The order is view columns,
		/// then this column's key constraints, then, for tables, every key constraint of the table,
		/// and finally the column itself. A renamed column then pushes its state to related columns
		/// when name propagation is enabled.
		/// </summary>
		public override void  accept(IDataModelDependentFirstVisitor dataModelVisitor)
		{
			if (acceptVisitor())
			{
				viewColumns.enumerate(new AnonymousClassIColumnConsumer2(dataModelVisitor, this));
				keyConstraints.enumerate(new AnonymousClassIKeyConstraintConsumer2(dataModelVisitor, this));
				if (owningEntity.isTable())
					OwningEntityAsTable.enumerateAllKeyConstraints(new AnonymousClassIKeyConstraintConsumer3(dataModelVisitor, this));
				((IDataModelVisitor) dataModelVisitor).visit(this);
				if (isRenamed && Utilities.getColumnNameChangePropagation())
					EnumerateRelatedColumns(new AnonymousClassIColumnConsumer1(this));
			}
		}
		/// <summary>
		/// For tables, the column leaves the primary key, its unique key and the trigger update
		/// lists before the base removal runs; view columns go straight to the base.
		/// </summary>
		public override void  removed()
		{
			if (getOwningEntity().isTable())
			{
				removeFromPrimaryKeyConstraint();
				removeAsUniqueKeyConstraint();
				RemoveFromTriggerUpdateKeylist(this);
			}
			base.removed();
		}
		/// <summary>
		/// Inclusive limit: with a maximum of 30, a 30-character name passes and a 31-character one
		/// fails.
		/// </summary>
		internal override bool queryThisNameLengthValid(string name)
		{
			int maxLength = owningEntity.owningSchema.owningDatabase.MaxLength;
			return (name.Length <= maxLength);
		}
		/// <summary>
		/// Checks the owner's short-name map, which all its columns share, so a short name already
		/// mapped by any column is refused.
		/// </summary>
		internal override bool canChangeShortennameTo(string shortname)
		{
			NameHashMap nameMap = owningEntity.ShortenNameMap;
			return !nameMap.containsKey(shortname);
		}
		/// <summary>
		/// The key choice matches nameChange: the code name, or ShortenName when the code name is
		/// empty. Returns true only when the map returned a non-null removed value.
		/// </summary>
		internal override bool removeSQLNameFromNameMap()
		{
			NameHashMap nameMap = owningEntity.ShortenNameMap;
			object value;
			if (getCodeName().Equals(""))
				value = nameMap.remove(ShortenName);
			else
				value = nameMap.remove(getCodeName());
			return (value != null);
		}
		internal override bool addSQLNameToNameMap(string shortenName, string name)
		{
			NameHashMap nameMap = owningEntity.ShortenNameMap;
			return nameMap.add(shortenName, name);
		}
		/// <summary>
		/// Yields an empty string; InitBlock stores it as the initial column order.
		/// </summary>
		public virtual string createDefaultColumnOrder()
		{
			return new StringBuilder().ToString();
		}
		
		/// <summary>
		/// Holds the old and new names so each check constraint can rewrite its expression during
		/// postNameChange.
		/// </summary>
		private class AnonymousClassIValueConstraintConsumer:IValueConstraintConsumer
		{
			public AnonymousClassIValueConstraintConsumer(string originalName, string newName, Column enclosingInstance)
			{
				InitBlock(originalName, newName, enclosingInstance);
			}
			private void  InitBlock(string originalName, string newName, Column enclosingInstance)
			{
				this.originalName = originalName;
				this.newName = newName;
				this.enclosingInstance = enclosingInstance;
			}
			private string originalName;
			private string newName;
			private Column enclosingInstance;
			public Column Enclosing_Instance
			{
				get
				{
					return enclosingInstance;
				}
				
			}
			/// <summary>
			/// The incoming constraint is mapped to the table's own instance and cast to
			/// CheckConstraint before the rename is applied.
			/// </summary>
			public virtual void  consumeValueConstraint(IValueConstraint valueConstraint)
			{
				((CheckConstraint) Enclosing_Instance.OwningEntityAsTable.getValueConstraint(valueConstraint)).columnNameChange(originalName, newName);
			}
		}
		/// <summary>
		/// Callback for IdentityColumnAlreadyExists; it only ever sets the shared flag, never
		/// clears it.
		/// </summary>
		private class AnonymousClassIColumnConsumer:IColumnConsumer
		{
			public AnonymousClassIColumnConsumer(MutableBoolean identityColumnAlreadyExists, Column enclosingInstance)
			{
				InitBlock(identityColumnAlreadyExists, enclosingInstance);
			}
			private void  InitBlock(MutableBoolean identityColumnAlreadyExists, Column enclosingInstance)
			{
				this.identityColumnAlreadyExists = identityColumnAlreadyExists;
				this.enclosingInstance = enclosingInstance;
			}
			private MutableBoolean identityColumnAlreadyExists;
			private Column enclosingInstance;
			public Column Enclosing_Instance
			{
				get
				{
					return enclosingInstance;
				}
				
			}
			public virtual void  consumeColumn(IColumn column)
			{
				if (column.Identity)
					identityColumnAlreadyExists.setAsTrue();
			}
		}
		/// <summary>
		/// Forwards each trigger unchanged to the wrapped consumer.
		/// </summary>
		private class AnonymousClassITriggerConsumer:ITriggerConsumer
		{
			public AnonymousClassITriggerConsumer(ITriggerConsumer triggerConsumer, Column enclosingInstance)
			{
				InitBlock(triggerConsumer, enclosingInstance);
			}
			private void  InitBlock(ITriggerConsumer triggerConsumer, Column enclosingInstance)
			{
				this.triggerConsumer = triggerConsumer;
				this.enclosingInstance = enclosingInstance;
			}
			private ITriggerConsumer triggerConsumer;
			private Column enclosingInstance;
			public Column Enclosing_Instance
			{
				get
				{
					return enclosingInstance;
				}
				
			}
			public virtual void  consumeTrigger(ITrigger trigger)
			{
				triggerConsumer.consumeTrigger(trigger);
			}
		}
		/// <summary>
		/// Receives each value constraint of the table and asks it, as a CheckConstraint, to list
		/// the columns in its invariant condition.
		/// </summary>
		private class AnonymousClassIValueConstraintConsumer1:IValueConstraintConsumer
		{
			public AnonymousClassIValueConstraintConsumer1(Column enclosingInstance, IValueConstraintConsumer valueConstraintConsumer)
			{
				InitBlock(enclosingInstance, valueConstraintConsumer);
			}
			private void  InitBlock(Column enclosingInstance, IValueConstraintConsumer valueConstraintConsumer)
			{
				this.enclosingInstance = enclosingInstance;
				this.valueConstraintConsumer = valueConstraintConsumer;
			}
			private Column enclosingInstance;
			private IValueConstraintConsumer valueConstraintConsumer;
			public Column Enclosing_Instance
			{
				get
				{
					return enclosingInstance;
				}
				
			}
			public virtual void  consumeValueConstraint(IValueConstraint valueConstraint)
			{
				((CheckConstraint) valueConstraint).enumerateColumnsInInvariantCondition(new AnonymousClassIColumnConsumer1(valueConstraintConsumer, valueConstraint, this));
			}
			private class AnonymousClassIColumnConsumer1:IColumnConsumer
			{
				public AnonymousClassIColumnConsumer1(IValueConstraintConsumer valueConstraintConsumer, IValueConstraint valueConstraint, AnonymousClassIValueConstraintConsumer1 enclosingInstance)
				{
					InitBlock(valueConstraintConsumer, valueConstraint, enclosingInstance);
				}
				private void  InitBlock(IValueConstraintConsumer valueConstraintConsumer, IValueConstraint valueConstraint, AnonymousClassIValueConstraintConsumer1 enclosingInstance)
				{
					this.valueConstraintConsumer = valueConstraintConsumer;
					this.valueConstraint = valueConstraint;
					this.enclosingInstance = enclosingInstance;
				}
				private IValueConstraintConsumer valueConstraintConsumer;
				private IValueConstraint valueConstraint;
				private AnonymousClassIValueConstraintConsumer1 enclosingInstance;
				public AnonymousClassIValueConstraintConsumer1 Enclosing_Instance
				{
					get
					{
						return enclosingInstance;
					}
					
				}
				/// <summary>
				/// The outer column is found two enclosing levels up; a name match forwards the
				/// whole constraint to the caller's consumer.
				/// </summary>
				public virtual void  consumeColumn(IColumn column)
				{
					if (Enclosing_Instance.Enclosing_Instance.hasSameNameAs(column))
						valueConstraintConsumer.consumeValueConstraint(valueConstraint);
				}
			}
		}
		private class AnonymousClassIKeyConstraintConsumer:IKeyConstraintConsumer
		{
			public AnonymousClassIKeyConstraintConsumer(System.Collections.ArrayList foreignKeyConstraintVector, Column enclosingInstance)
			{
				InitBlock(foreignKeyConstraintVector, enclosingInstance);
			}
			private void  InitBlock(System.Collections.ArrayList foreignKeyConstraintVector, Column enclosingInstance)
			{
				this.foreignKeyConstraintVector = foreignKeyConstraintVector;
				this.enclosingInstance = enclosingInstance;
			}
			private System.Collections.ArrayList foreignKeyConstraintVector;
			private Column enclosingInstance;
			public Column Enclosing_Instance
			{
				get
				{
					return enclosingInstance;
				}
				
			}
			/// <summary>
			/// Keeps only foreign-key constraints, casting each one for the typed result array.
			/// </summary>
			public virtual void  consumeKeyConstraint(IKeyConstraint keyConstraint)
			{
				if (keyConstraint.isForeignKeyConstraint())
					foreignKeyConstraintVector.Add((IForeignKeyConstraint) keyConstraint);
			}
		}
		private class AnonymousClassITriggerConsumer1:ITriggerConsumer
		{
			public AnonymousClassITriggerConsumer1(IColumn column, Column enclosingInstance)
			{
				InitBlock(column, enclosingInstance);
			}
			private void  InitBlock(IColumn column, Column enclosingInstance)
			{
				this.column = column;
				this.enclosingInstance = enclosingInstance;
			}
			private IColumn column;
			private Column enclosingInstance;
			public Column Enclosing_Instance
			{
				get
				{
					return enclosingInstance;
				}
				
			}
			/// <summary>
			/// Removes the column from a trigger's update key list only when that trigger reports
			/// the column as an update column.
			/// </summary>
			public virtual void  consumeTrigger(ITrigger trigger)
			{
				if (trigger.isUpdateColumn(column))
					trigger.removeFromUpdateKeylist(column);
			}
		}
		private class AnonymousClassIColumnConsumer1:IColumnConsumer
		{
			public AnonymousClassIColumnConsumer1(Column enclosingInstance)
			{
				InitBlock(enclosingInstance);
			}
			private void  InitBlock(Column enclosingInstance)
			{
				this.enclosingInstance = enclosingInstance;
			}
			private Column enclosingInstance;
			public Column Enclosing_Instance
			{
				get
				{
					return enclosingInstance;
				}
				
			}
			/// <summary>
			/// Used both by MigrateToRelatedColumns and by accept after a rename; each related
			/// column receives the enclosing column's state.
			/// </summary>
			public virtual void  consumeColumn(IColumn column)
			{
				Enclosing_Instance.transferLikeState(column);
			}
		}
		private class AnonymousClassIKeyConstraintConsumer1:IKeyConstraintConsumer
		{
			public AnonymousClassIKeyConstraintConsumer1(Column enclosingInstance, IColumnConsumer columnConsumer)
			{
				InitBlock(enclosingInstance, columnConsumer);
			}
			private void  InitBlock(Column enclosingInstance, IColumnConsumer columnConsumer)
			{
				this.enclosingInstance = enclosingInstance;
				this.columnConsumer = columnConsumer;
			}
			private IColumnConsumer columnConsumer;
			private Column enclosingInstance;
			public Column Enclosing_Instance
			{
				get
				{
					return enclosingInstance;
				}
				
			}
			/// <summary>
			/// Key constraints that do not report UniqueConstraint, such as foreign keys, are
			/// skipped. For a unique one, the table's internal constraint gives this column's
			/// position in the key, and every relationship of the constraint is then visited.
			/// </summary>
			public virtual void  consumeKeyConstraint(IKeyConstraint keyConstraint)
			{
				if (keyConstraint.UniqueConstraint)
				{
					KeyConstraint dcKeyConstraint = Enclosing_Instance.OwningEntityAsTable.getKeyConstraint(keyConstraint);
					int ordinalPositionInKey = dcKeyConstraint.getOrdinalPositionInKey(Enclosing_Instance);
					((IUniqueConstraint) keyConstraint).enumerateRelationships(new AnonymousClassIRelationshipConsumer(ordinalPositionInKey, columnConsumer, this));
				}
			}
			private class AnonymousClassIRelationshipConsumer:IRelationshipConsumer
			{
				public AnonymousClassIRelationshipConsumer(int ordinalPositionInKey, IColumnConsumer columnConsumer, AnonymousClassIKeyConstraintConsumer1 enclosingInstance)
				{
					InitBlock(ordinalPositionInKey, columnConsumer, enclosingInstance);
				}
				private void  InitBlock(int ordinalPositionInKey, IColumnConsumer columnConsumer, AnonymousClassIKeyConstraintConsumer1 enclosingInstance)
				{
					this.ordinalPositionInKey = ordinalPositionInKey;
					this.columnConsumer = columnConsumer;
					this.enclosingInstance = enclosingInstance;
				}
				private int ordinalPositionInKey;
				private IColumnConsumer columnConsumer;
				private AnonymousClassIKeyConstraintConsumer1 enclosingInstance;
				public AnonymousClassIKeyConstraintConsumer1 Enclosing_Instance
				{
					get
					{
						return enclosingInstance;
					}
					
				}
				/// <summary>
				/// Reference keys too short for that position are skipped. Example: with position
				/// 2, a three-column reference key yields its column at 2, while a two-column key
				/// is ignored.
				/// </summary>
				public virtual void  consumeRelationship(IRelationship relationship)
				{
					if (relationship.getReferenceConstraint().Columns.Length > ordinalPositionInKey)
					{
						IColumn column = relationship.getReferenceConstraint().getColumnFromKeyAt(ordinalPositionInKey);
						columnConsumer.consumeColumn(column);
					}
				}
			}
		}
		private class AnonymousClassIColumnConsumer2:IColumnConsumer
		{
			public AnonymousClassIColumnConsumer2(IDataModelDependentFirstVisitor dataModelVisitor, Column enclosingInstance)
			{
				InitBlock(dataModelVisitor, enclosingInstance);
			}
			private void  InitBlock(IDataModelDependentFirstVisitor dataModelVisitor, Column enclosingInstance)
			{
				this.dataModelVisitor = dataModelVisitor;
				this.enclosingInstance = enclosingInstance;
			}
			private IDataModelDependentFirstVisitor dataModelVisitor;
			private Column enclosingInstance;
			public Column Enclosing_Instance
			{
				get
				{
					return enclosingInstance;
				}
				
			}
			/// <summary>
			/// Each dependent view column accepts the same visitor, so its own dependents are
			/// visited before it.
			/// </summary>
			public virtual void  consumeColumn(IColumn column)
			{
				((IDataModelVisitorAcceptor) column).accept(dataModelVisitor);
			}
		}
		private class AnonymousClassIKeyConstraintConsumer2:IKeyConstraintConsumer
		{
			public AnonymousClassIKeyConstraintConsumer2(IDataModelDependentFirstVisitor dataModelVisitor, Column enclosingInstance)
			{
				InitBlock(dataModelVisitor, enclosingInstance);
			}
			private void  InitBlock(IDataModelDependentFirstVisitor dataModelVisitor, Column enclosingInstance)
			{
				this.dataModelVisitor = dataModelVisitor;
				this.enclosingInstance = enclosingInstance;
			}
			private IDataModelDependentFirstVisitor dataModelVisitor;
			private Column enclosingInstance;
			public Column Enclosing_Instance
			{
				get
				{
					return enclosingInstance;
				}
				
			}
			/// <summary>
			/// Dispatches the visitor into each key constraint that lists this column.
			/// </summary>
			public virtual void  consumeKeyConstraint(IKeyConstraint keyConstraint)
			{
				((IDataModelVisitorAcceptor) keyConstraint).accept(dataModelVisitor);
			}
		}
		private class AnonymousClassIKeyConstraintConsumer3:IKeyConstraintConsumer
		{
			public AnonymousClassIKeyConstraintConsumer3(IDataModelDependentFirstVisitor dataModelVisitor, Column enclosingInstance)
			{
				InitBlock(dataModelVisitor, enclosingInstance);
			}
			private void  InitBlock(IDataModelDependentFirstVisitor dataModelVisitor, Column enclosingInstance)
			{
				this.dataModelVisitor = dataModelVisitor;
				this.enclosingInstance = enclosingInstance;
			}
			private IDataModelDependentFirstVisitor dataModelVisitor;
			private Column enclosingInstance;
			public Column Enclosing_Instance
			{
				get
				{
					return enclosingInstance;
				}
				
			}
			/// <summary>
			/// Dispatches the visitor into every key constraint of the owning table, not only those
			/// that contain this column.
			/// </summary>
			public virtual void  consumeKeyConstraint(IKeyConstraint keyConstraint)
			{
				((IDataModelVisitorAcceptor) keyConstraint).accept(dataModelVisitor);
			}
		}
	}
}
