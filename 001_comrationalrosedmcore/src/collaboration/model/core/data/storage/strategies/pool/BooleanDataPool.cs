namespace com.rational.rose.dm.core.collaboration.model.core.data.storage.strategies.pool
{
	/// <summary>
	/// Pool of bool values for type code 5; each record owns slots addressed by the storage index
	/// the pool hands out.
	/// </summary>
	public class BooleanDataPool:DataPool
	{
		override public sbyte DataPoolType
		{
			get
			{
				return 5;
			}
			
		}
		private bool[] dataPool;
		
		public override bool getBoolean(int storageIndice)
		{
			return dataPool[storageIndice];
		}
		
		public override void  setBoolean(int storageIndice, bool booleanValue)
		{
			dataPool[storageIndice] = booleanValue;
		}
		
		public  override void  allocateStorage(int storageSize)
		{
			base.allocateStorage(storageSize);
			this.dataPool = new bool[storageSize];
		}
	}
}
