namespace com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data
{
	/// <summary>
	/// Element owned by a schema. getOwningSchema returns null when the element is not owned by
	/// one.
	/// </summary>
	public interface ISchemaOwnedObject : IPackageRootableObject
	{
	    //
	    // Query the schema owned object to return its owning schema when it is currently
	    // owning by a schema.  When a schema owned object is not owned within a schema
	    // this method returns null.
	    //
	    ISchema getOwningSchema();


	    //
	    // Query schema owned object to remove the schema owned object from its schema.
	    //
	    void removeFromSchema();
	}
}
