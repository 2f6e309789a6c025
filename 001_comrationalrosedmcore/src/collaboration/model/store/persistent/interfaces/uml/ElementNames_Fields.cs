/*
 * Element kind names held in id-prefixed fields. Several values differ from their fields:
 * idComponent is Module, idPackage is Category, idDependency is ClassDependency and
 * idModuleDependency is ModuleVisibilityRelationship. Match on the value, not on the field name.
 */
namespace com.rational.rose.dm.core.collaboration.model.store.persistent.interfaces.uml
{
	public struct ElementNames_Fields
	{
		public static readonly string idAssociation = "Association";
		public static readonly string idAttribute = "Attribute";
		public static readonly string idClass = "Class";
		public static readonly string idUtilityClass = "UtilityClass";
		public static readonly string idComponent = "Module";
		public static readonly string idOperation = "Operation";
		public static readonly string idPackage = "Category";
		public static readonly string idRole = "Role";
		public static readonly string idParameter = "Parameter";
		public static readonly string idDependency = "ClassDependency";
		public static readonly string idModuleDependency = "ModuleVisibilityRelationship";
		public static readonly string idDependencyRelation = "DependencyRelation";
	}
}
