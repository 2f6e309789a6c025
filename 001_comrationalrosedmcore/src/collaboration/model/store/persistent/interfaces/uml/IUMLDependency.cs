namespace com.rational.rose.dm.core.collaboration.model.store.persistent.interfaces.uml
{
	
	/// <summary>
	/// Aggregates functions pertaining directly to dependency as Rose defines it.
	/// Supports decoupling from Rose. Extends IUMLItem.  Implemented by UMLDependencyPlatform.
	/// </summary>
	public interface IUMLDependency:IUMLItem
	{
		/// <summary>
		/// Both ends are classes. IUMLDependencyRelation, by contrast, links any items.
		/// </summary>
		IUMLClass Client
		{
			get;
			
		}
		
		IUMLClass Supplier
		{
			get;
			
		}
	}
	
}
