namespace com.rational.rose.dm.core.collaboration.model.store.persistent.interfaces.uml
{
	
	/// <summary>
	/// Aggregates functions pertaining directly to class as Rose defines it.
	/// Supports decoupling from Rose. Extends IUMLItem.  Implemented by UMLClassPlatform.
	/// </summary>
	public interface IUMLClass:IUMLItem
	{
		string AssignedLanguage{get;}
		/// <summary>
		/// Associations lists the associations and Roles lists the roles this class takes part in.
		/// </summary>
		IUMLAssociation[] Associations{get;}
		IUMLAttribute[] Attributes{get;}
		IUMLDependency[] Dependencies{get;}
		IUMLGeneralization[] Generalizations{get;}
		IUMLClass[] NestedClasses{get;}
		IUMLOperation[] Operations{get;}
		IUMLPackage ParentPackage{get;}
		string QualifiedName{get;}
		IUMLRole[] Roles{get;}
		bool Persistent {get;set;}
		/// <summary>
		/// One overload resolves the supplier type by name, the other takes the class directly.
		/// </summary>
		IUMLAssociation addAssociation(string supplierType);
		IUMLAssociation addAssociation(IUMLClass associatedClass);
		
		IUMLAttribute addAttribute(string attributeName);
		/// <summary>
		/// Assigns the class to a component; removeAllComponents clears all such assignments.
		/// </summary>
		void addComponent(IUMLComponent component);
		IUMLDependency addDependency(string parentClass);
		IUMLDependency addDependency(IUMLClass supplierClass);
		
		IUMLOperation addOperation(string operationName);
		IUMLGeneralization addGeneralization(string parentClass);
		IUMLAssociation getAssociation(string associationName);
		/// <summary> Return the attribute with the given name in the class represented
		/// by this interface.
		/// </summary>
		/// <param name="attributeName">The name of the attribute to get.
		///</param>
		IUMLAttribute getAttribute(string attributeName);
		/// <summary> Return the attribute with the given unique id in the class represented
		/// by this interface.
		/// </summary>
		/// <param name="uniqueId">The unique id of the attribute to get.
		///</param>
		IUMLAttribute getAttributeWithUniqueId(string uniqueId);
		
		/// <summary> Return the dependency with the given name in the class represented
		/// by this interface.
		/// </summary>
		/// <param name="dependencyName">The name of the dependency to get.
		///</param>
		IUMLDependency getDependency(string dependencyName);
		
		/// <summary> Return the generalization with the given name in the class represented
		/// by this interface.
		/// </summary>
		/// <param name="generalizationName">The name of the generalization to get.
		///</param>
		IUMLGeneralization getGeneralization(string generalizationName);
		IUMLOperation getOperation(string operationName);
		void removeAllComponents();
		
		/// <summary>
		/// Removal uses the id, while lookup uses the name.
		/// </summary>
		bool removeAssociation(string associationId);
		
		/// <summary> Remove the attribute with the given name from the class represented
		/// by this interface.
		/// </summary>
		/// <param name="attributeName">The name of the attribute to remove.
		///</param>
		
		
		bool removeAttribute(string attributeName);
		
		/// <summary> Remove the dependency from the class represented by this interface.
		/// </summary>
		/// <param name="dependency">The dependency to remove.
		///</param>
		
		bool removeDependency(IUMLDependency dependency);
		/// <summary>
		/// Removal by id serves when no dependency object is at hand.
		/// </summary>
		bool removeDependency(string dependencyId);
		
		
		
		/// <summary> Remove the inheritance from the class represented by this interface.
		/// </summary>
		bool removeGeneralization(IUMLGeneralization inheritance);
		
		/// <summary> Remove the operation with the given name from the class represented
		/// by this interface.
		/// </summary>
		/// <param name="operationName">The name of the operation to remove.
		///</param>
		
		bool removeOperation(string operationName);
	}
}
