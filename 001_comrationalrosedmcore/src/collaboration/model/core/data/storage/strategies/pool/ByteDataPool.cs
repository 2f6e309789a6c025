/*
 * Holds sbyte values in one array addressed by storage index; its type identifier 1 is also its
 * slot in TypedMemoryPool, so queryShape reports 1 for byte positions.
 */
namespace com.rational.rose.dm.core.collaboration.model.core.data.storage.strategies.pool
{
	public class ByteDataPool:DataPool
	{
		override public sbyte DataPoolType
		{
			get
			{
				return 1;
			}
			
		}
		private sbyte[] dataPool;
		
		public override sbyte getByte(int storageIndice)
		{
			return dataPool[storageIndice];
		}
		
		public override void  setByte(int storageIndice, sbyte booleanValue)
		{
			dataPool[storageIndice] = booleanValue;
		}
		
		public  override void  allocateStorage(int storageSize)
		{
			base.allocateStorage(storageSize);
			// A new zero-filled array replaces the field, so values stored before this call are
			// not kept.
			this.dataPool = new sbyte[storageSize];
		}
	}
}
