/*
 * Exposes both role ends of a UML association and its association class, which is read as an
 * object but set by name.
 */
namespace com.rational.rose.dm.core.collaboration.model.store.persistent.interfaces.uml
{
	public interface IUMLAssociation : IUMLItem
	{
		IUMLRole RoleA{get;}
		IUMLRole RoleB{get;}
		IUMLClass getAssociationClass();
		void 	setAssociationClass(string associationClass);
	}
}
