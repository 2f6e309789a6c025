namespace com.rational.rose.dm.core.collaboration.model.store.persistent.interfaces.uml
{
	/// <summary>
	/// Methods aggregated here report or publish the attribute's information.
	/// There are no methods to set information, since modification of Rose
	/// objects is supposed to be handled only by the UML builders.  These methods
	/// are used by generators. Extends IUMLItem. Implemented by UMLAttributePlatform.
	/// </summary>
	public interface IUMLAttribute:IUMLItem
	{
		IUMLClass ParentClass{get;}
		string Type{get; set;}
		string InitialValue{get; set;}
		/// <summary>
		/// A derived attribute is computed from others.
		/// </summary>
		bool Derived { get; set; }

		/// <summary>
		/// Takes and returns Visibility_Fields values.
		/// </summary>
		int getVisibility();
		void setVisibility(int visibility);
	}
}
