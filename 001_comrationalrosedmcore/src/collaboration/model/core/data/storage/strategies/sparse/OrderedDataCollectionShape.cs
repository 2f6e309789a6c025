/*
 * Fixed-size table mapping each integer position to a one-byte type identifier, written through
 * defineShape and read by stores through queryShape. The size must be set, by the sized
 * constructor or the ShapeSurfaceSize setter, before any position is defined; the parameterless
 * constructor leaves the table unallocated.
 */
using System;

namespace com.rational.rose.dm.core.collaboration.model.core.data.storage.strategies.sparse
{
	/// <summary> This class defines a shape for an IOrderedDataCollection.
	/// 
	/// </summary>
	/// <since>  2001.05.04
	/// </since>
	/// <see cref="IOrderedDataCollection"/>
	/// 
    public class OrderedDataCollectionShape:IOrderedDataCollectionShape, IOrderedDataCollectionShapeIntrospection, IOrderedDataCollectionShapeDesigner, ITypedStorageDataPoolSupport
	{
		private int shapeSurfaceSize;
		private sbyte[] dataTypeIdentifierArray;
		
		public OrderedDataCollectionShape(int shapeSurfaceSize)
		{
			initializeShapeDefinitionSurfaceArray(shapeSurfaceSize);
		}
		
		public OrderedDataCollectionShape()
		{
		}

		private void  initializeShapeDefinitionSurfaceArray(int shapeSurfaceSize)
		{
			this.shapeSurfaceSize = shapeSurfaceSize;
			dataTypeIdentifierArray = new sbyte[shapeSurfaceSize];
		}

		public virtual int ShapeSurfaceSize
		{
			get
			{
				return shapeSurfaceSize;
			}
			
			// Reallocates the table, dropping every type defined so far.
			set
			{
				initializeShapeDefinitionSurfaceArray(value);
			}
			
		}
		public virtual void  defineShape(int identifierPosition, sbyte dataTypeIdentifier)
		{
			dataTypeIdentifierArray[identifierPosition] = dataTypeIdentifier;
		}
		
		public virtual sbyte queryShape(int identifierPosition)
		{
			return dataTypeIdentifierArray[identifierPosition];
		}
		
		public virtual IDataPool getDataPool(int identifierPosition)
		{
			// No data pool is offered; every call throws.
			throw new System.SystemException();
		}
	}
}
