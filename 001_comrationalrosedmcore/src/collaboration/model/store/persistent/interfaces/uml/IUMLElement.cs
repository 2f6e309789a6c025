/*
 * Root element contract: a settable name, a unique id, the wrapped platform object and a null
 * flag.
 */
namespace com.rational.rose.dm.core.collaboration.model.store.persistent.interfaces.uml
{
	public interface IUMLElement
	{
		string Name { get; set; }
		object PlatformObject { get; }
		string UniqueId { get; }
		bool Null { get; }
	}
}
