namespace com.rational.rose.dm.core.collaboration.model.store.persistent.interfaces.uml
{
	
	/// <summary>
	/// Aggregates functions pertaining directly to module dependency as Rose defines it.
	/// (Rose's dependency relation) Extends IUMLItem.  
	/// Implemented by UMLModuleDependencyPlatform.
	/// </summary>
	public interface IUMLModuleDependency:IUMLItem
	{
		/// <summary>
		/// Both ends are components.
		/// </summary>
		IUMLComponent Client
		{
			get;
			
		}
		
		IUMLComponent Supplier
		{
			get;
			
		}
	}
	
}
