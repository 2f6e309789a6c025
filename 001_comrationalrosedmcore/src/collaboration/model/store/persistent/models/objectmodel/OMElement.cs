using com.rational.rose.dm.core.collaboration.model.store.persistent.interfaces.uml;
using com.rational.rose.dm.core.collaboration.model.store.persistent.interfaces.objectmodel;

namespace com.rational.rose.dm.core.collaboration.model.store.persistent.models.objectmodel
{
	/// <summary>
	/// Summary description for OMElement.
	/// </summary>
	public class OMElement : IOMElement
	{
		/// <summary>
		/// Creates an IOMElement object using the given IUMLElement object.
		/// </summary>
		/// <param name="anIUMLElement">
		/// An IUMLElement object that represents the native UML modeling system object
		/// that will be represented by this IOMElement object.
		/// </param>
		public OMElement(IUMLElement anIUMLElement)
		{
			// Unlike OMItem, this wraps an IUMLElement and has no tag, stereotype or Null access,
			// only name and unique id.
			theIUMLElement = anIUMLElement;
		}
	

		#region misc methods and instance variables
		private IUMLElement theIUMLElement = null;
		#endregion


		#region IOMElement methods

		/// <summary>
		/// Gets and sets the name of the element being represented. 
		/// </summary>
		public virtual string Name 
		{
			get {return theIUMLElement.Name;}
			// Writes straight through to the UML element with no checks of its own.
			set {theIUMLElement.Name = value;}
		}
		
		
		/// <summary>
		/// Gets the uniuqe identifier of the element being represented.
		/// </summary>
		public virtual string UniqueId 
		{
			// Read-only here, because the id belongs to the underlying UML element.
			get {return theIUMLElement.UniqueId;}
		}
		#endregion
	}
}
