/*
 * Models an auxiliary table as a Table with three extra stored fields: an aux type byte, a table
 * name string and a partition integer. Their slots come from one shape shared by all instances and
 * built once in the static constructor. The constructor seeds the fields through the set*Data
 * helpers with INITIALIZE_VALUE, while the public setters go through update*Data helpers that
 * write with UPDATE_STATE instead. The link to another table is kept apart from the shape, in a
 * plain field, and each change to it calls modified().
 */
using System;
using com.rational.rose.dm.core.collaboration.model.core;
using com.rational.rose.dm.core.collaboration.model.core.data.storage;
using com.rational.rose.dm.core.collaboration.model.store.transitory.graph.definition;
using com.rational.rose.dm.core.collaboration.model.store.transitory.graph.state;
using com.rational.rose.dm.core.collaboration.model.store.transitory.graph.visitors;

namespace com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data
{
	public class AUXTable:Table, com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.IAUXTable
	{
		/// <summary>
		/// Reads and writes the stored table name; the setter marks the write with UPDATE_STATE,
		/// unlike the seed written at construction.
		/// </summary>
		virtual public string TableName
		{
			get
			{
				return this.getTableNameData();
			}
			
			set
			{
				this.updateTableNameData(value);
			}
			
		}
		/// <summary>
		/// The associated table lives in an ordinary field rather than in the data shape, so the
		/// setter calls modified() itself to report the change.
		/// </summary>
		virtual public ITable AssociatedTable
		{
			get
			{
				return this.associatedTable;
			}
			
			set
			{
				this.associatedTable = value;
				this.modified();
			}
			
		}
		/// <summary>
		/// True exactly when an associated table has been set and not cleared.
		/// </summary>
		virtual public bool AssociatedWithTable
		{
			get
			{
				return !(this.associatedTable == null);
			}
			
		}
		private const string AUXTABLE_AUX_TYPE = "aux_type";
		private const string AUXTABLE_TABLENAME = "tableName";
		private const string AUXTABLE_PARTITION = "partition";
		
		/// <summary>
		/// One shape for every instance; the static constructor defines it before any instance
		/// constructor passes it to the base class.
		/// </summary>
		private static com.rational.rose.dm.core.collaboration.model.core.data.storage.IOrderedNamedDataCollectionShape auxtableShape;

        private ITable associatedTable = null;

	    /// <summary>
	    /// Seeds the three stored fields with aux type 0, the name from createDefaultTableName and
	    /// partition -1, each flagged INITIALIZE_VALUE rather than UPDATE_STATE.
	    /// </summary>
	    private void InitBlock()
		{
			this.setAuxTypeData((System.SByte) 0, com.rational.rose.dm.core.collaboration.model.store.transitory.graph.definition.IDataGraphVertex_Fields.INITIALIZE_VALUE);
			this.setTableNameData(this.createDefaultTableName(), com.rational.rose.dm.core.collaboration.model.store.transitory.graph.definition.IDataGraphVertex_Fields.INITIALIZE_VALUE);
			this.setPartitionData(- 1, com.rational.rose.dm.core.collaboration.model.store.transitory.graph.definition.IDataGraphVertex_Fields.INITIALIZE_VALUE);
		}
		/// <summary>
		/// InitBlock runs only after the base constructor has taken the shared shape, so its writes
		/// target the slots that shape defines.
		/// </summary>
		internal AUXTable(System.String auxtableName, IUniqueIdentity uniqueIdentity, Schema owningSchema):base(auxtableName, uniqueIdentity, owningSchema, auxtableShape)
		{
			InitBlock();
		}
		
		private System.SByte getAuxTypeData()
		{
			return this.getByteData(AUXTABLE_AUX_TYPE);
		}
		
		private void  updateAuxTypeData(System.SByte type)
		{
			this.setByteData(AUXTABLE_AUX_TYPE, type, com.rational.rose.dm.core.collaboration.model.store.transitory.graph.definition.IDataGraphVertex_Fields.UPDATE_STATE);
		}
		
		private void  setAuxTypeData(System.SByte type, System.SByte updateState)
		{
			this.setByteData(AUXTABLE_AUX_TYPE, type, updateState);
		}
		
		/// <summary>
		/// Public accessors for the aux type byte; the setter marks the write with UPDATE_STATE.
		/// </summary>
		public  void  setAuxType(System.SByte type)
		{
			updateAuxTypeData(type);
		}
		public  System.SByte getAuxType()
		{
			return getAuxTypeData();
		}
		
		private System.String getTableNameData()
		{
			return this.getStringData(AUXTABLE_TABLENAME);
		}
		
		private void  updateTableNameData(System.String tableName)
		{
			this.setStringData(AUXTABLE_TABLENAME, tableName, com.rational.rose.dm.core.collaboration.model.store.transitory.graph.definition.IDataGraphVertex_Fields.UPDATE_STATE);
		}
		
		private void  setTableNameData(System.String tableName, System.SByte updateState)
		{
			this.setStringData(AUXTABLE_TABLENAME, tableName, updateState);
		}
		
		private System.String createDefaultTableName()
		{
            System.Text.StringBuilder tableNameBuilder = new System.Text.StringBuilder();
			
			return tableNameBuilder.ToString();
		}
		
		/// <summary>
		/// Clears the link with the same effect as setting AssociatedTable to null, including the
		/// call to modified().
		/// </summary>
		public virtual void  initialAssociatedTable()
		{
			associatedTable = null;
			modified();
		}
		
		private int getPartitionData()
		{
			return this.getIntegerData(AUXTABLE_PARTITION);
		}
		
		private void  updatePartitionData(int num)
		{
			this.setIntegerData(AUXTABLE_PARTITION, num, com.rational.rose.dm.core.collaboration.model.store.transitory.graph.definition.IDataGraphVertex_Fields.UPDATE_STATE);
		}
		
		private void  setPartitionData(int num, System.SByte updateState)
		{
			this.setIntegerData(AUXTABLE_PARTITION, num, updateState);
		}
		
		/// <summary>
		/// Writes the partition flagged UPDATE_STATE; a freshly built instance holds the seed value
		/// -1.
		/// </summary>
		public  void  setPartition(int num)
		{
			this.updatePartitionData(num);
		}
		public  int  getPartition()
		{
			return this.getPartitionData();
		}
		/// <summary>
		/// Builds the shared shape with room for 3 entries, one for each field defined below: a
		/// byte, a string and an integer. Each entry is keyed by the same constant name the data
		/// helpers use.
		/// </summary>
		static AUXTable()
		{
            auxtableShape = com.rational.rose.dm.core.collaboration.model.core.data.storage.OrderedNamedDataCollectionShapeFactory.createOrderedNamedDataCollectionShape(3);
			((IOrderedNamedDataCollectionShapeDesigner) auxtableShape).defineShape(AUXTABLE_AUX_TYPE, com.rational.rose.dm.core.feature.services.language.data.ISupportedLanguageConstructChildRoleTypes_Fields.BYTE);
			((IOrderedNamedDataCollectionShapeDesigner) auxtableShape).defineShape(AUXTABLE_TABLENAME, com.rational.rose.dm.core.feature.services.language.data.ISupportedLanguageConstructChildRoleTypes_Fields.STRING);
			((IOrderedNamedDataCollectionShapeDesigner) auxtableShape).defineShape(AUXTABLE_PARTITION, com.rational.rose.dm.core.feature.services.language.data.ISupportedLanguageConstructChildRoleTypes_Fields.INTEGER);
		}
	}
}
