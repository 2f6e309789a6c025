/*
 * Wraps one end of a UML association and links back to both the association and the owning class.
 * It holds multiplicity, aggregation, key qualifiers, and a containment kind kept as a string.
 */
namespace com.rational.rose.dm.core.collaboration.model.store.persistent.interfaces.uml
{
	/// <summary> Extends IUMLItem. Implemented by UMLRolePlatform.</summary>
	public interface IUMLRole:IUMLItem
	{
		IUMLAssociation Association{get;}
		IUMLAttribute[] KeyQualifiers{get;}
		string Multiplicity{get; set;}
		IUMLClass ParentClass{get;}
		bool Aggregate{get; set;}
		IUMLAttribute addKeyQualifier(string keyName, string keyType);
		bool deleteKey(string keyName);
		string getContainment();
		void setContainment(string containment);
	}
}
