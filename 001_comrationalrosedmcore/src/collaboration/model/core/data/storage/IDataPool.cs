namespace com.rational.rose.dm.core.collaboration.model.core.data.storage
{
	/// <summary>
	/// Storage of one data type shared by many collections; each collection takes a slot with
	/// requestIndice and reads and writes its value at that slot.
	/// </summary>
	public interface IDataPool : ITypedStorageAccess, ITypedStorageAllocation
	{
		// Properties
		sbyte DataPoolType
		{get;}
	}
}
