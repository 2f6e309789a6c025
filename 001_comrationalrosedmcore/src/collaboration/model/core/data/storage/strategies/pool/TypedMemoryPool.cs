/*
 * Holds one typed pool per type identifier, indexed by identifier from 0 to 7.
 * OrderedDataCollectionShape keeps one static instance, so all shapes share these pools.
 */
namespace com.rational.rose.dm.core.collaboration.model.core.data.storage.strategies.pool
{
	public class TypedMemoryPool
	{
		private DataPool[] dataPoolArray;
		
		public TypedMemoryPool()
		{
			dataPoolArray = new DataPool[8];
			dataPoolArray[0] = new StringDataPool();
			dataPoolArray[1] = new ByteDataPool();
			dataPoolArray[2] = new ShortDataPool();
			dataPoolArray[3] = new IntegerDataPool();
			dataPoolArray[4] = new LongDataPool();
			dataPoolArray[5] = new BooleanDataPool();
			dataPoolArray[7] = new DoubleDataPool();
			dataPoolArray[6] = new FloatDataPool();
		}
		
		public virtual DataPool getDataPool(sbyte dataTypeIdentifier)
		{
			// Any identifier outside 0 to 7, negatives included, throws IndexOutOfRangeException.
			return dataPoolArray[(int) dataTypeIdentifier];
		}
	}
}
