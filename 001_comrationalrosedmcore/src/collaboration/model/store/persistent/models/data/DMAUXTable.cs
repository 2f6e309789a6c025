namespace com.rational.rose.dm.core.collaboration.model.store.persistent.models.data
{
	using System;
	
	using com.rational.rose.dm.util;
	using com.rational.rose.dm.core.collaboration.model.store.persistent.interfaces.uml;
	using com.rational.rose.dm.core.collaboration.model.store.persistent.interfaces.data;

	/// <summary> DMAUXTable manages the tables and views( which are not real tables but can be used like a table
	/// Since we need to add keys and other stuffs to tables in fba we introduced this class.
	/// as AUX </summary>

	public class DMAUXTable:DMTable, IDMAUXTable
	{
		virtual public bool AuxTable
		{
			get
			{
				bool result = false;
				
				// The tag check ignores case by upper-casing both sides, but the stereotype must
				// match exactly; either one alone makes the item an auxiliary table.
				if (getTagValue(Tags_Fields.IsAuxTable).ToUpper().Equals(Constants_Fields.tv_TRUE.ToUpper()) || Stereotype.Equals(Constants_Fields.stereotype_Table))
					result = true;
				
				return result;
			}
		}
		
		///////////////////////////////////////////////////////
		// Constructors
		///////////////////////////////////////////////////////
		
		/// <summary> DMAUXTable Constructor.
		/// 
		/// </summary>
		public DMAUXTable(IUMLItem anIUMLItem, IUMLFactory umlFactory):base(anIUMLItem, umlFactory)
		{
		}
		
		/// <summary> DMAUXTable Constructor.
		/// 
		/// </summary>
		public DMAUXTable(IUMLItem anIUMLItem, IUMLFactory umlFactory, IDMPackage parentPackage):base(anIUMLItem, umlFactory, parentPackage)
		{
		}
		
		public virtual IUniqueIdentity getTableID()
		{
			return UniqueIdentityFactory.createUniqueIdentity(getTagValue(Tags_Fields.TableID));
		}
		
		public virtual bool hasTableId()
		{
			// An empty TableID tag value means no identifier is stored.
			return getTagValue(Tags_Fields.TableID).Length > 0;
		}
		
		private bool setTableID(string tableID)
		{
			return setTagValue(Tags_Fields.TableID, tableID);
		}
		
		public virtual bool setTableID(IUniqueIdentity uniqueIdentity)
		{
			return setTableID(uniqueIdentity.Identifier);
		}
		public virtual void  clearTableID()
		{
			// Writes an empty string rather than removing the tag, so hasTableId reports false
			// afterwards.
			setTagValue(Tags_Fields.TableID, "");
		}
		
		public virtual bool setPartition(int num)
		{
			// The partition is stored as the number's text and read back through tagToInt.
			return setTagValue(Tags_Fields.Partition, num.ToString());
		}
		
		public virtual int getPartition()
		{
			TagValue mytv = new TagValue();
			return mytv.tagToInt(getTagValue(Tags_Fields.Partition));
		}
		
		public virtual bool setAuxType(string type)
		{
			return setTagValue(Tags_Fields.AuxType, type);
		}
		
		public virtual string getAuxType()
		{
			return getTagValue(Tags_Fields.AuxType);
		}
	}
}
