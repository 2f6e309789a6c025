// Stand-in for the modelling host's COM interop API: the in-memory model. One concrete class per
// element kind implements RoseObject, IRoseItem, RoseItem and its own IRoseX/RoseX, so the same
// instance is handed out on every call (callers compare roots by reference). Elements keep their
// owner, unique id, stereotype, documentation and properties by tool and name (a property not
// overridden answers the tool's default); qualified names join the owners' names with "::".
using System;
using System.Collections.Generic;
using System.Linq;

namespace Interop.Rational.RationalRose
{
	public class RoseRichTypeClass : IRoseRichType
	{
		private string m_name;

		public RoseRichTypeClass(string name)
		{
			m_name = name;
		}

		public string Name
		{
			get { return m_name ?? ""; }
			set { m_name = value; }
		}
	}

	public class RosePropertyClass : IRoseProperty
	{
		public RosePropertyClass(string toolName, string name, string value, string type)
		{
			ToolName = toolName;
			Name = name;
			Value = value;
			Type = type;
		}

		public string ToolName { get; private set; }
		public string Name { get; private set; }
		public string Value { get; set; }
		public string Type { get; private set; }
	}

	/// <summary>What every model element has in common.</summary>
	public abstract class RoseItemBase : RoseItem
	{
		private static long s_nextId = 0x3C1A00000000L;

		private string m_name = "";
		private string m_stereotype = "";
		private string m_documentation = "";
		private readonly string m_id;
		private readonly List<RosePropertyClass> m_properties = new List<RosePropertyClass>();

		protected RoseItemBase(RoseModelClass model, RoseItemBase owner, string name)
		{
			m_model = model ?? (RoseModelClass) this;
			Owner = owner;
			m_name = name ?? "";
			m_id = (s_nextId++).ToString("X12");
		}

		private RoseModelClass m_model;

		/// <summary>The element this one belongs to (null for the model and the three roots).</summary>
		public RoseItemBase Owner { get; internal set; }

		public bool Deleted { get; internal set; }

		public virtual string Name
		{
			get { return m_name; }
			set { m_name = value ?? ""; }
		}

		public virtual IRoseModel Model
		{
			get { return m_model; }
		}

		public RoseModelClass ModelObject
		{
			get { return m_model; }
		}

		public object Application
		{
			get { return ((RoseModelClass) Model).ApplicationObject; }
		}

		public string Stereotype
		{
			get { return m_stereotype; }
			set { m_stereotype = value ?? ""; }
		}

		public string Documentation
		{
			get { return m_documentation; }
			set { m_documentation = value ?? ""; }
		}

		public string GetUniqueID()
		{
			return m_id;
		}

		public abstract string IdentifyClass();

		public virtual string GetQualifiedName()
		{
			return Owner == null ? Name : Owner.GetQualifiedName() + "::" + Name;
		}

		public RoseItem GetRoseItem()
		{
			return this;
		}

		private RosePropertyClass property(string toolName, string propName)
		{
			foreach (RosePropertyClass p in m_properties)
				if (string.Equals(p.ToolName, toolName, StringComparison.OrdinalIgnoreCase)
					&& string.Equals(p.Name, propName, StringComparison.OrdinalIgnoreCase))
					return p;
			return null;
		}

		public bool OverrideProperty(string theToolName, string thePropName, string theValue)
		{
			RosePropertyClass p = property(theToolName, thePropName);
			if (p == null)
				m_properties.Add(new RosePropertyClass(theToolName, thePropName, theValue ?? "", "String"));
			else
				p.Value = theValue ?? "";
			return true;
		}

		public string GetPropertyValue(string theToolName, string thePropName)
		{
			RosePropertyClass p = property(theToolName, thePropName);
			return p == null ? ((RoseApplicationClass) Application).GetDefaultPropertyValue(theToolName, thePropName) : p.Value;
		}

		public IRoseProperty FindProperty(string theToolName, string thePropName)
		{
			return property(theToolName, thePropName);
		}

		public bool CreateProperty(string theToolName, string thePropName, string theValue, string theType)
		{
			if (property(theToolName, thePropName) != null)
				return false;
			m_properties.Add(new RosePropertyClass(theToolName, thePropName, theValue ?? "", theType ?? "String"));
			return true;
		}

		public IRosePropertyCollection GetUserOverriddenProperties(string toolName)
		{
			return new RosePropertyCollectionClass(m_properties
				.Where(p => string.Equals(p.ToolName, toolName, StringComparison.OrdinalIgnoreCase))
				.Cast<IRoseProperty>());
		}

		public IEnumerable<RosePropertyClass> Properties
		{
			get { return m_properties; }
		}

		/// <summary>The elements this one owns (for the model walk and for deletion).</summary>
		public virtual IEnumerable<RoseItemBase> OwnedElements
		{
			get { yield break; }
		}

		/// <summary>The element a relation points at outside its owner (null for other elements).</summary>
		internal virtual RoseItemBase referencedElement()
		{
			return null;
		}

		/// <summary>Removes a deleted element from the lists of this one.</summary>
		internal virtual void forget(RoseItemBase element)
		{
		}

		/// <summary>Moves an element from its owner into one of this element's lists.</summary>
		internal bool adopt<T>(T element, List<T> into) where T : RoseItemBase
		{
			element.Owner.forget(element);
			element.Owner = this;
			into.Add(element);
			return true;
		}

		public override string ToString()
		{
			return IdentifyClass() + " " + GetQualifiedName();
		}
	}

	public class RoseModelClass : RoseItemBase, IRoseModel
	{
		private readonly RoseCategoryClass m_rootCategory;
		private readonly RoseCategoryClass m_rootUseCaseCategory;
		private readonly RoseSubsystemClass m_rootSubsystem;
		private readonly List<RoseItemBase> m_selection = new List<RoseItemBase>();
		private string m_defaultLanguage = "Analysis";

		public RoseModelClass(object application, string name) : base(null, null, name)
		{
			ApplicationObject = application;
			m_rootCategory = new RoseCategoryClass(this, null, "Logical View");
			m_rootUseCaseCategory = new RoseCategoryClass(this, null, "Use Case View");
			m_rootSubsystem = new RoseSubsystemClass(this, null, "Component View");
			PetalVersion = 51;
		}

		internal object ApplicationObject { get; private set; }

		public override IRoseModel Model
		{
			get { return this; }
		}

		public override string IdentifyClass()
		{
			return "Model";
		}

		public RoseCategory RootCategory
		{
			get { return m_rootCategory; }
		}

		public RoseCategory RootUseCaseCategory
		{
			get { return m_rootUseCaseCategory; }
		}

		public IRoseSubsystem RootSubsystem
		{
			get { return m_rootSubsystem; }
		}

		public string DefaultLanguage
		{
			get { return m_defaultLanguage; }
			set { m_defaultLanguage = value ?? ""; }
		}

		public int PetalVersion { get; set; }

		public bool ReadOnly { get; set; }

		public bool IsModifiable()
		{
			return !ReadOnly;
		}

		public override IEnumerable<RoseItemBase> OwnedElements
		{
			get { return new RoseItemBase[] { m_rootUseCaseCategory, m_rootCategory, m_rootSubsystem }; }
		}

		/// <summary>Every element of the model, depth first, roots included.</summary>
		public IEnumerable<RoseItemBase> AllElements()
		{
			Stack<RoseItemBase> todo = new Stack<RoseItemBase>(OwnedElements.Reverse());
			while (todo.Count > 0)
			{
				RoseItemBase e = todo.Pop();
				yield return e;
				foreach (RoseItemBase child in e.OwnedElements.Reverse())
					todo.Push(child);
			}
		}

		private static bool nameMatches(RoseItemBase e, string name)
		{
			return name != null && name.Contains("::") ? e.GetQualifiedName() == name : e.Name == name;
		}

		public RoseItem FindItemWithID(string uniqueID)
		{
			return AllElements().FirstOrDefault(e => string.Equals(e.GetUniqueID(), uniqueID, StringComparison.OrdinalIgnoreCase));
		}

		public IRoseItemCollection FindItems(string name)
		{
			return new RoseItemCollectionClass(AllElements().Where(e => nameMatches(e, name)).Cast<RoseItem>());
		}

		public IRoseCategoryCollection FindCategories(string name)
		{
			return new RoseCategoryCollectionClass(AllElements().OfType<RoseCategoryClass>().Where(e => nameMatches(e, name)));
		}

		public IRoseClassCollection FindClasses(string name)
		{
			return new RoseClassCollectionClass(AllElements().OfType<RoseClassClass>().Where(e => nameMatches(e, name)));
		}

		public IRoseCategoryCollection GetAllCategories()
		{
			return new RoseCategoryCollectionClass(AllElements().OfType<RoseCategoryClass>());
		}

		public IRoseClassCollection GetAllClasses()
		{
			return new RoseClassCollectionClass(AllElements().OfType<RoseClassClass>());
		}

		public IRoseModuleCollection GetAllModules()
		{
			return new RoseModuleCollectionClass(AllElements().OfType<RoseModuleClass>());
		}

		/// <summary>Sets what the user has selected in the browser.</summary>
		public void SetSelection(IEnumerable<RoseItemBase> items)
		{
			m_selection.Clear();
			m_selection.AddRange(items);
		}

		public IList<RoseItemBase> Selection
		{
			get { return m_selection.AsReadOnly(); }
		}

		public IRoseItemCollection GetSelectedItems()
		{
			return new RoseItemCollectionClass(m_selection.Cast<RoseItem>());
		}

		public IRoseCategoryCollection GetSelectedCategories()
		{
			return new RoseCategoryCollectionClass(m_selection.OfType<RoseCategoryClass>());
		}

		public IRoseClassCollection GetSelectedClasses()
		{
			return new RoseClassCollectionClass(m_selection.OfType<RoseClassClass>());
		}

		public IRoseModuleCollection GetSelectedModules()
		{
			return new RoseModuleCollectionClass(m_selection.OfType<RoseModuleClass>());
		}

		/// <summary>
		/// Resolves a class named by a relation's supplier: a qualified name, or else the first
		/// class with that simple name. Null when there is none.
		/// </summary>
		internal RoseClassClass resolveClass(string name)
		{
			if (string.IsNullOrEmpty(name))
				return null;
			return AllElements().OfType<RoseClassClass>().FirstOrDefault(c => nameMatches(c, name));
		}

		/// <summary>The user deletes an element in the browser.</summary>
		public bool DeleteElement(RoseItemBase element)
		{
			return delete(element);
		}

		/// <summary>
		/// Deletes an element and everything it owns; relations that point at a deleted element
		/// from elsewhere go with it, and the selection forgets them.
		/// </summary>
		internal bool delete(RoseItemBase element)
		{
			if (element == null || element.Deleted || element.Owner == null)
				return false;
			List<RoseItemBase> gone = new List<RoseItemBase>();
			collect(element, gone);
			element.Owner.forget(element);
			foreach (RoseItemBase e in gone)
				e.Deleted = true;
			foreach (RoseItemBase e in AllElements().ToList())
			{
				RoseItemBase target = e.referencedElement();
				if (target != null && target.Deleted && !e.Deleted && e.Owner != null)
					delete(e);
				RoseClassClass cls = e as RoseClassClass;
				if (cls != null)
					cls.forgetModules(gone);
			}
			m_selection.RemoveAll(e => e.Deleted);
			return true;
		}

		private static void collect(RoseItemBase e, List<RoseItemBase> into)
		{
			into.Add(e);
			foreach (RoseItemBase child in e.OwnedElements)
				collect(child, into);
		}
	}

	public class RoseCategoryClass : RoseItemBase, RoseCategory
	{
		private readonly List<RoseCategoryClass> m_categories = new List<RoseCategoryClass>();
		private readonly List<RoseClassClass> m_classes = new List<RoseClassClass>();
		private readonly List<RoseAssociationClass> m_associations = new List<RoseAssociationClass>();
		private readonly List<RoseClassDiagramClass> m_diagrams = new List<RoseClassDiagramClass>();

		internal RoseCategoryClass(RoseModelClass model, RoseCategoryClass parent, string name) : base(model, parent, name)
		{
			PetalVersion = model.PetalVersion;
		}

		public override string IdentifyClass()
		{
			return "Category";
		}

		public RoseCategory ParentCategory
		{
			get { return Owner as RoseCategoryClass; }
		}

		public int PetalVersion { get; set; }
		public bool Controlled { get; set; }
		public bool Locked { get; set; }
		public bool ReadOnly { get; set; }

		public IRoseCategoryCollection Categories
		{
			get { return new RoseCategoryCollectionClass(m_categories); }
		}

		public IRoseClassCollection Classes
		{
			get { return new RoseClassCollectionClass(m_classes); }
		}

		public IRoseAssociationCollection Associations
		{
			get { return new RoseAssociationCollectionClass(m_associations); }
		}

		public IList<RoseClassDiagramClass> ClassDiagrams
		{
			get { return m_diagrams.AsReadOnly(); }
		}

		public override IEnumerable<RoseItemBase> OwnedElements
		{
			get
			{
				return m_categories.Cast<RoseItemBase>().Concat(m_classes).Concat(m_associations).Concat(m_diagrams);
			}
		}

		public RoseCategory AddCategory(string name)
		{
			RoseCategoryClass c = new RoseCategoryClass(ModelObject, this, name);
			m_categories.Add(c);
			return c;
		}

		public RoseClass AddClass(string name)
		{
			RoseClassClass c = new RoseClassClass(ModelObject, this, name);
			m_classes.Add(c);
			return c;
		}

		public IRoseClassDiagram AddDataModelDiagram(string name)
		{
			if (string.IsNullOrEmpty(name))
			{
				name = "NewDiagram";
				for (int i = 2; m_diagrams.Exists(d => d.Name == name); i++)
					name = "NewDiagram" + i;
			}
			RoseClassDiagramClass d = new RoseClassDiagramClass(ModelObject, this, name);
			m_diagrams.Add(d);
			return d;
		}

		internal void adopt(RoseAssociationClass association)
		{
			m_associations.Add(association);
		}

		public bool DeleteCategory(RoseCategory theCategory)
		{
			return m_categories.Contains(theCategory as RoseCategoryClass) && ModelObject.delete((RoseItemBase) theCategory);
		}

		public bool DeleteClass(RoseClass theClass)
		{
			return m_classes.Contains(theClass as RoseClassClass) && ModelObject.delete((RoseItemBase) theClass);
		}

		/// <summary>Moves a category from wherever it is into this one.</summary>
		public bool RelocateCategory(RoseCategory theCategory)
		{
			RoseCategoryClass c = (RoseCategoryClass) theCategory;
			for (RoseItemBase p = this; p != null; p = p.Owner)
				if (p == c)
					return false;
			return adopt(c, m_categories);
		}

		/// <summary>Moves a class from its category into this one.</summary>
		public bool RelocateClass(RoseClass theClass)
		{
			return adopt((RoseClassClass) theClass, m_classes);
		}

		internal override void forget(RoseItemBase element)
		{
			m_categories.Remove(element as RoseCategoryClass);
			m_classes.Remove(element as RoseClassClass);
			m_associations.Remove(element as RoseAssociationClass);
			m_diagrams.Remove(element as RoseClassDiagramClass);
		}

		private IEnumerable<RoseItemBase> descendants()
		{
			foreach (RoseItemBase child in OwnedElements)
			{
				yield return child;
				RoseCategoryClass c = child as RoseCategoryClass;
				if (c != null)
					foreach (RoseItemBase d in c.descendants())
						yield return d;
			}
		}

		public IRoseCategoryCollection GetAllCategories()
		{
			return new RoseCategoryCollectionClass(descendants().OfType<RoseCategoryClass>());
		}

		public IRoseClassCollection GetAllClasses()
		{
			return new RoseClassCollectionClass(descendants().OfType<RoseClassClass>());
		}

		public bool IsControlled()
		{
			return Controlled;
		}

		/// <summary>
		/// Always true in this stub, which has no unloaded units; in Rose a controlled package that
		/// has not been loaded into the model answers false.
		/// </summary>
		public bool IsLoaded()
		{
			return true;
		}

		public bool IsLocked()
		{
			return Locked;
		}

		public bool IsModifiable()
		{
			return !ReadOnly && !Locked && ModelObject.IsModifiable();
		}
	}

	public class RoseClassDiagramClass : RoseItemBase, IRoseClassDiagram
	{
		internal RoseClassDiagramClass(RoseModelClass model, RoseCategoryClass owner, string name) : base(model, owner, name)
		{
		}

		public override string IdentifyClass()
		{
			return "ClassDiagram";
		}
	}

	public class RoseClassClass : RoseItemBase, RoseClass
	{
		private readonly List<RoseAttributeClass> m_attributes = new List<RoseAttributeClass>();
		private readonly List<RoseOperationClass> m_operations = new List<RoseOperationClass>();
		private readonly List<RoseClassDependencyClass> m_dependencies = new List<RoseClassDependencyClass>();
		private readonly List<RoseInheritRelationClass> m_inheritRelations = new List<RoseInheritRelationClass>();
		private readonly List<RoseModuleClass> m_assignedModules = new List<RoseModuleClass>();
		private readonly RoseRichTypeClass m_classKind = new RoseRichTypeClass("NormalClass");

		internal RoseClassClass(RoseModelClass model, RoseCategoryClass owner, string name) : base(model, owner, name)
		{
		}

		public override string IdentifyClass()
		{
			return "Class";
		}

		public RoseCategory ParentCategory
		{
			get { return Owner as RoseCategoryClass; }
		}

		public IRoseRichType ClassKind
		{
			get { return m_classKind; }
		}

		public bool Persistence { get; set; }

		public IRoseAttributeCollection Attributes
		{
			get { return new RoseAttributeCollectionClass(m_attributes); }
		}

		public IRoseOperationCollection Operations
		{
			get { return new RoseOperationCollectionClass(m_operations); }
		}

		public override IEnumerable<RoseItemBase> OwnedElements
		{
			get
			{
				return m_attributes.Cast<RoseItemBase>().Concat(m_operations).Concat(m_dependencies).Concat(m_inheritRelations);
			}
		}

		/// <summary>Moves an attribute from its class into this one.</summary>
		public bool RelocateAttribute(RoseAttribute theAttribute)
		{
			return adopt((RoseAttributeClass) theAttribute, m_attributes);
		}

		internal override void forget(RoseItemBase element)
		{
			m_attributes.Remove(element as RoseAttributeClass);
			m_operations.Remove(element as RoseOperationClass);
			m_dependencies.Remove(element as RoseClassDependencyClass);
			m_inheritRelations.Remove(element as RoseInheritRelationClass);
		}

		internal void forgetModules(List<RoseItemBase> gone)
		{
			m_assignedModules.RemoveAll(m => gone.Contains(m));
		}

		public RoseAttribute AddAttribute(string name, string type, string initVal)
		{
			RoseAttributeClass a = new RoseAttributeClass(ModelObject, this, name);
			a.Type = type;
			a.InitValue = initVal;
			m_attributes.Add(a);
			return a;
		}

		public bool DeleteAttribute(RoseAttribute theAttr)
		{
			return m_attributes.Contains(theAttr as RoseAttributeClass) && ModelObject.delete((RoseItemBase) theAttr);
		}

		public RoseOperation AddOperation(string name, string returnType)
		{
			RoseOperationClass o = new RoseOperationClass(ModelObject, this, name);
			o.ReturnType = returnType;
			m_operations.Add(o);
			return o;
		}

		public bool DeleteOperation(RoseOperation theOper)
		{
			return m_operations.Contains(theOper as RoseOperationClass) && ModelObject.delete((RoseItemBase) theOper);
		}

		/// <summary>
		/// The new association lives in this class's category. Role1 is the supplier role (named
		/// theSupplierRoleName, its supplier the class named theSupplierRoleType), Role2 the role
		/// whose supplier is this class.
		/// </summary>
		public RoseAssociation AddAssociation(string theSupplierRoleName, string theSupplierRoleType)
		{
			RoseCategoryClass category = (RoseCategoryClass) Owner;
			RoseAssociationClass a = new RoseAssociationClass(ModelObject, category, "");
			a.role1 = new RoseRoleClass(ModelObject, a, theSupplierRoleName, ModelObject.resolveClass(theSupplierRoleType));
			a.role2 = new RoseRoleClass(ModelObject, a, "", this);
			category.adopt(a);
			return a;
		}

		private IEnumerable<RoseAssociationClass> associations()
		{
			return ModelObject.AllElements().OfType<RoseAssociationClass>()
				.Where(a => a.role1.supplier == this || a.role2.supplier == this);
		}

		public bool DeleteAssociation(RoseAssociation theAssociation)
		{
			return associations().Contains(theAssociation as RoseAssociationClass) && ModelObject.delete((RoseItemBase) theAssociation);
		}

		public IRoseAssociationCollection GetAssociations()
		{
			return new RoseAssociationCollectionClass(associations());
		}

		public IRoseRoleCollection GetRoles()
		{
			List<IRoseRole> roles = new List<IRoseRole>();
			foreach (RoseAssociationClass a in associations())
			{
				if (a.role1.supplier == this)
					roles.Add(a.role1);
				if (a.role2.supplier == this)
					roles.Add(a.role2);
			}
			return new RoseRoleCollectionClass(roles);
		}

		public RoseClassDependency AddClassDependency(string theName, string theSupplierClassName)
		{
			RoseClassDependencyClass d = new RoseClassDependencyClass(ModelObject, this, theName, ModelObject.resolveClass(theSupplierClassName));
			m_dependencies.Add(d);
			return d;
		}

		public bool DeleteClassDependency(RoseClassDependency theDependency)
		{
			return m_dependencies.Contains(theDependency as RoseClassDependencyClass) && ModelObject.delete((RoseItemBase) theDependency);
		}

		public IRoseClassDependencyCollection GetClassDependencies()
		{
			return new RoseClassDependencyCollectionClass(m_dependencies);
		}

		public RoseInheritRelation AddInheritRel(string theRelationName, string theParentClassName)
		{
			RoseInheritRelationClass r = new RoseInheritRelationClass(ModelObject, this, theRelationName, ModelObject.resolveClass(theParentClassName));
			m_inheritRelations.Add(r);
			return r;
		}

		public bool DeleteInheritRel(RoseInheritRelation theInheritRel)
		{
			return m_inheritRelations.Contains(theInheritRel as RoseInheritRelationClass) && ModelObject.delete((RoseItemBase) theInheritRel);
		}

		public IRoseInheritRelationCollection GetInheritRelations()
		{
			return new RoseInheritRelationCollectionClass(m_inheritRelations);
		}

		/// <summary>
		/// Always an empty collection in this stub, even though Rose returns the classes nested
		/// inside this one.
		/// </summary>
		public IRoseClassCollection GetNestedClasses()
		{
			return new RoseClassCollectionClass(new RoseClass[0]);
		}

		public bool AddAssignedModule(RoseModule theModule)
		{
			RoseModuleClass m = (RoseModuleClass) theModule;
			if (m_assignedModules.Contains(m))
				return false;
			m_assignedModules.Add(m);
			return true;
		}

		public bool RemoveAssignedModule(RoseModule theModule)
		{
			return m_assignedModules.Remove(theModule as RoseModuleClass);
		}

		public IRoseModuleCollection GetAssignedModules()
		{
			return new RoseModuleCollectionClass(m_assignedModules);
		}

		/// <summary>The language of the first assigned module, else the model's default.</summary>
		public string GetAssignedLanguage()
		{
			foreach (RoseModuleClass m in m_assignedModules)
				if (m.AssignedLanguage.Length > 0)
					return m.AssignedLanguage;
			return ModelObject.DefaultLanguage;
		}
	}

	public class RoseAttributeClass : RoseItemBase, RoseAttribute
	{
		private string m_type = "";
		private string m_initValue = "";
		private readonly RoseRichTypeClass m_exportControl = new RoseRichTypeClass("PublicAccess");

		internal RoseAttributeClass(RoseModelClass model, RoseItemBase owner, string name) : base(model, owner, name)
		{
		}

		public override string IdentifyClass()
		{
			return "Attribute";
		}

		public RoseClass ParentClass
		{
			get { return Owner as RoseClassClass; }
		}

		public string Type
		{
			get { return m_type; }
			set { m_type = value ?? ""; }
		}

		public string InitValue
		{
			get { return m_initValue; }
			set { m_initValue = value ?? ""; }
		}

		public bool Derived { get; set; }

		public IRoseRichType ExportControl
		{
			get { return m_exportControl; }
		}
	}

	public class RoseOperationClass : RoseItemBase, RoseOperation
	{
		private readonly List<RoseParameterClass> m_parameters = new List<RoseParameterClass>();
		private readonly List<RoseDependencyRelationClass> m_dependencies = new List<RoseDependencyRelationClass>();
		private string m_returnType = "";
		private string m_semantics = "";

		internal RoseOperationClass(RoseModelClass model, RoseClassClass owner, string name) : base(model, owner, name)
		{
		}

		public override string IdentifyClass()
		{
			return "Operation";
		}

		public RoseClass ParentClass
		{
			get { return Owner as RoseClassClass; }
		}

		public string ReturnType
		{
			get { return m_returnType; }
			set { m_returnType = value ?? ""; }
		}

		public string Semantics
		{
			get { return m_semantics; }
			set { m_semantics = value ?? ""; }
		}

		public IRoseParameterCollection Parameters
		{
			get { return new RoseParameterCollectionClass(m_parameters); }
		}

		public override IEnumerable<RoseItemBase> OwnedElements
		{
			get { return m_parameters.Cast<RoseItemBase>().Concat(m_dependencies); }
		}

		internal override void forget(RoseItemBase element)
		{
			m_parameters.Remove(element as RoseParameterClass);
			m_dependencies.Remove(element as RoseDependencyRelationClass);
		}

		/// <summary>position is the 1-based place of the new parameter; any other value appends it.</summary>
		public RoseParameter AddParameter(string theName, string theType, string theDef, short position)
		{
			RoseParameterClass p = new RoseParameterClass(ModelObject, this, theName);
			p.Type = theType;
			p.InitValue = theDef;
			if (position >= 1 && position <= m_parameters.Count)
				m_parameters.Insert(position - 1, p);
			else
				m_parameters.Add(p);
			return p;
		}

		public bool DeleteParameter(RoseParameter theParameter)
		{
			return m_parameters.Contains(theParameter as RoseParameterClass) && ModelObject.delete((RoseItemBase) theParameter);
		}

		public void RemoveAllParameters()
		{
			foreach (RoseParameterClass p in m_parameters.ToList())
				ModelObject.delete(p);
		}

		public RoseDependencyRelation AddDependency(string theName, RoseAttribute theSupplier)
		{
			RoseDependencyRelationClass d = new RoseDependencyRelationClass(ModelObject, this, theName, (RoseItemBase) theSupplier);
			m_dependencies.Add(d);
			return d;
		}

		public bool DeleteDependency(RoseDependencyRelation theDependency)
		{
			return m_dependencies.Contains(theDependency as RoseDependencyRelationClass) && ModelObject.delete((RoseItemBase) theDependency);
		}

		public RoseDependencyRelationCollection GetDependencies()
		{
			return new RoseDependencyRelationCollectionClass(m_dependencies);
		}
	}

	public class RoseParameterClass : RoseItemBase, RoseParameter
	{
		private string m_type = "";
		private string m_initValue = "";

		internal RoseParameterClass(RoseModelClass model, RoseOperationClass owner, string name) : base(model, owner, name)
		{
		}

		public override string IdentifyClass()
		{
			return "Parameter";
		}

		public string Type
		{
			get { return m_type; }
			set { m_type = value ?? ""; }
		}

		public string InitValue
		{
			get { return m_initValue; }
			set { m_initValue = value ?? ""; }
		}
	}

	public class RoseAssociationClass : RoseItemBase, RoseAssociation
	{
		internal RoseRoleClass role1;
		internal RoseRoleClass role2;
		private RoseClassClass m_linkClass;

		internal RoseAssociationClass(RoseModelClass model, RoseCategoryClass owner, string name) : base(model, owner, name)
		{
		}

		internal override RoseItemBase referencedElement()
		{
			return role1.supplier != null && role1.supplier.Deleted ? role1.supplier : role2.supplier;
		}

		public override string IdentifyClass()
		{
			return "Association";
		}

		public IRoseRole Role1
		{
			get { return role1; }
		}

		public IRoseRole Role2
		{
			get { return role2; }
		}

		public RoseClass LinkClass
		{
			get { return m_linkClass; }
		}

		public void SetLinkClassName(string theName)
		{
			m_linkClass = ModelObject.resolveClass(theName);
		}

		public override IEnumerable<RoseItemBase> OwnedElements
		{
			get { return new RoseItemBase[] { role1, role2 }; }
		}
	}

	public class RoseRoleClass : RoseItemBase, IRoseRole
	{
		private readonly List<RoseAttributeClass> m_keys = new List<RoseAttributeClass>();
		private readonly RoseRichTypeClass m_containment = new RoseRichTypeClass("Unspecified");
		private string m_cardinality = "";
		internal RoseClassClass supplier;

		internal RoseRoleClass(RoseModelClass model, RoseAssociationClass owner, string name, RoseClassClass supplier) : base(model, owner, name)
		{
			this.supplier = supplier;
		}

		public override string IdentifyClass()
		{
			return "Role";
		}

		public RoseAssociation Association
		{
			get { return (RoseAssociationClass) Owner; }
		}

		public string Cardinality
		{
			get { return m_cardinality; }
			set { m_cardinality = value ?? ""; }
		}

		public bool Aggregate { get; set; }
		public bool Navigable { get; set; }

		public IRoseRichType Containment
		{
			get { return m_containment; }
		}

		public IRoseAttributeCollection Keys
		{
			get { return new RoseAttributeCollectionClass(m_keys); }
		}

		public RoseAttribute AddKey(string theName, string theType)
		{
			RoseAttributeClass a = new RoseAttributeClass(ModelObject, this, theName);
			a.Type = theType;
			m_keys.Add(a);
			return a;
		}

		public bool DeleteKey(RoseAttribute theKey)
		{
			return m_keys.Contains(theKey as RoseAttributeClass) && ModelObject.delete((RoseItemBase) theKey);
		}

		public RoseItem GetSupplier()
		{
			return supplier;
		}

		public override IEnumerable<RoseItemBase> OwnedElements
		{
			get { return m_keys; }
		}

		internal override void forget(RoseItemBase element)
		{
			m_keys.Remove(element as RoseAttributeClass);
		}
	}

	/// <summary>A relation from its owner class (the context) to a supplier class.</summary>
	public abstract class RoseClassRelationBase : RoseItemBase
	{
		protected readonly RoseClassClass m_supplier;

		internal RoseClassRelationBase(RoseModelClass model, RoseClassClass owner, string name, RoseClassClass supplier) : base(model, owner, name)
		{
			m_supplier = supplier;
		}

		internal override RoseItemBase referencedElement()
		{
			return m_supplier;
		}

		public RoseClass GetContextClass()
		{
			return (RoseClassClass) Owner;
		}

		public RoseClass GetSupplierClass()
		{
			return m_supplier;
		}
	}

	public class RoseClassDependencyClass : RoseClassRelationBase, RoseClassDependency
	{
		internal RoseClassDependencyClass(RoseModelClass model, RoseClassClass owner, string name, RoseClassClass supplier) : base(model, owner, name, supplier)
		{
		}

		public override string IdentifyClass()
		{
			return "ClassDependency";
		}

		public RoseItem GetSupplier()
		{
			return m_supplier;
		}
	}

	public class RoseInheritRelationClass : RoseClassRelationBase, RoseInheritRelation
	{
		internal RoseInheritRelationClass(RoseModelClass model, RoseClassClass owner, string name, RoseClassClass supplier) : base(model, owner, name, supplier)
		{
		}

		public override string IdentifyClass()
		{
			return "InheritRelation";
		}
	}

	public class RoseDependencyRelationClass : RoseItemBase, RoseDependencyRelation
	{
		private readonly RoseItemBase m_supplier;

		internal RoseDependencyRelationClass(RoseModelClass model, RoseItemBase owner, string name, RoseItemBase supplier) : base(model, owner, name)
		{
			m_supplier = supplier;
		}

		internal override RoseItemBase referencedElement()
		{
			return m_supplier;
		}

		public override string IdentifyClass()
		{
			return "DependencyRelation";
		}

		public RoseItem GetContext()
		{
			return Owner;
		}

		public RoseItem GetSupplier()
		{
			return m_supplier;
		}
	}

	public class RoseSubsystemClass : RoseItemBase, IRoseSubsystem
	{
		private readonly List<RoseSubsystemClass> m_subsystems = new List<RoseSubsystemClass>();
		private readonly List<RoseModuleClass> m_modules = new List<RoseModuleClass>();

		internal RoseSubsystemClass(RoseModelClass model, RoseSubsystemClass parent, string name) : base(model, parent, name)
		{
		}

		public override string IdentifyClass()
		{
			return "Subsystem";
		}

		public bool Controlled { get; set; }
		public bool Locked { get; set; }
		public bool ReadOnly { get; set; }

		public IList<RoseSubsystemClass> Subsystems
		{
			get { return m_subsystems.AsReadOnly(); }
		}

		public IList<RoseModuleClass> Modules
		{
			get { return m_modules.AsReadOnly(); }
		}

		public override IEnumerable<RoseItemBase> OwnedElements
		{
			get { return m_subsystems.Cast<RoseItemBase>().Concat(m_modules); }
		}

		internal override void forget(RoseItemBase element)
		{
			m_subsystems.Remove(element as RoseSubsystemClass);
			m_modules.Remove(element as RoseModuleClass);
		}

		public RoseModule AddModule(string name)
		{
			RoseModuleClass m = new RoseModuleClass(ModelObject, this, name);
			m_modules.Add(m);
			return m;
		}

		public IRoseSubsystem AddSubsystem(string name)
		{
			RoseSubsystemClass s = new RoseSubsystemClass(ModelObject, this, name);
			m_subsystems.Add(s);
			return s;
		}

		public bool DeleteModule(RoseModule theModule)
		{
			return m_modules.Contains(theModule as RoseModuleClass) && ModelObject.delete((RoseItemBase) theModule);
		}

		public bool DeleteSubsystem(IRoseSubsystem theSubsystem)
		{
			return m_subsystems.Contains(theSubsystem as RoseSubsystemClass) && ModelObject.delete((RoseItemBase) theSubsystem);
		}

		/// <summary>Moves a module from wherever it is into this subsystem.</summary>
		public bool RelocateModule(RoseModule theModule)
		{
			RoseModuleClass m = (RoseModuleClass) theModule;
			if (m.Owner == this)
				return false;
			return adopt(m, m_modules);
		}

		/// <summary>Moves a subsystem from wherever it is into this one.</summary>
		public bool RelocateSubsystem(IRoseSubsystem theSubsystem)
		{
			RoseSubsystemClass s = (RoseSubsystemClass) theSubsystem;
			for (RoseItemBase p = this; p != null; p = p.Owner)
				if (p == s)
					return false;
			return adopt(s, m_subsystems);
		}

		public bool IsControlled()
		{
			return Controlled;
		}

		/// <summary>
		/// Always true in this stub, which has no unloaded units; in Rose a controlled subsystem
		/// that has not been loaded into the model answers false.
		/// </summary>
		public bool IsLoaded()
		{
			return true;
		}

		public bool IsLocked()
		{
			return Locked;
		}

		public bool IsModifiable()
		{
			return !ReadOnly && !Locked && ModelObject.IsModifiable();
		}
	}

	public class RoseModuleClass : RoseItemBase, RoseModule
	{
		private readonly List<RoseModuleVisibilityRelationshipClass> m_dependencies = new List<RoseModuleVisibilityRelationshipClass>();
		private string m_assignedLanguage = "";

		internal RoseModuleClass(RoseModelClass model, RoseSubsystemClass owner, string name) : base(model, owner, name)
		{
		}

		public override string IdentifyClass()
		{
			return "Module";
		}

		public IRoseSubsystem ParentSubsystem
		{
			get { return Owner as RoseSubsystemClass; }
		}

		public string AssignedLanguage
		{
			get { return m_assignedLanguage; }
			set { m_assignedLanguage = value ?? ""; }
		}

		public override IEnumerable<RoseItemBase> OwnedElements
		{
			get { return m_dependencies; }
		}

		internal override void forget(RoseItemBase element)
		{
			m_dependencies.Remove(element as RoseModuleVisibilityRelationshipClass);
		}

		public RoseModuleVisibilityRelationship AddVisibilityRelationship(RoseModule theSupplierModule)
		{
			RoseModuleVisibilityRelationshipClass r = new RoseModuleVisibilityRelationshipClass(ModelObject, this, "", (RoseModuleClass) theSupplierModule);
			m_dependencies.Add(r);
			return r;
		}

		public bool DeleteVisibilityRelationship(RoseModuleVisibilityRelationship theVisibilityRelationship)
		{
			return m_dependencies.Contains(theVisibilityRelationship as RoseModuleVisibilityRelationshipClass)
				&& ModelObject.delete((RoseItemBase) theVisibilityRelationship);
		}

		public IRoseModuleVisibilityRelationshipCollection GetDependencies()
		{
			return new RoseModuleVisibilityRelationshipCollectionClass(m_dependencies);
		}
	}

	public class RoseModuleVisibilityRelationshipClass : RoseItemBase, RoseModuleVisibilityRelationship
	{
		private readonly RoseModuleClass m_supplier;

		internal RoseModuleVisibilityRelationshipClass(RoseModelClass model, RoseModuleClass owner, string name, RoseModuleClass supplier) : base(model, owner, name)
		{
			m_supplier = supplier;
		}

		internal override RoseItemBase referencedElement()
		{
			return m_supplier;
		}

		public override string IdentifyClass()
		{
			return "ModuleVisibilityRelationship";
		}

		public RoseModule ContextModule
		{
			get { return (RoseModuleClass) Owner; }
		}

		public RoseModule SupplierModule
		{
			get { return m_supplier; }
		}

		public RoseItem GetSupplier()
		{
			return m_supplier;
		}
	}
}
