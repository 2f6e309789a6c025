namespace com.rational.rose.dm.core.collaboration.model.store.persistent.interfaces.uml
{
	/// <summary> An interface (a class of the interface kind) in the host model. Extends
	/// IUMLItem.
	/// </summary>
	public interface IUMLInterface:IUMLItem
	{
	}
}
