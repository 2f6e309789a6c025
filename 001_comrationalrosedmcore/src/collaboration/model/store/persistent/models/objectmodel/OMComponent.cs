using com.rational.rose.dm.core.collaboration.model.store.persistent.interfaces.uml;
using com.rational.rose.dm.core.collaboration.model.store.persistent.interfaces.objectmodel;

namespace com.rational.rose.dm.core.collaboration.model.store.persistent.models.objectmodel
{
	/// <summary>
	/// This class represents a component on a component view in an component model.
	/// </summary>
	public class OMComponent : OMItem, IOMComponent
	{
		/// <summary>
		/// Creates an OMComponent object using the given IUMLItem object. 
		/// </summary>
		/// <param name="anIUMLItem">
		/// An IUMLItem object that represents the native UML modeling system object
		/// that will be represented by this IOMItem object.
		/// </param>
		public OMComponent(IUMLItem anIUMLItem) : base (anIUMLItem)
		{ }

		#region misc methods and instance variables
		
		/// <summary>
		/// The name does not match the type: this property returns the item as an IUMLComponent,
		/// cast without a check.
		/// </summary>
		private IUMLComponent IUMLClass
		{
			get {return (IUMLComponent) UMLItem;}
		}
		#endregion



	}
}
