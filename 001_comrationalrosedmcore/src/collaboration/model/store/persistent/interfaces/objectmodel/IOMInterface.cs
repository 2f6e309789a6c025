namespace com.rational.rose.dm.core.collaboration.model.store.persistent.interfaces.objectmodel
{
	/// <summary>
	/// Object-model interface; it offers the members of every object-model item.
	/// </summary>
	public interface IOMInterface : IOMItem
	{
	}
}
