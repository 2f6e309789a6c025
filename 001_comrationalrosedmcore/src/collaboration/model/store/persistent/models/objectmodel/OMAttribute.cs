using com.rational.rose.dm.core.collaboration.model.store.persistent.interfaces.uml;
using com.rational.rose.dm.core.collaboration.model.store.persistent.interfaces.objectmodel;
using com.rational.rose.dm.util;

namespace com.rational.rose.dm.core.collaboration.model.store.persistent.models.objectmodel
{
	/// <summary>
	/// This class represents an attribute on a class in an object model.
	/// </summary>
	public class OMAttribute : OMItem, IOMAttribute
	{
		/// <summary>
		/// Creates an OMAttribute object using the given IUMLItem object. 
		/// </summary>
		/// <param name="anIUMLItem">
		/// An IUMLItem object that represents the native UML modeling system object
		/// that will be represented by this IOMItem object.
		/// </param>
		public OMAttribute(IUMLItem anIUMLItem) : base (anIUMLItem)
		{} 

		
		#region misc methods and instance variables
		
		private IUMLAttribute IUMLAttribute
		{
			// Cast without a check; wrapping a non-attribute fails on first member access.
			get {return (IUMLAttribute) UMLItem;}
		}
		#endregion

		#region IOMAttribute methods

		/// <summary>
		/// Returns the IOMClass object that owns this attribute.
		/// </summary>
		/// <returns>
		/// The IOMClass object that owns this attribute.
		/// </returns>
		public virtual IOMClass ParentClass 
		{
			get {return new OMClass(IUMLAttribute.ParentClass);}
		}
		
		
		/// <summary>
		/// Gets and sets the type of this attribute.
		/// </summary>
		/// <returns>
		/// The type of this attribute.
		/// </returns>
		public virtual string Type 
		{
			get {return IUMLAttribute.Type;}
			set {IUMLAttribute.Type = value;}
		}


		/// <summary>
		/// Gets and sets the initial value of this attribute.
		/// </summary>
		/// <returns>
		/// The initial value of this attribute.
		/// </returns>
		public virtual string InitialValue 
		{
			get {return IUMLAttribute.InitialValue;}
			set {IUMLAttribute.InitialValue = value;}
		
		}

		
		/// <summary>
		/// Gets and sets the derived attribute prperty of this attribute.
		/// </summary>
		/// <returns>
		/// The derived attribute for this attribute.
		/// </returns>
		public virtual bool Derived 
		{
			get {return IUMLAttribute.Derived;}
			set {IUMLAttribute.Derived = value;}
		}
		#endregion


		#region attribute associated convenience methods

		/// <summary>
		/// Sets the stereotype and base tags for a new attribute.
		/// </summary> 
		public virtual void setBaseTagValues()
		{
			// Clears the stereotype and marks the attribute as neither an OID nor a DM item, so a
			// new attribute starts unflagged.
			this.Stereotype = "";
			// The success results of both calls are ignored, so a failed tag write goes unnoticed
			// here.
			bool res = setTagValue(Tags_Fields.OID, Constants_Fields.tv_FALSE);
			res = setTagValue(Tags_Fields.dmItem, Constants_Fields.tv_FALSE);
	   
		}



		/// <summary>
		/// Determines if this attribute is an object identity attribute.
		/// </summary>
		/// <returns>
		/// True if this attribute is an object identity attribute, False otherwise.
		/// </returns>
		public virtual bool isObjectIdentity()
		{
			// Case-insensitive, so "true" and "TRUE" both count; a missing tag compares as not
			// equal and so returns false.
			if(getTagValue(Tags_Fields.OID).ToUpper().Equals(Constants_Fields.tv_TRUE.ToUpper()))
				return true;
			else
				return false;
		}


		/// <summary>
		/// Sets if this attribute is an object identity attribute.
		/// </summary>
		/// <param name="flag">
		/// True to indicate that this attribute should be an object identity attribute,
		/// False otherwise.
		/// </param>
		/// <returns>
		/// True if the object identity flag is set properly, Falase otherwise.
		/// </returns>
		public virtual bool setObjectIdentity(bool flag)
		{
			// Always writes an explicit TRUE or FALSE rather than removing the tag, so
			// isObjectIdentity later reads a definite value.
			bool result;
			if(flag)
				result = setTagValue(Tags_Fields.OID, Constants_Fields.tv_TRUE);
			else
				result = setTagValue(Tags_Fields.OID, Constants_Fields.tv_FALSE);			
			return result;
		}	
		
		#endregion
		
	}
}
