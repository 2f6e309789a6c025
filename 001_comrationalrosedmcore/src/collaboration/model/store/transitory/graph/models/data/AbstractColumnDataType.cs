using System;
using com.rational.rose.dm.core.collaboration.model.store.transitory.graph.definition;
using com.rational.rose.dm.core.collaboration.model.core.data.storage;

namespace com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data
{
	
	
	/// <summary>
	/// Defines the shared contract for column data types. Each setting has two forms: set* and the
	/// plain setters record a state change, while update* and the *WithoutStateChange setters leave
	/// the state unchanged.
	/// </summary>
	public abstract class AbstractColumnDataType
	{
		
		internal abstract System.String DataTypeName{get; }

		internal abstract System.String DataType{get; }
		
		internal abstract int DataTypePrecision{get; }

		internal abstract int DataTypeScale{get; }

		internal abstract int DataTypeSize{get; }

		internal abstract System.String DefaultValue{get; set; }

		internal abstract sbyte DefaultValueType{get; set; }

		/// <summary> returns an equivalent data type object of type INativeDataType
		/// 
		/// </summary>
		/// <returns> INativeDataType the data type object
		/// </returns>
		internal abstract com.rational.rose.dm.core.collaboration.model.core.data.types.definition.INativeDataType NativeDataType{get; set; }
		
		internal abstract bool BaseDataType{get; }

		internal abstract bool DataTypeDefined{get; }

		internal abstract bool DataTypeScaleDefined{get; }

		internal abstract bool DataTypeSizeDefined{get; }

		internal abstract bool DataTypePrecisionDefined{get; }

		internal abstract bool DomainDataType{get; }

		internal abstract bool ForBitData{get; set; }

		internal abstract bool Identity{get; set; }

		internal abstract bool Nullable{get; set; }
		
		internal abstract bool ForBitDataWithoutStateChange{set; }

		internal abstract System.String DefaultValueWithoutStateChange{set; }

		internal abstract sbyte DefaultValueTypeWithoutStateChange{set; }


		internal abstract bool IdentityWithoutStateChange{set; }


		internal abstract bool NullableWithoutStateChange{set; }

		/// <summary> updates the identity information of this data type object without changing state
		/// 
		/// </summary>
		/// <param name="identity">the newly set identity
		/// </param>
		internal abstract void  updateDataTypeIdentityData(System.String identity);
		
		/// <summary> sets the identity information of this data type object with a state change
		/// 
		/// </summary>
		/// <param name="identity">the newly set identity
		/// </param>
		/// <param name="updateState">the state value to use when updating the vertex data object
		/// </param>
		internal abstract void  setDataTypeIdentityData(System.String identity, sbyte updateState);


		/// <summary> updates the size of this data type object without changing state
		/// 
		/// </summary>
		/// <param name="size">the newly set size
		/// </param>
		internal abstract void  updateDataTypeSizeData(int size);

		/// <summary> updates the size of this data type object with a state change
		/// 
		/// </summary>
		/// <param name="size">the newly set size
		/// </param>
		/// <param name="updateState">the state value to use in updateState
		/// </param>
		internal abstract void  setDataTypeSizeData(int size, sbyte updateState);

		/// <summary> updates the scale of this data type object without changing state
		/// 
		/// </summary>
		/// <param name="scale">the newly set scale
		/// </param>
		internal abstract void  updateDataTypeScaleData(int scale);

		/// <summary> updates the scale of this data type object with a state change
		/// 
		/// </summary>
		/// <param name="scale">the newly set scale
		/// </param>
		/// <param name="updateState">the state value to use in updateState
		/// </param>
		internal abstract void  setDataTypeScaleData(int scale, sbyte updateState);

		/// <summary> updates the precision of this data type object without changing state
		/// 
		/// </summary>
		/// <param name="precision">the newly set precision
		/// </param>
		internal abstract void  updateDataTypePrecisionData(int precision);

		/// <summary> updates the precision of this data type object with a state change
		/// 
		/// </summary>
		/// <param name="precision">the newly set precision
		/// </param>
		/// <param name="updateState">the state value to use in updateState
		/// </param>
		internal abstract void  setDataTypePrecisionData(int precision, sbyte updateState);

		/// <summary> indicates whether this data type can have a default value
		/// 
		/// </summary>
		/// <returns> boolean <code>true</code> if the data type can have a default value;
		/// <code>false</code> otherwise
		/// </returns>
		internal abstract bool queryCanBeDefaulted();

		/// <summary> indicates whether this data type can be FOR BIT DATA
		/// 
		/// </summary>
		/// <returns> boolean <code>true</code> if the data type can be FOR BIT DATA; <code>false</code>
		/// otherwise
		/// </returns>
		internal abstract bool queryCanBeForBitData();

		/// <summary> indicates whether this data type can be an identity column
		/// 
		/// </summary>
		/// <returns> boolean <code>true</code> if the data type can be an identity column; <code>false</code>
		/// otherwise
		/// </returns>
		internal abstract bool queryCanBeIdentityColumn();

		/// <summary> indicates whether this data type can be in a primary key constraint
		/// 
		/// </summary>
		/// <returns> boolean <code>true</code> if the data type can be in a primary key; <code>false</code>
		/// otherwise
		/// </returns>
		internal abstract bool queryCanBeInPrimaryKeyConstraint();

		/// <summary> indicates whether this data type can be in a unique key constraint
		/// 
		/// </summary>
		/// <returns> boolean <code>true</code> if the data type can be in a unique constraint; <code>false</code>
		/// otherwise
		/// </returns>
		internal abstract bool queryCanBeInUniqueKeyConstraint();

		/// <summary> indicates whether this data type can be null
		/// 
		/// </summary>
		/// <returns> boolean <code>true</code> if the data type can be null; <code>false</code> otherwise
		/// </returns>
		internal abstract bool queryCanBeNullable();

		/// <summary> indicates whether the length is configurable for this data type
		/// 
		/// </summary>
		/// <returns> boolean <code>true</code> if the length configurable; <code>false</code> otherwise
		/// </returns>
		internal abstract bool queryIsLengthConfigurable();

		/// <summary> indicates whether the precision is configurable for this data type
		/// 
		/// </summary>
		/// <returns> boolean <code>true</code> if the precision configurable; <code>false</code> otherwise
		/// </returns>
		internal abstract bool queryIsPrecisionConfigurable();

		/// <summary> indicates whether the scale is configurable for this data type
		/// 
		/// </summary>
		/// <returns> boolean <code>true</code> if the scale configurable; <code>false</code> otherwise
		/// </returns>
		internal abstract bool queryIsScaleConfigurable();

		/// <summary> returns the maximum length of this data type object
		/// 
		/// </summary>
		/// <returns> int the maximum length
		/// </returns>
		internal abstract int queryMaximumLength();

		/// <summary> returns the maximum precision of this data type object
		/// 
		/// </summary>
		/// <returns> int the maximum precision
		/// </returns>
		internal abstract int queryMaximumPrecision();

		/// <summary> returns the maximum scale of this data type object</summary>
		/// <returns> int the maximum scale</returns>
		internal abstract int queryMaximumScale();
		public static IOrderedNamedDataCollectionShape ColumnDataTypeShape
		{
			get
			{
				return columnDataTypeShape;
			}
			
		}
		
		/// <summary>
		/// The shape is sized for the nine named entries defined in the static constructor below.
		/// </summary>
		private static IOrderedNamedDataCollectionShape columnDataTypeShape = OrderedNamedDataCollectionShapeFactory.createOrderedNamedDataCollectionShape(9);
		/// <summary>
		/// Runs once before the first use of this type, so every column data type shares one fully
		/// defined shape.
		/// </summary>
		static AbstractColumnDataType()
		{
			// The cast assumes the factory returns an object that also implements the designer
			// interface. If it does not, the type initializer throws.
			IOrderedNamedDataCollectionShapeDesigner shapeDesigner = (IOrderedNamedDataCollectionShapeDesigner) columnDataTypeShape;
			// The second argument is the type code the shape assigns to each name. Entries with
			// the same kind of value share a code: the three flags use 5 and the size, scale and
			// precision use 3.
			shapeDesigner.defineShape("defaultValue", 0);
			shapeDesigner.defineShape("defaultValueType", 1);
			shapeDesigner.defineShape("isForBitData", 5);
			shapeDesigner.defineShape("isIdentity", 5);
			shapeDesigner.defineShape("isNullable", 5);
			shapeDesigner.defineShape("dataTypeIdentity", 0);
			shapeDesigner.defineShape("dataTypeSize", 3);
			shapeDesigner.defineShape("dataTypeScale", 3);
			shapeDesigner.defineShape("dataTypePrecision", 3);
		}

		/// <summary> initializes native attributes -- the attributes resident on the Relational
		/// data type model -- with the corresponding values residing in the
		/// DataTypeValues model.  These values are set in the DataTypeValues model as
		/// a result of setDataTypeIdentityData, and similar methods.
		/// </summary>
		internal virtual void  initializeNativeDataTypeAttributes()
		{
			// This uses the INITIALIZE_VALUE state for each of the four native attributes. It
			// reads each value through the subclass getter before passing it back to the matching
			// set method.
			setDataTypeIdentityData(DataTypeName, IDataGraphVertex_Fields.INITIALIZE_VALUE);
			setDataTypeSizeData(DataTypeSize, IDataGraphVertex_Fields.INITIALIZE_VALUE);
			setDataTypeScaleData(DataTypeScale, IDataGraphVertex_Fields.INITIALIZE_VALUE);
			setDataTypePrecisionData(DataTypePrecision, IDataGraphVertex_Fields.INITIALIZE_VALUE);
		}

		/// <summary> updates the native attributes -- the attributes resident on the Relational
		/// data type model -- with the values residing in the
		/// DataTypeValues model
		/// </summary>
		internal virtual void  updateNativeDataTypeAttributes()
		{
			// The same four values are copied with the update methods, so the vertex state is not
			// changed.
			updateDataTypeIdentityData(DataTypeName);
			updateDataTypeSizeData(DataTypeSize);
			updateDataTypeScaleData(DataTypeScale);
			updateDataTypePrecisionData(DataTypePrecision);
		}
	}
}
