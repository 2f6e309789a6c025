namespace com.rational.rose.dm.core.collaboration.model.store.persistent.interfaces.uml
{
	
	/// <summary>
	/// Aggregates functions pertaining directly to dependency relation as Rose defines it.</summary>
	public interface IUMLDependencyRelation:IUMLItem
	{
		/// <summary>
		/// Either end may be any item, not only a class.
		/// </summary>
		IUMLItem Client
		{
			get;
			
		}
		
		IUMLItem Supplier
		{
			get;

		}
	}
	
}
