/*
 * Wraps the Rose model, taken from the application object of an IPersistentModelStoreSeed, behind
 * the IUMLFactory interface, and turns Rose COM items into Dublin wrappers such as
 * DublinComponent, DublinPackage and DublinClass. The constructor copies several things from the
 * seed: the focal objects, a removed object and its owner, the focal entity types and a
 * type-to-object table. Later calls turn these back into wrappers through getItem, which
 * dispatches on IdentifyClass. Many lookups hand the COM objects they touch to
 * StackUsingQueue.pushIntoRCWStack, and collection objects go to RCWRelease.releaseComObject once
 * they have been read. The model's default language can be swapped and restored with a one-slot
 * push and pop, and browser selection happens only while it is enabled.
 */
namespace com.rational.rose.dm.platform.dublin.collaboration.model.store.persistent{
	using System;
	using com.rational.rose.dm.core.collaboration.model.store.persistent.interfaces.uml;
	using com.rational.rose.dm.core.feature.invocation.construction;
	using com.rational.rose.dm.util;
	using System.Runtime.InteropServices;
	using com.rational.rose.dm.util.collections;
	using System.Collections;

	public class DublinFactory : IUMLFactory
	{	
		/// <summary>
		/// The seed application's current model; every model query, tag call and default-language
		/// change goes through it.
		/// </summary>
		private Interop.Rational.RationalRose.IRoseModel theIRoseModel;
		
		private Interop.Rational.RationalRose.IRoseItem removedObject;
		private Interop.Rational.RationalRose.IRoseItem removedObjectOwner;
		/// <summary>
		/// Focal items stored as IRoseItem; once setFocalObjects returns this is an array, of
		/// length zero when the input was empty.
		/// </summary>
		private Interop.Rational.RationalRose.IRoseItem[] focalObjects;
		private sbyte[] focalEntityTypes;
		
		/// <summary>
		/// Keyed by the decimal text of a focal entity type's byte value; each entry is read as an
		/// ArrayList of IRoseItem.
		/// </summary>
		private Hashtable focalTypeToObjectTable;

		private bool isSelectInBrowserEnabled;

		/// <summary>
		/// Holds the language saved by pushDefaultLanguage for popDefaultLanguage to restore; only
		/// one level is kept.
		/// </summary>
		private string defaultLanguage;
		
		public DublinFactory(IPersistentModelStoreSeed persistentModelStoreSeed)
		{
			// The seed's ApplicationObject must be an IRoseApplication or this cast throws
			// InvalidCastException; the setters that follow unwrap IDataModelerItem values to Rose
			// items.
			theIRoseModel = ((Interop.Rational.RationalRose.IRoseApplication)persistentModelStoreSeed.ApplicationObject).CurrentModel;
			setFocalObjects(persistentModelStoreSeed.getFocalObjects());
			setRemovedObject(persistentModelStoreSeed.RemovedObject);
			setRemovedObjectOwner(persistentModelStoreSeed.RemovedObjectOwner);
			setFocalEntityTypes(persistentModelStoreSeed.FocalEntityTypes);
			FocalTypeToObjectTable = persistentModelStoreSeed.FocalTypeToObjectTable;
			// The model itself is handed to StackUsingQueue.pushIntoRCWStack, as are the COM
			// objects obtained later.
			StackUsingQueue.pushIntoRCWStack(theIRoseModel);
		}

		//representation of the Rose Module
		public virtual IUMLComponent[] Components{
			get{
					// Lists every module in the model as a DublinComponent, keeping the collection
					// order.
					Interop.Rational.RationalRose.IRoseModuleCollection theIRoseModuleCollection = RoseModel.GetAllModules();
					IUMLComponent[] umlComponents=new IUMLComponent[theIRoseModuleCollection.Count];
					for(int moduleIndex = 0;moduleIndex<umlComponents.Length;moduleIndex++){
						// Rose collections are indexed from 1, so array slot 0 reads item 1 and
						// the last slot, Count-1, reads item Count.
						Interop.Rational.RationalRose.RoseModule theRoseModule = theIRoseModuleCollection.GetAt((short)(moduleIndex+1));
						umlComponents[moduleIndex]=new DublinComponent(theRoseModule);
						StackUsingQueue.pushIntoRCWStack(theRoseModule);
					}
					// The collection is handed over only after the loop, when no GetAt call still
					// needs it.
					com.rational.rose.dm.util.collections.RCWRelease.releaseComObject(theIRoseModuleCollection);
					theIRoseModuleCollection=null;
					return umlComponents;
			}
		}
		public virtual Interop.Rational.RationalRose.IRoseModel RoseModel{
			get{
				return theIRoseModel; 
			}
		}
		private Interop.Rational.RationalRose.IRoseCategory LogicalViewRoot{
			get{
				return RoseModel.RootCategory;
			}
		}
		
		//this returns the current package. This may cause problems
		//cause there could be multiple packages selected
		public virtual IUMLPackage CurrentPackage{
			get{
				// Only the first selected category is wrapped; when nothing is selected the result
				// is null.
				Interop.Rational.RationalRose.IRoseCategoryCollection theIRoseCategoryCollection = RoseModel.GetSelectedCategories();
				if(theIRoseCategoryCollection.Count > 0){
					Interop.Rational.RationalRose.RoseCategory theRoseCategory = theIRoseCategoryCollection.GetAt((short)1);
					StackUsingQueue.pushIntoRCWStack(theRoseCategory);
					return new DublinPackage(theRoseCategory);
				}
				return null;
			}
		}

		public virtual IUMLPackage RootPackage{
			get{
				// Builds a new wrapper around the root category on every read.
				return new DublinPackage(RoseModel.RootCategory);
			}
		}

		/// <summary>
		/// Write-only; it is set once in the constructor and read by getFocalObjects(sbyte).
		/// </summary>
		private Hashtable FocalTypeToObjectTable {
			set {
				this.focalTypeToObjectTable = value;
			}
		}

		public virtual sbyte FocalObjectCount{
			get{
				// The length is narrowed to sbyte, so counts above 127 wrap; for example, 130
				// focal objects report -126.
				return (sbyte)focalObjects.Length;
			}
		}

		public virtual IUMLComponent getComponent(string componentName){
			// Wraps the first module whose name matches componentName.
			return new DublinComponent(RoseModel.GetAllModules().GetFirst(componentName));
		}

		public virtual IUMLAttribute getAttribute(object roseItem){
			// A data modeler item is first unwrapped with toRoseItem; anything else must already
			// be an IRoseAttribute.
			if(roseItem is com.rational.rose.dm.core.collaboration.interaction.dmApplication.IDataModelerItem)
				return new DublinAttribute((Interop.Rational.RationalRose.IRoseAttribute)((com.rational.rose.dm.core.collaboration.interaction.dmApplication.IDataModelerItem)roseItem).toRoseItem());
			return new DublinAttribute((Interop.Rational.RationalRose.IRoseAttribute)roseItem);
		}
		
		public virtual IUMLComponent getComponent(Interop.Rational.RationalRose.IRoseItem roseItem){
			return new DublinComponent((Interop.Rational.RationalRose.IRoseModule)roseItem);
		}
		
		public virtual IUMLAssociation getAssociation(object roseAssociation){
			// Same unwrapping as getAttribute(object), applied to associations.
			if(roseAssociation is com.rational.rose.dm.core.collaboration.interaction.dmApplication.IDataModelerItem)
				return new DublinAssociation((Interop.Rational.RationalRose.IRoseAssociation)((com.rational.rose.dm.core.collaboration.interaction.dmApplication.IDataModelerItem)roseAssociation).toRoseItem());
			return new DublinAssociation((Interop.Rational.RationalRose.IRoseAssociation)roseAssociation);
		}
		
		public virtual IUMLAssociation getAssociation(Interop.Rational.RationalRose.IRoseItem roseItem){
			return new DublinAssociation((Interop.Rational.RationalRose.IRoseAssociation)roseItem);
		}
		
		public virtual IUMLDependency getDependency(Interop.Rational.RationalRose.IRoseItem roseItem){
			return new DublinDependency((Interop.Rational.RationalRose.IRoseClassDependency)roseItem);
		}
		
		public virtual IUMLDependency getDependency(object roseItem){
			// Unwraps data modeler items and then delegates to the IRoseItem overload.
			if(roseItem is com.rational.rose.dm.core.collaboration.interaction.dmApplication.IDataModelerItem)
				return getDependency((Interop.Rational.RationalRose.IRoseItem)((com.rational.rose.dm.core.collaboration.interaction.dmApplication.IDataModelerItem)roseItem).toRoseItem());
			return getDependency((Interop.Rational.RationalRose.IRoseItem)roseItem);
		}
		
		public virtual IUMLModuleDependency getModuleDependency(Interop.Rational.RationalRose.IRoseItem roseItem){
			return new DublinModuleDependency((Interop.Rational.RationalRose.IRoseModuleVisibilityRelationship)roseItem);
		}
		
		public virtual IUMLModuleDependency getModuleDependency(object roseItem){
			// Unlike getDependency(object), there is no data modeler unwrapping here; roseItem
			// must already be an IRoseItem.
			return getModuleDependency((Interop.Rational.RationalRose.IRoseItem)roseItem);
		}
		
		public virtual IUMLDependencyRelation getDependencyRelation(Interop.Rational.RationalRose.IRoseItem roseItem){
			return new DublinDependencyRelation((Interop.Rational.RationalRose.IRoseDependencyRelation)roseItem);
		}
		
		public virtual IUMLDependencyRelation getDependencyRelation(object roseItem){
			// roseItem must already be an IRoseItem that is a dependency relation; no unwrapping
			// is done.
			return getDependencyRelation((Interop.Rational.RationalRose.IRoseItem)roseItem);
		}
		
		public virtual IUMLComponent addComponent(string componentName){
			// Adds the module directly under the model's root subsystem.
			return new DublinComponent(((Interop.Rational.RationalRose.IRoseSubsystem)RoseModel.RootSubsystem).AddModule(componentName));
		}
		
		public virtual IUMLComponent addComponent(string subsystemName, string componentName){
			// Creates a new subsystem named subsystemName under the root subsystem, then adds the
			// module inside it.
			return new DublinComponent(((Interop.Rational.RationalRose.IRoseSubsystem)((Interop.Rational.RationalRose.IRoseSubsystem)RoseModel.RootSubsystem).AddSubsystem(subsystemName)).AddModule(componentName));
		}
		
		public virtual bool removeComponent(IUMLComponent component){
			// The module is deleted through its own parent subsystem, and the result is the
			// success flag from DeleteModule.
			Interop.Rational.RationalRose.RoseModule roseModule = (Interop.Rational.RationalRose.RoseModule)DublinComponent.getNativeObject(component);
			StackUsingQueue.pushIntoRCWStack(roseModule);
			return ((Interop.Rational.RationalRose.IRoseSubsystem)(DublinComponent.getNativeObject(component)).ParentSubsystem)
				.DeleteModule(roseModule);
		}
		
		public virtual void removeComponent(string componentName){
			Interop.Rational.RationalRose.IRoseModuleCollection roseModuleCollection = RoseModel.GetAllModules();
			// GetFirst picks the first module with this name, and the delete again goes through
			// that module's parent subsystem.
			Interop.Rational.RationalRose.RoseModule roseModule = roseModuleCollection.GetFirst(componentName);
			StackUsingQueue.pushIntoRCWStack(roseModule);
			roseModule.ParentSubsystem.DeleteModule(roseModule);
			com.rational.rose.dm.util.collections.RCWRelease.releaseComObject(roseModuleCollection);
			roseModuleCollection=null;
		}
		
		public virtual void relocateComponent(IUMLComponent parentComponent, IUMLComponent childComponent){
			// Moves the child module into the subsystem that owns parentComponent's module.
			Interop.Rational.RationalRose.RoseModule roseModule = (Interop.Rational.RationalRose.RoseModule)DublinComponent.getNativeObject(childComponent);
			StackUsingQueue.pushIntoRCWStack(roseModule);
			((Interop.Rational.RationalRose.IRoseSubsystem)DublinComponent.getNativeObject(parentComponent)
				.ParentSubsystem).RelocateModule(roseModule);
		}
		
		public virtual IUMLComponent addComponent(IUMLComponent parentComponent, string childComponentName){
			// The new module is created in the parent component's subsystem, so it becomes a
			// sibling of that module rather than a child.
			return new DublinComponent(((Interop.Rational.RationalRose.IRoseSubsystem)DublinComponent.getNativeObject(parentComponent).ParentSubsystem).AddModule(childComponentName));
		}
		
		public virtual string identifyClass(object item){
			// item must be an IRoseItem; its Rose class name is returned unchanged.
			Interop.Rational.RationalRose.IRoseItem roseItem = (Interop.Rational.RationalRose.IRoseItem)item;
			return roseItem.IdentifyClass();
		}

		public virtual IUMLItem findItemWithId(string itemId){
			// Returns null when no item has this id, or when its Rose class name matches none of
			// the checks below.
			Interop.Rational.RationalRose.IRoseItem roseItem=RoseModel.FindItemWithID(itemId);
			if(roseItem!=null){
				StackUsingQueue.pushIntoRCWStack(roseItem);
				string className = roseItem.IdentifyClass();
				// Names are compared against the ElementNames_Fields constants without regard to
				// case, unlike getItem, which compares exact literals.
				if ( className.ToUpper().Equals(ElementNames_Fields.idComponent.ToUpper()) )
					return new DublinComponent((Interop.Rational.RationalRose.IRoseModule)roseItem);
				if ( className.ToUpper().Equals(ElementNames_Fields.idPackage.ToUpper()) )
					return new DublinPackage((Interop.Rational.RationalRose.IRoseCategory)roseItem);
				if ( className.ToUpper().Equals(ElementNames_Fields.idClass.ToUpper()) )
				{
					Interop.Rational.RationalRose.IRoseClass roseClass = (Interop.Rational.RationalRose.IRoseClass)roseItem;
					StackUsingQueue.pushIntoRCWStack(roseClass);
					// A class whose ClassKind name is exactly "Utility" becomes a
					// DublinUtilityClass; every other kind becomes a DublinClass.
					if(((Interop.Rational.RationalRose.IRoseRichType)roseClass.ClassKind).Name.Equals("Utility"))
						return new DublinUtilityClass(roseClass);
					else
						return new DublinClass(roseClass);
				}
				if ( className.ToUpper().Equals(ElementNames_Fields.idAttribute.ToUpper()) )
				{
					
					Interop.Rational.RationalRose.IRoseAttribute roseAttribute = (Interop.Rational.RationalRose.IRoseAttribute)roseItem;
					StackUsingQueue.pushIntoRCWStack(roseAttribute);
					return new DublinAttribute(roseAttribute);
				}
				if ( className.ToUpper().Equals(ElementNames_Fields.idOperation.ToUpper()) )
					return new DublinOperation((Interop.Rational.RationalRose.IRoseOperation)roseItem);
				if ( className.ToUpper().Equals(ElementNames_Fields.idAssociation.ToUpper()) )
					return new DublinAssociation((Interop.Rational.RationalRose.IRoseAssociation)roseItem);
				if ( className.ToUpper().Equals(ElementNames_Fields.idParameter.ToUpper()) )
					return new DublinParameter((Interop.Rational.RationalRose.IRoseParameter)roseItem);
				if ( className.ToUpper().Equals(ElementNames_Fields.idDependency.ToUpper()) )
					return new DublinDependency((Interop.Rational.RationalRose.IRoseClassDependency)roseItem);
				if ( className.ToUpper().Equals(ElementNames_Fields.idModuleDependency.ToUpper()) )
					return new DublinModuleDependency((Interop.Rational.RationalRose.IRoseModuleVisibilityRelationship)roseItem);
				if ( className.ToUpper().Equals(ElementNames_Fields.idDependencyRelation.ToUpper()) )
					return new DublinDependencyRelation((Interop.Rational.RationalRose.IRoseDependencyRelation)roseItem);
			}
			return null;
		}

		public virtual IUMLPackage getPackage(string packageName){
			// Searches all categories under the logical view root and wraps the first one named
			// packageName.
			return new DublinPackage(LogicalViewRoot.GetAllCategories().GetFirst(packageName));
		}

		public virtual IUMLPackage getPackage(object roseItem){
			if(roseItem is com.rational.rose.dm.core.collaboration.interaction.dmApplication.IDataModelerItem)
				return new DublinPackage((Interop.Rational.RationalRose.IRoseCategory)((com.rational.rose.dm.core.collaboration.interaction.dmApplication.IDataModelerItem)roseItem).toRoseItem());
			return new DublinPackage((Interop.Rational.RationalRose.IRoseCategory)roseItem);
		}

		public virtual IUMLPackage[] getPackages(string packageName){
			// FindCategories can return several categories with the same name; each one becomes a
			// DublinPackage, in collection order.
			Interop.Rational.RationalRose.IRoseCategoryCollection theIRoseCategoryCollection = RoseModel.FindCategories(packageName);
			short numberOfCategories=theIRoseCategoryCollection.Count;
			IUMLPackage[] theIUMLPackages=new IUMLPackage[numberOfCategories];
			for(int categoryIndex=0;categoryIndex<theIRoseCategoryCollection.Count;categoryIndex++){
				// Uses the same 1-based indexing as Components.
				Interop.Rational.RationalRose.RoseCategory theRoseCategory = theIRoseCategoryCollection.GetAt((short)(categoryIndex+1));
				StackUsingQueue.pushIntoRCWStack(theRoseCategory);
				theIUMLPackages[categoryIndex]=new DublinPackage(theRoseCategory);
				theRoseCategory=null;
			}
			com.rational.rose.dm.util.collections.RCWRelease.releaseComObject(theIRoseCategoryCollection);
			theIRoseCategoryCollection=null;
			return theIUMLPackages;
		}
		
		public virtual IUMLPackage addPackage(string packageName){
			// Adds a top-level category under the logical view root only when Rose reports the
			// root as modifiable; otherwise the result is null.
			if(LogicalViewRoot.IsModifiable())
				return new DublinPackage(LogicalViewRoot.AddCategory(packageName));
			return null;
		}
	
		public virtual IUMLPackage getPackage(Interop.Rational.RationalRose.IRoseItem roseItem){
			return new DublinPackage((Interop.Rational.RationalRose.IRoseCategory)roseItem);
		}

		public virtual IUMLRole getRole(Interop.Rational.RationalRose.IRoseItem roseItem){
			return new DublinRole((Interop.Rational.RationalRose.IRoseRole)roseItem);
		}
		
		public virtual IUMLAttribute getAttribute(Interop.Rational.RationalRose.IRoseItem roseItem){
			return new DublinAttribute((Interop.Rational.RationalRose.IRoseAttribute)roseItem);
		}
		
		public virtual IUMLOperation getOperation(Interop.Rational.RationalRose.IRoseItem roseItem){
			return new DublinOperation((Interop.Rational.RationalRose.IRoseOperation)roseItem);
		}
		
		public virtual IUMLOperation getOperation(object item){
			// The item is cast straight to IRoseItem without data modeler unwrapping.
			return getOperation((Interop.Rational.RationalRose.IRoseItem)item);
		}
		
		public virtual IUMLClass getClass(string packageName, string className){
			Interop.Rational.RationalRose.IRoseClass theRoseClass = getRoseClass(packageName,className);
			StackUsingQueue.pushIntoRCWStack(theRoseClass);
			return new DublinClass(theRoseClass);
		}
		
		private Interop.Rational.RationalRose.IRoseClass getRoseClass(string packageName, string className){
			// Finds the first category named packageName anywhere in the model, then the first
			// class named className among all its classes.
			Interop.Rational.RationalRose.IRoseClass theRoseClass = 
				((Interop.Rational.RationalRose.IRoseClassCollection)((Interop.Rational.RationalRose.IRoseCategory)((Interop.Rational.RationalRose.IRoseCategoryCollection)RoseModel.GetAllCategories()).GetFirst(packageName)).GetAllClasses()).GetFirst(className);
			StackUsingQueue.pushIntoRCWStack(theRoseClass);
			return theRoseClass;
		}
		
		private IUMLUtilityClass getUtilityClass(Interop.Rational.RationalRose.IRoseItem roseItem){
			Interop.Rational.RationalRose.IRoseClass theRoseClass = (Interop.Rational.RationalRose.IRoseClass)roseItem;
			StackUsingQueue.pushIntoRCWStack(theRoseClass);
			return new DublinUtilityClass(theRoseClass);
		}
		
		private IUMLParameter getParameter(Interop.Rational.RationalRose.IRoseItem roseItem){
			return new DublinParameter((Interop.Rational.RationalRose.IRoseParameter)roseItem);
		}
		
		/// <summary>
		/// Does the same lookup as getClass, but always wraps the result as a utility class,
		/// whatever its ClassKind.
		/// </summary>
		public virtual IUMLUtilityClass getUtilityClass(string packageName, string className){
			Interop.Rational.RationalRose.IRoseClass theRoseClass = getRoseClass(packageName,className);
			StackUsingQueue.pushIntoRCWStack(theRoseClass);
			return new DublinUtilityClass(theRoseClass);
		}

		public virtual IUMLUtilityClass getParentUtilityClassForOperation(object roseItem){
			// Builds an operation wrapper for roseItem and returns the utility class it reports as
			// its parent.
			return getOperation(roseItem).ParentClassAsUtilityClass;
		}
		
		public virtual IUMLClass getParentClassForAttribute(object roseItem){
			// getAttribute(object) accepts either a data modeler item or an IRoseAttribute before
			// the parent class is read.
			return getAttribute(roseItem).ParentClass;
		}
		
		public virtual IUMLClass getParentClassForOperation(object roseItem){
			return getOperation(roseItem).ParentClass;
		}
		
		private IUMLClass getClass(Interop.Rational.RationalRose.IRoseItem roseItem){
			return new DublinClass((Interop.Rational.RationalRose.IRoseClass)roseItem);
		}
		
		private void setFocalEntityTypes(sbyte[] focalEntityTypes){
			this.focalEntityTypes = focalEntityTypes;
		}

		public virtual sbyte[] getFocalEntityTypes(){
			return focalEntityTypes;
		}
	
		public virtual void setFocalObjects(object[] focalObjects){
			// Each entry is stored as a Rose item: data modeler items are unwrapped with
			// toRoseItem, IRoseItem values are kept, and entries matching neither leave their slot
			// null.
			if(focalObjects.Length>0){
				this.focalObjects = new Interop.Rational.RationalRose.IRoseItem[focalObjects.Length];
				for(int objectIndex=0;objectIndex<focalObjects.Length;objectIndex++){
					if(focalObjects[objectIndex] is com.rational.rose.dm.core.collaboration.interaction.dmApplication.IDataModelerItem)
						this.focalObjects[objectIndex]=(Interop.Rational.RationalRose.IRoseItem)((com.rational.rose.dm.core.collaboration.interaction.dmApplication.IDataModelerItem)focalObjects[objectIndex]).toRoseItem();
					else if(focalObjects[objectIndex] is Interop.Rational.RationalRose.IRoseItem)
						this.focalObjects[objectIndex]=(Interop.Rational.RationalRose.IRoseItem)focalObjects[objectIndex];
				}
			}else
				this.focalObjects = new Interop.Rational.RationalRose.IRoseItem[0];
		}

		public virtual IUMLItem[] getFocalObjects(){
			// Each focal object is converted through getItem, so the result keeps the stored
			// order.
			IUMLItem[] focalUmlItems = new IUMLItem[focalObjects.Length];
			for(int focalObjectIndex=0;focalObjectIndex<focalObjects.Length;focalObjectIndex++)
				focalUmlItems[focalObjectIndex]=getItem(focalObjects[focalObjectIndex]);
			return focalUmlItems;
		}
	
		public virtual IUMLItem[] getFocalObjects(sbyte focalEntityType){
			// A type of 0 selects all focal objects.
			if( focalEntityType==0)
				return getFocalObjects();
			else{
				// The key is the unsigned byte value as text, so type 3 looks up "3", and sbyte -1
				// becomes byte 255 and looks up "255".
				ArrayList idsOfThisTypeList = (ArrayList)focalTypeToObjectTable[System.Convert.ToString((byte)focalEntityType)];
				// When the type has no entry in the table, all focal objects are returned instead.
				if(idsOfThisTypeList!=null){
					IUMLItem[] focalUmlItems = new IUMLItem[idsOfThisTypeList.Count];
					for(int focalObjectIndex=0;focalObjectIndex<idsOfThisTypeList.Count;focalObjectIndex++)
						focalUmlItems[focalObjectIndex]=	getItem((Interop.Rational.RationalRose.IRoseItem)idsOfThisTypeList[focalObjectIndex]);
					return focalUmlItems;
				}else
					return getFocalObjects();
			}
		}

		public virtual bool hasRemovedObject(){
			// Becomes true once setRemovedObject has received an IDataModelerItem or an IRoseItem.
			return (removedObject!=null);
		}

		public virtual IUMLItem getRemovedObject(){
			if(hasRemovedObject())
				return getItem(removedObject);
			return null;
		}
	
		public virtual IUMLItem getRemovedObjectOwner(){
			// Requires that an owner was set, because getItem calls IdentifyClass on it directly.
			return getItem(removedObjectOwner);
		}

		public virtual void setRemovedObject(object removedObject){
			// Values that are neither an IDataModelerItem nor an IRoseItem, including null, leave
			// the previously stored object in place.
			if(removedObject is com.rational.rose.dm.core.collaboration.interaction.dmApplication.IDataModelerItem)
				this.removedObject=(Interop.Rational.RationalRose.IRoseItem)((com.rational.rose.dm.core.collaboration.interaction.dmApplication.IDataModelerItem)removedObject).toRoseItem();
			else if(removedObject is Interop.Rational.RationalRose.IRoseItem)
				this.removedObject=(Interop.Rational.RationalRose.IRoseItem)removedObject;
		}
	
		public virtual void setRemovedObjectOwner(object removedObjectOwner){
			if(removedObjectOwner is com.rational.rose.dm.core.collaboration.interaction.dmApplication.IDataModelerItem)
				this.removedObjectOwner=(Interop.Rational.RationalRose.IRoseItem)((com.rational.rose.dm.core.collaboration.interaction.dmApplication.IDataModelerItem)removedObjectOwner).toRoseItem();
			else if(removedObjectOwner is Interop.Rational.RationalRose.IRoseItem)
				this.removedObjectOwner=(Interop.Rational.RationalRose.IRoseItem)removedObjectOwner;
		}
		
		/// <summary>
		/// Dispatches on the exact, case-sensitive Rose class name: "Subsystem" yields null,
		/// classes are split into utility and ordinary by ClassKind, and any name not listed throws
		/// SystemException.
		/// </summary>
		private IUMLItem getItem(Interop.Rational.RationalRose.IRoseItem roseItem){	
			string className =roseItem.IdentifyClass();
			if(className.Equals("Class")){
				Interop.Rational.RationalRose.IRoseClass roseClass = (Interop.Rational.RationalRose.IRoseClass)roseItem;
				StackUsingQueue.pushIntoRCWStack(roseClass);
				if(((Interop.Rational.RationalRose.IRoseRichType)roseClass.ClassKind).Name.Equals("Utility"))
					return getUtilityClass(roseItem);
				else
					return getClass(roseItem);
			}else if(className.Equals("Category"))
				return getPackage(roseItem);
			else if(className.Equals("Module"))
				return getComponent(roseItem);
			else if(className.Equals("Subsystem"))
				return null;
			else if(className.Equals("Association"))
				return getAssociation(roseItem);
			else if(className.Equals("Attribute"))
				return getAttribute(roseItem);
			else if(className.Equals("Operation"))
				return getOperation(roseItem);
			else if(className.Equals("Role"))
				return getRole(roseItem);
			else if(className.Equals("Parameter"))
				return getParameter(roseItem);
			else if(className.Equals("ClassDependency") )
				return getDependency(roseItem); 
			else if(className.Equals("ModuleVisibilityRelationship"))
				return getModuleDependency(roseItem); 
			else
				throw new System.SystemException("DublinFactory: getItem method");
			
		}

		public virtual bool SelectInBrowserEnabled{
			get{
				return isSelectInBrowserEnabled;
			}
		}
	
		public virtual bool hasFocalObjects(){
			// True when the focal array has at least one slot.
			return !(focalObjects.Length==0);
		}

		public virtual bool hasTagValue(object roseItem, string tagName, string value){
			// Reads the item's property for the tool named by Constants_Fields.str_ToolName and
			// compares it with value, ignoring case.
			return ((Interop.Rational.RationalRose.IRoseItem)roseItem).GetPropertyValue(Constants_Fields.str_ToolName,tagName).ToUpper().Equals(value.ToUpper());
		}
		
		public virtual void setModelTagValue(string tagName, string tagValue){
			// Overrides the property at model level, under the same tool name that
			// getModelTagValue reads.
			theIRoseModel.OverrideProperty(Constants_Fields.str_ToolName, tagName,tagValue);
		}
		
		public virtual string getModelTagValue(string tagName){
			return theIRoseModel.GetPropertyValue(Constants_Fields.str_ToolName,tagName);
		}

		public virtual bool hasStereotype(object roseItem, string stereotype){
			// The stereotype comparison ignores case; roseItem must be an IRoseItem.
			return ((Interop.Rational.RationalRose.IRoseItem)roseItem).Stereotype.ToUpper().Equals(stereotype.ToUpper());
		}

		public virtual void selectInBrowser(IUMLItem umlItem){
			// Does nothing until enableSelectInBrowser is called, because the flag starts out
			// false; umlItem must be a DublinItem.
			if(SelectInBrowserEnabled)
				((Interop.Rational.RationalRose.IRoseApplication)theIRoseModel.Application).SelectObjectInBrowser((Interop.Rational.RationalRose.RoseObject)((DublinItem)umlItem).RoseElement);
		}

		public virtual void enableSelectInBrowser(){
			isSelectInBrowserEnabled = true;
		}

		public virtual void disableSelectInBrowser(){
			isSelectInBrowserEnabled = false;
		}
	
		public virtual void pushDefaultLanguage(string defaultLanguage){
			// Saves the model's current default language before overwriting it, so that
			// popDefaultLanguage can restore it; a second push before a pop replaces the saved
			// value.
			this.defaultLanguage = DefaultLanguage;
			DefaultLanguage = defaultLanguage;
		}

		/// <summary>
		/// Reads and writes go straight to the Rose model, not to the defaultLanguage field.
		/// </summary>
		private string DefaultLanguage{
			get{
				return RoseModel.DefaultLanguage;
			}
			set{
				RoseModel.DefaultLanguage=value;
			}
		}	

		public virtual string popDefaultLanguage(){
			// Restores the saved language and returns the one that was active; for example, after
			// push("Java") from "C++", pop sets "C++" back and returns "Java".
			string tempLanguage = DefaultLanguage;
			DefaultLanguage = defaultLanguage;
			return tempLanguage;
		}
	
		public virtual void startAction(){
		}

		public virtual void completeAction(){
		}

		public virtual void abandonAction(){
		}

		public virtual void reset(){
		}

		/// <summary>
		/// Asks the Rose application to allow user editing of the item; umlItem must be a
		/// DublinItem whose RoseElement is a RoseItem.
		/// </summary>
		public virtual void userEditOfItem(IUMLItem umlItem){
			((Interop.Rational.RationalRose.IRoseApplication)theIRoseModel.Application).EnableUserEditOfItem((Interop.Rational.RationalRose.RoseItem)((DublinItem)umlItem).RoseElement);
		}
		
		/// <summary>
		/// Drops the references to the removed object and its owner when the factory is finalized.
		/// </summary>
		~DublinFactory(){
			removedObject=null;
			removedObjectOwner=null;
		}		
		
	}
}
