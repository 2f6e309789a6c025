using com.rational.rose.dm.core.collaboration.model.store.persistent.interfaces.uml;
using com.rational.rose.dm.core.collaboration.model.store.persistent.interfaces.objectmodel;

namespace com.rational.rose.dm.core.collaboration.model.store.persistent.models.objectmodel
{
	/// <summary>
	/// Summary description for OMItem.
	/// </summary>
	public class OMItem : IOMItem
	{
		
		/// <summary>
		/// Creates an IOMItem object using the given IUMLItem object. 
		/// </summary>
		/// <param name="anIUMLItem">
		/// An IUMLItem object that represents the native UML modeling system object
		/// that will be represented by this IOMItem object.
		/// </param>
		public OMItem(IUMLItem anIUMLItem)
		{
			theIUMLItem = anIUMLItem;
		}


		#region misc methods and instance variables
		
		private IUMLItem theIUMLItem = null;

		/// <summary>
		/// Every getTagValue and setTagValue call on OM wrappers reads and writes in this one fixed
		/// tag group, so tags written under another group are invisible here.
		/// </summary>
		private string tagGroupName = "Data Modeler";
	    
		/// <summary>
		/// Returns the UML item associated with this instance of OMItem
		/// </summary>
		public virtual IUMLItem UMLItem
		{
			// Exposed so that subclasses can cast it to their specific UML interface.
			get {return theIUMLItem;}
		}

		#endregion
		#region IOMItem methods

		/// <summary>
		/// Gets and sets the name of the element being represented.
		/// </summary>
		public virtual string Name
		{
			get {return theIUMLItem.Name;}
			set {theIUMLItem.Name = value;}
		}
		
		
		/// <summary>
		/// Gets and sets the stereotype of the element being represented.
		/// </summary>
		public virtual string Stereotype
		{
			get {return theIUMLItem.getStereotype();}
			set {theIUMLItem.setStereotype(value);}
		}

		
		/// <summary>
		/// Gets and sets the comment of the element being represented.
		/// </summary>
		public virtual string Comment
		{
			get {return theIUMLItem.Comment;}
			set {theIUMLItem.Comment = value;}
		}
		
		
		/// <summary>
		/// Gets the uniuqe identifier of the element being represented.
		/// </summary>
		public virtual string UniqueId
		{
			get {return theIUMLItem.UniqueId;}
		}
		
		
		/// <summary>
		/// Definition to find Null element being represented
		/// </summary>
		public virtual bool Null
		{
			// Passes through the UML layer's own Null marker; callers test this rather than
			// comparing the wrapper with null.
			get { return theIUMLItem.Null; }
		}
		
		
		/// <summary>
		/// Method to get tag value passed in
		/// </summary>
		public virtual string getTagValue(string tagName)
		{
			// Only the tag name varies; the group is always tagGroupName, so two tools cannot
			// share a name here without also sharing the group.
			return theIUMLItem.getTagValue(tagGroupName, tagName);
		}
		
		/// <summary>
		/// Method to set tag value passed in
		/// </summary>
		public virtual bool setTagValue(string tagName, string tagValue)
		{
			// Returns the UML layer's success flag unchanged; the wrapper adds no checks of its
			// own.
			return theIUMLItem.setTagValue(tagGroupName, tagName, tagValue);
		}


		#endregion  
	}
}
