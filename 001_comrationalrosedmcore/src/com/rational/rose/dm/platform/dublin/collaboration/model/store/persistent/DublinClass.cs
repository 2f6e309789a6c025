/*
 * Exposes a Rational Rose class through the IUMLClass interface, so callers can read and change
 * its attributes, operations, associations, generalizations, dependencies and assigned components.
 * Every member reaches the Rose object through the private RoseClass accessor, which casts the
 * wrapped element and passes it to StackUsingQueue.pushIntoRCWStack. Most COM objects fetched
 * along the way are passed there too. DublinUtility.collectionToArray turns Rose collections into
 * wrapper arrays, and single items are wrapped by helpers such as createAttribute and
 * createOperation.
 */
using com.rational.rose.dm.core.collaboration.model.store.persistent.interfaces.uml;
using Interop.Rational.RationalRose;
using StackUsingQueue = com.rational.rose.dm.util.collections.StackUsingQueue;
using System;
using System.Runtime.InteropServices;
namespace com.rational.rose.dm.platform.dublin.collaboration.model.store.persistent
{
	
	internal class DublinClass:DublinItem, IUMLClass
	{
		
		public virtual IUMLPackage ParentPackage
		{
			get
			{
				// A class with no parent category yields a DublinPackage around null rather than a
				// null reference, so callers get a package object in that case too.
				IRoseCategory parentCategory = RoseClass.ParentCategory;
				StackUsingQueue.pushIntoRCWStack(parentCategory);
				if (parentCategory != null)
					return createPackage(parentCategory);
				else
					return new DublinPackage(null);
						
			}
			
		}
		public virtual IUMLAttribute[] Attributes
		{
			get
			{
				return DublinUtility.collectionToArray(RoseClass.Attributes);
			}
			
		}
		public virtual IUMLOperation[] Operations
		{
			get
			{
				return DublinUtility.collectionToArray(RoseClass.Operations);
			}
			
		}
		public virtual IUMLAssociation[] Associations
		{
			get
			{
				return DublinUtility.collectionToArray(RoseClass.GetAssociations());
			}
			
		}
		public virtual System.String QualifiedName
		{
			get
			{
				return RoseClass.GetQualifiedName();
			}
			
		}
		public virtual IUMLRole[] Roles
		{
			get
			{
				return DublinUtility.collectionToArray(RoseClass.GetRoles());
			}
			
		}
		public virtual IUMLGeneralization[] Generalizations
		{
			get
			{
				return DublinUtility.collectionToArray(RoseClass.GetInheritRelations());
			}
			
		}
		public virtual IUMLDependency[] Dependencies
		{
			get
			{
				return DublinUtility.collectionToArray(RoseClass.GetClassDependencies());
			}
			
		}
		public virtual bool Persistent
		{
			get
			{
				return RoseClass.Persistence;
			}
			
			set
			{
				RoseClass.Persistence = value;
			}
			
		}
		public virtual System.String AssignedLanguage
		{
			get
			{
				return RoseClass.GetAssignedLanguage();
			}
			
		}
		public virtual IUMLClass[] NestedClasses
		{
			get
			{
				return DublinUtility.collectionToArray(RoseClass.GetNestedClasses());
			}
			
		}
		private IRoseClass RoseClass
		{
			get
			{
				// Each read casts RoseElement again and pushes the result again, so a member that
				// touches RoseClass several times pushes the same object several times.
				IRoseClass roseClass = (IRoseClass) (RoseElement);
				StackUsingQueue.pushIntoRCWStack(roseClass);
				return roseClass;
			}
			
		}
		
		internal DublinClass(IRoseClass roseClass):base(roseClass)
		{
		}
		
		public virtual void  addComponent(IUMLComponent component)
		{
			// DublinComponent.getNativeObject unwraps the component to its Rose module and pushes
			// it as well; the module is then assigned to this class.
			RoseModule roseModule = (RoseModule) DublinComponent.getNativeObject(component);
			StackUsingQueue.pushIntoRCWStack(roseModule);
			RoseClass.AddAssignedModule(roseModule);
		}
		
		public virtual void  removeAllComponents()
		{
			// Walks the assigned modules at indexes 1 through Count and detaches each one from the
			// class. Each module wrapper is released at once with RCWRelease.releaseComObject
			// rather than pushed, and the collection is released after the loop.
			IRoseModuleCollection components = RoseClass.GetAssignedModules();
			for (sbyte i = 1; i <= components.Count; i++)
			{
				RoseModule rcwModule = components.GetAt(i);
				RoseClass.RemoveAssignedModule(rcwModule);
				com.rational.rose.dm.util.collections.RCWRelease.releaseComObject(rcwModule);
				rcwModule = null;
			}
			com.rational.rose.dm.util.collections.RCWRelease.releaseComObject(components);
			components = null;
		}
		
		public virtual IUMLAttribute getAttribute(System.String attributeName)
		{
			// Takes the first attribute Rose finds with this name; among attributes that share a
			// name, use getAttributeWithUniqueId to reach a specific one.
			IRoseAttribute attribute = RoseClass.Attributes.GetFirst(attributeName);
			StackUsingQueue.pushIntoRCWStack(attribute);
			return createAttribute(attribute);
		}
		
		public virtual IUMLAttribute getAttributeWithUniqueId(System.String uniqueId)
		{
			IRoseAttribute attribute = RoseClass.Attributes.GetWithUniqueID(uniqueId);
			StackUsingQueue.pushIntoRCWStack(attribute);
			return createAttribute(attribute);
		}
		
		public virtual IUMLAttribute addAttribute(System.String attributeName)
		{
			// The two arguments after the name are empty strings, so this call sets only the name.
			IRoseAttribute attribute = RoseClass.AddAttribute(attributeName, "", "");
			StackUsingQueue.pushIntoRCWStack(attribute);
			return createAttribute(attribute);
		}
		
		public virtual bool removeAttribute(System.String attributeName)
		{
			// Returns false without touching the model when no attribute has this name. Otherwise
			// only the first match is deleted, and its wrapper is released here instead of being
			// pushed.
			RoseAttribute attribute = RoseClass.Attributes.GetFirst(attributeName);
			bool removeSuccess = attribute != null;
			if (removeSuccess)
			{
				RoseClass.DeleteAttribute(attribute);
				com.rational.rose.dm.util.collections.RCWRelease.releaseComObject(attribute);
				attribute = null;
			}
			return removeSuccess;
		}
		
		public virtual IUMLOperation getOperation(System.String OperationName)
		{
			IRoseOperation operation = RoseClass.Operations.GetFirst(OperationName);
			StackUsingQueue.pushIntoRCWStack(operation);
			return createOperation(operation);
		}
		
		public virtual IUMLOperation addOperation(System.String OperationName)
		{
			// The second argument is an empty string, so only the name is set.
			IRoseOperation operation = RoseClass.AddOperation(OperationName, "");
			StackUsingQueue.pushIntoRCWStack(operation);
			return createOperation(operation);
		}
		
		public virtual bool removeOperation(System.String OperationName)
		{
			// Follows the same name rule as removeAttribute, but the deleted operation's wrapper
			// is pushed after deletion instead of being released here.
			RoseOperation operation = RoseClass.Operations.GetFirst(OperationName);
			bool removeSuccess = operation != null;
			if (removeSuccess)
			{
				RoseClass.DeleteOperation(operation);
				StackUsingQueue.pushIntoRCWStack(operation);
			}
			return removeSuccess;
		}
		
		public virtual IUMLAssociation getAssociation(System.String associationName)
		{
			RoseAssociation association = RoseClass.GetAssociations().GetFirst(associationName);
			StackUsingQueue.pushIntoRCWStack(association);
			return createAssociation(association);
		}
		
		public virtual IUMLAssociation addAssociation(System.String supplierType)
		{
			// Creates an unnamed association to the class named by supplierType and marks both of
			// its roles navigable.
			IRoseAssociation association = RoseClass.AddAssociation("", supplierType);
			StackUsingQueue.pushIntoRCWStack(association);
			association.Role1.Navigable = true;
			association.Role2.Navigable = true;
			return createAssociation(association);
		}
		
		public virtual IUMLAssociation addAssociation(IUMLClass associatedClass)
		{
			// Resolves the other class by its qualified name string, as the string overload does.
			return addAssociation(associatedClass.QualifiedName);
		}
		
		public virtual bool removeAssociation(System.String associationId)
		{
			// Looks the association up by unique ID, not by name, and returns the flag from
			// DeleteAssociation as the result.
			IRoseAssociation associationToBeDeleted = RoseClass.GetAssociations().GetWithUniqueID(associationId);
			StackUsingQueue.pushIntoRCWStack(associationToBeDeleted);
			return RoseClass.DeleteAssociation((RoseAssociation) (associationToBeDeleted));
		}
		
		public virtual IUMLGeneralization getGeneralization(System.String generalizationName)
		{
			RoseInheritRelation inheritRelation = RoseClass.GetInheritRelations().GetFirst(generalizationName);
			StackUsingQueue.pushIntoRCWStack(inheritRelation);
			return createGeneralization(inheritRelation);
		}
		
		public virtual IUMLGeneralization addGeneralization(System.String parentClass)
		{
			// Creates an unnamed inherit relation from this class to the class named by
			// parentClass.
			RoseInheritRelation inheritRelation = RoseClass.AddInheritRel("", parentClass);
			StackUsingQueue.pushIntoRCWStack(inheritRelation);
			return createGeneralization(inheritRelation);
		}
		
		public virtual bool removeGeneralization(IUMLGeneralization generalization)
		{
			// Unwraps the generalization with DublinGeneralization.getNativeObject, and
			// DeleteInheritRel's flag becomes the result.
			RoseInheritRelation inheritRelation = (RoseInheritRelation) DublinGeneralization.getNativeObject(generalization);
			StackUsingQueue.pushIntoRCWStack(inheritRelation);
			return RoseClass.DeleteInheritRel(inheritRelation);
		}
		
		public virtual IUMLDependency getDependency(System.String dependencyName)
		{
			RoseClassDependency dependency = RoseClass.GetClassDependencies().GetFirst(dependencyName);
			StackUsingQueue.pushIntoRCWStack(dependency);
			// Builds the wrapper directly with new DublinDependency instead of going through a
			// create helper.
			return new DublinDependency(dependency);
		}
		
		public virtual IUMLDependency addDependency(System.String supplierClass)
		{
			RoseClassDependency dependency = RoseClass.AddClassDependency("", supplierClass);
			StackUsingQueue.pushIntoRCWStack(dependency);
			return new DublinDependency(dependency);
		}
		
		public virtual IUMLDependency addDependency(IUMLClass supplierClass)
		{
			return addDependency(supplierClass.QualifiedName);
		}
		
		public virtual bool removeDependency(IUMLDependency dependency)
		{
			// Takes the Rose object straight from the wrapper's PlatformObject before deleting it
			// from this class.
			RoseClassDependency dependencyToBeDeleted = (RoseClassDependency) dependency.PlatformObject;
			StackUsingQueue.pushIntoRCWStack(dependencyToBeDeleted);
			return RoseClass.DeleteClassDependency(dependencyToBeDeleted);
		}
		
		public virtual bool removeDependency(System.String dependencyId)
		{
			// Looks the dependency up by unique ID. The same Rose object is then pushed twice,
			// once under each reference type.
			IRoseClassDependency roseClassDependencyToBeDeleted = RoseClass.GetClassDependencies().GetWithUniqueID(dependencyId);
			RoseClassDependency dependencyToBeDeleted = (RoseClassDependency) roseClassDependencyToBeDeleted;
			StackUsingQueue.pushIntoRCWStack(dependencyToBeDeleted);
			StackUsingQueue.pushIntoRCWStack(roseClassDependencyToBeDeleted);
			return RoseClass.DeleteClassDependency(dependencyToBeDeleted);
		}
		
		internal static IRoseClass getNativeObject(IUMLClass umlClass)
		{
			// Unwraps any IUMLClass whose PlatformObject holds a Rose class and pushes it before
			// returning it.
			IRoseClass rcwClass = (IRoseClass) (umlClass.PlatformObject);
			StackUsingQueue.pushIntoRCWStack(rcwClass);
			return rcwClass;
		}
	}
}
