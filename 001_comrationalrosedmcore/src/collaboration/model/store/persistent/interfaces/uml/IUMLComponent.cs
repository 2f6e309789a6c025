namespace com.rational.rose.dm.core.collaboration.model.store.persistent.interfaces.uml
{
	
	/// <summary>
	/// Aggregates functions pertaining directly to component as Rose defines it.
	/// Supports decoupling from Rose. Extends IUMLItem.  Implemented by UMLComponentPlatform.
	/// </summary>
	public interface IUMLComponent:IUMLItem
	{
		
		/// <summary>
		/// Write-only; it sets which tool's properties later calls use.
		/// </summary>
		string ToolName
		{
			set;
			
		}
		IUMLModuleDependency[] ModuleDependencies
		{
			get;
			
		}
		
		/// <summary>
		/// These state flags mirror those on IUMLPackage. Check Modifiable before editing.
		/// </summary>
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
		
		IUMLModuleDependency addModuleDependency(IUMLComponent supplierComponent);
		/// <summary> Return the module dependency with the given name in the component represented
		/// by this interface.
		/// </summary>
		/// <param name="moduleDependencyName">The name of the module dependency to get.
		///</param>
		IUMLModuleDependency getModuleDependency(string moduleDependencyName);
		
		
		
		/// <summary> Remove the module dependency with the given id from the component represented
		/// by this interface.
		/// </summary>
		/// <param name="moduleDependencyId">The id of the module dependency to remove.
		///</param>
		bool removeModuleDependency(string moduleDependencyId);
	}
	
	
	
	
}
