using System.Collections;
namespace com.rational.rose.dm.core.collaboration.model.store.persistent.interfaces.uml
{
	/// <summary>
	/// Top level interface for a UML element platform-specific class.
	/// Defines the methods shared by all UML element platform-specific classes.
	/// Note that these methods are simple publish methods with the exception
	/// of the tagged value and comment methods, which can be set
	/// as well.
	/// This interface is implemented by IUMLItemPlatform.
	/// </summary>
	public interface IUMLItem:IUMLElement
	{
		string Comment
		{
			get;
			set;
		}
		
		/// <summary>
		/// The property list is an untyped ArrayList.
		/// </summary>
		ArrayList UserProperties
		{
			get;
			set;
		}
		
		string getStereotype();
		/// <summary>
		/// Tag values are scoped by tool name, so the same tag name under two tools is two separate
		/// values.
		/// </summary>
		string getTagValue(string toolName, string tagName);
		void setStereotype(string stereotype);
		bool setTagValue(string toolName, string tagName, string tagValue);
	}
}
