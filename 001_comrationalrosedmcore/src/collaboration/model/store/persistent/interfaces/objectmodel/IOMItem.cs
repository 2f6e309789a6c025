/*
 * Adds a stereotype, a comment and name-keyed tagged values to an object model element;
 * setTagValue reports its result as a bool.
 */
namespace com.rational.rose.dm.core.collaboration.model.store.persistent.interfaces.objectmodel
{
	public interface IOMItem: IOMElement
	{
		string Stereotype { get; set; }
		string Comment { get; set; }
		bool Null { get; }
		
		string getTagValue(string tagName);

		bool setTagValue(string tagName, string tagValue);
	}
}
