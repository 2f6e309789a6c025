/*
 * Front door to the Rose UML model. It turns raw platform items, passed as object, into typed
 * IUMLItem wrappers. It finds or creates packages, classes, utility classes and components by
 * name. It also holds focal objects, a removed object and its owner, default languages and browser
 * selection state. Edits are bracketed by startAction with either completeAction or abandonAction.
 */
namespace com.rational.rose.dm.core.collaboration.model.store.persistent.interfaces.uml
{    
    /// <summary>
    /// Implemented by UMLFactoryPlatform class.
    /// Declares rose specific methods that are aggregated and called by the actual factory. 
    /// </summary>
	public interface IUMLFactory
	{
		IUMLPackage RootPackage
		{
			get;
			
		}
		IUMLComponent[] Components
		{
			get;
			
		}
		/// <summary>
		/// Typed as sbyte, so the count it reports cannot exceed 127.
		/// </summary>
		sbyte FocalObjectCount
		{
			get;
			
		}
		bool SelectInBrowserEnabled
		{
			get;
			
		}
		
		IUMLDependency getDependency(object roseItem);
		IUMLModuleDependency getModuleDependency(object roseItem);
		
		IUMLDependencyRelation getDependencyRelation(object roseItem);
		
		IUMLComponent addComponent(string componentName);
		IUMLPackage addPackage(string packageName);
		
		void completeAction();
		void disableSelectInBrowser();
		void enableSelectInBrowser();
		IUMLItem findItemWithId(string itemId);
		IUMLAssociation getAssociation(object roseItem);
		IUMLAttribute getAttribute(object roseItem);
		
		IUMLClass getClass(string packageName, string className);
		
		IUMLUtilityClass getUtilityClass(string packageName, string className);
		IUMLComponent getComponent(string componentName);
		IUMLItem[] getFocalObjects();
		/// <summary>
		/// The entity type is an sbyte code of the same kind that getFocalEntityTypes returns.
		/// </summary>
		IUMLItem[] getFocalObjects(sbyte focalEntityType);
		sbyte[] getFocalEntityTypes();
		
		string getModelTagValue(string tagName);
		IUMLOperation getOperation(object roseItem);
		IUMLPackage getPackage(string packageName);
		IUMLPackage[] getPackages(string packageName);
		
		IUMLClass getParentClassForAttribute(object roseItem);
		IUMLClass getParentClassForOperation(object roseItem);
		IUMLPackage getPackage(object roseItem);
		
		IUMLUtilityClass getParentUtilityClassForOperation(object roseItem);
		/// <summary>
		/// The removed object and its owner go in as raw platform objects through the setters below
		/// and come back out as wrapped IUMLItem values.
		/// </summary>
		IUMLItem getRemovedObject();
		IUMLItem getRemovedObjectOwner();
		
		bool hasFocalObjects();
		
		bool hasRemovedObject();
		bool hasStereotype(object roseItem, string stereotype);
		bool hasTagValue(object roseItem, string tagName, string value_Renamed);
		
		string identifyClass(object roseItem);
		/// <summary>
		/// Paired with pushDefaultLanguage below; pop hands back the language as a string.
		/// </summary>
		string popDefaultLanguage();
		
		void pushDefaultLanguage(string defaultLanguage);
		/// <summary>
		/// The two removal overloads differ: removal by wrapper returns a bool, while removal by
		/// name returns nothing.
		/// </summary>
		bool removeComponent(IUMLComponent component);
		void removeComponent(string componentName);
		void selectInBrowser(IUMLItem umlItem);

		void setFocalObjects(object[] theFocalObjects);
		
		void setModelTagValue(string tagName, string tagValue);
		void setRemovedObject(object removedObject);
		void setRemovedObjectOwner(object removedObjectOwner);
		void startAction();
		void abandonAction();
		void reset();
		void userEditOfItem(IUMLItem umlItem);
		/// <summary>
		/// The other addComponent overloads create a component under a named subsystem or as a
		/// child of an existing component, and relocateComponent moves a child under a new parent.
		/// </summary>
		IUMLComponent addComponent(string subsystemName, string componentName);
		void relocateComponent(IUMLComponent parentComponent, IUMLComponent childComponent);
        IUMLComponent addComponent(IUMLComponent parentComponent, string childComponentName);
    }
}
