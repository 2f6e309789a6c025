/*
 * Holds float values in one array addressed by storage index; its type identifier 6 is also its
 * slot in TypedMemoryPool, so queryShape reports 6 for float positions.
 */
namespace com.rational.rose.dm.core.collaboration.model.core.data.storage.strategies.pool
{
	public class FloatDataPool:DataPool
	{
		override public sbyte DataPoolType
		{
			get
			{
				return 6;
			}
			
		}
		private float[] dataPool;
		
		public override float getFloat(int storageIndice)
		{
			return dataPool[storageIndice];
		}
		
		public override void  setFloat(int storageIndice, float floatValue)
		{
			dataPool[storageIndice] = floatValue;
		}
		
		public  override void  allocateStorage(int storageSize)
		{
			base.allocateStorage(storageSize);
			// A new zero-filled array replaces the field, so values stored before this call are
			// not kept.
			this.dataPool = new float[storageSize];
		}
	}
}
