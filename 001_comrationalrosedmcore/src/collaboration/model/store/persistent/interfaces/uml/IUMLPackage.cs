namespace com.rational.rose.dm.core.collaboration.model.store.persistent.interfaces.uml
{
	
	/// <summary>
	/// Aggregates functions pertaining directly to package as Rose defines it.
	/// Supports decoupling from Rose. Extends IUMLItem.  Implemented by UMLPackagePlatform.
	/// </summary>
	public interface IUMLPackage:IUMLItem
	{
		IUMLAssociation[] Associations
		{
			get;
			
		}
		IUMLClass[] Classes
		{
			get;
			
		}
		IUMLPackage[] Packages
		{
			get;
			
		}
		string QualifiedName
		{
			get;
			
		}
		bool Controlled
		{
			get;
			
		}
		bool Loaded
		{
			get;
			
		}
		bool Locked
		{
			get;
			
		}
		bool Modifiable
		{
			get;
			
		}
		/// <summary>
		/// Utility classes are kept apart from Classes and have their own add, get and remove
		/// methods.
		/// </summary>
		IUMLUtilityClass[] UtilityClasses
		{
			get;
			
		}
		IUMLClass addClass(string className);

		IUMLUtilityClass addUtilityClass(string utilityClassName);
		
		/// <summary> Add a package with the given name to the package represented
		/// by this interface.
		/// </summary>
		/// <param name="packageName">The name of the package to add.
		///
		/// </param>
		IUMLPackage addPackage(string packageName);
		/// <summary>
		/// Looks up by id, which is useful when names may be duplicated.
		/// </summary>
		IUMLAssociation getAssociationWithUniqueId(string uniqueId);
		
		IUMLClass getClass(string className);
		IUMLClass getClassWithUniqueId(string uniqueId);
		
		/// <summary> Return the package with the given name in the package represented
		/// by this interface.
		/// </summary>
		/// <param name="packageName">The name of the package to get.
		///
		/// </param>
		IUMLPackage getPackage(string packageName);
		bool removeClass(string className);
		bool removePackage(string packageName);

		IUMLUtilityClass getUtilityClass(string utilityClassName);
		IUMLUtilityClass getUtilityClassWithUniqueId(string uniqueIdentifier);
		bool removeUtilityClass(string utilityClassName);
	}

	
}
