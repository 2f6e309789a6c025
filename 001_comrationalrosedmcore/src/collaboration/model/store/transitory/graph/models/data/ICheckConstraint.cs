using com.rational.rose.dm.core.collaboration.model.store.transitory.graph.configuration;
using com.rational.rose.dm.core.collaboration.model.store.transitory.graph.state;
using com.rational.rose.dm.core.collaboration.model.store.transitory.graph.visitors;
namespace com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data
{
	/// <summary>
	/// A value constraint whose rule is held as the text of InvariantCondition.
	/// </summary>
	public interface ICheckConstraint:IValueConstraint
	{
		/// <summary> Convenience method for getting the enumerated values enforced
		/// by the domain. Returns null if the check constraint is not
		/// on a domain or if the domain does not enforce an enumeration
		/// of values.
		/// </summary>
		string[] EnforcedEnumerationValues{get; }
		/// <summary> Convenience method for getting the domain. Returns null if the
		/// check constraint is not on a domain.
		/// </summary>
		IDomain OwningDomain{get; }
		
		string InvariantCondition{get; set; }
		
		/// <summary>
		/// True only when the owning domain enforces a fixed list of values;
		/// EnforcedEnumerationValues is null otherwise.
		/// </summary>
		bool enforcesEnumerationValues();
		
		/// <summary>
		/// Passes each column named in InvariantCondition to the consumer.
		/// </summary>
		void  enumerateColumnsInInvariantCondition(IColumnConsumer columnConsumer);
	}
}
