/*
 * Describes one end of an object model association: its multiplicity, aggregation, owning class,
 * and key qualifiers added by name and type.
 */
namespace com.rational.rose.dm.core.collaboration.model.store.persistent.interfaces.objectmodel
{
	/// <summary>
	/// Extends IOMItem. Implemented by OMRolePlatform.
	/// </summary>
	public interface IOMRole:IOMItem, IOMElement
	{
		string Multiplicity { get; set; }
		bool Optionality { get; }
		int UpperLimit { get; }
		bool Aggregate { get; set; }
		IOMClass ParentClass { get; }
		IOMAttribute[] KeyQualifiers { get; }
		/// <summary>
		/// Containment is read as a bool but set through two separate methods, one for each mode.
		/// </summary>
		bool containmentIsByValue();
		void  setContainmentByValue();
		void  setContainmentByReference();
		IOMAttribute addKeyQualifier(string keyName, string keyType);
		bool deleteKey(string keyName);
	}
}
