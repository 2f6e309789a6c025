namespace com.rational.rose.dm.core.collaboration.model.store.persistent.interfaces.objectmodel
{
	/// <summary>
	/// This interface represents a Rose object model Package.
	/// </summary>
	public interface IOMPackage:IOMItem, IOMElement
	{
		/// <summary>
		/// Controlled, Loaded, Locked and Modifiable report the package's storage state. Check
		/// Modifiable before calling add or remove.
		/// </summary>
		bool Controlled { get; }
		bool Loaded { get; }
		bool Locked { get; }
		bool Modifiable { get; }
		IOMPackage[] Packages { get; }
		string QualifiedName { get; }
		bool DMItem { get; }
		IOMClass[] Classes { get; }
		IOMAssociation[] Associations { get; }
		/// <summary>
		/// Unlike the factory's ShortenNameEngine, this is a bool flag and can be read.
		/// </summary>
		bool ShortenNameEngine { get; set; }
		/// <summary> Return the package with the given name in the package
		/// represented by this interface.
		/// </summary>
		/// <param name="packageName">The name of the package to get.
		///</param>
		IOMPackage getPackage(string packageName);
		
		/// <summary> Add a package with the given name to the package represented
		/// by this interface.
		/// </summary>
		/// <param name="packageName">The name of the package to add.
		///</param>
		IOMPackage addPackage(string packageName);
		
		/// <summary> Remove the package with the given name from the package represented
		/// by this interface.
		/// </summary>
		/// <param name="packageName">The name of the package to remove.
		///</param>
		bool removePackage(string packageName);
		
		/// <summary> Return the class with the given name in the package represented
		/// by this interface.
		/// </summary>
		/// <param name="className">The name of the class to get.
		///</param>
		IOMClass getClass(string className);
		/// <summary>
		/// Looks up by unique id, not by name; this avoids any trouble when two items share a name.
		/// </summary>
		IOMClass getClassWithUniqueId(string uniqueId);
		
		/// <summary> Add a class with the given name to the package represented
		/// by this interface.
		/// </summary>
		/// <param name="className">The name of the class to add.
		///</param>
		
		IOMClass addClass(string className);
		
		/// <summary> Remove the class with the given name from the package represented
		/// by this interface.
		/// </summary>
		/// <param name="className">The name of the class to remove.
		///</param>
		bool removeClass(string className);
		
		/// <summary> Retrieve the association with the given unique id. Note: this
		/// operation was added to provide for more efficient retrieval of an
		/// association when the id is known.
		/// </summary>
		/// <param name="uniqueId">The unique id of the association to return.
		///</param>
		IOMAssociation getAssociationWithUniqueId(string uniqueId);
	}
}
