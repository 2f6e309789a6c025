/*
 * The data type of a column that has none. Every getter returns a fixed value: a null native type,
 * empty strings, zeros and false flags. Every setter and data writer does nothing, and the
 * capability queries answer true except queryCanBeForBitData, with zero maximums. It keeps no
 * state and never touches a column or domain, so values written through it are not stored
 * anywhere.
 */
namespace com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data
{
	using System;
	
	using INativeDataType = com.rational.rose.dm.core.collaboration.model.core.data.types.definition.INativeDataType;
	
	internal class ColumnVoidDataType:AbstractColumnDataType
	{
		override internal INativeDataType NativeDataType
		{
			get
			{
				// Always null; since assignments are ignored, NativeDataType never changes.
				return null;
			}
			
			set
			{
				return ;
			}
			
		}
		override internal System.String DataTypeName
		{
			get
			{
				return "";
			}
			
		}
		override internal System.String DataType
		{
			get
			{
				return "";
			}
			
		}
		override internal int DataTypeSize
		{
			get
			{
				return 0;
			}
			
		}
		override internal int DataTypePrecision
		{
			get
			{
				return 0;
			}
			
		}
		override internal int DataTypeScale
		{
			get
			{
				return 0;
			}
			
		}
		override internal bool DataTypeSizeDefined
		{
			get
			{
				return false;
			}
			
		}
		override internal bool DataTypeScaleDefined
		{
			get
			{
				return false;
			}
			
		}
		override internal bool DataTypePrecisionDefined
		{
			get
			{
				return false;
			}
			
		}
		/// <summary>
		/// False here, together with BaseDataType and DomainDataType both false, sets this variant
		/// apart from the other two.
		/// </summary>
		override internal bool DataTypeDefined
		{
			get
			{
				return false;
			}
			
		}
		override internal bool Nullable
		{
			get
			{
				// Always false, even though queryCanBeNullable answers true.
				return false;
			}
			
			set
			{
				return ;
			}
			
		}
		override internal bool NullableWithoutStateChange
		{
			set
			{
				return ;
			}
			
		}
		override internal bool ForBitData
		{
			get
			{
				return false;
			}
			
			set
			{
				return ;
			}
			
		}
		override internal bool ForBitDataWithoutStateChange
		{
			set
			{
				return ;
			}
			
		}
		override internal System.String DefaultValue
		{
			get
			{
				return "";
			}
			
			set
			{
				return ;
			}
			
		}
		override internal System.String DefaultValueWithoutStateChange
		{
			set
			{
				return ;
			}
			
		}
		override internal sbyte DefaultValueType
		{
			get
			{
				// 8 matches the code that the base and domain variants write into
				// 'defaultValueType' on construction.
				return 8;
			}
			
			set
			{
				return ;
			}
			
		}
		override internal sbyte DefaultValueTypeWithoutStateChange
		{
			set
			{
				return ;
			}
			
		}
		override internal bool Identity
		{
			get
			{
				return false;
			}
			
			set
			{
				return ;
			}
			
		}
		override internal bool IdentityWithoutStateChange
		{
			set
			{
				return ;
			}
			
		}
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
				return false;
			}
			
		}
		
		//OPERATIONS :
		
		
		internal override void  updateDataTypeIdentityData(System.String identity)
		{
		}
		
		internal override void  setDataTypeIdentityData(System.String identity, sbyte updateState)
		{
		}
		
		internal override void  updateDataTypeSizeData(int size)
		{
		}
		
		internal override void  setDataTypeSizeData(int size, sbyte updateState)
		{
		}
		
		internal override void  updateDataTypeScaleData(int scale)
		{
		}
		
		internal override void  setDataTypeScaleData(int scale, sbyte updateState)
		{
		}
		
		internal override void  updateDataTypePrecisionData(int precision)
		{
		}
		
		internal override void  setDataTypePrecisionData(int precision, sbyte updateState)
		{
		}
		
		/// <summary>
		/// Permissive answers: a column with this type may be defaulted, keyed, made identity or
		/// nullable, and have its length, precision and scale configured, but not marked for bit
		/// data.
		/// </summary>
		internal override bool queryCanBeDefaulted()
		{
			return true;
		}
		internal override bool queryCanBeForBitData()
		{
			return false;
		}
		internal override bool queryCanBeIdentityColumn()
		{
			return true;
		}
		internal override bool queryCanBeInPrimaryKeyConstraint()
		{
			return true;
		}
		internal override bool queryCanBeInUniqueKeyConstraint()
		{
			return true;
		}
		internal override bool queryCanBeNullable()
		{
			return true;
		}
		internal override bool queryIsLengthConfigurable()
		{
			return true;
		}
		internal override bool queryIsPrecisionConfigurable()
		{
			return true;
		}
		internal override bool queryIsScaleConfigurable()
		{
			return true;
		}
		/// <summary>
		/// The maximums are zero, even though the configurable queries above answer true.
		/// </summary>
		internal override int queryMaximumLength()
		{
			return 0;
		}
		internal override int queryMaximumPrecision()
		{
			return 0;
		}
		internal override int queryMaximumScale()
		{
			return 0;
		}
	}
}
