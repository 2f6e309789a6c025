namespace com.rational.rose.dm.core.collaboration.model.core.data.storage.strategies.pool
{
	/// <summary>
	/// Pool of short values for type code 2; records address it through their storage index.
	/// </summary>
	public class ShortDataPool:DataPool
	{
		override public sbyte DataPoolType
		{
			get
			{
				return 2;
			}
			
		}
		private short[] dataPool;
		
		public override short getShort(int storageIndice)
		{
			return dataPool[storageIndice];
		}
		
		public override void  setShort(int storageIndice, short shortValue)
		{
			dataPool[storageIndice] = shortValue;
		}
		
		public  override void  allocateStorage(int storageSize)
		{
			base.allocateStorage(storageSize);
			// Reallocation loses earlier values because a fresh array takes the place of the old
			// one.
			dataPool = new short[storageSize];
		}
	}
}
