/*
 * Holds int values in one array addressed by storage index; its type identifier 3 is also its slot
 * in TypedMemoryPool, so queryShape reports 3 for integer positions.
 */
namespace com.rational.rose.dm.core.collaboration.model.core.data.storage.strategies.pool
{
	public class IntegerDataPool:DataPool
	{
		override public sbyte DataPoolType
		{
			get
			{
				return 3;
			}
			
		}
		private int[] dataPool;
		
		public override int getInteger(int storageIndice)
		{
			return dataPool[storageIndice];
		}
		
		public override void  setInteger(int storageIndice, int integerValue)
		{
			dataPool[storageIndice] = integerValue;
		}
		
		public  override void  allocateStorage(int storageSize)
		{
			base.allocateStorage(storageSize);
			// A new zero-filled array replaces the field, so values stored before this call are
			// not kept.
			dataPool = new int[storageSize];
		}
	}
}
