/*
 * Declares the entry point to a Rose object model. It offers the root package, lookup of packages
 * and classes by name, and type tests on raw items. Work is bracketed by startAction and
 * completeAction.
 */
namespace com.rational.rose.dm.core.collaboration.model.store.persistent.interfaces.objectmodel
{
	public interface IOMFactory
	{
		IOMPackage RootPackage { get; }
		com.rational.rose.dm.core.feature.invocation.construction.IInteractionEventController InteractionEventController { get; }
		IOMItem[] FocalObjects { get; }
		object AttributeAsOID { set; }
		object AttributeAsNotOID { set; }
		object ShortenNameEngine { set; }
		IOMPackage getPackage(string packageName);
		IOMClass getClass(string className, string packageName);
		/// <summary>
		/// Takes an untyped platform item and returns only a flag, not an identifier.
		/// </summary>
		bool getAttributeOID(object roseItem);
		bool isOmAttribute(object item);
		bool isOmPackage(object item);
		void startAction();
		void completeAction();
		void reset();
	}
}
