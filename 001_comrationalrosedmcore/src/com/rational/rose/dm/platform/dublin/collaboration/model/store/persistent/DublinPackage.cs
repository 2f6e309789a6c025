using System;
using System.Collections;

using com.rational.rose.dm.core.collaboration.model.store.persistent.interfaces.uml;
using com.rational.rose.dm.util.collections;

using Interop.Rational.RationalRose;
namespace com.rational.rose.dm.platform.dublin.collaboration.model.store.persistent {
	/// <summary>  The COM class that represents a package in the modeling store.
	/// 
	/// </summary>
	/// <seealso cref="IUMLPackage">
	/// </seealso>
	public class DublinPackage : DublinItem, IUMLPackage {
		/// <summary>
		/// Controlled, Loaded, Locked and Modifiable each query the tool on every read; nothing is
		/// cached.
		/// </summary>
		virtual public bool Controlled {
			get {
				return RoseCategory.IsControlled();
			}
		}
		virtual public bool Loaded {
			get {
				return RoseCategory.IsLoaded();
			}
		}
		virtual public bool Locked {
			get {
				return RoseCategory.IsLocked();
			}
		}
		virtual public bool Modifiable {
			get {
				return RoseCategory.IsModifiable();
			}
		}
		virtual public IUMLClass[] Classes {
			get {
				// GetAllClasses is used here, not Classes, so the array holds every class the tool
				// returns for this category, not only the classes placed directly in it.
				IRoseClassCollection classCollection = RoseCategory.GetAllClasses();
				
				int classCount = classCollection.Count;

				ArrayList classArrayList = new ArrayList(10);
				RoseClass roseClass;

				// Tool collections are 1-based, so the index runs from 1 to Count inclusive. The
				// index is a short, which matches GetAt's parameter.
				for (short classIndex = 1; classIndex < classCount + 1; classIndex++)
				{
					roseClass = classCollection.GetAt(classIndex);
					
					// Any class whose class kind is named "Utility" is left out here;
					// UtilityClasses returns those instead. Between them the two properties split
					// all classes.
					if (!((IRoseRichType)roseClass.ClassKind).Name.Equals("Utility"))
						classArrayList.Add(createClass(roseClass));
					
					// Every fetched class is pushed for release, including skipped utility
					// classes, so none of them is left out of the release stack.
					StackUsingQueue.pushIntoRCWStack(roseClass);
				}
				
				// The list grows as needed and is copied into an array of exactly the kept count.
				// For example, 5 classes with 2 utilities give an array of 3.
				IUMLClass[] umlClasses = new IUMLClass[classArrayList.Count];
				classArrayList.CopyTo(umlClasses);

				return umlClasses;
			}		
		}
		virtual public IUMLPackage[] Packages {
			get {
				return DublinUtility.collectionToArray(RoseCategory.Categories);
			}
			
		}
		virtual public System.String QualifiedName {
			get {
				return RoseCategory.GetQualifiedName();
			}
			
		}
		virtual public IUMLAssociation[] Associations {
			get {
				return DublinUtility.collectionToArray(RoseCategory.Associations);
			}
		}
		virtual public IUMLUtilityClass[] UtilityClasses {
			get {
				IRoseClassCollection classCollection = RoseCategory.GetAllClasses();
				
				int classCount = classCollection.Count;

				ArrayList umlUtilityClassArrayList = new ArrayList(10);
				RoseClass roseClass;

				for (short classIndex = 1; classIndex < classCount + 1; classIndex++)
				{					
					roseClass = classCollection.GetAt(classIndex);
					
					// This is the reverse of the filter in Classes, so each class ends up in
					// exactly one of the two results.
					if (((IRoseRichType)roseClass.ClassKind).Name.Equals("Utility"))
						umlUtilityClassArrayList.Add(createUtilityClass(roseClass));
					
					StackUsingQueue.pushIntoRCWStack(roseClass);
				}
				
				IUMLUtilityClass[] umlUtilityClasses = new IUMLUtilityClass[umlUtilityClassArrayList.Count];
				umlUtilityClassArrayList.CopyTo(umlUtilityClasses);

				return umlUtilityClasses;
			}		
		}
		// {{BEGIN: DECLARATION - ROSE_CATEGORY}}
		private IRoseCategory RoseCategory {
			get {
				// Each read of this property pushes the category again, so one public call can
				// push it several times.
				IRoseCategory roseCategory = (IRoseCategory) RoseElement;
				
				StackUsingQueue.pushIntoRCWStack(roseCategory);

				return roseCategory;
			}
			
		}
		// {{END: DECLARATION - ROSE_CATEGORY}}
		
		virtual public int PetalVersion {
			get {
				return RoseCategory.PetalVersion;
			}
			
		}
		// {{BEGIN: CONSTRUCTOR}}
		/// <summary>
		/// This constructor accepts the RoseCategory as the parameter.This is an internal call and
		/// does not figure as a part of the DNMI. Internally, this method will query for the
		/// RoseElement interface.
		/// </summary>
		public DublinPackage(IRoseCategory roseCategory):base((IRoseItem)roseCategory) {
			// Just the defaul constructor calling.
		}
		// {{END: CONSTRUCTOR}}

		/// <summary>  Gets the class identified by the className
		/// 
		/// </summary>
		/// <param name="className">Name of the class to be retrieved.
		/// 
		/// </param>
		/// <returns>    The class identified by the name className.
		/// </returns>
		/// <seealso cref="IUMLPackage.getClass">
		/// </seealso>
		virtual public IUMLClass getClass(System.String className) {
			// The result is wrapped directly without createClass and without a null check, so an
			// unknown name yields a wrapper around null.
			RoseClass roseClass = RoseCategory.GetAllClasses().GetFirst(className);
			
			StackUsingQueue.pushIntoRCWStack(roseClass);

			return new DublinClass(roseClass);
		}
		
		/// <summary>  Gets the class with uniqueId
		/// 
		/// </summary>
		/// <param name="uniqueId">The unique ID of the UML element.
		/// 
		/// </param>
		/// <returns>    The class with uniqueId
		/// </returns>
		/// <seealso cref="IUMLPackage.getClassWithUniqueId">
		/// </seealso>
		virtual public IUMLClass getClassWithUniqueId(System.String uniqueId) {
			// Searches all classes by unique ID; a missing ID gives null, which is pushed and
			// passed on to createClass.
			RoseClass roseClass = RoseCategory.GetAllClasses().GetWithUniqueID(uniqueId);

			StackUsingQueue.pushIntoRCWStack(roseClass);

			return createClass(roseClass);			
		}
		
		/// <summary>  Adds a class to this package. If the class exists before, it returns the exsiting IUMLClass object.
		/// 
		/// </summary>
		/// <param name="className">Name of the class to be added to this package.
		/// 
		/// </param>
		/// <returns> The IUMLClass object that is just added or already exists.
		/// </returns>
		/// <seealso cref="IUMLPackage.addClass">
		/// 
		/// </seealso>
		virtual public IUMLClass addClass(System.String className) {
			// Looking the name up first keeps addClass from creating a second class with the same
			// name when one already exists.
			IRoseClass roseClass = RoseCategory.GetAllClasses().GetFirst(className); ;
			
			if (roseClass == null)
				roseClass = RoseCategory.AddClass(className);

			StackUsingQueue.pushIntoRCWStack(roseClass);

			return createClass(roseClass);
		}
		
		/// <summary>  Adds a class to this package that is the utility class.
		/// 
		/// </summary>
		/// <param name="className">Name of the utility class to be added.
		/// 
		/// </param>
		/// <returns> The IUMLClass object that is just added.
		/// </returns>
		/// <seealso cref="IUMLPackage.addClass">
		/// 
		/// </seealso>
		virtual public IUMLUtilityClass addUtilityClass(System.String className) {
			// Unlike addClass, this makes no lookup first, so calling it again with the same name
			// adds another class.
			IRoseClass roseClass = RoseCategory.AddClass(className);
			
			((IRoseRichType)roseClass.ClassKind).Name = "Utility";
			
			// Sets the kind to "Utility" first so that UtilityClasses and Classes sort the new
			// class correctly.
			StackUsingQueue.pushIntoRCWStack(roseClass);

			return createUtilityClass(roseClass);
		}
		
		/// <summary>  Removes the class with className from this package.
		/// 
		/// </summary>
		/// <param name="className">Name of the class to be removed.
		/// 
		/// </param>
		/// <returns> true if the element is removed and false otherwise.
		/// </returns>
		/// <seealso cref="IUMLPackage.remove">
		/// 
		/// </seealso>
		virtual public bool removeClass(System.String className) {
			// This searches Classes, not GetAllClasses, so only classes directly in this package
			// can be removed. A class that getClass finds through GetAllClasses may still return
			// false here.
			RoseClass roseClass = RoseCategory.Classes.GetFirst(className);

			if (roseClass != null) {
				RoseCategory.DeleteClass(roseClass);
				// Only a found class is pushed; the push comes after the delete call.
				StackUsingQueue.pushIntoRCWStack(roseClass);
			}
				
			return roseClass != null;
		}
		
		/// <summary>  Gets the package with packageName.
		/// 
		/// </summary>
		/// <returns> IUMLPackage - The package with packageName.
		/// </returns>
		/// <seealso cref="IUMLPackage.getPackage">
		/// 
		/// </seealso>
		virtual public IUMLPackage getPackage(System.String packageName) {
			RoseCategory roseCategory = RoseCategory.Categories.GetFirst(packageName);
			
			// Pushed before the null check, so a missing package puts a null onto the RCW stack.
			StackUsingQueue.pushIntoRCWStack(roseCategory);

			return createPackage(roseCategory);
		}
		
		/// <summary>  Adds a package to this package.
		/// 
		/// </summary>
		/// <param name="packageName">Name of the package to be added to this package.
		/// 
		/// </param>
		/// <returns> The IUMLPackage object that is just added.
		/// </returns>
		virtual public IUMLPackage addPackage(System.String packageName) {
			RoseCategory roseCategory = RoseCategory.AddCategory(packageName);
			
			StackUsingQueue.pushIntoRCWStack(roseCategory);

			return createPackage(roseCategory);
		}
		
		/// <summary>  Removes the package with packageName from this package.
		/// 
		/// </summary>
		/// <param name="packageName">Name of the package to be removed.
		/// 
		/// </param>
		/// <returns> true if the element is removed and false otherwise.
		/// </returns>
		/// <seealso cref="IUMLPackage.remove">
		/// 
		/// </seealso>
		virtual public bool removePackage(System.String packageName) {
			RoseCategory roseCategory = RoseCategory.Categories.GetFirst(packageName);
			
			StackUsingQueue.pushIntoRCWStack(roseCategory);

			if (roseCategory != null)
				RoseCategory.DeleteCategory(roseCategory);
			
			return roseCategory != null;
		}
		
		
		/// <summary>  Gets the association with uniqueId.
		/// 
		/// </summary>
		/// <param name="uniqueId">unique ID that is interested in.
		/// </param>
		/// <returns> Gets the association with uniqueId
		/// </returns>
		/// <seealso cref="IUMLPackage.getAssociationWithUniqueId">
		/// </seealso>
		virtual public IUMLAssociation getAssociationWithUniqueId(System.String uniqueId) {
			// Only associations owned by this category are searched.
			RoseAssociation association = RoseCategory.Associations.GetWithUniqueID(uniqueId);

			StackUsingQueue.pushIntoRCWStack(association);

			return createAssociation(association);
		}
		

		/// <summary>  Gets the utility class with utilityClassName
		/// 
		/// </summary>
		/// <param name="utilityClassName">Name of the utility class that is interested in.
		/// 
		/// </param>
		/// <returns>    The utility class with utilityClassName is returned.
		/// </returns>
		/// <seealso cref="IUMLPackage.getUtilityClass">
		/// 
		/// </seealso>
		virtual public IUMLUtilityClass getUtilityClass(System.String utilityClassName) {
			// Finds a class by name whatever its kind, so a non-utility class is also returned
			// wrapped as a utility class.
			RoseClass roseClass = RoseCategory.GetAllClasses().GetFirst(utilityClassName);
			StackUsingQueue.pushIntoRCWStack(roseClass);

			return createUtilityClass(roseClass);
		}
		
		/// <summary>  Gets the class with uniqueId
		/// 
		/// </summary>
		/// <param name="uniqueIdentifier">The unique ID of the UML element.
		/// 
		/// </param>
		/// <returns>    The utility class with uniqueId
		/// </returns>
		/// <seealso cref="IUMLPackage.getClassWithUniqueId">
		/// </seealso>
		virtual public IUMLUtilityClass getUtilityClassWithUniqueId(System.String uniqueIdentifier) {
			RoseClass utilityElement = RoseCategory.GetAllClasses().GetWithUniqueID(uniqueIdentifier);
			StackUsingQueue.pushIntoRCWStack(utilityElement);

			return createUtilityClass(utilityElement);			
		}
		
		/// <summary>  Removes the utility class with utilityClassName.
		/// 
		/// </summary>
		/// <param name="utilityClassName">Name of the utility class that needs to be removed from this package.
		/// 
		/// </param>
		/// <returns> true if the element is removed and false otherwise.
		/// </returns>
		/// <seealso cref="IUMLPackage.remove">
		/// 
		/// </seealso>
		virtual public bool removeUtilityClass(System.String utilityClassName) {
			// The utility class is removed through the same name-based path as ordinary classes,
			// so a non-utility class with that name is removed too.
			return this.removeClass(utilityClassName);
		}
	}
}
