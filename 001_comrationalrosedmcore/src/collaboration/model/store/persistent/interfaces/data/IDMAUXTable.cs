/*
 * Extends IDMTable with aux-table data: an AuxTable flag, a table identity that can be set, tested
 * and cleared, a partition number and a type string. The setters return bool.
 */
using com.rational.rose.dm.core.collaboration.model.store.persistent.interfaces.uml;

namespace com.rational.rose.dm.core.collaboration.model.store.persistent.interfaces.data
{
	public interface IDMAUXTable : IDMTable
	{
		// ------ methods derived from DMAUXTable
		bool AuxTable	
		{	
			get;	
		}

		IUniqueIdentity getTableID();
		bool setTableID (IUniqueIdentity uniqueIdentity);
		bool hasTableId();
		void clearTableID ();
		bool setPartition(int num);
		int getPartition();
		bool setAuxType(string type);
		string getAuxType();
	}
}
