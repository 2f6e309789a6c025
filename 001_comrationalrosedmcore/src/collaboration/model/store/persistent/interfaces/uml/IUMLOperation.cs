/*
 * Wraps a UML operation. Its owning class can be read either as an ordinary class or as a utility
 * class. It also holds semantics, a return type, positioned parameters, and dependency relations
 * to attribute-typed suppliers.
 */
namespace com.rational.rose.dm.core.collaboration.model.store.persistent.interfaces.uml
{
	/// <summary> Extends IUMLItem. Implemented by UMLOperationPlatform.</summary>
	public interface IUMLOperation:IUMLItem
	{
		IUMLClass ParentClass{get;}
		IUMLUtilityClass ParentClassAsUtilityClass{get;}
		string Semantics{get; set;}
		string ReturnType{get; set;}
		IUMLParameter[] Parameters{get;}
		IUMLDependencyRelation[] Dependencies{get;}
		IUMLParameter addParameter(string theName, short position);
		/// <summary>
		/// Removes the operation itself from its owner rather than removing a member of it.
		/// </summary>
		void removeFromClass();
		bool removeParameter(string parameterName);
		void removeAllParameters();
		IUMLParameter getParameter(string parameterName);
		
		IUMLDependencyRelation addDependency(string theSupplierName, IUMLAttribute theSupplierType);
		bool removeDependency(IUMLDependencyRelation theDependency);
	}
}
