/*
 * Holds long values in one array addressed by storage index; its type identifier 4 is also its
 * slot in TypedMemoryPool, so queryShape reports 4 for long positions.
 */
namespace com.rational.rose.dm.core.collaboration.model.core.data.storage.strategies.pool
{
	public class LongDataPool:DataPool
	{
		override public sbyte DataPoolType
		{
			get
			{
				return 4;
			}
			
		}
		private long[] dataPool;
		
		public override long getLong(int storageIndice)
		{
			return dataPool[storageIndice];
		}
		
		public override void  setLong(int storageIndice, long longValue)
		{
			dataPool[storageIndice] = longValue;
		}
		
		public  override void  allocateStorage(int storageSize)
		{
			base.allocateStorage(storageSize);
			// A new zero-filled array replaces the field, so values stored before this call are
			// not kept.
			this.dataPool = new long[storageSize];
		}
	}
}
