namespace com.rational.rose.dm.core.collaboration.model.store.persistent.interfaces.uml
{
	/// <summary>
	/// Methods aggregated here report or publish the generalization's information.
	/// There are no methods to set information, since modification of Rose
	/// objects is supposed to be handled only by the UML builders.  These methods
	/// are used by generators. Extends IUMLItem. Implemented by UMLGeneralizationPlatform.
	/// </summary>
	public interface IUMLGeneralization : IUMLItem
	{
		/// <summary>
		/// The client is the child class and the supplier is the parent class.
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
