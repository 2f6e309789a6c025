/*
 * Holds double values in one array addressed by storage index; its type identifier 7 is also its
 * slot in TypedMemoryPool, so queryShape reports 7 for double positions.
 */
namespace com.rational.rose.dm.core.collaboration.model.core.data.storage.strategies.pool
{
	public class DoubleDataPool:DataPool
	{
		override public sbyte DataPoolType
		{
			get
			{
				return 7;
			}
			
		}
		private double[] dataPool;
		
		public override double getDouble(int storageIndice)
		{
			return dataPool[storageIndice];
		}

		public override void  setDouble(int storageIndice, double doubleValue)
		{
			dataPool[storageIndice] = doubleValue;
		}
		
		public  override void  allocateStorage(int storageSize)
		{
			base.allocateStorage(storageSize);
			// A new zero-filled array replaces the field, so values stored before this call are
			// not kept.
			dataPool = new double[storageSize];
		}
	}
}
