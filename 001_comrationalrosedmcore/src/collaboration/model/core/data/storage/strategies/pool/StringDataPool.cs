namespace com.rational.rose.dm.core.collaboration.model.core.data.storage.strategies.pool
{
	/// <summary>
	/// Pool of string values for type code 0; new slots start out as null.
	/// </summary>
	public class StringDataPool:DataPool
	{
		override public sbyte DataPoolType
		{
			get
			{
				return 0;
			}
			
		}
		private string[] dataPool;
		
		public override string getString(int storageIndice)
		{
			return dataPool[storageIndice];
		}
		
		public override void  setString(int storageIndice, string stringValue)
		{
			dataPool[storageIndice] = stringValue;
		}
		
		public  override void  allocateStorage(int storageSize)
		{
			base.allocateStorage(storageSize);
			// A fresh array replaces the old one, so every slot is null again afterwards.
			dataPool = new string[storageSize];
		}
	}
}
