/*
 * Holds a data type whose attribute values live on an IDomain instead of a column. The native type
 * sits in a private field, and its resolver supplies the name, rendering, size, precision and
 * scale. The nullable, default value, default value type, for-bit-data, identity and dataType*
 * values are keyed entries on the owning domain. Capability queries go to the database definition
 * of the domain's package. Plain setters and update* methods pass UPDATE_STATE, WithoutStateChange
 * setters pass IGNORE_STATE, and the constructor seeds 'defaultValueType' with INITIALIZE_VALUE.
 */
namespace com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data
{
	using System;
	
	using INativeDataType = com.rational.rose.dm.core.collaboration.model.core.data.types.definition.INativeDataType;
	using IDatabaseDataTypeResolver = com.rational.rose.dm.core.collaboration.model.core.data.types.resolution.database.IDatabaseDataTypeResolver;
	
	public class ColumnDomainDataType:AbstractColumnDataType
	{
		/// <summary>
		/// Reads and writes go through cloneNativeDataType instead of passing the field or the
		/// argument itself. A null value throws NullReferenceException.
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
		/// These getters read the native type through its resolver. updateDataTypeSizeData and its
		/// siblings write separate entries on the domain, which these getters do not read.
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
		/// Tests only the field reference.
		/// </summary>
		override internal bool DataTypeDefined
		{
			get
			{
				return !(nativeDataType == null);
			}
			
		}
		/// <summary>
		/// The plain setters write with UPDATE_STATE; each *WithoutStateChange partner writes the
		/// same key with IGNORE_STATE.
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
		/// Fixed pair that marks this as the domain variant: BaseDataType is false and
		/// DomainDataType is true.
		/// </summary>
		override internal bool BaseDataType
		{
			get
			{
				return false;
			}
			
		}
		override internal bool DomainDataType
		{
			get
			{
				return true;
			}
			
		}
		/// <summary>
		/// Public read access to the domain that stores this type's attribute values.
		/// </summary>
		virtual public IDomain OwningDomain
		{
			get
			{
				return owningDomain;
			}
			
		}
		/// <summary>
		/// Explicit cast that throws InvalidCastException if the resolver is not an
		/// IDatabaseDataTypeResolver. Every resolver-backed getter depends on it.
		/// </summary>
		private IDatabaseDataTypeResolver DatabaseDataTypeResolver
		{
			get
			{
				return (IDatabaseDataTypeResolver) nativeDataType.DataTypeResolver;
			}
			
		}
		
		/// <summary>
		/// Internal rather than private, so other code in the assembly can replace the domain that
		/// backs every keyed read and write.
		/// </summary>
		internal IDomain owningDomain;
		private INativeDataType nativeDataType;
		
		/// <summary>
		/// nativeDataType must be non-null, because it is cloned immediately.
		/// </summary>
		internal ColumnDomainDataType(INativeDataType nativeDataType, IDomain owningDomain)
		{
			this.nativeDataType = nativeDataType.cloneNativeDataType();
			this.owningDomain = owningDomain;
			// Placed after owningDomain is assigned, since the write goes through it. It seeds
			// 'defaultValueType' with 8 under INITIALIZE_VALUE, the same code the column variant
			// seeds and ColumnVoidDataType returns.
			setDefaultValueTypeData(8, com.rational.rose.dm.core.collaboration.model.store.transitory.graph.definition.IDataGraphVertex_Fields.INITIALIZE_VALUE);
		}
		
		//ATTRIBUTE ACCESSORS :
		
		private System.String getDefaultValueData()
		{
			// Each get, update and set trio must use the same key string, or the getter reads a
			// different entry from the one written.
			return owningDomain.getStringData("defaultValue");
		}
		
		private void  updateDefaultValueData(System.String defaultValue)
		{
			owningDomain.setStringData("defaultValue", defaultValue, com.rational.rose.dm.core.collaboration.model.store.transitory.graph.definition.IDataGraphVertex_Fields.UPDATE_STATE);
		}
		
		private void  setDefaultValueData(System.String defaultValue, sbyte updateState)
		{
			owningDomain.setStringData("defaultValue", defaultValue, updateState);
		}
		
		private sbyte getDefaultValueTypeData()
		{
			return owningDomain.getByteData("defaultValueType");
		}
		
		private void  updateDefaultValueTypeData(sbyte defaultValueType)
		{
			owningDomain.setByteData("defaultValueType", defaultValueType, com.rational.rose.dm.core.collaboration.model.store.transitory.graph.definition.IDataGraphVertex_Fields.UPDATE_STATE);
		}
		
		private void  setDefaultValueTypeData(sbyte defaultValueType, sbyte updateState)
		{
			owningDomain.setByteData("defaultValueType", defaultValueType, updateState);
		}
		
		private bool getIsNullableData()
		{
			return owningDomain.getBooleanData("isNullable");
		}
		
		private void  updateIsNullableData(bool isNullable)
		{
			owningDomain.setBooleanData("isNullable", isNullable, com.rational.rose.dm.core.collaboration.model.store.transitory.graph.definition.IDataGraphVertex_Fields.UPDATE_STATE);
		}
		
		private void  setIsNullableData(bool isNullable, sbyte updateState)
		{
			owningDomain.setBooleanData("isNullable", isNullable, updateState);
		}
		
		private bool getIsIdentityData()
		{
			return owningDomain.getBooleanData("isIdentity");
		}
		
		private void  updateIsIdentityData(bool isIdentity)
		{
			owningDomain.setBooleanData("isIdentity", isIdentity, com.rational.rose.dm.core.collaboration.model.store.transitory.graph.definition.IDataGraphVertex_Fields.UPDATE_STATE);
		}
		
		private void  setIsIdentityData(bool isIdentity, sbyte updateState)
		{
			owningDomain.setBooleanData("isIdentity", isIdentity, updateState);
		}
		
		private bool getIsForBitDataData()
		{
			return owningDomain.getBooleanData("isForBitData");
		}
		
		private void  updateIsForBitDataData(bool isForBitData)
		{
			owningDomain.setBooleanData("isForBitData", isForBitData, com.rational.rose.dm.core.collaboration.model.store.transitory.graph.definition.IDataGraphVertex_Fields.UPDATE_STATE);
		}
		
		private void  setIsForBitDataData(bool isForBitData, sbyte updateState)
		{
			owningDomain.setBooleanData("isForBitData", isForBitData, updateState);
		}
		
		//OPERATIONS :
		
		
		internal override void  updateDataTypeIdentityData(System.String identity)
		{
			// Writes only the domain's 'dataTypeIdentity' entry; the stored native type stays
			// unchanged.
			owningDomain.setStringData("dataTypeIdentity", identity, com.rational.rose.dm.core.collaboration.model.store.transitory.graph.definition.IDataGraphVertex_Fields.UPDATE_STATE);
		}
		
		internal override void  setDataTypeIdentityData(System.String identity, sbyte updateState)
		{
			owningDomain.setStringData("dataTypeIdentity", identity, updateState);
		}
		
		internal override void  updateDataTypeSizeData(int size)
		{
			owningDomain.setIntegerData("dataTypeSize", size, com.rational.rose.dm.core.collaboration.model.store.transitory.graph.definition.IDataGraphVertex_Fields.UPDATE_STATE);
		}
		
		internal override void  setDataTypeSizeData(int size, sbyte updateState)
		{
			owningDomain.setIntegerData("dataTypeSize", size, updateState);
		}
		
		internal override void  updateDataTypeScaleData(int scale)
		{
			owningDomain.setIntegerData("dataTypeScale", scale, com.rational.rose.dm.core.collaboration.model.store.transitory.graph.definition.IDataGraphVertex_Fields.UPDATE_STATE);
		}
		
		internal override void  setDataTypeScaleData(int scale, sbyte updateState)
		{
			owningDomain.setIntegerData("dataTypeScale", scale, updateState);
		}
		
		internal override void  updateDataTypePrecisionData(int precision)
		{
			owningDomain.setIntegerData("dataTypePrecision", precision, com.rational.rose.dm.core.collaboration.model.store.transitory.graph.definition.IDataGraphVertex_Fields.UPDATE_STATE);
		}
		
		internal override void  setDataTypePrecisionData(int precision, sbyte updateState)
		{
			owningDomain.setIntegerData("dataTypePrecision", precision, updateState);
		}
		
		internal override bool queryCanBeDefaulted()
		{
			// Each query resolves OwingDomainPackage.DatabaseDefinition on every call. A null
			// package or definition makes the query throw NullReferenceException.
			return owningDomain.OwingDomainPackage.DatabaseDefinition.canBeDefaulted(nativeDataType);
		}
		internal override bool queryCanBeForBitData()
		{
			return owningDomain.OwingDomainPackage.DatabaseDefinition.canBeBitData(nativeDataType);
		}
		internal override bool queryCanBeIdentityColumn()
		{
			// Unlike the column variant, this does not ask supportsIdentityColumns first; the
			// answer comes from canBeIdentity for the type alone.
			return owningDomain.OwingDomainPackage.DatabaseDefinition.canBeIdentity(nativeDataType);
		}
		internal override bool queryCanBeInUniqueKeyConstraint()
		{
			// The unique and primary key queries share canBeInKeyConstraint, so they always agree.
			return owningDomain.OwingDomainPackage.DatabaseDefinition.canBeInKeyConstraint(nativeDataType);
		}
		internal override bool queryCanBeInPrimaryKeyConstraint()
		{
			return owningDomain.OwingDomainPackage.DatabaseDefinition.canBeInKeyConstraint(nativeDataType);
		}
		internal override bool queryCanBeNullable()
		{
			return owningDomain.OwingDomainPackage.DatabaseDefinition.canBeNullable(nativeDataType);
		}
		internal override bool queryIsLengthConfigurable()
		{
			return owningDomain.OwingDomainPackage.DatabaseDefinition.isLengthConfigurable(nativeDataType);
		}
		internal override bool queryIsPrecisionConfigurable()
		{
			return owningDomain.OwingDomainPackage.DatabaseDefinition.isPrecisionConfigurable(nativeDataType);
		}
		internal override bool queryIsScaleConfigurable()
		{
			return owningDomain.OwingDomainPackage.DatabaseDefinition.isScaleConfigurable(nativeDataType);
		}
		internal override int queryMaximumLength()
		{
			// The maximum length, precision and scale come straight from the definition, with no
			// adjustment here.
			return owningDomain.OwingDomainPackage.DatabaseDefinition.queryMaxLength(nativeDataType);
		}
		internal override int queryMaximumPrecision()
		{
			return owningDomain.OwingDomainPackage.DatabaseDefinition.queryMaxPrecision(nativeDataType);
		}
		internal override int queryMaximumScale()
		{
			return owningDomain.OwingDomainPackage.DatabaseDefinition.queryMaxScale(nativeDataType);
		}
	}
}
