// Stand-in for the modelling host's COM interop API (namespace Interop.Rational.RationalRose):
// the interfaces and co-class names the add-in uses, with only the members it calls. The
// in-memory host that implements them is in RoseModelObjects.cs, RoseCollections.cs and
// RoseApplicationClass.cs. Collections are 1-based; missing strings are "".
namespace Interop.Rational.RationalRose
{
	public interface RoseObject
	{
	}

	public interface IRoseElement : RoseObject
	{
		string Name { get; set; }
		object Application { get; }
		IRoseModel Model { get; }
		string GetUniqueID();
		bool OverrideProperty(string theToolName, string thePropName, string theValue);
		string GetPropertyValue(string theToolName, string thePropName);
		IRoseProperty FindProperty(string theToolName, string thePropName);
		bool CreateProperty(string theToolName, string thePropName, string theValue, string theType);
		IRosePropertyCollection GetUserOverriddenProperties(string toolName);
	}

	public interface IRoseItem : IRoseElement
	{
		string Stereotype { get; set; }
		string Documentation { get; set; }
		string GetQualifiedName();
		string IdentifyClass();
		RoseItem GetRoseItem();
	}

	public interface RoseItem : IRoseItem
	{
	}

	public interface IRoseRichType
	{
		string Name { get; set; }
	}

	public interface IRoseProperty
	{
		string Name { get; }
		string Value { get; }
	}

	public interface IRosePropertyCollection
	{
		short Count { get; }
		IRoseProperty GetAt(short index);
	}

	public interface IRoseItemCollection
	{
		short Count { get; }
		RoseItem GetAt(short index);
	}

	public interface IRoseApplication
	{
		IRoseAddInManager AddInManager { get; }
		IRoseModel CurrentModel { get; }
		void WriteErrorLog(string theMsg);
		bool SelectObjectInBrowser(RoseObject theObject);
		void EnableUserEditOfItem(RoseItem theItem);
	}

	public interface IRoseAddInManager
	{
		IRoseAddInCollection AddIns { get; }
	}

	public interface IRoseAddInCollection
	{
		short Count { get; }
		short FindFirst(string name);
		IRoseAddIn GetAt(short index);
	}

	public interface IRoseAddIn
	{
		bool IsActive();
		void Activate();
		void Deactivate();
		IRoseContextMenuItem AddContextMenuItem(short itemType, string fullCaption, string internalName);
	}

	public interface IRoseContextMenuItem
	{
		short MenuState { get; set; }
	}

	public interface IRoseModel : IRoseItem
	{
		RoseCategory RootCategory { get; }
		RoseCategory RootUseCaseCategory { get; }
		IRoseSubsystem RootSubsystem { get; }
		string DefaultLanguage { get; set; }
		int PetalVersion { get; }
		bool IsModifiable();
		RoseItem FindItemWithID(string uniqueID);
		IRoseItemCollection FindItems(string name);
		IRoseCategoryCollection FindCategories(string name);
		IRoseCategoryCollection GetAllCategories();
		IRoseClassCollection GetAllClasses();
		IRoseModuleCollection GetAllModules();
		IRoseItemCollection GetSelectedItems();
		IRoseCategoryCollection GetSelectedCategories();
		IRoseClassCollection GetSelectedClasses();
		IRoseModuleCollection GetSelectedModules();
	}

	public interface IRoseCategory : IRoseItem
	{
		RoseCategory ParentCategory { get; }
		IRoseCategoryCollection Categories { get; }
		IRoseClassCollection Classes { get; }
		IRoseAssociationCollection Associations { get; }
		int PetalVersion { get; }
		RoseCategory AddCategory(string name);
		RoseClass AddClass(string name);
		IRoseClassDiagram AddDataModelDiagram(string name);
		bool DeleteCategory(RoseCategory theCategory);
		bool DeleteClass(RoseClass theClass);
		IRoseCategoryCollection GetAllCategories();
		IRoseClassCollection GetAllClasses();
		bool IsControlled();
		bool IsLoaded();
		bool IsLocked();
		bool IsModifiable();
	}

	public interface RoseCategory : IRoseCategory
	{
	}

	public interface IRoseCategoryCollection
	{
		short Count { get; }
		RoseCategory GetAt(short index);
		RoseCategory GetFirst(string name);
	}

	public interface IRoseClassDiagram : IRoseItem
	{
	}

	public interface IRoseClass : IRoseItem
	{
		RoseCategory ParentCategory { get; }
		IRoseRichType ClassKind { get; }
		bool Persistence { get; set; }
		IRoseAttributeCollection Attributes { get; }
		IRoseOperationCollection Operations { get; }
		RoseAttribute AddAttribute(string name, string type, string initVal);
		bool DeleteAttribute(RoseAttribute theAttr);
		RoseOperation AddOperation(string name, string returnType);
		bool DeleteOperation(RoseOperation theOper);
		RoseAssociation AddAssociation(string theSupplierRoleName, string theSupplierRoleType);
		bool DeleteAssociation(RoseAssociation theAssociation);
		IRoseAssociationCollection GetAssociations();
		IRoseRoleCollection GetRoles();
		RoseClassDependency AddClassDependency(string theName, string theSupplierClassName);
		bool DeleteClassDependency(RoseClassDependency theDependency);
		IRoseClassDependencyCollection GetClassDependencies();
		RoseInheritRelation AddInheritRel(string theRelationName, string theParentClassName);
		bool DeleteInheritRel(RoseInheritRelation theInheritRel);
		IRoseInheritRelationCollection GetInheritRelations();
		IRoseClassCollection GetNestedClasses();
		bool AddAssignedModule(RoseModule theModule);
		bool RemoveAssignedModule(RoseModule theModule);
		IRoseModuleCollection GetAssignedModules();
		string GetAssignedLanguage();
	}

	public interface RoseClass : IRoseClass
	{
	}

	public interface IRoseClassCollection
	{
		short Count { get; }
		RoseClass GetAt(short index);
		RoseClass GetFirst(string name);
		RoseClass GetWithUniqueID(string uniqueID);
	}

	public interface IRoseAttribute : IRoseItem
	{
		RoseClass ParentClass { get; }
		string Type { get; set; }
		string InitValue { get; set; }
		bool Derived { get; set; }
		IRoseRichType ExportControl { get; }
	}

	public interface RoseAttribute : IRoseAttribute
	{
	}

	public interface IRoseAttributeCollection
	{
		short Count { get; }
		RoseAttribute GetAt(short index);
		RoseAttribute GetFirst(string name);
		RoseAttribute GetWithUniqueID(string uniqueID);
	}

	public interface IRoseOperation : IRoseItem
	{
		RoseClass ParentClass { get; }
		string ReturnType { get; set; }
		string Semantics { get; set; }
		IRoseParameterCollection Parameters { get; }
		RoseParameter AddParameter(string theName, string theType, string theDef, short position);
		bool DeleteParameter(RoseParameter theParameter);
		void RemoveAllParameters();
		RoseDependencyRelation AddDependency(string theName, RoseAttribute theSupplier);
		bool DeleteDependency(RoseDependencyRelation theDependency);
		RoseDependencyRelationCollection GetDependencies();
	}

	public interface RoseOperation : IRoseOperation
	{
	}

	public interface IRoseOperationCollection
	{
		short Count { get; }
		RoseOperation GetAt(short index);
		RoseOperation GetFirst(string name);
	}

	public interface IRoseParameter : IRoseItem
	{
		string Type { get; set; }
		string InitValue { get; set; }
	}

	public interface RoseParameter : IRoseParameter
	{
	}

	public interface IRoseParameterCollection
	{
		short Count { get; }
		RoseParameter GetAt(short index);
		RoseParameter GetFirst(string name);
	}

	public interface IRoseAssociation : IRoseItem
	{
		IRoseRole Role1 { get; }
		IRoseRole Role2 { get; }
		RoseClass LinkClass { get; }
		void SetLinkClassName(string theName);
	}

	public interface RoseAssociation : IRoseAssociation
	{
	}

	public interface IRoseAssociationCollection
	{
		short Count { get; }
		RoseAssociation GetAt(short index);
		RoseAssociation GetFirst(string name);
		RoseAssociation GetWithUniqueID(string uniqueID);
	}

	public interface IRoseRole : IRoseItem
	{
		RoseAssociation Association { get; }
		string Cardinality { get; set; }
		bool Aggregate { get; set; }
		bool Navigable { get; set; }
		IRoseRichType Containment { get; }
		IRoseAttributeCollection Keys { get; }
		RoseAttribute AddKey(string theName, string theType);
		bool DeleteKey(RoseAttribute theKey);
		RoseItem GetSupplier();
	}

	public interface IRoseRoleCollection
	{
		short Count { get; }
		IRoseRole GetAt(short index);
	}

	public interface IRoseClassDependency : IRoseItem
	{
		RoseClass GetContextClass();
		RoseClass GetSupplierClass();
		RoseItem GetSupplier();
	}

	public interface RoseClassDependency : IRoseClassDependency
	{
	}

	public interface IRoseClassDependencyCollection
	{
		short Count { get; }
		RoseClassDependency GetAt(short index);
		RoseClassDependency GetFirst(string name);
		RoseClassDependency GetWithUniqueID(string uniqueID);
	}

	public interface IRoseInheritRelation : IRoseItem
	{
		RoseClass GetContextClass();
		RoseClass GetSupplierClass();
	}

	public interface RoseInheritRelation : IRoseInheritRelation
	{
	}

	public interface IRoseInheritRelationCollection
	{
		short Count { get; }
		RoseInheritRelation GetAt(short index);
		RoseInheritRelation GetFirst(string name);
	}

	public interface IRoseDependencyRelation : IRoseItem
	{
		RoseItem GetContext();
		RoseItem GetSupplier();
	}

	public interface RoseDependencyRelation : IRoseDependencyRelation
	{
	}

	public interface IRoseDependencyRelationCollection
	{
		short Count { get; }
		RoseDependencyRelation GetAt(short index);
	}

	public interface RoseDependencyRelationCollection : IRoseDependencyRelationCollection
	{
	}

	public interface IRoseSubsystem : IRoseItem
	{
		RoseModule AddModule(string name);
		IRoseSubsystem AddSubsystem(string name);
		bool DeleteModule(RoseModule theModule);
		bool RelocateModule(RoseModule theModule);
		bool IsControlled();
		bool IsLoaded();
		bool IsLocked();
		bool IsModifiable();
	}

	public interface IRoseModule : IRoseItem
	{
		IRoseSubsystem ParentSubsystem { get; }
		string AssignedLanguage { get; set; }
		RoseModuleVisibilityRelationship AddVisibilityRelationship(RoseModule theSupplierModule);
		bool DeleteVisibilityRelationship(RoseModuleVisibilityRelationship theVisibilityRelationship);
		IRoseModuleVisibilityRelationshipCollection GetDependencies();
	}

	public interface RoseModule : IRoseModule
	{
	}

	public interface IRoseModuleCollection
	{
		short Count { get; }
		RoseModule GetAt(short index);
		RoseModule GetFirst(string name);
		void Remove(RoseModule theObject);
	}

	public interface IRoseModuleVisibilityRelationship : IRoseItem
	{
		RoseModule ContextModule { get; }
		RoseModule SupplierModule { get; }
		RoseItem GetSupplier();
	}

	public interface RoseModuleVisibilityRelationship : IRoseModuleVisibilityRelationship
	{
	}

	public interface IRoseModuleVisibilityRelationshipCollection
	{
		short Count { get; }
		RoseModuleVisibilityRelationship GetAt(short index);
		RoseModuleVisibilityRelationship GetFirst(string name);
		RoseModuleVisibilityRelationship GetWithUniqueID(string uniqueID);
	}
}
