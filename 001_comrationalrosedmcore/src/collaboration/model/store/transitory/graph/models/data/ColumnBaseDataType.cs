/*
 * Holds a column's data type when the column carries a base type itself. The native type object
 * sits in a private field, and the name, rendering, size, precision and scale come from that
 * type's resolver. The nullable, default value, default value type, for-bit-data and identity
 * flags, and the dataType* entries, are keyed values stored on the owning Column. Capability
 * queries climb from the column through entity, schema and database to the database definition.
 * Each keyed setter comes in two forms: a plain or update form that passes UPDATE_STATE, and a
 * WithoutStateChange form that passes IGNORE_STATE.
 */
namespace com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data
{
	using System;
	
	using INativeDataType = com.rational.rose.dm.core.collaboration.model.core.data.types.definition.INativeDataType;
	using IDatabaseDataTypeResolver = com.rational.rose.dm.core.collaboration.model.core.data.types.resolution.database.IDatabaseDataTypeResolver;
	
	internal class ColumnBaseDataType:AbstractColumnDataType
	{
		/// <summary>
		/// Reads and writes both go through cloneNativeDataType instead of handing over the field
		/// or the argument itself. Assigning null throws NullReferenceException from the call on
		/// value.
		/// </summary>
		override internal INativeDataType NativeDataType
		{
			get
			{
				return nativeDataType.cloneNativeDataType();
			}
			
			set
			{
				nativeDataType = value.cloneNativeDataType();
			}
			
		}
		/// <summary>
		/// This name and the numeric DataType* getters below come from the resolver applied to the
		/// stored native type. They do not read the dataType* entries that the operation methods
		/// write on the column.
		/// </summary>
		override internal System.String DataTypeName
		{
			get
			{
				return DatabaseDataTypeResolver.getIdentity(nativeDataType);
			}
			
		}
		override internal System.String DataType
		{
			get
			{
				return DatabaseDataTypeResolver.renderNativeDataType(nativeDataType);
			}
			
		}
		override internal int DataTypeSize
		{
			get
			{
				return DatabaseDataTypeResolver.getSize(nativeDataType);
			}
			
		}
		override internal int DataTypePrecision
		{
			get
			{
				return DatabaseDataTypeResolver.getPrecision(nativeDataType);
			}
			
		}
		override internal int DataTypeScale
		{
			get
			{
				return DatabaseDataTypeResolver.getScale(nativeDataType);
			}
			
		}
		/// <summary>
		/// Answered by the resolver's hasSize, not by testing DataTypeSize for zero; the scale and
		/// precision variants work the same way.
		/// </summary>
		override internal bool DataTypeSizeDefined
		{
			get
			{
				return DatabaseDataTypeResolver.hasSize(nativeDataType);
			}
			
		}
		override internal bool DataTypeScaleDefined
		{
			get
			{
				return DatabaseDataTypeResolver.hasScale(nativeDataType);
			}
			
		}
		override internal bool DataTypePrecisionDefined
		{
			get
			{
				return DatabaseDataTypeResolver.hasPrecision(nativeDataType);
			}
			
		}
		/// <summary>
		/// Tests only the field reference and does not consult the resolver.
		/// </summary>
		override internal bool DataTypeDefined
		{
			get
			{
				return !(nativeDataType == null);
			}
			
		}
		/// <summary>
		/// The setter records a state change through UPDATE_STATE. NullableWithoutStateChange
		/// writes the same 'isNullable' entry with IGNORE_STATE, and the other flag pairs below
		/// follow the same pattern.
		/// </summary>
		override internal bool Nullable
		{
			get
			{
				return getIsNullableData();
			}
			
			set
			{
				updateIsNullableData(value);
			}
			
		}
		override internal bool NullableWithoutStateChange
		{
			set
			{
				setIsNullableData(value, com.rational.rose.dm.core.collaboration.model.store.transitory.graph.definition.IDataGraphVertex_Fields.IGNORE_STATE);
			}
			
		}
		override internal System.String DefaultValue
		{
			get
			{
				return getDefaultValueData();
			}
			
			set
			{
				updateDefaultValueData(value);
			}
			
		}
		override internal System.String DefaultValueWithoutStateChange
		{
			set
			{
				setDefaultValueData(value, com.rational.rose.dm.core.collaboration.model.store.transitory.graph.definition.IDataGraphVertex_Fields.IGNORE_STATE);
			}
			
		}
		override internal bool ForBitData
		{
			get
			{
				return getIsForBitDataData();
			}
			
			set
			{
				updateIsForBitDataData(value);
			}
			
		}
		override internal bool ForBitDataWithoutStateChange
		{
			set
			{
				setIsForBitDataData(value, com.rational.rose.dm.core.collaboration.model.store.transitory.graph.definition.IDataGraphVertex_Fields.IGNORE_STATE);
			}
			
		}
		/// <summary>
		/// Reads back the sbyte code that the constructor seeds; this class gives the values no
		/// meaning of its own.
		/// </summary>
		override internal sbyte DefaultValueType
		{
			get
			{
				return getDefaultValueTypeData();
			}
			
			set
			{
				updateDefaultValueTypeData(value);
			}
			
		}
		override internal sbyte DefaultValueTypeWithoutStateChange
		{
			set
			{
				setDefaultValueTypeData(value, com.rational.rose.dm.core.collaboration.model.store.transitory.graph.definition.IDataGraphVertex_Fields.IGNORE_STATE);
			}
			
		}
		override internal bool Identity
		{
			get
			{
				return getIsIdentityData();
			}
			
			set
			{
				updateIsIdentityData(value);
			}
			
		}
		override internal bool IdentityWithoutStateChange
		{
			set
			{
				setIsIdentityData(value, com.rational.rose.dm.core.collaboration.model.store.transitory.graph.definition.IDataGraphVertex_Fields.IGNORE_STATE);
			}
			
		}
		/// <summary>
		/// Fixed flags that tell this variant apart from the others: the domain variant answers
		/// false and true here, and the void variant answers false and false.
		/// </summary>
		override internal bool BaseDataType
		{
			get
			{
				return true;
			}
			
		}
		override internal bool DomainDataType
		{
			get
			{
				return false;
			}
			
		}
		/// <summary>
		/// Explicit cast: if the native type's resolver does not implement
		/// IDatabaseDataTypeResolver, every getter that uses this throws InvalidCastException.
		/// </summary>
		private IDatabaseDataTypeResolver DatabaseDataTypeResolver
		{
			get
			{
				return (IDatabaseDataTypeResolver) nativeDataType.DataTypeResolver;
			}
			
		}
		
		/// <summary>
		/// The column whose keyed data holds every attribute value below. It must be set before any
		/// accessor runs.
		/// </summary>
		private Column owningColumn;
		/// <summary>
		/// The only state not kept on the column; DataTypeDefined reports whether it is non-null.
		/// </summary>
		private INativeDataType nativeDataType;
		
		/// <summary>
		/// nativeDataType must be non-null, because it is cloned straight away.
		/// </summary>
		internal ColumnBaseDataType(INativeDataType nativeDataType, Column owningColumn)
		{
			this.nativeDataType = nativeDataType.cloneNativeDataType();
			this.owningColumn = owningColumn;
			// Runs after owningColumn is assigned, because it writes through it. It stores 8 as
			// 'defaultValueType' with INITIALIZE_VALUE, so every new instance writes that value
			// onto its column.
			setDefaultValueTypeData(8, com.rational.rose.dm.core.collaboration.model.store.transitory.graph.definition.IDataGraphVertex_Fields.INITIALIZE_VALUE);
		}
		
		//ATTRIBUTE ACCESSORS :
		
		private System.String getDefaultValueData()
		{
			// Each get, update and set trio must use the same key string. Otherwise the getter
			// reads a different entry from the one the setters write.
			return owningColumn.getStringData("defaultValue");
		}
		
		private void  updateDefaultValueData(System.String defaultValue)
		{
			// The update* methods always pass UPDATE_STATE. The matching set* methods take the
			// state from their caller, which inside this class is IGNORE_STATE or, in the
			// constructor, INITIALIZE_VALUE.
			owningColumn.setStringData("defaultValue", defaultValue, com.rational.rose.dm.core.collaboration.model.store.transitory.graph.definition.IDataGraphVertex_Fields.UPDATE_STATE);
		}
		
		private void  setDefaultValueData(System.String defaultValue, sbyte updateState)
		{
			owningColumn.setStringData("defaultValue", defaultValue, updateState);
		}
		
		private sbyte getDefaultValueTypeData()
		{
			return owningColumn.getByteData("defaultValueType");
		}
		
		private void  updateDefaultValueTypeData(sbyte defaultValueType)
		{
			owningColumn.setByteData("defaultValueType", defaultValueType, com.rational.rose.dm.core.collaboration.model.store.transitory.graph.definition.IDataGraphVertex_Fields.UPDATE_STATE);
		}
		
		private void  setDefaultValueTypeData(sbyte defaultValueType, sbyte updateState)
		{
			owningColumn.setByteData("defaultValueType", defaultValueType, updateState);
		}
		
		private bool getIsNullableData()
		{
			return owningColumn.getBooleanData("isNullable");
		}
		
		private void  updateIsNullableData(bool isNullable)
		{
			owningColumn.setBooleanData("isNullable", isNullable, com.rational.rose.dm.core.collaboration.model.store.transitory.graph.definition.IDataGraphVertex_Fields.UPDATE_STATE);
		}
		
		private void  setIsNullableData(bool isNullable, sbyte updateState)
		{
			owningColumn.setBooleanData("isNullable", isNullable, updateState);
		}
		
		private bool getIsIdentityData()
		{
			return owningColumn.getBooleanData("isIdentity");
		}
		
		private void  updateIsIdentityData(bool isIdentity)
		{
			owningColumn.setBooleanData("isIdentity", isIdentity, com.rational.rose.dm.core.collaboration.model.store.transitory.graph.definition.IDataGraphVertex_Fields.UPDATE_STATE);
		}
		
		private void  setIsIdentityData(bool isIdentity, sbyte updateState)
		{
			owningColumn.setBooleanData("isIdentity", isIdentity, updateState);
		}
		
		private bool getIsForBitDataData()
		{
			return owningColumn.getBooleanData("isForBitData");
		}
		
		private void  updateIsForBitDataData(bool isForBitData)
		{
			owningColumn.setBooleanData("isForBitData", isForBitData, com.rational.rose.dm.core.collaboration.model.store.transitory.graph.definition.IDataGraphVertex_Fields.UPDATE_STATE);
		}
		
		private void  setIsForBitDataData(bool isForBitData, sbyte updateState)
		{
			owningColumn.setBooleanData("isForBitData", isForBitData, updateState);
		}
		
		//OPERATIONS :
		
		
		internal override void  updateDataTypeIdentityData(System.String identity)
		{
			// These overrides store only into the column's dataType* entries. They leave the
			// nativeDataType field, and so the resolver-backed getters, unchanged.
			owningColumn.setStringData("dataTypeIdentity", identity, com.rational.rose.dm.core.collaboration.model.store.transitory.graph.definition.IDataGraphVertex_Fields.UPDATE_STATE);
		}
		
		internal override void  setDataTypeIdentityData(System.String identity, sbyte updateState)
		{
			owningColumn.setStringData("dataTypeIdentity", identity, updateState);
		}
		
		internal override void  updateDataTypeSizeData(int size)
		{
			owningColumn.setIntegerData("dataTypeSize", size, com.rational.rose.dm.core.collaboration.model.store.transitory.graph.definition.IDataGraphVertex_Fields.UPDATE_STATE);
		}
		
		internal override void  setDataTypeSizeData(int size, sbyte updateState)
		{
			owningColumn.setIntegerData("dataTypeSize", size, updateState);
		}
		
		internal override void  updateDataTypeScaleData(int scale)
		{
			owningColumn.setIntegerData("dataTypeScale", scale, com.rational.rose.dm.core.collaboration.model.store.transitory.graph.definition.IDataGraphVertex_Fields.UPDATE_STATE);
		}
		
		internal override void  setDataTypeScaleData(int scale, sbyte updateState)
		{
			owningColumn.setIntegerData("dataTypeScale", scale, updateState);
		}
		
		internal override void  updateDataTypePrecisionData(int precision)
		{
			owningColumn.setIntegerData("dataTypePrecision", precision, com.rational.rose.dm.core.collaboration.model.store.transitory.graph.definition.IDataGraphVertex_Fields.UPDATE_STATE);
		}
		
		internal override void  setDataTypePrecisionData(int precision, sbyte updateState)
		{
			owningColumn.setIntegerData("dataTypePrecision", precision, updateState);
		}
		
		internal override bool queryCanBeDefaulted()
		{
			// Every query walks owningColumn up to its database definition on each call and asks
			// about the stored native type. A null link anywhere in that chain throws
			// NullReferenceException.
			return owningColumn.owningEntity.owningSchema.owningDatabase.getDatabaseDefinition().canBeDefaulted(nativeDataType);
		}
		internal override bool queryCanBeForBitData()
		{
			return owningColumn.owningEntity.owningSchema.owningDatabase.getDatabaseDefinition().canBeBitData(nativeDataType);
		}
		internal override bool queryCanBeIdentityColumn()
		{
			// First asks whether the database supports identity columns at all. On a database that
			// doesn't, the answer is false even for a type that canBeIdentity would accept.
			if (owningColumn.owningEntity.owningSchema.owningDatabase.getDatabaseDefinition().supportsIdentityColumns())
				return owningColumn.owningEntity.owningSchema.owningDatabase.getDatabaseDefinition().canBeIdentity(nativeDataType);
			else
				return false;
		}
		internal override bool queryCanBeInUniqueKeyConstraint()
		{
			// The unique and primary key queries both call canBeInKeyConstraint, so they always
			// agree for a given type.
			return owningColumn.owningEntity.owningSchema.owningDatabase.getDatabaseDefinition().canBeInKeyConstraint(nativeDataType);
		}
		internal override bool queryCanBeInPrimaryKeyConstraint()
		{
			return owningColumn.owningEntity.owningSchema.owningDatabase.getDatabaseDefinition().canBeInKeyConstraint(nativeDataType);
		}
		internal override bool queryCanBeNullable()
		{
			return owningColumn.owningEntity.owningSchema.owningDatabase.getDatabaseDefinition().canBeNullable(nativeDataType);
		}
		internal override bool queryIsLengthConfigurable()
		{
			return owningColumn.owningEntity.owningSchema.owningDatabase.getDatabaseDefinition().isLengthConfigurable(nativeDataType);
		}
		internal override bool queryIsPrecisionConfigurable()
		{
			return owningColumn.owningEntity.owningSchema.owningDatabase.getDatabaseDefinition().isPrecisionConfigurable(nativeDataType);
		}
		internal override bool queryIsScaleConfigurable()
		{
			return owningColumn.owningEntity.owningSchema.owningDatabase.getDatabaseDefinition().isScaleConfigurable(nativeDataType);
		}
		/// <summary>
		/// The maximums come straight from the database definition for this native type, with no
		/// adjustment here.
		/// </summary>
		internal override int queryMaximumLength()
		{
			return owningColumn.owningEntity.owningSchema.owningDatabase.getDatabaseDefinition().queryMaxLength(nativeDataType);
		}
		internal override int queryMaximumPrecision()
		{
			return owningColumn.owningEntity.owningSchema.owningDatabase.getDatabaseDefinition().queryMaxPrecision(nativeDataType);
		}
		internal override int queryMaximumScale()
		{
			return owningColumn.owningEntity.owningSchema.owningDatabase.getDatabaseDefinition().queryMaxScale(nativeDataType);
		}
	}
}
