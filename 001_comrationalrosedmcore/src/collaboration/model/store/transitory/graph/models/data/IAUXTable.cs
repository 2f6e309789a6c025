/*
 * A table that adds three things to the ITable members: a link to another table through
 * AssociatedTable, an sbyte auxiliary type code, and an int partition number. AssociatedWithTable
 * is get-only and sits beside AssociatedTable.
 */
using com.rational.rose.dm.core.collaboration.model.store.transitory.graph.configuration;
using com.rational.rose.dm.core.collaboration.model.store.transitory.graph.state;
using com.rational.rose.dm.core.collaboration.model.store.transitory.graph.visitors;
namespace com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data
{
	public interface IAUXTable:ITable, IOwningPackageCreator
	{
		ITable AssociatedTable{get; set;}
		
		bool AssociatedWithTable{get; }
		
		void  setAuxType(sbyte type);
		
		sbyte getAuxType();
		
		void  initialAssociatedTable();
		
		void  setPartition(int num);
		
		int getPartition();
	}
}
