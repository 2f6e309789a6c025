/*
 * Holds, for each position of a record, the typed pool that stores that position's values. Pools
 * come from one static TypedMemoryPool, so every shape hands out the same pool instance for a
 * given type identifier. The parameterless constructor leaves the array unset, so ShapeSurfaceSize
 * must be set before defineShape, getDataPool or queryShape is used. The store built on a shape
 * reads positions through getDataPool, and each position must have a type before that store is
 * built.
 */
namespace com.rational.rose.dm.core.collaboration.model.core.data.storage.strategies.pool
{
	public class OrderedDataCollectionShape:IOrderedDataCollectionShape, IOrderedDataCollectionShapeIntrospection, IOrderedDataCollectionShapeDesigner, ITypedStorageDataPoolSupport
	{
		/// <summary>
		/// Static, so the pools and the slots inside them are shared by every shape and by every
		/// collection built on any shape.
		/// </summary>
		private static TypedMemoryPool typedMemoryPool = new TypedMemoryPool();
		private int shapeSurfaceSize;
		private DataPool[] shapeDefinitionArray;


		public OrderedDataCollectionShape()
		{
		}


		public OrderedDataCollectionShape(int shapeSurfaceSize)
		{
			initializeShapeDefinitionSurfaceArray(shapeSurfaceSize);
		}

		private void initializeShapeDefinitionSurfaceArray(int shapeSurfaceSize)
		{
			this.shapeSurfaceSize = shapeSurfaceSize;
			shapeDefinitionArray = new DataPool[shapeSurfaceSize];
		}
		
		public virtual int ShapeSurfaceSize
		{
			get
			{
				return shapeDefinitionArray.Length;
			}
			
			set
			{
				initializeShapeDefinitionSurfaceArray(value);
			}
			
		}
		

		public virtual void  defineShape(int identifierPosition, sbyte dataTypeIdentifier)
		{
			// Redefining a position replaces only its pool; storage indices already claimed from
			// the old pool are not touched here.
			shapeDefinitionArray[identifierPosition] = typedMemoryPool.getDataPool(dataTypeIdentifier);
		}
		
		public virtual IDataPool getDataPool(int identifierPosition)
		{
			return shapeDefinitionArray[identifierPosition];
		}
		
		public virtual sbyte queryShape(int identifierPosition)
		{
			// Reports the pool's own identifier; a position that has no type yet holds null, and
			// this call throws NullReferenceException.
			return shapeDefinitionArray[identifierPosition].DataPoolType;
		}
	}
}
