/*
 * Applies the compare differences a user picked, in two passes: one edits the data model's focal
 * schema and commits it, the other edits an in-memory target database graph and turns that into a
 * DDL script. commitSync splits the sync items with filterDMSyncItems and filterDBSyncItems, moves
 * foreign-key items to the end of each list, and dispatches each item by action and attribute type
 * to a paired add or delete helper. The database pass then builds the script by visiting the
 * target database, keeps its text for getDDLScript, and runs it over a connection when the wizard
 * asks to execute. DMSyncSummary builds localized summary text from the same filters and sets the
 * flags that HasDDL and the divider depend on, so it must be read before those are used. The
 * helpers share the syncItems array, the first enumerated target schema, and list buffers that
 * each new consumer clears before refilling.
 */
using System;
using Microsoft.Win32;
using ConnectivityFacade = com.rational.rose.dm.core.collaboration.connectivity.ConnectivityFacade;
using IErrorHandler = com.rational.rose.dm.core.feature.services.engineering.database.IErrorHandler;
using IDDLScript = com.rational.rose.dm.core.feature.services.engineering.language.script.IDdlScript;
using DDLScriptReader = com.rational.rose.dm.core.feature.services.engineering.language.script.DdlScriptReader;
using IDDLScriptBuilder = com.rational.rose.dm.core.feature.services.engineering.language.builders.IDdlScriptBuilder;
using IDataModel = com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.IDataModel;
using IDataModelVisitorAcceptor = com.rational.rose.dm.core.collaboration.model.store.transitory.graph.visitors.IDataModelVisitorAcceptor;
using IDataModelGuardianFirstVisitor = com.rational.rose.dm.core.collaboration.model.store.transitory.graph.visitors.IDataModelGuardianFirstVisitor;
using IDataModelVisitor = com.rational.rose.dm.core.collaboration.model.store.transitory.graph.visitors.IDataModelVisitor;
using IDatabase = com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.IDatabase;
using IDatabaseDataTypeResolver = com.rational.rose.dm.core.collaboration.model.core.data.types.resolution.database.IDatabaseDataTypeResolver;
using INativeDataType = com.rational.rose.dm.core.collaboration.model.core.data.types.definition.INativeDataType;
using ISchema = com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.ISchema;
using ISchemaConsumer = com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.ISchemaConsumer;
using ITable = com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.ITable;
using IColumn = com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.IColumn;
using IColumnConsumer = com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.IColumnConsumer;
using ICheckConstraint = com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.ICheckConstraint;
using IIndexConstraint = com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.IIndexConstraint;
using IPrimaryKeyConstraint = com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.IPrimaryKeyConstraint;
using IStoredProcedure = com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.IStoredProcedure;
using IStoredProcedureParameter = com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.IStoredProcedureParameter;
using ITrigger = com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.ITrigger;
using IUniqueConstraint = com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.IUniqueConstraint;
using IUniqueKeyConstraint = com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.IUniqueKeyConstraint;
using IForeignKeyConstraint = com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.IForeignKeyConstraint;
using IView = com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.IView;
using IViewColumn = com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.IViewColumn;
using IRelationship = com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.IRelationship;
using IStoredProcedurePackage = com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.IStoredProcedurePackage;
using IStoredProcedurePackageConsumer = com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.IStoredProcedurePackageConsumer;
using IStoredProcedureConsumer = com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.IStoredProcedureConsumer;
using IStoredProcedureParameterConsumer = com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.IStoredProcedureParameterConsumer;
using ElementNamespaceConflictException = com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.ElementNamespaceConflictException;
using InvariantConditionParseException = com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.InvariantConditionParseException;
using Table = com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.Table;
using Column = com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.Column;
using ISyncItem = com.rational.rose.dm.core.collaboration.model.core.extension.compare.ISyncItem;
using SyncItem = com.rational.rose.dm.core.collaboration.model.core.extension.compare.SyncItem;
using UniqueConstraint = com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.UniqueConstraint;
using IUniqueIdentity = com.rational.rose.dm.core.collaboration.model.store.IUniqueIdentity;
using IdentityColumnAlreadyExistsException = com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.IdentityColumnAlreadyExistsException;
using ClusteredIndexConstraintAlreadyExistsException = com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.ClusteredIndexConstraintAlreadyExistsException;
using LocalizedResourcesConsts_Fields = com.rational.rose.dm.util.LocalizedResourcesConsts_Fields;


namespace com.rational.rose.dm.core.feature.services.compare
{
	/// <summary>
	/// Members marked DM write to the data model's focal schema, reached through
	/// executive.Service.DataModel, and members marked DB write to the target schema held in
	/// vSchemata. getSourceTable reads the model by full table name, while getTargetTable reads the
	/// target by the item's shortened table name, so one item can name the same table two ways.
	/// </summary>
	internal class ProcessSyncAction
	{
		/// <summary>
		/// Separator put before the database summary section only when a data model section was
		/// built first in the same DMSyncSummary read; a CRLF follows it.
		/// </summary>
		public const System.String DIVIDER = "______________________________________________________________";
		/// <summary>
		/// Direction flags for copyStoredProcedureAttribTo and copyViewAttribTo: SRC copies into
		/// the data model's focal schema, TRG copies into the target schema.
		/// </summary>
		public const sbyte SRC = 1;
		public const sbyte TRG = 2;
		/// <summary>
		/// Schemata of the target database, filled by SchemaConsumer during construction;
		/// TargetSchema reads only the first entry, so every DB-side helper works against that one
		/// schema.
		/// </summary>
		public System.Collections.ArrayList vSchemata;
		/// <summary>
		/// Used only in commitSync, to turn the wizard target's ID into the database type code that
		/// ConnectivityFacade takes.
		/// </summary>
		private com.rational.rose.dm.core.feature.services.engineering.database.util.Utilities util;
		/// <summary>
		/// InitBlock must run first: it creates vSchemata, which the SchemaConsumer built next
		/// clears and enumerateSchemata then fills. The type resolver comes from the same database
		/// and is used whenever a column's native data type is rebuilt.
		/// </summary>
		public ProcessSyncAction(CompareExecutive exec, ISyncItem[] syncItems, IDatabase db)
		{
			InitBlock();
			executive = exec;
			this.syncItems = syncItems;
			targetDatabase = db;
			// Constructing the consumer clears vSchemata; enumerateSchemata then calls
			// consumeSchema once per schema, appending each in order.
			targetDatabase.enumerateSchemata(new SchemaConsumer(this));
			// Kept for addDBColumnAttribute and addDMColumnAttribute, which rebuild native data
			// types from type name, size, precision and scale.
			typeResolver = db.getDatabaseDataTypeResolver();
		}
		
		/// <summary>
		/// Returns true when there is nothing to do, when every item was filtered away, or after
		/// any non-empty database pass; otherwise it returns the flag left by the last data-model
		/// item. The model edits run and are committed first, because the DB-side helpers copy
		/// their objects out of the model.
		/// </summary>
		public virtual bool  commitSync()
		{
			
			bool valueOfReturnFlag = false;
			if (syncItems == null || syncItems.Length == 0)
				return valueOfReturnFlag = true;
			
			// Deletes that carry a DMValue and all ADD items, with the items of a table being
			// dropped folded into that table's own item.
			System.Collections.ArrayList dmSyncItems = filterDMSyncItems();
			//Filter out System.Collections.ArrayList based on attribute type to the parent table will be 
			//added first. This only applies to the FK constraint. Other constraint type do not require this.
            System.Collections.ArrayList tempDMSyncItems = new System.Collections.ArrayList();
			System.Collections.ArrayList FKConstraintDMSyncItems = new System.Collections.ArrayList();
			bool isFKConstraintItem = false;
			bool commitModel = false;
            
            // Stable partition: an item whose AttributeType lies in the inclusive range from
            // ATTRIBUTE_CONSTRAINT_FOREIGN_KEY to ATTRIBUTE_CONSTRAINT_FOREIGN_KEY_UPDATE goes to
            // the FK list and anything else to tempDMSyncItems, each keeping its original relative
            // order.
            for (int i = 0; i < dmSyncItems.Count; i++)
            {
                ISyncItem s_itm = (ISyncItem)dmSyncItems[i];
                int attribType = s_itm.AttributeType;
                if (attribType >= IXMLConstants_Fields.ATTRIBUTE_CONSTRAINT_FOREIGN_KEY && attribType <= IXMLConstants_Fields.ATTRIBUTE_CONSTRAINT_FOREIGN_KEY_UPDATE)
                {
                    FKConstraintDMSyncItems.Add(s_itm);
                    isFKConstraintItem = true;                    
                }                
                else {
                    tempDMSyncItems.Add(s_itm);
                }
            }
            
			// Appending the FK items afterwards turns, for example, [FK f, column a, table t] into
			// [column a, table t, FK f], so columns and referenced tables are in place when the
			// constraint is rebuilt.
			if (isFKConstraintItem)
            {
                for (int i = 0; i < FKConstraintDMSyncItems.Count; i++)
                {
                    tempDMSyncItems.Add((ISyncItem)FKConstraintDMSyncItems[i]);
                }
            }

            if (tempDMSyncItems.Count > 0)
            {
                for (int i = 0; i < tempDMSyncItems.Count; i++)
                {
					ISyncItem s_item = (ISyncItem) tempDMSyncItems[i];
					
					// Only the attribute types queryItemCanBeDeleted lists are dispatched; a
					// DELETE of any other type leaves valueOfReturnFlag as the previous item set
					// it.
					if (s_item.Action == IXMLConstants_Fields.ACTION_DELETE && queryItemCanBeDeleted(s_item))
					{
						// A null DMValue on a data-model delete stops commitSync at once with
						// true, so later items, the model commit and the whole database pass are
						// skipped.
						if (s_item.DMValue == null)
                        {
                            valueOfReturnFlag = true;
                            return valueOfReturnFlag;
                        }
						
						// Each case calls the data-model remover for that kind; the removers
						// return false when the named object is not found in a focused schema.
						switch (s_item.AttributeType)
						{
							
							case IXMLConstants_Fields.ATTRIBUTE_TABLE: 
								valueOfReturnFlag = deleteTable(s_item);
								break;
							
							case IXMLConstants_Fields.ATTRIBUTE_COLUMN: 
								valueOfReturnFlag = deleteColumn(s_item);
								break;
							
							case IXMLConstants_Fields.ATTRIBUTE_CONSTRAINT_CHECK: 
								valueOfReturnFlag = deleteCheckConstraint(s_item);
								break;
							
							case IXMLConstants_Fields.ATTRIBUTE_CONSTRAINT_PRIMARY_KEY: 
								valueOfReturnFlag = deletePKConstraint(s_item);
								break;
							
							case IXMLConstants_Fields.ATTRIBUTE_CONSTRAINT_FOREIGN_KEY: 
								valueOfReturnFlag = deleteFKConstraint(s_item);
								break;
							
							case IXMLConstants_Fields.ATTRIBUTE_CONSTRAINT_INDEX: 
								valueOfReturnFlag = deleteIndexConstraint(s_item);
								break;
							
							case IXMLConstants_Fields.ATTRIBUTE_CONSTRAINT_UNIQUE_KEY: 
								valueOfReturnFlag = deleteUniqueConstraint(s_item);
								break;
							case IXMLConstants_Fields.ATTRIBUTE_TRIGGER: 
								valueOfReturnFlag = deleteTrigger(s_item);
								break;
							// Trigger attribute deletes blank that attribute on the model trigger,
							// unless another item in the run drops the trigger itself.
							case IXMLConstants_Fields.ATTRIBUTE_TRIGGER_COMMENT: 
							case IXMLConstants_Fields.ATTRIBUTE_TRIGGER_REF_OLD_ROW: 
							case IXMLConstants_Fields.ATTRIBUTE_TRIGGER_REF_NEW_ROW: 
							case IXMLConstants_Fields.ATTRIBUTE_TRIGGER_REF_OLD_TABLE: 
							case IXMLConstants_Fields.ATTRIBUTE_TRIGGER_REF_NEW_TABLE: 
							case IXMLConstants_Fields.ATTRIBUTE_TRIGGER_WHEN_CLAUSE: 
								valueOfReturnFlag = deleteDMTriggerAttribute(s_item, s_item.AttributeType);
								break;
							case IXMLConstants_Fields.ATTRIBUTE_STOREDPROCEDURE : 
								valueOfReturnFlag = deleteDMStoredProcedure(s_item);
								break;			
							case IXMLConstants_Fields.ATTRIBUTE_VIEW: 
								valueOfReturnFlag = deleteDMView(s_item);
								break;
						}
					}
					
					// For ADD, a null DBValue means the object does not exist in the database, so
					// the model copy is removed; otherwise the database version is copied into the
					// model.
					if (s_item.Action == IXMLConstants_Fields.ACTION_ADD)
					{
						
						switch (s_item.AttributeType)
						{
							
							case IXMLConstants_Fields.ATTRIBUTE_TABLE: 
								if (s_item.DBValue == null)
									valueOfReturnFlag = deleteTable(s_item);
								else
									valueOfReturnFlag = addTable(s_item);
								
								break;
							
							case IXMLConstants_Fields.ATTRIBUTE_COLUMN: 
								if (s_item.DBValue == null)
									valueOfReturnFlag = deleteColumn(s_item);
								else
									valueOfReturnFlag = addColumn(s_item);
								
								break;
							
							// Single column attributes are copied from DBValue into the existing
							// model column; addDMColumnAttribute does nothing when the whole
							// column is also imported in this run.
							case IXMLConstants_Fields.ATTRIBUTE_COLUMN_COMMENT: 
							case IXMLConstants_Fields.ATTRIBUTE_COLUMN_DEFAULT: 
							case IXMLConstants_Fields.ATTRIBUTE_COLUMN_NOTNULL: 
							case IXMLConstants_Fields.ATTRIBUTE_COLUMN_DATATYPE: 
							case IXMLConstants_Fields.ATTRIBUTE_COLUMN_COMPUTE_EXP: 
							case IXMLConstants_Fields.ATTRIBUTE_COLUMN_IDENTITY: 
								valueOfReturnFlag = addDMColumnAttribute(s_item);
								break;
							
							case IXMLConstants_Fields.ATTRIBUTE_CONSTRAINT_CHECK: 
								if (s_item.DBValue == null)
									valueOfReturnFlag = deleteCheckConstraint(s_item);
								else
									valueOfReturnFlag = addDMCheckConstraint(s_item);
								break;
							
							case IXMLConstants_Fields.ATTRIBUTE_CONSTRAINT_PRIMARY_KEY: 
								if (s_item.DBValue == null)
									valueOfReturnFlag = deletePKConstraint(s_item);
								else
									valueOfReturnFlag = addDMPKConstraint(s_item);
								break;
							
							// Column-list items carry a list of column names separated by a comma
							// and a space, in DBValue or DMValue, split by
							// parseColumnNameFromColumnList.
							case IXMLConstants_Fields.ATTRIBUTE_CONSTRAINT_PRIMARY_KEY_COLUMNLIST: 
								if (s_item.DBValue == null)
									valueOfReturnFlag = deleteDMPKConstraintColumnList(s_item);
								else
									valueOfReturnFlag = addDMPKConstraintColumnList(s_item);
								
								break;
							
							case IXMLConstants_Fields.ATTRIBUTE_CONSTRAINT_FOREIGN_KEY: 
								if (s_item.DBValue == null)
									valueOfReturnFlag = deleteFKConstraint(s_item);
								else
									valueOfReturnFlag = addDMFKConstraint(s_item);
								break;
							
							case IXMLConstants_Fields.ATTRIBUTE_CONSTRAINT_FOREIGN_KEY_COLUMNLIST: 
								if (s_item.DBValue == null)
									valueOfReturnFlag = deleteDMFKConstraintColumnList(s_item);
								else
									valueOfReturnFlag = addDMFKConstraintColumnList(s_item);
								break;
							
							case IXMLConstants_Fields.ATTRIBUTE_CONSTRAINT_INDEX: 
								if (s_item.DBValue == null)
									valueOfReturnFlag = deleteIndexConstraint(s_item);
								else
									valueOfReturnFlag = addDMIndexConstraint(s_item);
								break;
							
							case IXMLConstants_Fields.ATTRIBUTE_CONSTRAINT_UNIQUE_KEY: 
								if (s_item.DBValue == null)
									valueOfReturnFlag = deleteUniqueConstraint(s_item);
								else
									valueOfReturnFlag = addDMUniqueConstraint(s_item);
								break;
							case IXMLConstants_Fields.ATTRIBUTE_TRIGGER: 
								if (s_item.DBValue == null)
									valueOfReturnFlag = deleteTrigger(s_item);
								else
									valueOfReturnFlag = addTrigger(s_item);
								break;
							// Trigger attributes, body and event included, are rewritten on the
							// model trigger from the database trigger, or blanked when DBValue is
							// null.
							case IXMLConstants_Fields.ATTRIBUTE_TRIGGER_ACTION_BODY: 
							case IXMLConstants_Fields.ATTRIBUTE_TRIGGER_COMMENT: 
							case IXMLConstants_Fields.ATTRIBUTE_TRIGGER_EVENT: 
							case IXMLConstants_Fields.ATTRIBUTE_TRIGGER_REF_OLD_ROW: 
							case IXMLConstants_Fields.ATTRIBUTE_TRIGGER_REF_NEW_ROW: 
							case IXMLConstants_Fields.ATTRIBUTE_TRIGGER_REF_OLD_TABLE: 
							case IXMLConstants_Fields.ATTRIBUTE_TRIGGER_REF_NEW_TABLE: 
							case IXMLConstants_Fields.ATTRIBUTE_TRIGGER_WHEN_CLAUSE: 
								if (s_item.DBValue == null)
									valueOfReturnFlag = deleteDMTriggerAttribute(s_item, s_item.AttributeType);
								else
									valueOfReturnFlag = modifyDMTriggerAttribute(s_item, s_item.AttributeType);
								
								break;
							// addDMStoredProcedure and addDMView replace the model object
							// wholesale with a copy of the target object rather than patching
							// single attributes.
							case IXMLConstants_Fields.ATTRIBUTE_STOREDPROCEDURE : 
								if (s_item.DBValue == null)
									valueOfReturnFlag = deleteDMStoredProcedure(s_item);
								else
									valueOfReturnFlag = addDMStoredProcedure(s_item);
								break;
							case IXMLConstants_Fields.ATTRIBUTE_VIEW: 
								if (s_item.DBValue == null)
									valueOfReturnFlag = deleteDMView(s_item);
								else
									valueOfReturnFlag = addDMView(s_item);
								break;
						}
					}
					
					// Every ADD item counts as a success for committing, whatever its helper
					// returned, so one ADD item in the list is enough to make commitModel true.
					if (s_item.Action == IXMLConstants_Fields.ACTION_ADD)
						valueOfReturnFlag = true;
					// commitModel accumulates with OR: flags [false, true, false] give true and
					// one commitDataModel call after the loop, even though the last item failed.
					commitModel |= valueOfReturnFlag;
				} // End of For

				// The model is committed when any item succeeded, not only the last one.
				if (commitModel)
					executive.Service.commitDataModel();
			}

            if (dmSyncItems.Count > 0)
                dmSyncItems.RemoveRange(0, dmSyncItems.Count);
			// The FK list is reused for the database pass below, so it is emptied here; otherwise
			// the data-model FK items would be dispatched again against the target schema.
			if (FKConstraintDMSyncItems.Count > 0)
				FKConstraintDMSyncItems.RemoveRange(0, FKConstraintDMSyncItems.Count);
			
			
			
			
			// Query-equivalent items and deletes that carry a DBValue, again with the items of a
			// dropped table folded into that table's own item.
			System.Collections.ArrayList dbSyncItems = filterDBSyncItems();
			//Filter out System.Collections.ArrayList based on attribute type to the parent table will be 
			//added first. This only applies to the FK constraint. Other constraint type do not require this.
			System.Collections.ArrayList allDBSyncItems = new System.Collections.ArrayList();
			// Reset so the append step below runs only when this pass found FK items of its own.
			isFKConstraintItem = false;
            
            for (int i = 0; i < dbSyncItems.Count; i++)
            {
                ISyncItem s_itm1 = (ISyncItem)dbSyncItems[i];
                int attribType = s_itm1.AttributeType;
                // Same stable partition as the model pass: FK-range items are collected and
                // appended after everything else.
                if (attribType >= IXMLConstants_Fields.ATTRIBUTE_CONSTRAINT_FOREIGN_KEY && attribType <= IXMLConstants_Fields.ATTRIBUTE_CONSTRAINT_FOREIGN_KEY_UPDATE)
				{
					FKConstraintDMSyncItems.Add(s_itm1);
					isFKConstraintItem = true;
				}   
				else
					allDBSyncItems.Add(s_itm1);
            }

			if (isFKConstraintItem)
			{
				for (int i = 0; i < FKConstraintDMSyncItems.Count; i++)
				{
					allDBSyncItems.Add((ISyncItem)FKConstraintDMSyncItems[i]);
				}
			}

			if(allDBSyncItems.Count > 0)
            {
				for (int i = 0; i < allDBSyncItems.Count; i++)
				{
					ISyncItem s_item = (ISyncItem) allDBSyncItems[i];
					
					// A null DBValue on a database delete ends commitSync with true before any
					// later item is handled and before any script is generated or run.
					if (s_item.Action == IXMLConstants_Fields.ACTION_DELETE && queryItemCanBeDeleted(s_item))
					{
						if (s_item.DBValue == null)
                        {
                            valueOfReturnFlag = true;
                            return valueOfReturnFlag;
                        }
						// The database-side helpers edit the in-memory target schema and return
						// the removed or created object; the results are dropped here, and success
						// of this pass is not taken from them.
						switch (s_item.AttributeType)
						{
							
							// A table delete removes the target table named by DBValue.
							case IXMLConstants_Fields.ATTRIBUTE_TABLE: 
								ITable tempTbl = null;
								tempTbl = deleteDBTable(s_item);
								break;
							
							case IXMLConstants_Fields.ATTRIBUTE_COLUMN: 
								IColumn tempCol = null;
								tempCol = deleteDBColumn(s_item);
								break;
							
							case IXMLConstants_Fields.ATTRIBUTE_CONSTRAINT_CHECK: 
								ICheckConstraint tempCC = null;
								tempCC = deleteDBCheckConstraint(s_item);
								break;
							
							case IXMLConstants_Fields.ATTRIBUTE_CONSTRAINT_PRIMARY_KEY: 
								IPrimaryKeyConstraint tempPK = null;
								tempPK = deleteDBPKConstraint(s_item);
								break;
							
							case IXMLConstants_Fields.ATTRIBUTE_CONSTRAINT_FOREIGN_KEY: 
								IForeignKeyConstraint tempFK = null;
								tempFK = deleteDBFKConstraint(s_item);
								break;
							
							case IXMLConstants_Fields.ATTRIBUTE_CONSTRAINT_INDEX: 
								IIndexConstraint tempIC = null;
								tempIC = deleteDBIndexConstraint(s_item);
								break;
							
							case IXMLConstants_Fields.ATTRIBUTE_CONSTRAINT_UNIQUE_KEY: 
								IUniqueConstraint tempUC = null;
								tempUC = deleteDBUniqueConstraint(s_item);
								break;
							case IXMLConstants_Fields.ATTRIBUTE_TRIGGER: 
								ITrigger tempTrigger = null;
								tempTrigger = deleteDBTrigger(s_item);
								break;
							case IXMLConstants_Fields.ATTRIBUTE_TRIGGER_COMMENT: 
							case IXMLConstants_Fields.ATTRIBUTE_TRIGGER_REF_OLD_ROW: 
							case IXMLConstants_Fields.ATTRIBUTE_TRIGGER_REF_NEW_ROW: 
							case IXMLConstants_Fields.ATTRIBUTE_TRIGGER_REF_OLD_TABLE: 
							case IXMLConstants_Fields.ATTRIBUTE_TRIGGER_REF_NEW_TABLE: 
							case IXMLConstants_Fields.ATTRIBUTE_TRIGGER_WHEN_CLAUSE: 
								ITrigger tempTriggerAttrib = null;
								tempTriggerAttrib = deleteDBTriggerAttribute(s_item, s_item.AttributeType);
								break;
							
							case IXMLConstants_Fields.ATTRIBUTE_STOREDPROCEDURE : 
								IStoredProcedure tempSP = null;
								tempSP = deleteDBStoredProcedure(s_item);
								break;
							
							case IXMLConstants_Fields.ATTRIBUTE_VIEW: 
								IView tempView = null;
								tempView = deleteDBView(s_item);
								break;
						}
					}
					
					// QUERY_EQUIVALENT pushes the model's version into the target schema; a null
					// DMValue means the object is absent from the model, so the target copy is
					// removed instead.
					if (s_item.Action == IXMLConstants_Fields.ACTION_QUERY_EQUIVALENT)
					{
						
						switch (s_item.AttributeType)
						{
							
							case IXMLConstants_Fields.ATTRIBUTE_TABLE: 
								if (s_item.DMValue == null)
								{
									ITable tempTbl = null;
									tempTbl = deleteDBTable(s_item);
								}
								else
								{
									ITable tempTbl = null;
									tempTbl = addDBTable(s_item);
								}
								break;
							
							// Table comment and tablespace helpers report a bool, but that value
							// is replaced by true once the loop ends.
							case IXMLConstants_Fields.ATTRIBUTE_TABLE_COMMENT: 
								if (s_item.DMValue == null)
									valueOfReturnFlag = deleteDBTableComment(s_item);
								else
									valueOfReturnFlag = addDBTableComment(s_item);
								break;
							
							case IXMLConstants_Fields.ATTRIBUTE_TABLE_SPACE: 
								if (s_item.DMValue == null)
									valueOfReturnFlag = deleteDBTableSpace(s_item);
								else
									valueOfReturnFlag = addDBTableSpace(s_item);
								break;
							
							case IXMLConstants_Fields.ATTRIBUTE_COLUMN: 
								if (s_item.DMValue == null)
								{
									IColumn tempCol = null;
									tempCol = deleteDBColumn(s_item);
								}
								else
								{
									IColumn tempCol = null;
									tempCol = addDBColumn(s_item);
								}
								break;
							
							// Column attribute items copy one model attribute onto the existing
							// target column, skipped when the whole column is also exported in
							// this run.
							case IXMLConstants_Fields.ATTRIBUTE_COLUMN_COMMENT: 
							case IXMLConstants_Fields.ATTRIBUTE_COLUMN_DEFAULT: 
							case IXMLConstants_Fields.ATTRIBUTE_COLUMN_NOTNULL: 
							case IXMLConstants_Fields.ATTRIBUTE_COLUMN_DATATYPE: 
							case IXMLConstants_Fields.ATTRIBUTE_COLUMN_COMPUTE_EXP: 
							case IXMLConstants_Fields.ATTRIBUTE_COLUMN_IDENTITY: 
								IColumn tempColAttrib = null;
								tempColAttrib = addDBColumnAttribute(s_item);
								break;
							
							case IXMLConstants_Fields.ATTRIBUTE_CONSTRAINT_CHECK: 
								if (s_item.DMValue == null)
								{
									ICheckConstraint tempCC = null;
									tempCC = deleteDBCheckConstraint(s_item);
								}
								else
								{
									ICheckConstraint tempCC = null;
									tempCC = addDBCheckConstraint(s_item);
								}
								break;
							
							case IXMLConstants_Fields.ATTRIBUTE_CONSTRAINT_PRIMARY_KEY: 
								if (s_item.DMValue == null)
								{
									IPrimaryKeyConstraint tempPK = null;
									tempPK = deleteDBPKConstraint(s_item);
								}
								else
								{
									IPrimaryKeyConstraint tempPK = null;
									tempPK = addDBPKConstraint(s_item);
								}
								break;
							
							// A non-null DMValue holds the model's key column list to add; a null
							// DMValue removes the columns listed in DBValue from the target key.
							case IXMLConstants_Fields.ATTRIBUTE_CONSTRAINT_PRIMARY_KEY_COLUMNLIST: 
								if (s_item.DMValue == null)
									valueOfReturnFlag = deleteDBPKConstraintColumnList(s_item);
								else
									valueOfReturnFlag = addDBPKConstraintColumnList(s_item);
								break;
							
							case IXMLConstants_Fields.ATTRIBUTE_CONSTRAINT_FOREIGN_KEY: 
								if (s_item.DMValue == null)
								{
									IForeignKeyConstraint tempFK = null;
									tempFK = deleteDBFKConstraint(s_item);
								}
								else
								{
									IForeignKeyConstraint tempFK = null;
									tempFK = addDBFKConstraint(s_item);
								}
								break;
							
							case IXMLConstants_Fields.ATTRIBUTE_CONSTRAINT_FOREIGN_KEY_COLUMNLIST: 
								if (s_item.DMValue == null)
									valueOfReturnFlag = deleteDBFKConstraintColumnList(s_item);
								else
									valueOfReturnFlag = addDBFKConstraintColumnList(s_item);
								break;
							
							case IXMLConstants_Fields.ATTRIBUTE_CONSTRAINT_INDEX: 
								if (s_item.DMValue == null)
								{
									IIndexConstraint tempIC = null;
									tempIC = deleteDBIndexConstraint(s_item);
								}
								else
								{
									IIndexConstraint tempIC = null;
									tempIC = addDBIndexConstraint(s_item);
								}
								break;
							
							case IXMLConstants_Fields.ATTRIBUTE_CONSTRAINT_UNIQUE_KEY: 
								if (s_item.DMValue == null)
								{
									IUniqueConstraint tempUC = null;
									tempUC = deleteDBUniqueConstraint(s_item);
								}
								else
								{
									IUniqueConstraint tempUC = null;
									tempUC = addDBUniqueConstraint(s_item);
								}
								break;
							case IXMLConstants_Fields.ATTRIBUTE_TRIGGER: 
								if (s_item.DMValue == null)
								{
									ITrigger tempTrigger = null;
									tempTrigger = deleteDBTrigger(s_item);
								}
								else
								{
									ITrigger tempTrigger = null;
									tempTrigger = addDBTrigger(s_item);
								}
								break;
							// modifyDBTriggerAttribute takes most values from DMValue, but the
							// WHEN clause, events and granularity from the model trigger object.
							case IXMLConstants_Fields.ATTRIBUTE_TRIGGER_ACTION_BODY: 
							case IXMLConstants_Fields.ATTRIBUTE_TRIGGER_COMMENT: 
							case IXMLConstants_Fields.ATTRIBUTE_TRIGGER_EVENT: 
							case IXMLConstants_Fields.ATTRIBUTE_TRIGGER_REF_OLD_ROW: 
							case IXMLConstants_Fields.ATTRIBUTE_TRIGGER_REF_NEW_ROW: 
							case IXMLConstants_Fields.ATTRIBUTE_TRIGGER_REF_OLD_TABLE: 
							case IXMLConstants_Fields.ATTRIBUTE_TRIGGER_REF_NEW_TABLE: 
							case IXMLConstants_Fields.ATTRIBUTE_TRIGGER_WHEN_CLAUSE: 
								if (s_item.DMValue == null)
								{
									ITrigger tempTriggerAttrib = null;
									tempTriggerAttrib = deleteDBTriggerAttribute(s_item, s_item.AttributeType);
								}
								else
								{
									ITrigger tempTriggerAttrib = null;
									tempTriggerAttrib = modifyDBTriggerAttribute(s_item, s_item.AttributeType);
								}
								break;
							
							case IXMLConstants_Fields.ATTRIBUTE_STOREDPROCEDURE : 
								if (s_item.DMValue == null)
								{
									IStoredProcedure tempSP = null;
									tempSP = deleteDBStoredProcedure(s_item);
								}
								else
								{
									IStoredProcedure tempSP = null;
									tempSP = addDBStoredProcedure(s_item);
								}
								break;
							
							case IXMLConstants_Fields.ATTRIBUTE_VIEW: 
								if (s_item.DMValue == null)
								{
									IView tempView = null;
									tempView = deleteDBView(s_item);
								}
								else
								{
									IView tempView = null;
									tempView = addDBView(s_item);
								}
								break;
						}
					}
				}
				
				// A database pass with at least one item reports true regardless of the individual
				// helper results.
				valueOfReturnFlag = true;
				
				//save sql
				com.rational.rose.dm.core.feature.services.engineering.language.script.IDdlScript script = generateDDLSrcipt();
				com.rational.rose.dm.core.feature.services.engineering.language.script.DdlScriptReader scriptReader = new com.rational.rose.dm.core.feature.services.engineering.language.script.DdlScriptReader();
				setDDLScript(scriptReader.read(script));

				//updating the database
				System.String connectionString = null;
				System.String DBName = null;
				
				// Without the wizard's Execute option the script is only produced as text and
				// nothing runs against the database.
				if (executive.wizardInteraction.Execute)
				{	
					// For a connection string naming the SQLOLEDB.1 or MSDASQL.1 provider, the
					// target database name is appended as the initial catalog; a string ending in
					// Data Source=srv with Database sales gains ;Initial Catalog=sales. Any other
					// string passes through unchanged with DBName left null.
					connectionString = executive.wizardInteraction.Target.formatConnectionString();
					if(connectionString != null)
                    {
                        if (connectionString.IndexOf("SQLOLEDB.1") != -1)
                        {
                            DBName = executive.wizardInteraction.Target.Database;
                            connectionString = connectionString + ";Initial Catalog=" + DBName;
                        }
                        else if (connectionString.IndexOf("MSDASQL.1") != -1)
                        {
                            DBName = executive.wizardInteraction.Target.Database;
                            connectionString = connectionString + ";Initial Catalog=" + DBName;
                        }
					}
					
                    CompareSyncDdlScriptExecution dl = null;
                    // Errors raised while the script runs are reported through a DDLErrorHandler
                    // bound to the service.
                    IErrorHandler compareSyncDDlErrorHandler = new DDLErrorHandler(executive.Service);
                    int dbType = util.convertToDBType(executive.wizardInteraction.Target.ID);
                    ConnectivityFacade connFacade = new ConnectivityFacade(connectionString, DBName, dbType, compareSyncDDlErrorHandler);
                    // The wizard's status callback is handed to the execution object so running
                    // the script can report progress.
                    dl = new CompareSyncDdlScriptExecution(connFacade, executive.wizardInteraction.getStatusCallBack());
                    if (dl != null)
                        dl.Execute(script);
                    // The connection facade is cleaned up right after the script has run.
                    if (connFacade != null)
                        connFacade.cleanUp();
				}	
			}

            // Both lists are empty when no item passed either filter, such as a delete with
            // neither a DMValue nor a DBValue; such a run counts as success.
            if (tempDMSyncItems.Count == 0 && allDBSyncItems.Count == 0)
                valueOfReturnFlag = true;

            // Otherwise the result is the flag of the last step taken: true after a non-empty
            // database pass, else the flag left by the last model item.
            return valueOfReturnFlag;
		}
		
		
		/// <summary>
		/// Set by the DMSyncSummary getter when database-side items exist; it stays false until
		/// that getter has been read.
		/// </summary>
		private bool hasDDL = false;

		/// <summary>
		/// Set by DMSyncSummary before it builds the database section, so
		/// processExportDeleteDBSummary can put DIVIDER in front of that section.
		/// </summary>
		private bool hasDMImportOrDelete = false;

		/// <summary>
		/// Text of the last generated synchronization script; stays empty until commitSync
		/// completes a database pass.
		/// </summary>
		private System.String ddlScript = "";
		
		public virtual bool HasDDL
		{
			get { return hasDDL; }
		}
		
		private IDatabase TargetDatabase
		{
			get { return targetDatabase; }
		}
		
		/// <summary>
		/// Returns the shared list itself; the next SPParameterConsumer constructed clears it, so
		/// callers must read it before another enumeration starts.
		/// </summary>
		private System.Collections.ArrayList StoredProcedureParams
		{
			get { return vStoredProcedureParameter; }
		}
		
		/// <summary>
		/// Same shared-list rule as StoredProcedureParams, cleared by each new ViewColumnsConsumer.
		/// </summary>
		private System.Collections.ArrayList ViewColumns
		{
			get { return vViewColumns; }
		}
		
		/// <summary>
		/// The callback passes the wizard's naming options, the factory picks a builder for the
		/// target database type, the builder writes into a fresh synchronization script, and the
		/// director drives the builder while visiting the database. The returned script is the
		/// object the builder filled.
		/// </summary>
		private IDDLScript generateDDLSrcipt()
		{
			bool fullyQualifiedNames = executive.wizardInteraction.FullyQualifiedNames;
			bool quotedIdentifiers = executive.wizardInteraction.QuotedIdentifiers;
			
			com.rational.rose.dm.core.feature.services.engineering.language.builders.IDdlScriptBuilderCallback callback = new AnonymousClassIDdlScriptBuilderCallback(fullyQualifiedNames, quotedIdentifiers, this);

			com.rational.rose.dm.core.feature.services.engineering.language.builders.IDdlScriptBuilder scriptBuilder = com.rational.rose.dm.core.feature.services.engineering.language.builders.DdlScriptBuilderFactory.createDdlScriptBuilder(targetDatabase.DatabaseType, callback);

            com.rational.rose.dm.core.feature.services.engineering.language.script.IDdlScript ddlScript = com.rational.rose.dm.core.feature.services.engineering.language.script.DdlScriptFactory.createDdlScriptForSynchronization();
			scriptBuilder.setDdlScript(ddlScript);

			// Visiting the target database lets the director feed its elements to the builder.
			com.rational.rose.dm.core.feature.services.engineering.language.SynchronizationDirector director = new com.rational.rose.dm.core.feature.services.engineering.language.SynchronizationDirector(scriptBuilder);
			((IDataModelVisitorAcceptor)targetDatabase).accept((IDataModelGuardianFirstVisitor)director);

			return ddlScript;
		}
		
		/// <summary>
		/// Removes the target table named by DBValue; returns null when there is no target schema,
		/// otherwise whatever removeTable returns.
		/// </summary>
		private ITable deleteDBTable(ISyncItem si)
		{
			ITable valueOfReturnFlag = null;
			
			ISchema schema = TargetSchema;
			if (schema == null)
				return valueOfReturnFlag;
			
			valueOfReturnFlag = schema.removeTable(si.DBValue);
			
			return valueOfReturnFlag;
		}
		
		
		/// <summary>
		/// Needs both the model and the target table, although only the target is changed; either
		/// one missing returns false. The target comment is cleared to an empty string.
		/// </summary>
		private bool deleteDBTableComment(ISyncItem si)
		{
			bool valueOfReturnFlag = true;
			
			ITable s_tbl = getSourceTable(si);
			if (s_tbl == null)
			{
				valueOfReturnFlag = false;
				return valueOfReturnFlag;
			}
			ITable t_tbl = getTargetTable(si);
			if (t_tbl == null)
			{
				valueOfReturnFlag = false;
				return valueOfReturnFlag;
			}
			
			t_tbl.setComment("");
			
			return valueOfReturnFlag;
		}
		
		/// <summary>
		/// Same rule as deleteDBTableComment, clearing the target tablespace name instead.
		/// </summary>
		private bool deleteDBTableSpace(ISyncItem si)
		{
			bool valueOfReturnFlag = true;
			
			ITable s_tbl = getSourceTable(si);
			if (s_tbl == null)
			{
				valueOfReturnFlag = false;
				return valueOfReturnFlag;
			}
			ITable t_tbl = getTargetTable(si);
			if (t_tbl == null)
			{
				valueOfReturnFlag = false;
				return valueOfReturnFlag;
			}
			
			t_tbl.setTablespaceName("");
			
			return valueOfReturnFlag;
		}
		
		
		
		/// <summary>
		/// Copies the model table's comment to the target only when it is non-empty, so an empty
		/// model comment leaves the target comment as it was and still returns true.
		/// </summary>
		private bool addDBTableComment(ISyncItem si)
		{
			bool valueOfReturnFlag = true;
			
			ITable s_tbl = getSourceTable(si);
			if (s_tbl == null)
			{
				valueOfReturnFlag = false;
				return valueOfReturnFlag;
			}
			ITable t_tbl = getTargetTable(si);
			if (t_tbl == null)
			{
				valueOfReturnFlag = false;
				return valueOfReturnFlag;
			}
			
			if (!(s_tbl.getComment().Equals("")))
				t_tbl.setComment(s_tbl.getComment());
			
			return valueOfReturnFlag;
		}
		
		/// <summary>
		/// Like addDBTableComment, for the tablespace name.
		/// </summary>
		private bool addDBTableSpace(ISyncItem si)
		{
			bool valueOfReturnFlag = true;
			
			ITable s_tbl = getSourceTable(si);
			if (s_tbl == null)
			{
				valueOfReturnFlag = false;
				return valueOfReturnFlag;
			}
			ITable t_tbl = getTargetTable(si);
			if (t_tbl == null)
			{
				valueOfReturnFlag = false;
				return valueOfReturnFlag;
			}
			
			if (!(s_tbl.getTablespaceName().Equals("")))
				t_tbl.setTablespaceName(s_tbl.getTablespaceName());
			
			return valueOfReturnFlag;
		}
		
		
		/// <summary>
		/// Returns the existing target table untouched when one is already found by the shortened
		/// table name; only a newly created copy gets the model's tablespace and comment, each only
		/// when non-empty.
		/// </summary>
		private ITable addDBTable(ISyncItem si)
		{
			ITable valueOfReturnFlag = null;
			
			ITable dmTbl = executive.Service.DataModel.FocalSchema.getTable(si.TableName);
			if (dmTbl == null)
				return valueOfReturnFlag;
			
			ISchema schema = TargetSchema;
			if (schema == null)
				return valueOfReturnFlag;
			
			valueOfReturnFlag = getTargetTable(si);
			
			if (valueOfReturnFlag != null)
				return valueOfReturnFlag;
			
			valueOfReturnFlag = schema.addTableLike(dmTbl);
			if (!(dmTbl.getTablespaceName().Equals("")))
				valueOfReturnFlag.setTablespaceName(dmTbl.getTablespaceName());
			if (!(dmTbl.getComment().Equals("")))
				valueOfReturnFlag.setComment(dmTbl.getComment());
			
			return valueOfReturnFlag;
		}
		
		/// <summary>
		/// Removes the model table by the item's Name, not its TableName; without a focused schema
		/// nothing changes and true is returned.
		/// </summary>
		private bool deleteTable(ISyncItem si)
		{
			bool valueOfReturnFlag = true;
			if (executive.Service.DataModel.schemaHasFocus())
			{
				ITable tblObj = executive.Service.DataModel.FocalSchema.removeTable((System.String) si.Name);
				if (tblObj == null)
					valueOfReturnFlag = false;
			}
			return valueOfReturnFlag;
		}

		/// <summary>
		/// Copies the target table into the model under the target's full name: an existing model
		/// table with that name counts as success with nothing copied, and only a new table
		/// receives tablespace and comment. Columns are not copied here; addColumn and
		/// addDMPKConstraint call this to make sure the parent exists.
		/// </summary>
		private bool addTable(ISyncItem si)
		{
			bool valueOfReturnFlag = true;
			ITable tgtTable = getTargetTable(si);
			if (tgtTable == null)
			{
				valueOfReturnFlag = false;
				return valueOfReturnFlag;
			}
			
			ITable existingTable = executive.Service.DataModel.FocalSchema.getTable(tgtTable.getName());
			if (existingTable != null)
			{
				valueOfReturnFlag = true;
				return valueOfReturnFlag;
			}
			
			ITable t = executive.Service.DataModel.FocalSchema.addTable(tgtTable.getName());
			if (t == null)
			{
				valueOfReturnFlag = false;
				return valueOfReturnFlag;
			}
			
			
			if (!(tgtTable.getTablespaceName().Equals("")))
				t.setTablespaceName(tgtTable.getTablespaceName());
			if (!(tgtTable.getComment().Equals("")))
				t.setComment(tgtTable.getComment());
			
			return valueOfReturnFlag;
		}
		
		/// <summary>
		/// Three cases on the target table: a primary key column leaves the key and is removed; a
		/// foreign key column is only detached from the keys that list it and stays in the table;
		/// any other column is removed and the table forced to the modified state. Returns the
		/// column found, or the removed column in the last case.
		/// </summary>
		private IColumn deleteDBColumn(ISyncItem si)
		{
			ITable tbl = getTargetTable(si);
			IColumn col = getTargetColumn(si);
			
			if (tbl == null)
				return col;
			if (col == null)
				return col;
			
			if (col.PartOfPrimaryKey)
			{
				col.removeFromPrimaryKeyConstraint();
				tbl.removeColumn(col.getName());
			}
			else if (col.PartOfForeignKey)
			{
				// Two passes: first mark each key whose column list holds a column of the same
				// name, then detach. For keys FK1(a, b) and FK2(c) and column b, bFound is [true,
				// false] and only FK1 loses the column.
				IForeignKeyConstraint[] fks = col.ForeignKeyConstraints;
				bool[] bFound = new bool[fks.Length];
				for (int i = 0; i < fks.Length; i++)
				{
					bFound[i] = false;
					IColumn[] cols = fks[i].Columns;
					for (System.Int32 ccol = 0; ccol < cols.Length; ccol++)
					{
						if (cols[ccol].getName().Equals(col.getName()))
						{
							bFound[i] = true;
							break;
						}
					}
				}
				
				for (int i = 0; i < bFound.Length; i++)
				{
					if (bFound[i])
						col.removeFromForeignKeyConstraint(fks[i]);
				}
			}
			else
			{
				col = tbl.removeColumn(col.getName());
				tbl.forceToModified();
			}
			return col;
		}
		
		/// <summary>
		/// Model-side twin of deleteDBColumn with the same three cases, a foreign key column again
		/// staying in the table. The model is committed whenever the result is true, including when
		/// no schema has focus.
		/// </summary>
		private bool deleteColumn(ISyncItem si)
		{
			bool valueOfReturnFlag = true;
			if (executive.Service.DataModel.schemaHasFocus())
			{
				ITable tblObj = executive.Service.DataModel.FocalSchema.getTable(si.TableName);
				
				IColumn colObj = tblObj.getColumn(si.Name);
				if (colObj == null)
				{
					valueOfReturnFlag = false;
					return valueOfReturnFlag;
				}
				
				if (colObj.PartOfPrimaryKey)
				{
					colObj.removeFromPrimaryKeyConstraint();
					tblObj.removeColumn(colObj.getName());
				}
				else if (colObj.PartOfForeignKey)
				{
					IForeignKeyConstraint[] fks = colObj.ForeignKeyConstraints;
					bool[] bFound = new bool[fks.Length];
					for (int i = 0; i < fks.Length; i++)
					{
						bFound[i] = false;
						IColumn[] cols = fks[i].Columns;
						for (System.Int32 ccol = 0; ccol < cols.Length; ccol++)
						{
							if (cols[ccol].getName().Equals(colObj.getName()))
							{
								bFound[i] = true;
								break;
							}
						}
					}
					
					for (int i = 0; i < bFound.Length; i++)
					{
						if (bFound[i])
							colObj.removeFromForeignKeyConstraint(fks[i]);
					}
				}
				else
				
					colObj = tblObj.removeColumn((System.String) colObj.getName());
			}
			if (valueOfReturnFlag)
				executive.Service.commitDataModel();
			return valueOfReturnFlag;
		}


		/// <summary>
		/// Copies the model column into the target table, replacing any target column found under
		/// the item's short name. Domain-typed columns also take the domain link and nullability,
		/// and primary key and foreign key membership is replayed on the copy.
		/// </summary>
		private IColumn addDBColumn(ISyncItem si)
		{
			IColumn valueOfReturnFlag = null;

			ITable t2 = null;

			if (executive.Service.DataModel.schemaHasFocus())
			{
				ITable tblObj = executive.Service.DataModel.FocalSchema.getTable(si.TableName);
				
				IColumn colObj = tblObj.getColumn(si.Name);
				if (colObj == null)
					return valueOfReturnFlag;
				
				valueOfReturnFlag = getTargetColumn(si);
				t2 = getTargetTable(si);
				
				// The old target column is removed first so addColumnLike creates a fresh copy
				// instead of meeting the existing name.
				if (valueOfReturnFlag != null && t2 != null)
					t2.removeColumn(valueOfReturnFlag.getName());

				if (t2 != null)
					valueOfReturnFlag = t2.addColumnLike(colObj);

				if (colObj.DomainDataType)
				{
					valueOfReturnFlag.DependingOnDomain = colObj.DependingOnDomain;
					valueOfReturnFlag.Nullable = colObj.Nullable;
				}
				
				if (colObj.PartOfPrimaryKey)
					valueOfReturnFlag.addToPrimaryKeyConstraint();
				if (colObj.PartOfForeignKey)
				{
					// Foreign key membership is matched by key name: each model key listing this
					// column is looked up on the target table under the same name.
					IForeignKeyConstraint[] fks = colObj.ForeignKeyConstraints;
					bool[] bFound = new bool[fks.Length];
					for (int i = 0; i < fks.Length; i++)
					{
						bFound[i] = false;
						IColumn[] cols = fks[i].Columns;
						for (System.Int32 ccol = 0; ccol < cols.Length; ccol++)
						{
							if (cols[ccol].getName().Equals(colObj.getName()))
							{
								bFound[i] = true;
								break;
							}
						}
					}
					// A target key gets the new column only when its column list does not already
					// name it, so this path does not add a column the key already lists.
					for (int i = 0; i < bFound.Length; i++)
					{
						if (bFound[i])
						{
							bool bFoundCol = false;
							IForeignKeyConstraint f = t2.getForeignKeyConstraint(fks[i].getName());
							IColumn[] tmpCols = null;
							if (f != null)
								tmpCols = f.Columns;
							if (tmpCols != null)
							{
								for (System.Int32 tc = 0; tc < tmpCols.Length; tc++)
								{
									if (colObj.getName().Equals(tmpCols[tc].getName()))
									{
										bFoundCol = true;
										break;
									}
								}
							}
							if ((f != null) && (!bFoundCol))
								valueOfReturnFlag.addToForeignKeyConstraint(f);
						}
					}
				}
			}
			return valueOfReturnFlag;
		}


		
		/// <summary>
		/// Copies the target column into the model: the model table is created through addTable
		/// when missing, an existing model column with the item's name is removed, and the copy
		/// then rejoins the primary key and the same-named model foreign keys before the model is
		/// committed.
		/// </summary>
		private bool addColumn(ISyncItem si)
		{
			bool valueOfReturnFlag = true;
			IColumn s_col = getTargetColumn(si);
			
			if (s_col == null)
			{
				valueOfReturnFlag = false;
				return valueOfReturnFlag;
			}
			ITable t_tbl = getTargetTable(si);
			if (t_tbl == null)
			{
				valueOfReturnFlag = false;
				return valueOfReturnFlag;
			}
			
			ITable d_tbl = executive.Service.DataModel.FocalSchema.getTable(si.TableName);
			if (d_tbl == null)
			{
				if (!addTable(si))
				{
					valueOfReturnFlag = false;
					return valueOfReturnFlag;
				}
				d_tbl = executive.Service.DataModel.FocalSchema.getTable(t_tbl.getName());
			}
			
			IColumn removeCol = d_tbl.getColumn(si.Name);
			if (removeCol != null)
			{
				d_tbl.removeColumn(si.Name);
				try
				{
					// Setting ShortenName before setName keeps the database name: a target column
					// CUST_NM with item name CustomerName ends up named CustomerName with short
					// name CUST_NM. A namespace conflict is ignored and the column keeps its
					// database name.
					s_col.ShortenName = s_col.getName();
					s_col.setName(si.Name);
				}
				catch (com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.ElementNamespaceConflictException ee)
				{
				}
			}
			
			
			IColumn newCol = d_tbl.addColumnLike(s_col);
			
			// Primary key membership follows the target column; the copy joins the model table's
			// key.
			if (s_col.PartOfPrimaryKey)
				newCol.addToPrimaryKeyConstraint();
			if (s_col.PartOfForeignKey)
			{
				IForeignKeyConstraint[] fks = s_col.ForeignKeyConstraints;
				bool[] bFound = new bool[fks.Length];
				for (int i = 0; i < fks.Length; i++)
				{
					bFound[i] = false;
					IColumn[] cols = fks[i].Columns;
					for (System.Int32 ccol = 0; ccol < cols.Length; ccol++)
					{
						if (cols[ccol].getName().Equals(s_col.getName()))
						{
							bFound[i] = true;
							break;
						}
					}
				}
				for (int i = 0; i < bFound.Length; i++)
				{
					if (bFound[i])
					{
						// Only model keys already present under the target key's name receive the
						// column; missing ones are passed over.
						IForeignKeyConstraint f = d_tbl.getForeignKeyConstraint(fks[i].getName());
						if (f != null)
							newCol.addToForeignKeyConstraint(f);
					}
				}
			}
			
			executive.Service.commitDataModel();
			
			return valueOfReturnFlag;
		}
		
		
		/// <summary>
		/// Prefers the database name in DBValue and falls back to the item Name when DBValue is
		/// null.
		/// </summary>
		private ICheckConstraint deleteDBCheckConstraint(ISyncItem si)
		{
			ICheckConstraint valueOfReturnFlag = null;
			ITable t = getTargetTable(si);
			if (t == null)
				return valueOfReturnFlag;
			String name = si.DBValue;
			if (name != null)
				valueOfReturnFlag = t.removeCheckConstraint(name);
			else
				valueOfReturnFlag = t.removeCheckConstraint(si.Name);
            
			return valueOfReturnFlag;
		}
		
		/// <summary>
		/// Removes the model check constraint named by the item from the model table; false when it
		/// is not found in a focused schema.
		/// </summary>
		private bool deleteCheckConstraint(ISyncItem si)
		{
			bool valueOfReturnFlag = true;
			if (executive.Service.DataModel.schemaHasFocus())
			{
				ICheckConstraint ccObj;
				ccObj = executive.Service.DataModel.FocalSchema.getTable(si.TableName).removeCheckConstraint(si.Name);
				if (ccObj == null)
					valueOfReturnFlag = false;
			}
			return valueOfReturnFlag;
		}
		
		
		/// <summary>
		/// When findConstraintDifferenceOnlyOnName says the two sides differ only in name, the
		/// target constraint named DBValue is just renamed to DMValue. Otherwise the model
		/// constraint is copied: a matching target constraint, or one named DBValue, is removed
		/// first, then the copy takes condition, comment and deferral settings.
		/// </summary>
		private ICheckConstraint addDBCheckConstraint(ISyncItem si)
		{
			ICheckConstraint valueOfReturnFlag = null;
			
			if (findConstraintDifferenceOnlyOnName(si))
			{
				valueOfReturnFlag = getTargetTable(si).getCheckConstraint(si.DBValue);
				try
				{
					if (valueOfReturnFlag != null)
						valueOfReturnFlag.setName(si.DMValue);
				}
				catch (ElementNamespaceConflictException e)
				{
					Console.Error.WriteLine(e.Message);
				}
				return valueOfReturnFlag;
			}
			
			ITable t = null;
			
			if (executive.Service.DataModel.schemaHasFocus())
			{
				ICheckConstraint cc = executive.Service.DataModel.FocalSchema.getTable(si.TableName).getCheckConstraint(si.Name);
				if (cc == null)
					return valueOfReturnFlag;
				
				t = getTargetTable(si);
			    // The target constraint is looked up under the model constraint's name before
			    // falling back to DBValue.
			    if (t != null)
				    valueOfReturnFlag = t.getCheckConstraint(cc.getName());
				    
				if (valueOfReturnFlag != null)
				{
    				if (t != null)            
                        t.removeCheckConstraint(valueOfReturnFlag.getName());
				}
				else
				{
					String ccName = si.DBValue;
					if (ccName != null)
						t.removeCheckConstraint(ccName);
				}
				
				valueOfReturnFlag = t.addCheckConstraintLike(cc);
				try
				{
					if (!(cc.InvariantCondition.Equals("")))
						valueOfReturnFlag.InvariantCondition = cc.InvariantCondition;
				}
				catch (InvariantConditionParseException e)
				{
					// When the condition does not parse, the new constraint is returned as it
					// stands, without comment or deferral settings.
					return valueOfReturnFlag;
				}
				
				if (!(cc.getComment().Equals("")))
					valueOfReturnFlag.setComment(cc.getComment());
				
				if (cc.Deferrable)
					valueOfReturnFlag.setAsDeferrable();
				else
					valueOfReturnFlag.setAsNonDeferrable();
				
				if (cc.InitiallyDeferred)
					valueOfReturnFlag.setAsInitiallyDeferred();
				else
					valueOfReturnFlag.setAsNotInitiallyDeferred();
				
			}
			return valueOfReturnFlag;
		}
		
		
		/// <summary>
		/// Model-side twin of addDBCheckConstraint. The rename shortcut renames the model
		/// constraint named DMValue to DBValue and commits. Otherwise the model constraint named
		/// DMValue is removed, the target constraint found by DBValue or Name is renamed to the
		/// model's name, and a new model constraint under that name takes condition, comment and
		/// deferral before the commit.
		/// </summary>
		private bool addDMCheckConstraint(ISyncItem si)
		{
			bool valueOfReturnFlag = true;
			
			ICheckConstraint cObj = null;
			
			if (findConstraintDifferenceOnlyOnName(si))
			{
				cObj = executive.Service.DataModel.FocalSchema.getTable(si.TableName).getCheckConstraint(si.DMValue);
				try
				{
					if (cObj != null)
						cObj.setName(si.DBValue);
				}
				catch (com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.ElementNamespaceConflictException ve)
				{
					Console.Error.WriteLine(ve.Message);
				}
				executive.Service.commitDataModel();
				return valueOfReturnFlag;
			}
			
			ISchema schema = TargetSchema;
			
			if (schema == null)
			{
				valueOfReturnFlag = false;
				return valueOfReturnFlag;
			}
			// The target table is looked up by full name first and by shortened name second.
			ITable origTable = schema.getTable(si.TableName);
			if (origTable == null)
				origTable = schema.getTable(si.ShortenTableName);
			
			if (origTable == null)
			{
				valueOfReturnFlag = false;
				return valueOfReturnFlag;
			}

            String cName = si.DMValue;
            if (cName != null)
			{
                ICheckConstraint cc1 = executive.Service.DataModel.FocalSchema.getTable(si.TableName).removeCheckConstraint(cName);
				if (cc1 != null)
					executive.Service.commitDataModel();
			}
			
			// The target constraint is found by DBValue when given, else by the item Name.
			ICheckConstraint origCC = origTable.getCheckConstraint((si.DBValue != null)?si.DBValue:si.Name);
			if (origCC == null)
			{
				valueOfReturnFlag = false;
				return valueOfReturnFlag;
			}
			
			if (cName != null)
			{
				try
				{
					// Renaming the target constraint lets the new model constraint carry the
					// model's name, with the item's Name kept as short name. A namespace conflict
					// is ignored and the database name is kept.
					origCC.ShortenName = si.Name;
					origCC.setName(cName);
				}
				catch (com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.ElementNamespaceConflictException ve)
				{
				}
			}
			
			// The new model constraint takes the target constraint's current name, which is the
			// model name after the rename above when DMValue was given.
			cObj = executive.Service.DataModel.FocalSchema.getTable(si.TableName).addCheckConstraint(origCC.getName());
			try
			{
				if (!(origCC.InvariantCondition.Equals("")))
					cObj.InvariantCondition = origCC.InvariantCondition;
			}
			catch (com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.InvariantConditionParseException ie)
			{
				// A condition that does not parse ends the method with false before comment,
				// deferral and commit are applied.
				valueOfReturnFlag = false;
				return valueOfReturnFlag;
			}
			if (!(origCC.getComment().Equals("")))
				cObj.setComment(origCC.getComment());
			
			if (origCC.Deferrable)
				cObj.setAsDeferrable();
			else
				cObj.setAsNonDeferrable();
			if (origCC.InitiallyDeferred)
				cObj.setAsInitiallyDeferred();
			else
				cObj.setAsNotInitiallyDeferred();
			
			executive.Service.commitDataModel();

            return valueOfReturnFlag;
		}
		
		
		/// <summary>
		/// Removes the target foreign key by the item's Name.
		/// </summary>
		private IForeignKeyConstraint deleteDBFKConstraint(ISyncItem si)
		{
			IForeignKeyConstraint valueOfReturnFlag = null;
			
			ITable t = getTargetTable(si);
			if (t == null)
				return valueOfReturnFlag;
			valueOfReturnFlag = t.removeForeignKeyConstraint(si.Name);
			
			return valueOfReturnFlag;
		}
		
		
		private bool deleteFKConstraint(ISyncItem si)
		{
			bool valueOfReturnFlag = true;
			if (executive.Service.DataModel.schemaHasFocus())
			{
				IForeignKeyConstraint fcObj = executive.Service.DataModel.FocalSchema.getTable(si.TableName).removeForeignKeyConstraint((System.String) si.Name);
				if (fcObj == null)
					valueOfReturnFlag = false;
			}
			return valueOfReturnFlag;
		}
		
		/// <summary>
		/// After the rename shortcut, validateDBFKTableAndRefTableForExport must pass, and it also
		/// adds missing child columns to the target table. The target key named by the item, or
		/// else by DBValue, is removed, and the model key is rebuilt on the target table.
		/// </summary>
		private IForeignKeyConstraint addDBFKConstraint(ISyncItem si)
		{
			IForeignKeyConstraint valueOfReturnFlag = null;
			
			if (findConstraintDifferenceOnlyOnName(si))
			{
			    valueOfReturnFlag = getTargetTable(si).getForeignKeyConstraint(si.DBValue);
				try
				{
					if (valueOfReturnFlag != null)
					    valueOfReturnFlag.setName(si.DMValue);
				}
				catch (ElementNamespaceConflictException e)
				{
					Console.Error.WriteLine(e.Message);
				}
				return valueOfReturnFlag;
			}
			
			if (!validateDBFKTableAndRefTableForExport(si))
				return valueOfReturnFlag;

            IForeignKeyConstraint dmObj = null;
			// An existing target key with the item Name is removed, and a failed removal returns
			// null; without one, a key named DBValue is removed when DBValue is given.
			dmObj = getTargetTable(si).getForeignKeyConstraint(si.Name);
			if (dmObj != null)
			{
				dmObj = getTargetTable(si).removeForeignKeyConstraint(si.Name);
				if (dmObj == null)
					return valueOfReturnFlag;
			}
			else
			{
				String dbValue = si.DBValue;
				if (dbValue != null)
					dmObj = getTargetTable(si).removeForeignKeyConstraint(dbValue);
			}
			
			ITable t = getSourceTable(si);
			if (t == null)
				return valueOfReturnFlag;
			IForeignKeyConstraint fObj = t.getForeignKeyConstraint(si.Name);
			// The target table is found by the model table's full name first, then by its short
			// name.
			ITable newTbl = TargetSchema.getTable(t.getName());
			if(newTbl == null)
				newTbl = TargetSchema.getTable(t.ShortenName);
			valueOfReturnFlag = (addDBForeignKeyConstraint(TargetSchema, newTbl, fObj));
			return valueOfReturnFlag;
		}
		
		/// <summary>
		/// True only when both values are present and some item anywhere in syncItems, named like
		/// either value, has the undefined attribute type. For DMValue PK_A, DBValue PK_B and an
		/// undefined item named PK_B the result is true, and the callers then only rename.
		/// </summary>
		private bool findConstraintDifferenceOnlyOnName(ISyncItem si)
		{
			bool valueOfReturnFlag = false;
			String oldName = si.DMValue;
			String newName = si.DBValue;
			if (oldName != null && newName != null)
			{
				for (int i = 0; i < syncItems.Length; i++)
				{
					if (syncItems[i].Name.Equals(oldName) || syncItems[i].Name.Equals(newName))
					{
						if (syncItems[i].AttributeType == IXMLConstants_Fields.ATTRIBUTE_UNDEFINED)
						{
							valueOfReturnFlag = true;
							break;
						}
					}
				}
			}
			return valueOfReturnFlag;
		}
		
		
		
		/// <summary>
		/// After the rename shortcut, and only with a focused schema, the import must validate;
		/// validation also adds missing columns to the model table and commits them. An existing
		/// model key named like the item is removed and committed, then the target key is rebuilt
		/// on the model table and the model committed.
		/// </summary>
		private bool addDMFKConstraint(ISyncItem si)
		{
			bool valueOfReturnFlag = true;
			
			IForeignKeyConstraint f = null;
			
			
			if (findConstraintDifferenceOnlyOnName(si))
			{
			    f = executive.Service.DataModel.FocalSchema.getTable(si.TableName).getForeignKeyConstraint(si.DMValue);
				try
				{
					if (f != null)
					f.setName(si.DBValue);
				}
				catch (ElementNamespaceConflictException e)
				{
					Console.Error.WriteLine(e.Message);
				}
				executive.Service.commitDataModel();
				return valueOfReturnFlag;
			}

			if (executive.Service.DataModel.schemaHasFocus())
			{
				if (!validateDMFKTableAndRefTableForImport(si))
				{
					valueOfReturnFlag = false;
					return valueOfReturnFlag;
				}

                String fName;
                // An existing model key with the item Name is removed and committed before the
                // rebuild, so the rebuilt key can take that name.
                if (executive.Service.DataModel.FocalSchema.getTable(si.TableName).containsForeignKeyConstraint(si.Name))
				{
                    f = executive.Service.DataModel.FocalSchema.getTable(si.TableName).getForeignKeyConstraint(si.Name);
				    if (f != null)
				    {
					    f = executive.Service.DataModel.FocalSchema.getTable(si.TableName).removeForeignKeyConstraint(si.Name);
					    if (f != null)
						    executive.Service.commitDataModel();
				    }
				    else
				    {
					    fName = si.DMValue;
					    f = executive.Service.DataModel.FocalSchema.getTable(si.TableName).removeForeignKeyConstraint(fName);
					    if (f != null)
						    executive.Service.commitDataModel();
				    }
				}

				ITable origTable = getTargetTable(si);
				if (origTable == null)
				{
					valueOfReturnFlag = false;
					return valueOfReturnFlag;
				}
				
				IForeignKeyConstraint origFC = origTable.getForeignKeyConstraint(si.Name);
				
				ISchema s = executive.Service.DataModel.FocalSchema;
				// lookupNameBy maps the target table's name to the model's name before the model
				// table is fetched.
				ITable reTable = s.getTable(s.ShortenNameMap.lookupNameBy((System.String) origTable.getName()));
				
				addDMForeignKeyConstraint(s, reTable, origFC);
				executive.Service.commitDataModel();
			}
			return valueOfReturnFlag;
		}
		
		/// <summary>
		/// Follows the key's relationship to the referenced primary or unique key and returns its
		/// owning table's name, or an empty string when the referenced key is neither.
		/// </summary>
		private System.String getParentTableName(IForeignKeyConstraint fkc)
		{
			IRelationship r = fkc.getRelationship();
			IUniqueConstraint p = r.getUniqueConstraint();
			System.String parentTableName = "";
			if (p.isPrimaryKeyConstraint())
			{
				com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.IPrimaryKeyConstraint pkc = (IPrimaryKeyConstraint) p;
				parentTableName = pkc.OwningTable.getName();
			}
			else if (p.UniqueConstraint)
			{
				IUniqueKeyConstraint ukc = (IUniqueKeyConstraint) p;
				parentTableName = ukc.OwningTable.getName();
			}
			
			return parentTableName;
		}
		
		/// <summary>
		/// Same walk as getParentTableName, returning the table itself, or null when the referenced
		/// key is neither kind.
		/// </summary>
		private ITable getParentTable(IForeignKeyConstraint fkc)
		{
			IRelationship r = fkc.getRelationship();
			IUniqueConstraint p = r.getUniqueConstraint();
			ITable parentTable = null;
			if (p.isPrimaryKeyConstraint())
			{
				IPrimaryKeyConstraint pkc = (IPrimaryKeyConstraint) p;
				parentTable = pkc.OwningTable;
			}
			else if (p.UniqueConstraint)
			{
				IUniqueKeyConstraint ukc = (IUniqueKeyConstraint) p;
				parentTable = ukc.OwningTable;
			}
			
			return parentTable;
		}
		
		/// <summary>
		/// Rebuilds a database foreign key on a model table: the parent is resolved through the
		/// schema's short-name map, the referenced key's columns are renamed to model names, the
		/// model parent's unique constraint is found by those columns, and the new key takes
		/// comment, deferral, relationship comment, referential rules, role name and insert
		/// restriction from the database key.
		/// </summary>
		private IForeignKeyConstraint addDMForeignKeyConstraint(ISchema schema, ITable dm_table, IForeignKeyConstraint fkConstraintDB)
		{
			System.String name = fkConstraintDB.getName();

			// The parent's database name is mapped to its model name through the schema map below.
			System.String tbl = getParentTable(fkConstraintDB).getName();
			System.String comment = null;
			IColumn[] cols = fkConstraintDB.Columns;
            comment = fkConstraintDB.OwningTable.getName();
			System.String rnComment = null;
			rnComment = fkConstraintDB.getRelationship().getName();
			
			ITable newTbl = schema.getTable(schema.ShortenNameMap.lookupNameBy(tbl));
			sbyte purdac = 1;
			sbyte purduc = 1;
			
			IRelationship r = fkConstraintDB.getRelationship();
			IUniqueConstraint uc = r.getUniqueConstraint();
			
			IColumn[] primCols = null;
			if (uc.isPrimaryKeyConstraint())
			{
				IPrimaryKeyConstraint pkb = (IPrimaryKeyConstraint) uc;
				primCols = pkb.Columns;
			}
			else if (uc.UniqueConstraint)
			{
				IUniqueKeyConstraint ukb = (IUniqueKeyConstraint) uc;
				primCols = ukb.Columns;
			}
			
			// Child column names are saved before the referenced columns are renamed, so the loop
			// further down can detect any child column whose name changed in between.
			System.String[] colNames = new System.String[cols.Length];
			for (int i = 0; i < colNames.Length; i++)
				colNames[i] = cols[i].getName();
			
			for (int i = 0; i < primCols.Length; i++)
			{
				try
				{
					System.String pShort = primCols[i].getName();
					// A referenced column CUST_ID that the parent's map resolves to CustomerId is
					// renamed CustomerId with short name CUST_ID; when the map returns the same
					// name nothing changes. Conflicts are ignored.
					System.String pLong = newTbl.ShortenNameMap.lookupNameBy(pShort);
					if (!pShort.Equals(pLong))
					{
						primCols[i].ShortenName = pShort;
						primCols[i].setName(pLong);
					}
				}
				catch (ElementNamespaceConflictException ee)
				{
				}
			}
			
			for (int i = 0; i < cols.Length; i++)
			{
				try
				{
					// A child column renamed in between is given its saved name back, and that
					// name also becomes its short name.
					if (!colNames[i].Equals(cols[i].getName()))
					{
						cols[i].ShortenName = colNames[i];
						cols[i].setName(colNames[i]);
					}
				}
				catch (ElementNamespaceConflictException ee)
				{
				}
			}
			
			// The model parent's unique constraint is found by the renamed referenced columns,
			// which is why the renaming comes first.
			IUniqueConstraint uniCon = newTbl.getUniqueConstraint(primCols);
			IForeignKeyConstraint fkConstraintDM = dm_table.addForeignKeyConstraint(name, uniCon, cols);
			
			
			
			System.String tmpComment = fkConstraintDB.getComment();
			if (tmpComment != null)
				fkConstraintDM.setComment(tmpComment);
			if (fkConstraintDB.InitiallyDeferred)
				fkConstraintDM.setAsInitiallyDeferred();
			else
				fkConstraintDM.setAsNotInitiallyDeferred();
			
			if (fkConstraintDB.Deferrable)
				fkConstraintDM.setAsDeferrable();
			else
				fkConstraintDM.setAsNonDeferrable();
			
			
			IRelationship r2 = fkConstraintDM.getRelationship(); 
			
			
			tmpComment = r.getComment();
			if (tmpComment != null)
				r2.setComment(tmpComment);
			
			// Delete and update rules are copied from the database relationship; the initial
			// values of 1 are overwritten here before they are used.
			purduc = r.ReferentialIntegrityDeleteRuleType;
			
			purdac = r.ReferentialIntegrityUpdateRuleType;
			
			
			if (tmpComment != null)
				r2.setComment(tmpComment);
			r2.ReferentialIntegrityUpdateRuleType = purdac;
			r2.ReferentialIntegrityDeleteRuleType = purduc;
			
			System.String tmpName = r.getReferenceConstraintRoleName();
			if (tmpName != null)
				r2.setReferenceConstraintRoleName(tmpName);
			
			System.String tmpRestrict = r.ReferentialIntegrityInsertRestrictionName;
			if (tmpRestrict != null)
				r2.ReferentialIntegrityInsertRestrictionName = tmpRestrict;

			return fkConstraintDM;
		}
		
		/// <summary>
		/// Target-side twin of addDMForeignKeyConstraint: the parent is found in the target schema
		/// by the model parent's short name, columns are used as they are, and the new key takes
		/// the model key's short name along with the same settings.
		/// </summary>
		private IForeignKeyConstraint addDBForeignKeyConstraint(ISchema schema, ITable tableDB, IForeignKeyConstraint fkConstraintDM)
		{
			System.String name = fkConstraintDM.getName();

			// The model parent's short name is the name the target schema knows it by.
			System.String tbl = getParentTable(fkConstraintDM).ShortenName;
			System.String comment = null;
			IColumn[] cols = fkConstraintDM.Columns;
            comment = fkConstraintDM.OwningTable.getName();
			System.String rnComment = null;
			rnComment = fkConstraintDM.getRelationship().getName();
			
			ITable newTbl = schema.getTable(tbl);
			sbyte purdac = 1;
			sbyte purduc = 1;
			
			IRelationship r = fkConstraintDM.getRelationship();
			IUniqueConstraint uc = r.getUniqueConstraint();
			
			IColumn[] primCols = null;
			if (uc.isPrimaryKeyConstraint())
			{
				IPrimaryKeyConstraint pkb = (IPrimaryKeyConstraint) uc;
				primCols = pkb.Columns;
			}
			else if (uc.UniqueConstraint)
			{
				IUniqueKeyConstraint ukb = (IUniqueKeyConstraint) uc;
				primCols = ukb.Columns;
			}
			
			
			// The target parent's unique constraint is matched by the model's referenced columns
			// as they are, without renaming.
			IUniqueConstraint uniCon = newTbl.getUniqueConstraint(primCols);

			IForeignKeyConstraint fkConstraintDB = tableDB.addForeignKeyConstraint(name, uniCon, cols);
			// The target key keeps the model key's short name.
			fkConstraintDB.ShortenName = fkConstraintDM.ShortenName;
			
			System.String tmpComment = fkConstraintDM.getComment();
			if (tmpComment != null)
				fkConstraintDB.setComment(tmpComment);
			if (fkConstraintDM.InitiallyDeferred)
				fkConstraintDB.setAsInitiallyDeferred();
			else
				fkConstraintDB.setAsNotInitiallyDeferred();
			
			if (fkConstraintDM.Deferrable)
				fkConstraintDB.setAsDeferrable();
			else
				fkConstraintDB.setAsNonDeferrable();
			
			
			IRelationship r2 =  fkConstraintDB.getRelationship();
			
			tmpComment = r.getComment();
			if (tmpComment != null)
				r2.setComment(tmpComment);
			
			purduc = r.ReferentialIntegrityDeleteRuleType;
			
			purdac = r.ReferentialIntegrityUpdateRuleType;
			
			
			if (tmpComment != null)
				r2.setComment(tmpComment);
			r2.ReferentialIntegrityUpdateRuleType = purdac;
			r2.ReferentialIntegrityDeleteRuleType = purduc;
			
			System.String tmpName = r.getReferenceConstraintRoleName();
			if (tmpName != null)
				r2.setReferenceConstraintRoleName(tmpName);
			
			System.String tmpRestrict = r.ReferentialIntegrityInsertRestrictionName;
			if (tmpRestrict != null)
				r2.ReferentialIntegrityInsertRestrictionName = tmpRestrict;
			
			return fkConstraintDB;
		}

		/// <summary>
		/// Besides checking, this adds to the target table a copy of every listed column it lacks;
		/// false when the target table is missing or a copy returns null, stopping at that column.
		/// </summary>
		private bool columnsInDBTable(IColumn[] columns, ISyncItem si)
		{
			bool valueOfReturnFlag = true;
			ITable t = getTargetTable(si);
			if (t != null)
			{
				for (int i = 0; i < columns.Length; i++)
				{
					IColumn c = t.getColumn(columns[i].getName());
					if (c == null)
					{
						IColumn tempCol = t.addColumnLike(columns[i]);
						if (tempCol == null)
						{
							valueOfReturnFlag = false;
							break;
						}
					}
				}
			}
			else
				valueOfReturnFlag = false;
			
			return valueOfReturnFlag;
		}
		
		/// <summary>
		/// Model-side twin of columnsInDBTable: names are translated through the model table's
		/// short-name map before the lookup, and each added column is committed at once.
		/// </summary>
		private bool columnsInDMTable(IColumn[] columns, ISyncItem si)
		{
			bool valueOfReturnFlag = true;
			ITable t = getSourceTable(si);
			if (t != null)
			{
				for (int i = 0; i < columns.Length; i++)
				{
					System.String shortName = t.ShortenNameMap.lookupNameBy(columns[i].getName());
					IColumn c = t.getColumn(shortName);
					if (c == null)
					{
						IColumn tempCol = t.addColumnLike(columns[i]);
						if (tempCol == null)
						{
							valueOfReturnFlag = false;
							break;
						}
						else
							executive.Service.commitDataModel();
					}
				}
			}
			else
				valueOfReturnFlag = false;
			
			return valueOfReturnFlag;
		}
		
		/// <summary>
		/// A pure check: true when the target table exists and holds every referenced column under
		/// its mapped name; nothing is added.
		/// </summary>
		private bool columnsInDBReferencedTable(IColumn[] columns, System.String tableName)
		{
			bool valueOfReturnFlag = true;
			ITable t = TargetSchema.getTable(tableName);
			if (t != null)
			{
				for (int i = 0; i < columns.Length; i++)
				{
					System.String shortName = t.ShortenNameMap.lookupNameBy(columns[i].getName());
					IColumn c = t.getColumn(shortName);
					if (c == null)
					{
						valueOfReturnFlag = false;
						break;
					}
				}
			}
			else
				valueOfReturnFlag = false;
			
			return valueOfReturnFlag;
		}
		
		/// <summary>
		/// Like columnsInDBReferencedTable but on the model, with the table name translated through
		/// the schema's short-name map first.
		/// </summary>
		private bool columnsInDMReferencedTable(IColumn[] columns, System.String tableName)
		{
			bool valueOfReturnFlag = true;
			ISchema schema = executive.Service.DataModel.FocalSchema;

            tableName = schema.ShortenNameMap.lookupNameBy(tableName);
			ITable t = schema.getTable(tableName);

            if (t != null)
			{
				for (int i = 0; i < columns.Length; i++)
				{
					System.String shortName = t.ShortenNameMap.lookupNameBy(columns[i].getName());
					IColumn c = t.getColumn(shortName);
					if (c == null)
					{
						valueOfReturnFlag = false;
						break;
					}
				}
			}
			else
				valueOfReturnFlag = false;
			
			return valueOfReturnFlag;
		}

		/// <summary>
		/// Checks, for export, the model foreign key named by the item: its child columns must be
		/// present in the target table, being added if missing, and the referenced table, looked up
		/// by short name, must hold every referenced column.
		/// </summary>
		private bool validateDBFKTableAndRefTableForExport(ISyncItem si)
		{
			bool valueOfReturnFlag = true;
			ITable sbj = getSourceTable(si);
			if (sbj == null)
			{
				valueOfReturnFlag = false;
				return valueOfReturnFlag;
			}
			IForeignKeyConstraint fkc = sbj.getForeignKeyConstraint(si.Name);
			if (fkc == null)
			{
				valueOfReturnFlag = false;
				return valueOfReturnFlag;
			}
			IColumn[] colAry = fkc.Columns;
			
			if (!columnsInDBTable(colAry, si))
			{
				valueOfReturnFlag = false;
				return valueOfReturnFlag;
			}
			
			IRelationship r = fkc.getRelationship();
			IUniqueConstraint u = r.getUniqueConstraint();
			System.String refTableName = "";
			IColumn[] refColAry = null;
			if (u.isPrimaryKeyConstraint())
			{
				IPrimaryKeyConstraint pkc = (IPrimaryKeyConstraint) u;
				refColAry = pkc.Columns;
				// Referenced tables are found in the target by the model table's short name.
				refTableName = pkc.OwningTable.ShortenName;
			}
			else if (u.UniqueConstraint)
			{
				IUniqueKeyConstraint ukc = (IUniqueKeyConstraint) u;
				refColAry = ukc.Columns;
				refTableName = ukc.OwningTable.ShortenName;
			}
			
			ITable refTable = TargetSchema.getTable(refTableName);
			if (refTable == null)
			{
				valueOfReturnFlag = false;
				return valueOfReturnFlag;
			}
			
			if (!columnsInDBReferencedTable(refColAry, refTableName))
			{
				valueOfReturnFlag = false;
				return valueOfReturnFlag;
			}
			
			return valueOfReturnFlag;
		}

		/// <summary>
		/// Import counterpart of validateDBFKTableAndRefTableForExport: reads the target key, adds
		/// missing child columns to the model table, and checks the referenced table under its
		/// model name.
		/// </summary>
		private bool validateDMFKTableAndRefTableForImport(ISyncItem si)
		{
			bool valueOfReturnFlag = true;
			ITable sbj = getTargetTable(si);
			if (sbj == null)
			{
				valueOfReturnFlag = false;
				return valueOfReturnFlag;
			}
			IForeignKeyConstraint fkc = sbj.getForeignKeyConstraint(si.Name);
			if (fkc == null)
			{
				valueOfReturnFlag = false;
				return valueOfReturnFlag;
			}
			IColumn[] colAry = fkc.Columns;
			if (!columnsInDMTable(colAry, si))
			{
				valueOfReturnFlag = false;
				return valueOfReturnFlag;
			}
			
			IRelationship r = fkc.getRelationship();
			IUniqueConstraint u = r.getUniqueConstraint();
			System.String refTableName = "";
			IColumn[] refColAry = null;
			if (u.isPrimaryKeyConstraint())
			{
				IPrimaryKeyConstraint pkc = (IPrimaryKeyConstraint) u;
				refColAry = pkc.Columns;
				refTableName = pkc.OwningTable.getName();
			}
			else if (u.UniqueConstraint)
			{
				IUniqueKeyConstraint ukc = (IUniqueKeyConstraint) u;
				refColAry = ukc.Columns;
				refTableName = ukc.OwningTable.getName();
			}
			ISchema schema = executive.Service.DataModel.FocalSchema;
			// The referenced table's target name is mapped to the model name through the schema
			// map before the lookup.
			refTableName = schema.ShortenNameMap.lookupNameBy(refTableName);
			
			ITable refTable = schema.getTable(refTableName);
			if (refTable == null)
			{
				valueOfReturnFlag = false;
				return valueOfReturnFlag;
			}
			
			if (!columnsInDMReferencedTable(refColAry, refTableName))
			{
				valueOfReturnFlag = false;
				return valueOfReturnFlag;
			}
			
			return valueOfReturnFlag;
		}

		/// <summary>
		/// Removes the target table's primary key whatever its name; null when the table or key is
		/// missing.
		/// </summary>
		private IPrimaryKeyConstraint deleteDBPKConstraint(ISyncItem si)
		{
			IPrimaryKeyConstraint valueOfReturnFlag = null;
			
			ITable t = getTargetTable(si);
			if (t == null || !t.containsPrimaryKeyConstraint())
				return valueOfReturnFlag;
			
			valueOfReturnFlag = t.removePrimaryKeyConstraint();
			
			return valueOfReturnFlag;
		}
		
		/// <summary>
		/// Removes the model primary key only when its name equals the item Name; a different name
		/// leaves it and still returns true, while a table without a key returns false.
		/// </summary>
		private bool deletePKConstraint(ISyncItem si)
		{
			bool valueOfReturnFlag = true;
			if (executive.Service.DataModel.schemaHasFocus())
			{
				if (executive.Service.DataModel.FocalSchema.getTable(si.TableName).containsPrimaryKeyConstraint())
				{
					IPrimaryKeyConstraint pObj = executive.Service.DataModel.FocalSchema.getTable(si.TableName).PrimaryKeyConstraint;
					if (pObj != null && si.Name.Equals(pObj.getName()))
					{
						pObj = executive.Service.DataModel.FocalSchema.getTable(si.TableName).removePrimaryKeyConstraint();
						if (pObj == null)
							valueOfReturnFlag = false;
					}
				}
				else
					valueOfReturnFlag = false;
			}
			return valueOfReturnFlag;
		}
		
		/// <summary>
		/// For each column named in DMValue, taken from the model table, the target either gains a
		/// copy joined to the target keys that share names with the model column's keys, or its
		/// existing column joins each such key not already listing it.
		/// </summary>
		private bool addDBFKConstraintColumnList(ISyncItem si)
		{
			bool valueOfReturnFlag = true;
			
			ITable t = getTargetTable(si);
			ITable s = getSourceTable(si);
			
			if ((t == null) || (s == null))
			{
				valueOfReturnFlag = false;
				return valueOfReturnFlag;
			}
			
			System.String[] columns = parseColumnNameFromColumnList(si.DMValue);
			for (int i = 0; i < columns.Length; i++)
			{
				IColumn c = s.getColumn(columns[i]);
				if (t.getColumn(c.getName()) == null)
				{
					IColumn nc = t.addColumnLike(c);
					
					IForeignKeyConstraint[] fks = c.ForeignKeyConstraints;
					for (System.Int32 fk = 0; fk < fks.Length; fk++)
					{
						IForeignKeyConstraint nfk = t.getForeignKeyConstraint(fks[fk].getName());
						if (nfk != null)
							nc.addToForeignKeyConstraint(nfk);
					}
				}
				else
				{
					IColumn tmpCol = t.getColumn(c.getName());
					if (tmpCol != null)
					{
						IForeignKeyConstraint[] fks = c.ForeignKeyConstraints;
						for (System.Int32 fk = 0; fk < fks.Length; fk++)
						{
							IForeignKeyConstraint nfk = t.getForeignKeyConstraint(fks[fk].getName());
							if (nfk != null)
							{
								IColumn[] nfkCols = nfk.Columns;
								bool bFound = false;
								for (System.Int32 fkCol = 0; fkCol < nfkCols.Length; fkCol++)
								{
									if (tmpCol.getName().Equals(nfkCols[fkCol].getName()))
									{
										bFound = true;
										break;
									}
								}
								if (!bFound)
									tmpCol.addToForeignKeyConstraint(nfk);
							}
						}
					}
				}
			}
			
			return valueOfReturnFlag;
		}
		
		/// <summary>
		/// Does nothing when an ADD item for the same table and foreign key exists, since that item
		/// rebuilds the whole key. Otherwise each column in DBValue, taken from the target table,
		/// is copied into or joined to the same-named model keys, then the model is committed.
		/// </summary>
		private bool addDMFKConstraintColumnList(ISyncItem si)
		{
			bool valueOfReturnFlag = true;
			
			if (!hasParentFKConstraintBeenImported(si.TableName, si.Name))
			{
				ITable t = getTargetTable(si);
				ITable s = getSourceTable(si);
				
				if ((t == null) || (s == null))
				{
					valueOfReturnFlag = false;
					return valueOfReturnFlag;
				}
				
				System.String[] columns = parseColumnNameFromColumnList(si.DBValue);
				for (int i = 0; i < columns.Length; i++)
				{
					IColumn c = t.getColumn(columns[i]);
					if (s.getColumn(c.getName()) == null)
					{
						IColumn nc = s.addColumnLike(c);
						
						IForeignKeyConstraint[] fks = c.ForeignKeyConstraints;
						for (System.Int32 fk = 0; fk < fks.Length; fk++)
						{
							IForeignKeyConstraint nfk = s.getForeignKeyConstraint(fks[fk].getName());
							if (nfk != null)
								nc.addToForeignKeyConstraint(nfk);
						}
					}
					else
					{
						IColumn tmpCol = s.getColumn(c.getName());
						if (tmpCol != null)
						{
							IForeignKeyConstraint[] fks = c.ForeignKeyConstraints;
							for (System.Int32 fk = 0; fk < fks.Length; fk++)
							{
								IForeignKeyConstraint nfk = s.getForeignKeyConstraint(fks[fk].getName());
								if (nfk != null)
									tmpCol.addToForeignKeyConstraint(nfk);
							}
						}
					}
				}
				executive.Service.commitDataModel();
			}
			return valueOfReturnFlag;
		}
		
		
		
		/// <summary>
		/// Skipped when a query-equivalent foreign key item with this table and name exists.
		/// Otherwise each model column named in DMValue is found in the target by its short name
		/// and added to the target primary key, copied first when missing.
		/// </summary>
		private bool addDBPKConstraintColumnList(ISyncItem si)
		{
			bool valueOfReturnFlag = true;
			
			if (!hasParentFKConstraintBeenExported(si.TableName, si.Name))
			{
				ITable t = getTargetTable(si);
				ITable s = getSourceTable(si);
				
				if ((t == null) || (s == null))
				{
					valueOfReturnFlag = false;
					return valueOfReturnFlag;
				}
				
				System.String[] columns = parseColumnNameFromColumnList(si.DMValue);
				for (int i = 0; i < columns.Length; i++)
				{
					IColumn c = s.getColumn(columns[i]);
					System.String shortName = (c.ShortenName);
					if (t.getColumn(shortName) == null)
						t.addColumnLike(c).addToPrimaryKeyConstraint();
					else
						t.getColumn(shortName).addToPrimaryKeyConstraint();
				}
			}
			
			return valueOfReturnFlag;
		}
		
		/// <summary>
		/// Each name from DBValue is looked up in the target table directly or by its mapped model
		/// name, and the model column under the mapped name joins the model primary key, being
		/// copied first when missing. The model is committed at the end.
		/// </summary>
		private bool addDMPKConstraintColumnList(ISyncItem si)
		{
			bool valueOfReturnFlag = true;
			
			ITable t = getTargetTable(si);
			ITable s = getSourceTable(si);
			
			if ((t == null) || (s == null))
			{
				valueOfReturnFlag = false;
				return valueOfReturnFlag;
			}
			
			System.String[] columns = parseColumnNameFromColumnList(si.DBValue);
			for (int i = 0; i < columns.Length; i++)
			{
				IColumn c = t.getColumn(columns[i]);
				// The model table's map turns the database column name into the model's name for
				// the model-side lookup.
				System.String shortName = s.ShortenNameMap.lookupNameBy(columns[i]);
				if (c == null)
					c = t.getColumn(shortName);
				
				if (s.getColumn(shortName) == null)
					s.addColumnLike(c).addToPrimaryKeyConstraint();
				else
					s.getColumn(shortName).addToPrimaryKeyConstraint();
			}
			executive.Service.commitDataModel();
			return valueOfReturnFlag;
		}
		
		
		/// <summary>
		/// Each listed target column leaves every foreign key it belongs to, not only the key the
		/// item names.
		/// </summary>
		private bool deleteDBFKConstraintColumnList(ISyncItem si)
		{
			bool valueOfReturnFlag = true;
			ITable t = getTargetTable(si);
			if (t == null)
			{
				valueOfReturnFlag = false;
				return valueOfReturnFlag;
			}
			
			System.String[] columns = parseColumnNameFromColumnList(si.DBValue);
			for (int i = 0; i < columns.Length; i++)
			{
				IColumn c = t.getColumn(columns[i]);
				if (c != null)
				{
					IForeignKeyConstraint[] fks = c.ForeignKeyConstraints;
					for (System.Int32 fk = 0; fk < fks.Length; fk++)
						c.removeFromForeignKeyConstraint(fks[fk]);
				}
			}
			return valueOfReturnFlag;
		}
		
		
		/// <summary>
		/// Model-side twin of deleteDBFKConstraintColumnList using DMValue; a missing model table
		/// returns false.
		/// </summary>
		private bool deleteDMFKConstraintColumnList(ISyncItem si)
		{
			bool valueOfReturnFlag = true;
			if (executive.Service.DataModel.schemaHasFocus())
			{
				System.String[] columns = parseColumnNameFromColumnList(si.DMValue);
				ITable t = executive.Service.DataModel.FocalSchema.getTable(si.TableName);
				if (t == null)
				{
					valueOfReturnFlag = false;
					return valueOfReturnFlag;
				}
				
				for (int i = 0; i < columns.Length; i++)
				{
					IColumn c = t.getColumn(columns[i]);
					if (c != null)
					{
						IForeignKeyConstraint[] fks = c.ForeignKeyConstraints;
						for (System.Int32 fk = 0; fk < fks.Length; fk++)
							c.removeFromForeignKeyConstraint(fks[fk]);
					}
				}
			}
			return valueOfReturnFlag;
		}
		
		
		/// <summary>
		/// Each target column named in DBValue leaves the primary key; names without a column are
		/// skipped.
		/// </summary>
		private bool deleteDBPKConstraintColumnList(ISyncItem si)
		{
			bool valueOfReturnFlag = true;
			ITable t = getTargetTable(si);
			if (t == null)
			{
				valueOfReturnFlag = false;
				return valueOfReturnFlag;
			}
			
			System.String[] columns = parseColumnNameFromColumnList(si.DBValue);
			for (int i = 0; i < columns.Length; i++)
			{
				IColumn c = t.getColumn(columns[i]);
				if (c != null)
				{
					c.removeFromPrimaryKeyConstraint();
				}
			}
			return valueOfReturnFlag;
		}
		
		/// <summary>
		/// Acts only when the model primary key's name equals the item Name; then each column named
		/// in DMValue leaves the key. A table without a key returns false.
		/// </summary>
		private bool deleteDMPKConstraintColumnList(ISyncItem si)
		{
			bool valueOfReturnFlag = true;
			if (executive.Service.DataModel.schemaHasFocus())
			{
				if (executive.Service.DataModel.FocalSchema.getTable(si.TableName).containsPrimaryKeyConstraint())
				{
					IPrimaryKeyConstraint pObj = executive.Service.DataModel.FocalSchema.getTable(si.TableName).PrimaryKeyConstraint;
					if (pObj != null && si.Name.Equals(pObj.getName()))
					{
						System.String[] columns = parseColumnNameFromColumnList(si.DMValue);
						ITable t = executive.Service.DataModel.FocalSchema.getTable(si.TableName);
						if (t == null)
						{
							valueOfReturnFlag = false;
							return valueOfReturnFlag;
						}
						
						for (int i = 0; i < columns.Length; i++)
						{
							IColumn c = t.getColumn(columns[i]);
							if (c != null)
							{
								c.removeFromPrimaryKeyConstraint();
							}
						}
					}
				}
				else
					valueOfReturnFlag = false;
			}
			return valueOfReturnFlag;
		}
		
		/// <summary>
		/// Counts the names first, then takes that many tokens split on the comma-and-space
		/// delimiter. For A, B, C the loop finds separators at 1 and 4, counts 2, and the final
		/// increment makes 3. sourceString must not be null, since it is trimmed first.
		/// </summary>
		protected internal virtual System.String[] parseColumnNameFromColumnList(System.String sourceString)
		{
			SupportClass.Tokenizer st;
			System.String delim = ", ";
			System.Int32 count = 0;
			sourceString = sourceString.Trim();
			System.Int32 offset;
			// A separator ending exactly at the string's end means a single name; a single
			// one-character name also meets this test, since -1 + 2 equals 1.
			if ((sourceString.IndexOf(", ") + 2) == sourceString.Length)
				count = 1;
			else
			{
				offset = 0;
				while (sourceString.IndexOf(", ", offset) != - 1)
				{
					offset = sourceString.IndexOf(", ", offset);
					// Steps one character past each separator so the next search finds the
					// following one; a separator within the last two characters stops the count.
					if (offset + 1 < sourceString.Length - 1)
						offset = offset + 1;
					else
					{
						break;
					}
					count ++;
				}
				count ++;
			}
			System.String[] columns = new System.String[count];
			
			st = new SupportClass.Tokenizer(sourceString, delim);
			for (System.Int32 i = 0; i < count; i++)
			{
				System.String token = st.NextToken();
				columns[i] = token;
			}
			return columns;
		}
		
		/// <summary>
		/// After the rename shortcut, copies the model primary key to the target. Missing key
		/// columns are copied under their short names, the key is created with the item's short
		/// name and, when present, the unique identity; each column then joins it, and comment,
		/// clustering and fill factor are copied.
		/// </summary>
		private IPrimaryKeyConstraint addDBPKConstraint(ISyncItem si)
		{
			IPrimaryKeyConstraint valueOfReturnFlag = null; 
			
			if (findConstraintDifferenceOnlyOnName(si))
			{
				valueOfReturnFlag = getTargetTable(si).PrimaryKeyConstraint;
				try
				{
					if (valueOfReturnFlag != null)
						valueOfReturnFlag.setName(si.DMValue);
				}
				catch (ElementNamespaceConflictException e)
				{
					Console.Error.WriteLine(e.Message);
				}
				return valueOfReturnFlag;
			}
			
			ITable t = getTargetTable(si);
			if (t == null)
				return valueOfReturnFlag;
			
			// The model key comes from the model table found by full TableName.
			IPrimaryKeyConstraint pkc = executive.Service.DataModel.FocalSchema.getTable(si.TableName).PrimaryKeyConstraint;
			if (pkc == null)
				return valueOfReturnFlag;
			
			IColumn[] pkcCols = pkc.Columns;
			IColumn[] tPkcCols = null;
			IPrimaryKeyConstraint tPkc = null;
			
			
			if (t.containsPrimaryKeyConstraint())
				tPkc = t.PrimaryKeyConstraint;
			
			if (tPkc != null)
			{
				tPkcCols = tPkc.Columns;
				// An existing target primary key is dropped when its columns, comment, clustering,
				// fill factor or identity differ. If it matches, it is kept, and no second key is
				// added.
				if ((!columnsEqual(tPkcCols, pkcCols)) || (!pkc.getComment().Equals(tPkc.getComment())) || (pkc.IndexClustered != tPkc.IndexClustered) || (pkc.IndexFillFactor != tPkc.IndexFillFactor) || (pkc.hasUniqueIdentity() != tPkc.hasUniqueIdentity()))
				{
					// If removal of the differing key returns null, nothing is added and null is
					// returned.
					IPrimaryKeyConstraint nkc = t.removePrimaryKeyConstraint();
					if (nkc == null)
						return valueOfReturnFlag;
				}
				else
					return tPkc;
			}
			
			IUniqueIdentity ui = null;
			for (int i = 0; i < pkcCols.Length; i++)
			{
				// An empty or null short name falls back to the full name, so a column with short
				// name CUST_ID is looked up as CUST_ID and one without as its full name.
				System.String colName = pkcCols[i].ShortenName;
				if (colName == null || colName.Equals(""))
					colName = pkcCols[i].getName();
				
				if (t.getColumn(colName) == null)
					t.addColumnLike(pkcCols[i]);
			}
			
			if (pkc.hasUniqueIdentity())
				ui = pkc.getUniqueIdentity();
			if (ui != null)
				valueOfReturnFlag = t.addPrimaryKeyConstraint(si.ShortenName, ui, pkcCols);
			else
				valueOfReturnFlag = t.addPrimaryKeyConstraint(si.ShortenName, pkcCols);
			
			// Each column found in the target is then marked as part of the new key.
			for (int i = 0; i < pkcCols.Length; i++)
			{
				System.String colName = pkcCols[i].ShortenName;
				if (colName == null || colName.Equals(""))
					colName = pkcCols[i].getName();
				
				IColumn pCol = t.getColumn(colName);
				if (pCol != null)
					pCol.addToPrimaryKeyConstraint();
			}
			
			if (!(pkc.getComment().Equals("")))
                valueOfReturnFlag.setComment(pkc.getComment());
			if (pkc.IndexClustered)
			{
				try
				{
					// If clustering is refused because of an existing clustered index, the
					// exception is ignored and clustering is left as it was.
					valueOfReturnFlag.setIndexAsClustered();
				}
				catch (ClusteredIndexConstraintAlreadyExistsException ce)
				{
				}
			}
			else
				valueOfReturnFlag.setIndexAsNonClustered();
			
			valueOfReturnFlag.IndexFillFactor = pkc.IndexFillFactor;
			return valueOfReturnFlag;
		}


		/// <summary>
		/// After the rename shortcut, copies the target table's primary key into the model: the
		/// model table is created if missing, a differing model key is removed and committed,
		/// missing columns are copied and existing ones matched to model names, and a new key under
		/// a generated name takes the columns and settings before the final commit.
		/// </summary>
		private bool addDMPKConstraint(ISyncItem si)
		{
			bool valueOfReturnFlag = true;
			
			IPrimaryKeyConstraint p = null;
			
			if (findConstraintDifferenceOnlyOnName(si))
			{
				p = executive.Service.DataModel.FocalSchema.getTable(si.TableName).PrimaryKeyConstraint;
				try
				{
					if (p != null)
						p.setName(si.DBValue);
				}
				catch (ElementNamespaceConflictException e)
				{
					Console.Error.WriteLine(e.Message);
				}
				executive.Service.commitDataModel();
				return valueOfReturnFlag;
			}
			
			ITable t = getTargetTable(si);
			if (t == null)
			{
				valueOfReturnFlag = false;
				return valueOfReturnFlag;
			}
			
			// The source here is the target table's key; a target table without one returns false.
			IPrimaryKeyConstraint pkc = t.PrimaryKeyConstraint;
			if (pkc == null)
			{
				valueOfReturnFlag = false;
				return valueOfReturnFlag;
			}
			
			
			
			IColumn[] pkcCols = pkc.Columns;
			IColumn[] tPkcCols = null;
			
			// Everything below needs a focused schema; without one the method returns true having
			// changed nothing.
			if (executive.Service.DataModel.schemaHasFocus())
			{
				// A missing model table is created through addTable, then fetched under the target
				// table's name.
				ITable tg = executive.Service.DataModel.FocalSchema.getTable(si.TableName);
				if (tg == null)
				{
					if (!addTable(si))
					{
						valueOfReturnFlag = false;
						return valueOfReturnFlag;
					}
					tg = executive.Service.DataModel.FocalSchema.getTable(t.getName());
				}
				
				if (tg.containsPrimaryKeyConstraint())
					p = executive.Service.DataModel.FocalSchema.getTable(si.TableName).PrimaryKeyConstraint;
				
				if (p != null)
				{
					tPkcCols = p.Columns;
					if ((!columnsEqual(pkcCols, tPkcCols)) || (!pkc.getComment().Equals(p.getComment())) || (pkc.IndexClustered != p.IndexClustered) || (pkc.IndexFillFactor != p.IndexFillFactor) || (pkc.hasUniqueIdentity() != p.hasUniqueIdentity()))
					{
						p = executive.Service.DataModel.FocalSchema.getTable(si.TableName).removePrimaryKeyConstraint();
						if (p == null)
						{
							valueOfReturnFlag = false;
							return valueOfReturnFlag;
						}
					}
				}

				// The model is committed after the old key is removed and before the new one is
				// built.
				executive.Service.commitDataModel();
				
				IUniqueIdentity ui = null;
				IPrimaryKeyConstraint newPk = null;
				
				for (int i = 0; i < pkcCols.Length; i++)
				{
					// The target key column is renamed to the name the model table's map gives
					// back, keeping its database name as short name, so the later lookup by
					// pkcCols[i].getName() finds the model column. Example: CUST_ID mapped to
					// CustomerId. Conflicts are ignored.
					String origColName = tg.ShortenNameMap.lookupNameBy(pkcCols[i].getName());
					if (tg.getColumn(origColName) == null)
						tg.addColumnLike(pkcCols[i]);
					else if (!origColName.Equals(pkcCols[i].getName()))
					{
						//rename existing column
						try
						{
							pkcCols[i].ShortenName = pkcCols[i].getName();
							pkcCols[i].setName(origColName);
						}
						catch (ElementNamespaceConflictException ee)
						{
						}
					}
				}
				
				if (pkc.hasUniqueIdentity())
					ui = pkc.getUniqueIdentity();
				System.String pkName = tg.ShortenNameMap.lookupNameBy((System.String) si.Name);
				if (ui != null)
					newPk = tg.addPrimaryKeyConstraint(((Table)tg).createPrimaryKeyConstraintName(), ui, pkcCols);
				else
					newPk = tg.addPrimaryKeyConstraint(((Table)tg).createPrimaryKeyConstraintName(), pkcCols);
				
				// Each model column joins the new key, and updateAffectedRelationships on the
				// concrete UniqueConstraint lets relationships using the key take the column in;
				// both casts need the model's own classes.
				for (int i = 0; i < pkcCols.Length; i++)
				{
					IColumn col = tg.getColumn(pkcCols[i].getName());
					col.addToPrimaryKeyConstraint();
					((UniqueConstraint)newPk).updateAffectedRelationships((Column)col);
				}
				
				if (!(pkc.getComment().Equals("")))
					newPk.setComment(pkc.getComment());
				if (pkc.IndexClustered)
				{
					try
					{
						newPk.setIndexAsClustered();
					}
					catch (com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.ClusteredIndexConstraintAlreadyExistsException ce)
					{
					}
				}
				else
					newPk.setIndexAsNonClustered();
				
				newPk.IndexFillFactor = pkc.IndexFillFactor;
				
				if (!newPk.Equals(si.DBValue))
					newPk.setName(si.DBValue);
				
				executive.Service.commitDataModel();

				if (newPk == null)
					valueOfReturnFlag = false;
			}
			return valueOfReturnFlag;
		}
		

		/// <summary>
		/// Prefers DBValue as the index name and falls back to the item Name.
		/// </summary>
		private IIndexConstraint deleteDBIndexConstraint(ISyncItem si)
		{
			IIndexConstraint valueOfReturnFlag = null;
			ITable t = getTargetTable(si);
			if (t == null)
				return valueOfReturnFlag;
			System.String name = si.DBValue;
			if (name != null)
				valueOfReturnFlag = t.removeIndexConstraint(name);
			else
				valueOfReturnFlag = t.removeIndexConstraint(si.Name);
			
			return valueOfReturnFlag;
		}
		
		private bool deleteIndexConstraint(ISyncItem si)
		{
			bool valueOfReturnFlag = true;
			if (executive.Service.DataModel.schemaHasFocus())
			{
				IIndexConstraint icObj = executive.Service.DataModel.FocalSchema.getTable(si.TableName).removeIndexConstraint((System.String) si.Name);
				if (icObj == null)
					valueOfReturnFlag = false;
			}
			return valueOfReturnFlag;
		}
		
		/// <summary>
		/// After the rename shortcut, copies the model index to the target. An existing target
		/// index with the item Name is removed when it differs and left in place when it matches.
		/// Missing columns are copied, the index is created under the short name, and comment,
		/// clustering, uniqueness for unique-key indexes and fill factor are copied.
		/// </summary>
		private IIndexConstraint addDBIndexConstraint(ISyncItem si)
		{
			IIndexConstraint valueOfReturnFlag = null;
			
			if (findConstraintDifferenceOnlyOnName(si))
			{
				valueOfReturnFlag = getTargetTable(si).getIndexConstraint(si.DBValue);
				try
				{
					if (valueOfReturnFlag != null)
						valueOfReturnFlag.setName(si.DMValue);
				}
				catch (ElementNamespaceConflictException e)
				{
					Console.Error.WriteLine(e.Message);
				}
				return valueOfReturnFlag;
			}
			
			ITable t = getTargetTable(si);
			if (t == null)
				return valueOfReturnFlag;
			
			// The model index comes from the model table by full TableName and the item Name.
			IIndexConstraint iObj = executive.Service.DataModel.FocalSchema.getTable(si.TableName).getIndexConstraint((System.String) si.Name);
			if (iObj == null)
				return valueOfReturnFlag;
			
			IColumn[] icCols = iObj.Columns;
			IColumn[] tIcCols = null;
			IIndexConstraint tIc = null;
			
			// Only a target index with the item Name is compared and possibly replaced.
			if (t.containsIndexConstraint(si.Name))
				tIc = t.getIndexConstraint(si.Name);
			
			if (tIc != null)
			{
				tIcCols = tIc.Columns;
				if ((!columnsEqual(tIcCols, icCols)) || (!iObj.getComment().Equals(tIc.getComment())) || (iObj.IndexClustered != tIc.IndexClustered) || (iObj.IndexFillFactor != tIc.IndexFillFactor) || (iObj.hasUniqueIdentity() != tIc.hasUniqueIdentity()))
				{
					IIndexConstraint nic = t.removeIndexConstraint(tIc.getName());
					if (nic == null)
						return valueOfReturnFlag;
				}
			}
			
			IUniqueIdentity ui = null;
			for (int i = 0; i < icCols.Length; i++)
			{
				System.String colName = null;
				// The target's column at the same position is used when it is the shortened name.
				if ((tIcCols != null) && i < tIcCols.Length && icCols[i].ShortenName.Equals(tIcCols[i].getName()))
					colName = tIcCols[i].getName();
				else
					colName = icCols[i].getName();
				
				if (t.getColumn(colName) == null)
					t.addColumnLike(icCols[i]);
			}
			
			if (iObj.hasUniqueIdentity())
				ui = iObj.getUniqueIdentity();
			if (ui != null)
				valueOfReturnFlag = t.addIndexConstraint(si.ShortenName, ui, icCols);
			else
				valueOfReturnFlag = t.addIndexConstraint(si.ShortenName, icCols);
			
			if (!(iObj.getComment().Equals("")))
				valueOfReturnFlag.setComment(iObj.getComment());
			if (iObj.IndexClustered)
			{
				try
				{
					valueOfReturnFlag.setIndexAsClustered();
				}
				catch (ClusteredIndexConstraintAlreadyExistsException ce)
				{
				}
			}
			else
				valueOfReturnFlag.setIndexAsNonClustered();
			if (iObj.isUniqueKeyConstraint())
				valueOfReturnFlag.setIndexAsUnique();
			valueOfReturnFlag.IndexFillFactor = iObj.IndexFillFactor;
			return valueOfReturnFlag;
		}
		
		
		/// <summary>
		/// Copies the target index, found by Name then short name, into the model: a differing
		/// model index is removed, columns are copied or renamed to model names as in
		/// addDMPKConstraint, and a new model index under the item Name takes the settings,
		/// IndexUnique included, before the commit.
		/// </summary>
		private bool addDMIndexConstraint(ISyncItem si)
		{
			bool valueOfReturnFlag = true;
			
			IIndexConstraint i = null;
			
			if (findConstraintDifferenceOnlyOnName(si))
			{
				i = executive.Service.DataModel.FocalSchema.getTable(si.TableName).getIndexConstraint(si.DMValue);
				try
				{
					if (i != null)
						i.setName(si.DBValue);
				}
				catch (ElementNamespaceConflictException e)
				{
					Console.Error.WriteLine(e.Message);
				}
				executive.Service.commitDataModel();
				return valueOfReturnFlag;
			}
			
			ITable t = getTargetTable(si);
			if (t == null)
			{
				valueOfReturnFlag = false;
				return valueOfReturnFlag;
			}
			
			IIndexConstraint iObj = t.getIndexConstraint(si.Name);
			
			if (iObj == null)
				iObj = t.getIndexConstraint(si.ShortenName);
			
			if (iObj == null)
			{
				valueOfReturnFlag = false;
				return valueOfReturnFlag;
			}
			
			IColumn[] icCols = iObj.Columns;
			IColumn[] tIcCols = null;

			if (executive.Service.DataModel.schemaHasFocus())
			{
				// Differences are judged against the model index with the item Name.
				IIndexConstraint tIc = executive.Service.DataModel.FocalSchema.getTable(si.TableName).getIndexConstraint(si.Name);
				if (tIc != null)
				{
					tIcCols = tIc.Columns;
					if ((!columnsEqual(icCols, tIcCols)) || (!iObj.getComment().Equals(tIc.getComment())) || (iObj.IndexClustered != tIc.IndexClustered) || (iObj.IndexFillFactor != tIc.IndexFillFactor) || (iObj.hasUniqueIdentity() != tIc.hasUniqueIdentity()))
					{
						IIndexConstraint nic = executive.Service.DataModel.FocalSchema.getTable(si.TableName).removeIndexConstraint(si.Name);
						if (nic == null)
						{
							valueOfReturnFlag = false;
							return valueOfReturnFlag;
						}
					}
				}
				
				// The model table is fetched by full name; unlike addDMPKConstraint, no table is
				// created here.
				ITable tg = executive.Service.DataModel.FocalSchema.getTable(si.TableName);
				
				IUniqueIdentity ui = null;
				for (int i1 = 0; i1 < icCols.Length; i1++)
				{
					System.String origColName = tg.ShortenNameMap.lookupNameBy(icCols[i1].getName());
					if (tg.getColumn(origColName) == null)
						tg.addColumnLike(icCols[i1]);
					else if (!origColName.Equals(icCols[i1].getName()))
					{
						//rename existing column
						try
						{
							icCols[i1].ShortenName = icCols[i1].getName();
							icCols[i1].setName(origColName);
						}
						catch (ElementNamespaceConflictException ee)
						{
						}
					}
				}
				
				if (iObj.hasUniqueIdentity())
					ui = iObj.getUniqueIdentity();
				if (ui != null)
					i = tg.addIndexConstraint(si.Name, ui, icCols);
				else
					i = tg.addIndexConstraint(si.Name, icCols);
				
				if (!(iObj.getComment().Equals("")))
					i.setComment(iObj.getComment());
				if (iObj.IndexClustered)
				{
					try
					{
						i.setIndexAsClustered();
					}
					catch (com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.ClusteredIndexConstraintAlreadyExistsException ce)
					{
					}
				}
				else
					i.setIndexAsNonClustered();
				if (iObj.IndexUnique)
					i.setIndexAsUnique();
				i.IndexFillFactor = iObj.IndexFillFactor;
				
				executive.Service.commitDataModel();

				if (i == null)
					valueOfReturnFlag = false;
			}
			return valueOfReturnFlag;
		}
		
		/// <summary>
		/// After the rename shortcut, copies the model unique key to the target. The target key
		/// found by DBValue or Name is removed when it differs; missing columns are copied and
		/// stored in the target list's slot when one exists; the new key uses the short name and
		/// takes comment, clustering and fill factor.
		/// </summary>
		private IUniqueConstraint addDBUniqueConstraint(ISyncItem si)
		{
			IUniqueConstraint valueOfReturnFlag = null;
			
			if (findConstraintDifferenceOnlyOnName(si))
			{
				valueOfReturnFlag = getTargetTable(si).getUniqueConstraint(si.DBValue);
				try
				{
					if (valueOfReturnFlag != null)
						valueOfReturnFlag.setName(si.DMValue);
				}
				catch (com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.ElementNamespaceConflictException ve)
				{
					Console.Error.WriteLine(ve.Message);
				}
				return valueOfReturnFlag;
			}
			
			ITable t = getTargetTable(si);
			if (t == null)
				return valueOfReturnFlag;
			
			// The model unique key is found by the item Name.
			IUniqueConstraint uObj = executive.Service.DataModel.FocalSchema.getTable(si.TableName).getUniqueConstraint(si.Name);
			if (uObj == null)
				return valueOfReturnFlag;
			
			IColumn[] ucCols = uObj.Columns;
			IColumn[] tUcCols = null;

            IUniqueConstraint tUc;
            // The target unique key is found by DBValue when given, otherwise by Name.
            String s = si.DBValue;
            if (s != null)
                tUc = t.getUniqueConstraint(s);
            else
                tUc = t.getUniqueConstraint(si.Name);
			
			if (tUc != null)
			{
				tUcCols = tUc.Columns;
                if ((!columnsEqual(ucCols, tUcCols)) || (!uObj.getComment().Equals(tUc.getComment())) || (uObj.IndexClustered != tUc.IndexClustered) || (uObj.IndexFillFactor != tUc.IndexFillFactor) || (uObj.hasUniqueIdentity() != tUc.hasUniqueIdentity()))
				{
                    IUniqueConstraint nuc = t.removeUniqueConstraint(tUc.getName());
					if (nuc == null)
						return valueOfReturnFlag;
				}
			}

			IUniqueIdentity ui = null;
			for (int i = 0; i < ucCols.Length; i++)
			{
				System.String colName = null;
				// A position whose model short name equals the target column name at the same
				// position reuses the target name.
				if ((tUcCols != null) && ucCols[i].ShortenName.Equals(tUcCols[i].getName()))
					colName = tUcCols[i].getName();
				else
					colName = ucCols[i].getName();
				
				if (t.getColumn(colName) == null)
				{
					// When a target column list exists, the added column replaces the entry at the
					// same position in that list.
					IColumn addedCol = t.addColumnLike(ucCols[i]);
					if (tUcCols != null)
						tUcCols[i] = addedCol;
				}
			}
			
			if (uObj.hasUniqueIdentity())
				ui = uObj.getUniqueIdentity();
			if (ui != null)
				valueOfReturnFlag = t.addUniqueKeyConstraint(si.ShortenName, ui, ucCols);
			else
				valueOfReturnFlag = t.addUniqueKeyConstraint(si.ShortenName, ucCols);
			
			if (!(uObj.getComment().Equals("")))
				valueOfReturnFlag.setComment(uObj.getComment());
			if (uObj.IndexClustered)
			{
				try
				{
					valueOfReturnFlag.setIndexAsClustered();
				}
				catch (ClusteredIndexConstraintAlreadyExistsException ce)
				{
				}
			}
			else
				valueOfReturnFlag.setIndexAsNonClustered();
			
			valueOfReturnFlag.IndexFillFactor = uObj.IndexFillFactor;
			return valueOfReturnFlag;
		}
		
		
		/// <summary>
		/// Model-side twin of addDBUniqueConstraint, shaped like addDMIndexConstraint: target key
		/// by Name then short name, differing model key removed, columns copied or renamed, new key
		/// under the item Name, then commit.
		/// </summary>
		private bool addDMUniqueConstraint(ISyncItem si)
		{
			bool valueOfReturnFlag = true;
			IUniqueConstraint u = null;
			
			if (findConstraintDifferenceOnlyOnName(si))
			{
				u = executive.Service.DataModel.FocalSchema.getTable(si.TableName).getUniqueConstraint((System.String) si.DMValue);
				try
				{
					if (u != null)
						u.setName(si.DBValue);
				}
				catch (ElementNamespaceConflictException e)
				{
					Console.Error.WriteLine(e.Message);
				}
				executive.Service.commitDataModel();
				return valueOfReturnFlag;
			}
			
			ITable t = getTargetTable(si);
			if (t == null)
			{
				valueOfReturnFlag = false;
				return valueOfReturnFlag;
			}
			
			// Target unique key by full name first, then by short name.
			IUniqueConstraint uObj = t.getUniqueConstraint(si.Name);
			
			if (uObj == null)
				uObj = t.getUniqueConstraint(si.ShortenName);
			
			if (uObj == null)
			{
				valueOfReturnFlag = false;
				return valueOfReturnFlag;
			}
			
			IColumn[] ucCols = uObj.Columns;
			IColumn[] tUcCols = null;
			
			if (executive.Service.DataModel.schemaHasFocus())
			{
				// Differences are judged against the model key with the item Name.
				IUniqueConstraint tUc = executive.Service.DataModel.FocalSchema.getTable(si.TableName).getUniqueConstraint(si.Name);
				if (tUc != null)
				{
					tUcCols = tUc.Columns;
					if ((!columnsEqual(ucCols, tUcCols)) || (!uObj.getComment().Equals(tUc.getComment())) || (uObj.IndexClustered != tUc.IndexClustered) || (uObj.IndexFillFactor != tUc.IndexFillFactor) || (uObj.hasUniqueIdentity() != tUc.hasUniqueIdentity()))
					{
						IUniqueConstraint nuc = executive.Service.DataModel.FocalSchema.getTable(si.TableName).removeUniqueConstraint(si.Name);
						if (nuc == null)
						{
							valueOfReturnFlag = false;
							return valueOfReturnFlag;
						}
					}
				}
				
				ITable tg = executive.Service.DataModel.FocalSchema.getTable(si.TableName);
				IUniqueIdentity ui = null;
				for (int i = 0; i < ucCols.Length; i++)
				{
					System.String origColName = tg.ShortenNameMap.lookupNameBy(ucCols[i].getName());
					if (tg.getColumn(origColName) == null)
						tg.addColumnLike(ucCols[i]);
					else if (!origColName.Equals(ucCols[i].getName()))
					{
						try
						{
							//rename existing column
							ucCols[i].ShortenName = ucCols[i].getName();
							ucCols[i].setName(origColName);
						}
						catch (ElementNamespaceConflictException ee)
						{
						}
					}
				}
				
				if (uObj.hasUniqueIdentity())
					ui = uObj.getUniqueIdentity();
				if (ui != null)
					u = tg.addUniqueKeyConstraint(si.Name, ui, ucCols);
				else
					u = tg.addUniqueKeyConstraint(si.Name, ucCols);
				
				if (!(uObj.getComment().Equals("")))
					u.setComment(uObj.getComment());
				if (uObj.IndexClustered)
				{
					try
					{
						u.setIndexAsClustered();
					}
					catch (com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.ClusteredIndexConstraintAlreadyExistsException ce)
					{
					}
				}
				else
					u.setIndexAsNonClustered();
				
				u.IndexFillFactor = uObj.IndexFillFactor;
				
				executive.Service.commitDataModel();

				if (u == null)
					valueOfReturnFlag = false;
			}
			return valueOfReturnFlag;
		}
		
		
		/// <summary>
		/// Copies one attribute from the model column to the existing target column, skipped with
		/// null when the whole column is exported in this run. Comment and default come straight
		/// from DMValue; nullability and identity read DMValue as YES or not.
		/// </summary>
		private IColumn addDBColumnAttribute(ISyncItem si)
		{
			IColumn valueOfReturnFlag = null;
			if (hasParentColumnBeenExported(si.TableName, si.Name))
				return valueOfReturnFlag;
			ITable t = getTargetTable(si);
			if (t != null)
				valueOfReturnFlag = t.getColumn(si.Name);
			if (valueOfReturnFlag == null)
				return valueOfReturnFlag;
			
			switch (si.AttributeType)
			{
				
				case IXMLConstants_Fields.ATTRIBUTE_COLUMN_COMMENT: 
					valueOfReturnFlag.setComment(si.DMValue);
					break;
				
				case IXMLConstants_Fields.ATTRIBUTE_COLUMN_DATATYPE: 
					// The data type is rebuilt from the model column found by its full table and
					// column names.
					IColumn col = executive.Service.DataModel.FocalSchema.getTable(si.TableName).getColumn(si.Name);
					if (col == null)
						return col;
					INativeDataType ndt = null;
					// Length-configurable, precision-and-scale-configurable and plain types are
					// rebuilt. For a type with a precision alone ndt stays null and the datatype is
					// left unchanged.
					if (col.queryIsLengthConfigurable())
						ndt = typeResolver.createNativeDataType(col.DataTypeName, col.DataTypeSize);
					else if (col.queryIsPrecisionConfigurable() && (col.queryIsScaleConfigurable()))
						ndt = typeResolver.createNativeDataType(col.DataTypeName, col.DataTypePrecision, col.DataTypeScale);
					else if (!col.queryIsPrecisionConfigurable())
						ndt = typeResolver.createNativeDataType(col.DataTypeName);
					if (ndt == null)
						return valueOfReturnFlag;
					valueOfReturnFlag.NativeDataType = ndt;
					// The bit-data flag follows the model column when the two differ.
					if (col.ForBitData != valueOfReturnFlag.ForBitData)
					{
						if (col.ForBitData)
							valueOfReturnFlag.ForBitData = true;
						else
							valueOfReturnFlag.ForBitData = false;
					}
					break;
				
				case IXMLConstants_Fields.ATTRIBUTE_COLUMN_DEFAULT: 
					valueOfReturnFlag.DefaultValue = si.DMValue;
					break;
				
				case IXMLConstants_Fields.ATTRIBUTE_COLUMN_NOTNULL: 
					// DMValue YES makes the column nullable and any other value not nullable.
					if (si.DMValue.Equals("YES"))
						valueOfReturnFlag.setAsNullable();
					else
						valueOfReturnFlag.setAsNotNullable();
					break;
				
				case IXMLConstants_Fields.ATTRIBUTE_COLUMN_IDENTITY: 
					// If identity cannot be set because the table already has an identity column,
					// the column is made non-identity instead.
					if (si.DMValue.Equals("YES"))
					{
						try
						{
							valueOfReturnFlag.setAsIdentity();
						}
						catch (IdentityColumnAlreadyExistsException ie)
						{
							valueOfReturnFlag.setAsNotIdentity();
						}
					}
					else
						valueOfReturnFlag.setAsNotIdentity();
					break;
			}
			
			return valueOfReturnFlag;
		}
		
		/// <summary>
		/// Import twin of addDBColumnAttribute, reading DBValue and the target column. Skipped,
		/// returning true, when the whole column is imported in this run; a missing model column
		/// returns false. The model is committed whenever the column was found, even after a failed
		/// step.
		/// </summary>
		private bool addDMColumnAttribute(ISyncItem si)
		{
			bool valueOfReturnFlag = true;
			IColumn tmpCol = null;
			if (!hasParentColumnBeenImported(si.TableName, si.Name))
			{
				ITable tblTmp = executive.Service.DataModel.FocalSchema.getTable(si.TableName);
				tmpCol = tblTmp.getColumn(si.Name);
				if (tmpCol == null)
					return false;
				
				switch (si.AttributeType)
				{
					
					case IXMLConstants_Fields.ATTRIBUTE_COLUMN_COMMENT: 
						tmpCol.setComment(si.DBValue);
						break;
					
					case IXMLConstants_Fields.ATTRIBUTE_COLUMN_DATATYPE: 
						IColumn dbCol = getTargetColumn(si);
						if (dbCol == null)
						{
							valueOfReturnFlag = false;
							break;
						}
						INativeDataType ndt = null;
						if (dbCol.queryIsLengthConfigurable())
							ndt = typeResolver.createNativeDataType(dbCol.DataTypeName, dbCol.DataTypeSize);
						else if (dbCol.queryIsPrecisionConfigurable() && (dbCol.queryIsScaleConfigurable()))
							ndt = typeResolver.createNativeDataType(dbCol.DataTypeName, dbCol.DataTypePrecision, dbCol.DataTypeScale);
						else if (!dbCol.queryIsPrecisionConfigurable())
							ndt = typeResolver.createNativeDataType(dbCol.DataTypeName);
						// No native type is built for a type with precision but no scale, so the
						// import reports false and leaves the model data type unchanged.
						if (ndt == null)
						{
							valueOfReturnFlag = false;
							break;
						}
						tmpCol.NativeDataType = ndt;
						if (tmpCol.ForBitData != dbCol.ForBitData)
						{
							if (dbCol.ForBitData)
								tmpCol.ForBitData = true;
							else
								tmpCol.ForBitData = false;
						}
						break;
					
					case IXMLConstants_Fields.ATTRIBUTE_COLUMN_DEFAULT: 
						tmpCol.DefaultValue = si.DBValue;
						break;
					
					case IXMLConstants_Fields.ATTRIBUTE_COLUMN_NOTNULL: 
						if (si.DBValue.Equals("YES"))
							tmpCol.setAsNullable();
						else
							tmpCol.setAsNotNullable();
						break;
					
					case IXMLConstants_Fields.ATTRIBUTE_COLUMN_IDENTITY: 
						if (si.DBValue.Equals("YES"))
						{
							try
							{
								tmpCol.setAsIdentity();
							}
							catch (com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.IdentityColumnAlreadyExistsException ie)
							{
								// An identity conflict gives false; the break leaves the switch
								// and the commit below still runs.
								valueOfReturnFlag = false;
								break;
							}
						}
						else
							tmpCol.setAsNotIdentity();
						break;
				}
			}
			
			if (tmpCol != null)
				executive.Service.commitDataModel();
			
			return valueOfReturnFlag;
		}
		
		
		/// <summary>
		/// Target columns are looked up by the item's short name inside the target table found by
		/// the short table name.
		/// </summary>
		private IColumn getTargetColumn(ISyncItem si)
		{
			IColumn valueOfReturnFlag = null;
			
			ISchema schema = TargetSchema;
			if (schema == null)
				return valueOfReturnFlag;
			
			ITable tbl = getTargetTable(si);
			if (tbl == null)
				return valueOfReturnFlag;
			
            valueOfReturnFlag = tbl.getColumn(si.ShortenName);
			return valueOfReturnFlag;
		}
		
		/// <summary>
		/// Target tables are looked up by the item's shortened table name; the model side uses the
		/// full TableName.
		/// </summary>
		private ITable getTargetTable(ISyncItem si)
		{
			ITable valueOfReturnFlag = null;
			
			ISchema schema = TargetSchema;
			if (schema == null)
				return valueOfReturnFlag;
			valueOfReturnFlag = schema.getTable(si.ShortenTableName);
			
			return valueOfReturnFlag;
		}
		
		/// <summary>
		/// Reads the model table by the full TableName, with no schema-focus check of its own.
		/// </summary>
		private ITable getSourceTable(ISyncItem si)
		{
			ITable valueOfReturnFlag = null;
			valueOfReturnFlag = executive.Service.DataModel.FocalSchema.getTable(si.TableName);
			
			return valueOfReturnFlag;
		}
		
		/// <summary>
		/// Only the first item naming this table and column as a column decides: true when that
		/// item is query-equivalent, and later matching items are not looked at.
		/// </summary>
		private bool hasParentColumnBeenExported(System.String tableName, System.String columnName)
		{
			bool valueOfReturnFlag = false;
			for (int i = 0; i < syncItems.Length; i++)
			{
				ISyncItem s = syncItems[i];
				if (tableName.Equals(s.TableName) && s.AttributeType == IXMLConstants_Fields.ATTRIBUTE_COLUMN && s.Name.Equals(columnName))
				{
					if (s.Action == IXMLConstants_Fields.ACTION_QUERY_EQUIVALENT)
						valueOfReturnFlag = true;
					break;
				}
			}
			return valueOfReturnFlag;
		}
		
		/// <summary>
		/// Same first-match rule, true when that item is an ADD.
		/// </summary>
		private bool hasParentColumnBeenImported(System.String tableName, System.String columnName)
		{
			bool valueOfReturnFlag = false;
			for (int i = 0; i < syncItems.Length; i++)
			{
				ISyncItem s = syncItems[i];
				if (tableName.Equals(s.TableName) && s.AttributeType == IXMLConstants_Fields.ATTRIBUTE_COLUMN && s.Name.Equals(columnName))
				{
					if (s.Action == IXMLConstants_Fields.ACTION_ADD)
						valueOfReturnFlag = true;
					break;
				}
			}
			return valueOfReturnFlag;
		}
		
		/// <summary>
		/// The first matching foreign key item decides, true when it is an ADD.
		/// </summary>
		private bool hasParentFKConstraintBeenImported(System.String tableName, System.String constName)
		{
			bool valueOfReturnFlag = false;
			for (int i = 0; i < syncItems.Length; i++)
			{
				ISyncItem s = syncItems[i];
				if (tableName.Equals(s.TableName) && s.AttributeType == IXMLConstants_Fields.ATTRIBUTE_CONSTRAINT_FOREIGN_KEY && s.Name.Equals(constName))
				{
					if (s.Action == IXMLConstants_Fields.ACTION_ADD)
						valueOfReturnFlag = true;
					break;
				}
			}
			return valueOfReturnFlag;
		}
		
		/// <summary>
		/// The first matching foreign key item decides, true when it is query-equivalent; items
		/// without a TableName are passed over.
		/// </summary>
		private bool hasParentFKConstraintBeenExported(System.String tableName, System.String constName)
		{
			bool valueOfReturnFlag = false;
			for (int i = 0; i < syncItems.Length; i++)
			{
				ISyncItem s = syncItems[i];
				if ((s.TableName != null) && (s.TableName.Equals(tableName) && s.AttributeType == IXMLConstants_Fields.ATTRIBUTE_CONSTRAINT_FOREIGN_KEY && s.Name.Equals(constName)))
				{
					if (s.Action == IXMLConstants_Fields.ACTION_QUERY_EQUIVALENT)
						valueOfReturnFlag = true;
					break;
				}
			}
			return valueOfReturnFlag;
		}
		
		/// <summary>
		/// The first trigger item with this table and name decides: it marks the trigger as dropped
		/// when it is an ADD without DBValue, a query-equivalent item without DMValue, or any
		/// DELETE.
		/// </summary>
		private bool hasParentTriggerBeenMarkAsDeleted(System.String tableName, System.String triggerName)
		{				
			bool valueOfReturnFlag = false;
			for (int i = 0; i < syncItems.Length; i++)
			{
				ISyncItem s_it = syncItems[i];
				if (s_it.TableName.Equals(tableName) && s_it.AttributeType == IXMLConstants_Fields.ATTRIBUTE_TRIGGER && s_it.Name.Equals(triggerName))
				{
					if ((s_it.Action == IXMLConstants_Fields.ACTION_ADD && (s_it.DBValue == null))
						|| (s_it.Action == IXMLConstants_Fields.ACTION_QUERY_EQUIVALENT && (s_it.DMValue == null))
						|| (s_it.Action == IXMLConstants_Fields.ACTION_DELETE))
					{
						valueOfReturnFlag = true;
					}
					break;
				}
			}
			return valueOfReturnFlag;
		}		

		/// <summary>
		/// Compares position by position, so the same columns in another order are unequal, and
		/// lists of different length are unequal at once.
		/// </summary>
		private bool columnsEqual(IColumn[] columnsA, IColumn[] columnsB)
		{
			bool valueOfReturnFlag = true;
			if (columnsA.Length != columnsB.Length)
			{
				valueOfReturnFlag = false;
				return valueOfReturnFlag;
			}
			for (int i = 0; i < columnsA.Length; i++)
			{
				// && binds tighter than ||, so the three name tests form one group: names match
				// when full names agree or either side's short name equals the other's full name,
				// as CustomerId with short name CUST_ID against CUST_ID. Every other listed
				// property must then agree.
				if ((!(columnsA[i].getName().Equals(columnsB[i].getName()))) && (!(columnsA[i].ShortenName.Equals(columnsB[i].getName()))) && (!(columnsA[i].getName().Equals(columnsB[i].ShortenName))) || (!(columnsA[i].getComment().Equals(columnsB[i].getComment()))) || (!(columnsA[i].DefaultValue.Equals(columnsB[i].DefaultValue))) || (!(columnsA[i].DataType.Equals(columnsB[i].DataType))) || (columnsA[i].DefaultValueType != columnsB[i].DefaultValueType) || (columnsA[i].ForBitData != columnsB[i].ForBitData) || (columnsA[i].Identity != columnsB[i].Identity) || (columnsA[i].Nullable != columnsB[i].Nullable) || (columnsA[i].UniqueKey != columnsB[i].UniqueKey))
				{
					valueOfReturnFlag = false;
					break;
				}
			}
			return valueOfReturnFlag;
		}
		
		/// <summary>
		/// Prefers DBValue as the key name and falls back to the item Name.
		/// </summary>
		private IUniqueConstraint deleteDBUniqueConstraint(ISyncItem si)
		{
			IUniqueConstraint valueOfReturnFlag = null;
			
			ITable t = getTargetTable(si);
			if (t == null)
				return valueOfReturnFlag;
			System.String name = si.DBValue;
			if (name != null)
				valueOfReturnFlag = t.removeUniqueConstraint(name);
			else
				valueOfReturnFlag = t.removeUniqueConstraint(si.Name);
		
			return valueOfReturnFlag;
		}
		
		/// <summary>
		/// Removes the model unique key by the item Name; false when not found in a focused schema.
		/// </summary>
		private bool deleteUniqueConstraint(ISyncItem si)
		{
			bool valueOfReturnFlag = true;
			if (executive.Service.DataModel.schemaHasFocus())
			{
				IUniqueConstraint ucObj = executive.Service.DataModel.FocalSchema.getTable(si.TableName).removeUniqueConstraint((System.String) si.Name);
				if (ucObj == null)
					valueOfReturnFlag = false;
			}
			return valueOfReturnFlag;
		}
		
		
		/// <summary>
		/// Prefers DBValue as the trigger name and falls back to the item Name.
		/// </summary>
		private ITrigger deleteDBTrigger(ISyncItem si)
		{
			ITrigger valueOfReturnFlag = null;
			
			ITable t = getTargetTable(si);
			if (t == null)
				return valueOfReturnFlag;
			System.String name = si.DBValue;
			if (name != null)
				valueOfReturnFlag = t.removeTrigger(name);
			else
				valueOfReturnFlag = t.removeTrigger(si.Name);
			
			return valueOfReturnFlag;
		}
		
		/// <summary>
		/// Removes the model trigger by the item Name through getSourceTable.
		/// </summary>
		private bool deleteTrigger(ISyncItem si)
		{
			bool valueOfReturnFlag = true;
			if (executive.Service.DataModel.schemaHasFocus())
			{
				ITrigger trObj = getSourceTable(si).removeTrigger(si.Name);
				if (trObj == null)
					valueOfReturnFlag = false;
			}
			return valueOfReturnFlag;
		}
		
		
		/// <summary>
		/// Copies the model trigger to the target: a target trigger named DBValue, or Name, is
		/// removed first, and if that removal returns null nothing is added and null is returned.
		/// </summary>
		private ITrigger addDBTrigger(ISyncItem si)
		{
			ITrigger valueOfReturnFlag = null;
			
			ITable sTbl = getSourceTable(si);
			if (sTbl == null)
				return valueOfReturnFlag;
			
			ITrigger sObj = sTbl.getTrigger(si.Name);
			if (sObj == null)
                return valueOfReturnFlag;
			ITable tTbl = getTargetTable(si);
			if (tTbl == null)
				return valueOfReturnFlag;
			
			ITrigger dbObj = null;
			System.String name = si.DBValue;
			if (name != null)
				dbObj = tTbl.getTrigger(name);
			else
				dbObj = tTbl.getTrigger(si.Name);
			
			if (dbObj != null)
			{
				ITrigger r = tTbl.removeTrigger(dbObj.getName());
				if (r == null)
					return valueOfReturnFlag;
			}
			
			valueOfReturnFlag = tTbl.addTriggerLike(sObj);

			return valueOfReturnFlag;
		}
		
		
		/// <summary>
		/// Copies the target trigger, found by Name then short name, into the model. An existing
		/// model trigger is removed and the target trigger renamed to the model name, keeping its
		/// own name as short name; the model is committed only when the copy was added.
		/// </summary>
		private bool addTrigger(ISyncItem si)
		{
			bool valueOfReturnFlag = true;

			ITable t = getTargetTable(si);
			if (t == null)
			{
				valueOfReturnFlag = false;
				return valueOfReturnFlag;
			}
			
			ITrigger trg = t.getTrigger(si.Name);
			if (trg == null)
				trg = t.getTrigger(si.ShortenName);
			
			if (trg == null)
			{
				valueOfReturnFlag = false;
				return valueOfReturnFlag;
			}
			
			
			ITrigger removeTrigger = null;
			// The model trigger with the item Name is removed before the rename so the copy can
			// take that name.
			removeTrigger = getSourceTable(si).getTrigger(si.Name);
			if (removeTrigger != null)
			{
				getSourceTable(si).removeTrigger(si.Name);
				try
				{
					trg.ShortenName = trg.getName();
					trg.setName(si.Name);
				}
				catch (com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.ElementNamespaceConflictException ee)
				{
				}
			}
			
			
			ITrigger newTrigger = null;
			newTrigger = getSourceTable(si).addTriggerLike(trg);
			if (newTrigger != null)
				executive.Service.commitDataModel();

			return valueOfReturnFlag;
		}
		
		/// <summary>
		/// Skipped when another item drops the trigger itself; otherwise blanks the given attribute
		/// on the target trigger and returns it.
		/// </summary>
		private ITrigger deleteDBTriggerAttribute(ISyncItem si, int typeToDelete)
		{
			ITrigger valueOfReturnFlag = null;
			
			if (!hasParentTriggerBeenMarkAsDeleted(si.TableName, si.Name))
			{
				ITable t = getTargetTable(si);
				if (t == null)
					return valueOfReturnFlag;
				
				valueOfReturnFlag = t.getTrigger(si.Name);
				if (valueOfReturnFlag != null)
				{
					switch (typeToDelete)
					{
						case IXMLConstants_Fields.ATTRIBUTE_TRIGGER_ACTION_BODY: 
							valueOfReturnFlag.ActionBody = "";
							break;
						
						case IXMLConstants_Fields.ATTRIBUTE_TRIGGER_COMMENT: 
							valueOfReturnFlag.setComment("");
							break;
						
						case IXMLConstants_Fields.ATTRIBUTE_TRIGGER_REF_OLD_ROW: 
							valueOfReturnFlag.ReferenceOldRow="";
							break;
						
						case IXMLConstants_Fields.ATTRIBUTE_TRIGGER_REF_NEW_ROW: 
							valueOfReturnFlag.ReferenceNewRow="";
							break;
						
						case IXMLConstants_Fields.ATTRIBUTE_TRIGGER_REF_OLD_TABLE: 
							valueOfReturnFlag.ReferenceOldTable="";
							break;
						
						case IXMLConstants_Fields.ATTRIBUTE_TRIGGER_REF_NEW_TABLE: 
							valueOfReturnFlag.ReferenceNewTable="";
							break;
						
						case IXMLConstants_Fields.ATTRIBUTE_TRIGGER_WHEN_CLAUSE: 
							valueOfReturnFlag.WhenClause="";
						break;
					}
				}
			}
			return valueOfReturnFlag;
		}
		
		
		/// <summary>
		/// Copies one trigger attribute from the model to the target trigger; body, comment and
		/// references come from DMValue, the rest from the model trigger object.
		/// </summary>
		private ITrigger modifyDBTriggerAttribute(ISyncItem si, int typeToModify)
		{
			ITrigger valueOfReturnFlag = null;
			
			ITable s = getSourceTable(si);
			if (s == null)
				return valueOfReturnFlag;
			// The model trigger must exist; otherwise null is returned without touching the
			// target.
			ITrigger trg = s.getTrigger(si.Name);
			
			if (trg == null)
				return valueOfReturnFlag;
			ITable t = getTargetTable(si);
			if (t == null)
				return valueOfReturnFlag;
			
			valueOfReturnFlag = t.getTrigger(si.Name);
			
		    if (valueOfReturnFlag != null)
			{
				switch (typeToModify)
				{
					case IXMLConstants_Fields.ATTRIBUTE_TRIGGER_ACTION_BODY: 
						valueOfReturnFlag.ActionBody = "";
						valueOfReturnFlag.ActionBody = si.DMValue;
						break;
					
					case IXMLConstants_Fields.ATTRIBUTE_TRIGGER_COMMENT: 
						valueOfReturnFlag.setComment(si.DMValue);
						break;
					
					case IXMLConstants_Fields.ATTRIBUTE_TRIGGER_REF_OLD_ROW: 
						valueOfReturnFlag.ReferenceOldRow=si.DMValue;
						break;
					
					case IXMLConstants_Fields.ATTRIBUTE_TRIGGER_REF_NEW_ROW: 
						valueOfReturnFlag.ReferenceNewRow=si.DMValue;
						break;
					
					case IXMLConstants_Fields.ATTRIBUTE_TRIGGER_REF_OLD_TABLE: 
						valueOfReturnFlag.ReferenceOldTable=si.DMValue;
						break;
					
					case IXMLConstants_Fields.ATTRIBUTE_TRIGGER_REF_NEW_TABLE: 
						valueOfReturnFlag.ReferenceNewTable=si.DMValue;
						break;
					
					case IXMLConstants_Fields.ATTRIBUTE_TRIGGER_WHEN_CLAUSE: 
						// The WHEN clause comes from the model trigger object, not from DMValue.
						valueOfReturnFlag.WhenClause = trg.WhenClause;	
						break;
					
					case IXMLConstants_Fields.ATTRIBUTE_TRIGGER_EVENT: 
						
						// All three events are cleared first and then the model's are set, so the
						// target ends with exactly the model's set: update and insert on the model
						// give update and insert on the target, with delete off.
						valueOfReturnFlag.setAsNonUpdateEvent();
						valueOfReturnFlag.setAsNonDeleteEvent();
						valueOfReturnFlag.setAsNonInsertEvent();
						
						if (trg.UpdateEvent)
							valueOfReturnFlag.setAsUpdateEvent();
						if (trg.DeleteEvent)
							valueOfReturnFlag.setAsDeleteEvent();
						if (trg.InsertEvent)
							valueOfReturnFlag.setAsInsertEvent();
						
						break;
					
					case IXMLConstants_Fields.ATTRIBUTE_TRIGGER_GRANULARITY: 
						// Row granularity is reset, then set only when the model trigger is
						// row-level.
						valueOfReturnFlag.IsRow = false;
						if (trg.Row)
							valueOfReturnFlag.IsRow = true;
						
						break;
				}
			}
			return valueOfReturnFlag;
		}
		
		
		
		
		/// <summary>
		/// Model-side twin of deleteDBTriggerAttribute: blanks the attribute on the model trigger
		/// and commits; a missing table or trigger returns false.
		/// </summary>
		private bool deleteDMTriggerAttribute(ISyncItem si, int typeToDelete)
		{
			bool valueOfReturnFlag = true;
			
			if (!hasParentTriggerBeenMarkAsDeleted(si.TableName, si.Name))
			{
				ITable t = getSourceTable(si);
				if (t == null)
				{
					valueOfReturnFlag = false;
					return valueOfReturnFlag;
				}
				
				ITrigger trg = t.getTrigger(si.Name);
				if (trg == null)
				{
					valueOfReturnFlag = false;
					return valueOfReturnFlag;
				}
				
				switch (typeToDelete)
				{
					
					case IXMLConstants_Fields.ATTRIBUTE_TRIGGER_ACTION_BODY: 
						trg.ActionBody = "";
						break;
					
					case IXMLConstants_Fields.ATTRIBUTE_TRIGGER_COMMENT: 
						trg.setComment("");
						break;
					
					case IXMLConstants_Fields.ATTRIBUTE_TRIGGER_REF_OLD_ROW:
						trg.ReferenceOldRow="";
						break;
					
					case IXMLConstants_Fields.ATTRIBUTE_TRIGGER_REF_NEW_ROW: 
						trg.ReferenceNewRow="";
						break;
					
					case IXMLConstants_Fields.ATTRIBUTE_TRIGGER_REF_OLD_TABLE: 
						trg.ReferenceOldTable="";
						break;
					
					case IXMLConstants_Fields.ATTRIBUTE_TRIGGER_REF_NEW_TABLE: 
						trg.ReferenceNewTable="";
						break;
					
					case IXMLConstants_Fields.ATTRIBUTE_TRIGGER_WHEN_CLAUSE:
						trg.WhenClause="";
						break;
				}
				
				if (trg != null)
					executive.Service.commitDataModel();
			}
			return valueOfReturnFlag;
		}

		/// <summary>
		/// Removes the model procedure from the package named by the item.
		/// </summary>
		private bool deleteDMStoredProcedure(ISyncItem si)
		{
			bool valueOfReturnFlag = true;
			if (executive.Service.DataModel.schemaHasFocus())
			{
				IStoredProcedure spObj = executive.Service.DataModel.FocalSchema.getStoredProcedurePackage((System.String) si.StoredProcedurePackageName).removeStoredProcedure((System.String) si.Name);
				if (spObj == null)
					valueOfReturnFlag = false;
			}
			return valueOfReturnFlag;
		}
		
		/// <summary>
		/// Removes the model view by ViewName.
		/// </summary>
		private bool deleteDMView(ISyncItem si)
		{
			bool valueOfReturnFlag = true;
			if (executive.Service.DataModel.schemaHasFocus())
			{
				IView vObj = executive.Service.DataModel.FocalSchema.removeView((System.String) si.ViewName);
				if (vObj == null)
					valueOfReturnFlag = false;
			}
			return valueOfReturnFlag;
		}

		/// <summary>
		/// The model package is found by searching every model package for a procedure with the
		/// item Name, and that procedure is removed and committed. The target procedure, from the
		/// package the item names, is then copied into that model package, or into a new one named
		/// after the target's package when none was found.
		/// </summary>
		private bool addDMStoredProcedure(ISyncItem si)
		{
			bool valueOfReturnFlag = true;
			if (executive.Service.DataModel.schemaHasFocus())
			{
				IStoredProcedurePackage spPkg = findStoredProcedurePackage(si.Name);
				IStoredProcedure spObj1 = null;
				if (spPkg!=null && spPkg.getStoredProcedure(si.Name) != null)
				    spObj1 = spPkg.removeStoredProcedure(si.Name);
					
				if (spObj1 != null)
					executive.Service.commitDataModel();
				
				spObj1 = null;

                // The target package is found by the item's package name.
                IStoredProcedurePackage spTgtPkg = TargetSchema.getStoredProcedurePackage(si.StoredProcedurePackageName);				
                if (spTgtPkg != null)
						spObj1 = spTgtPkg.getStoredProcedure(si.Name);
				
				IStoredProcedure tempSp = null;
				if (spObj1 != null)
				{
					tempSp = copyStoredProcedureAttribTo(spObj1, spPkg, SRC);
					if (tempSp == null)
						valueOfReturnFlag = false;
					if (valueOfReturnFlag)
						executive.Service.commitDataModel();
				}
			}
			return valueOfReturnFlag;
		}

		/// <summary>
		/// When the model view exists, the target view and its columns are first renamed to the
		/// model's names, then the model view is removed and committed, and the renamed target view
		/// is copied into the model.
		/// </summary>
		private bool addDMView(ISyncItem si)
		{
			bool valueOfReturnFlag = true;
			if (executive.Service.DataModel.schemaHasFocus())
			{
				// The model view is looked up by full name, the target view by short name.
				IView viewObj1 = executive.Service.DataModel.FocalSchema.getView(si.ViewName);
				IView viewObj2 = TargetSchema.getView(si.ShortenViewName);
				if (viewObj1 != null)
				{
					mapTrgNameWithSrcName(viewObj2, viewObj1);

                    executive.Service.DataModel.FocalSchema.removeView((System.String) si.ViewName);
					executive.Service.commitDataModel();
				}
				
				IView tempV = null;
				if (viewObj2 != null)
				{
					tempV = copyViewAttribTo(viewObj2, SRC);
					if (tempV == null)
						valueOfReturnFlag = false;
				}
				if (valueOfReturnFlag)
					executive.Service.commitDataModel();
			}
			return valueOfReturnFlag;
		}

		/// <summary>
		/// Removes the target view named by DBValue, or ViewName, then copies the model view into
		/// the target; null when the model view is missing or no schema has focus.
		/// </summary>
		private IView addDBView(ISyncItem si)
		{
			IView valueOfReturnFlag = null;
			if (executive.Service.DataModel.schemaHasFocus())
			{
				IView vObj;
				if (si.DBValue != null)
					vObj = TargetSchema.getView(si.DBValue);
				else
					vObj = TargetSchema.getView(si.ViewName);
				
				if (vObj != null)
					TargetSchema.removeView(vObj.getName());
				
				vObj = executive.Service.DataModel.FocalSchema.getView(si.ViewName);
				if (vObj != null)
					valueOfReturnFlag = copyViewAttribTo(vObj, TRG);
			}
			return valueOfReturnFlag;
		}
		
		
		/// <summary>
		/// Removes the procedure from the target package the item names, when both exist, then
		/// copies the model procedure into the target.
		/// </summary>
		private IStoredProcedure addDBStoredProcedure(ISyncItem si)
		{
			IStoredProcedure valueOfReturnFlag = null;
			if (executive.Service.DataModel.schemaHasFocus())
			{
				//Remove original procedure from the database
				IStoredProcedurePackage spPkg = TargetSchema.getStoredProcedurePackage(si.StoredProcedurePackageName);

				IStoredProcedure spRemoved = null;
				if (spPkg != null)
                {
					if (spPkg.getStoredProcedure(si.Name) != null)
						spPkg.removeStoredProcedure(si.Name);
                }
			
                //Copy the new one into the database
				IStoredProcedure spAdd = executive.Service.DataModel.FocalSchema.getStoredProcedurePackage(si.StoredProcedurePackageName).getStoredProcedure(si.Name);
				if (spAdd != null)
                    valueOfReturnFlag = copyStoredProcedureAttribTo(spAdd, null, TRG);
			}
			return valueOfReturnFlag;
		}
		
		/// <summary>
		/// Parameters are captured into the shared list before the copy is made, so the loop below
		/// reads the source's parameters. For SRC the copy goes into spPkg, or into a new model
		/// package named after the source's package; for TRG into the target package of that name,
		/// created when missing.
		/// </summary>
		private IStoredProcedure copyStoredProcedureAttribTo(IStoredProcedure sourceSP, IStoredProcedurePackage spPkg, sbyte to)
		{
			IStoredProcedure valueOfReturnFlag = null;
			
			// Constructing the consumer clears the shared parameter list before enumeration
			// refills it.
			sourceSP.enumerateStoredProcedureParameters(new SPParameterConsumer(this));
			System.Collections.ArrayList spParamAry = StoredProcedureParams;
			
			if (to == SRC)
			{
				if (spPkg == null)
					spPkg = executive.Service.DataModel.FocalSchema.addStoredProcedurePackage(sourceSP.getOwningStoredProcedurePackage().getName());
				valueOfReturnFlag = spPkg.addStoredProcedureLike(sourceSP);
			}
			else
			{
				IStoredProcedurePackage p_spPkg = TargetSchema.getStoredProcedurePackage(sourceSP.getOwningStoredProcedurePackage().getName());
				if (p_spPkg != null)
				{
					valueOfReturnFlag = p_spPkg.addStoredProcedureLike(sourceSP);
				}
				else
				{
					p_spPkg = TargetSchema.addStoredProcedurePackage(sourceSP.getOwningStoredProcedurePackage().getName());
					if (p_spPkg != null)
						valueOfReturnFlag = p_spPkg.addStoredProcedureLike(sourceSP);
				}
			}
			
			if (valueOfReturnFlag == null)
				return valueOfReturnFlag;
			
			// Each parameter is added by name and takes type, position and direction; the default
			// value type is copied only when the parameter has a default.
			for (int i = 0; i < spParamAry.Count; i++)
			{
				IStoredProcedureParameter tmp = (IStoredProcedureParameter) spParamAry[i];
				IStoredProcedureParameter newParam = valueOfReturnFlag.addStoredProcedureParameter(tmp.getName());
				INativeDataType ntmp = tmp.NativeDataType;
				newParam.NativeDataType = ntmp;
				newParam.OrdinalPosition = tmp.OrdinalPosition;
				newParam.ParameterDirectionType = tmp.ParameterDirectionType;
				if (tmp.hasDefaultValue())
					newParam.DefaultValueType = tmp.DefaultValueType;
			}
			valueOfReturnFlag.ActionBody = sourceSP.ActionBody;
			valueOfReturnFlag.forceToAdded();
			return valueOfReturnFlag;
		}

		/// <summary>
		/// Renames the target view to the model view's name and short name, then each column
		/// through the model view's short-name map. A namespace conflict stops the renaming where
		/// it occurs, leaving later columns unchanged.
		/// </summary>
		private void mapTrgNameWithSrcName(IView trgView, IView srcView)
		{
			// Target view columns are captured into the shared list first and read before any
			// other enumeration can clear it.
			trgView.enumerateColumns(new ViewColumnsConsumer(this));
			System.Collections.ArrayList columns = ViewColumns;
			try
			{
				trgView.setName(srcView.getName());
				trgView.ShortenName = srcView.ShortenName;
				for (int i = 0; i < columns.Count; i++)
				{
					IViewColumn col = (IViewColumn) columns[i];
					col.setName(srcView.ShortenNameMap.lookupNameBy(col.getName()));
				}
			}
			catch (com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.ElementNamespaceConflictException ee)
			{
			}
			return ;
		}

		/// <summary>
		/// Columns are captured into the shared list first; the copy goes to the model for SRC and
		/// to the target otherwise, then each column is added with type and position, the default
		/// type when there is a default, and the SQL text.
		/// </summary>
		private IView copyViewAttribTo(IView sourceView, sbyte to)
		{
			IView valueOfReturnFlag = null;
			
			sourceView.enumerateColumns(new ViewColumnsConsumer(this));
			System.Collections.ArrayList viewColAry = ViewColumns;
			if (to == SRC)
				valueOfReturnFlag = executive.Service.DataModel.FocalSchema.addViewLike(sourceView);
			else
				valueOfReturnFlag = TargetSchema.addViewLike(sourceView);
			
			if (valueOfReturnFlag == null)
				return valueOfReturnFlag;
			
			for (int i = 0; i < viewColAry.Count; i++)
			{
				IViewColumn tmp = (IViewColumn) viewColAry[i];
				IColumn newColumn = valueOfReturnFlag.addColumn(tmp.getName());
				INativeDataType ntmp = tmp.NativeDataType;
				newColumn.NativeDataType = ntmp;
				newColumn.OrdinalPosition = tmp.OrdinalPosition;
				if (tmp.hasDefaultValue())
					newColumn.DefaultValueType = tmp.DefaultValueType;
			}
			valueOfReturnFlag.SQLStatement = sourceView.SQLStatement;
			valueOfReturnFlag.forceToAdded();
			return valueOfReturnFlag;
		}
		
		
		/// <summary>
		/// Removes the procedure from the target package the item names.
		/// </summary>
		private IStoredProcedure deleteDBStoredProcedure(ISyncItem si)
		{
			IStoredProcedure valueOfReturnFlag = TargetSchema.getStoredProcedurePackage(si.StoredProcedurePackageName).removeStoredProcedure(si.Name);
			return valueOfReturnFlag;
		}

		/// <summary>
		/// Prefers DBValue as the view name and falls back to the item Name.
		/// </summary>
		private IView deleteDBView(ISyncItem si)
		{
			IView valueOfReturnFlag = null;
			if (si.DBValue != null)
				valueOfReturnFlag = TargetSchema.removeView(si.DBValue);
			else
				valueOfReturnFlag = TargetSchema.removeView(si.Name);
			
			return valueOfReturnFlag;
		}
        
		
		/// <summary>
		/// Copies one trigger attribute from the target trigger to the model trigger; body, comment
		/// and references come from DBValue, the rest from the target trigger object. A missing
		/// target table or trigger returns false; a missing model trigger returns true with nothing
		/// changed.
		/// </summary>
		private bool modifyDMTriggerAttribute(ISyncItem si, int typeToModify)
		{
			bool valueOfReturnFlag = true;
		    
			ITable t = getTargetTable(si);
			if (t == null)
			{
				valueOfReturnFlag = false;
				return valueOfReturnFlag;
			}
			ITrigger trg = t.getTrigger(si.Name);
			if (trg == null)
			{
				valueOfReturnFlag = false;
				return valueOfReturnFlag;
			}
			
			ITable source;
			ITrigger tObj = null;
			source = getSourceTable(si);
			if (source != null)
			tObj = source.getTrigger(si.Name);
			
			if (tObj != null)
			{
				switch (typeToModify)
				{
					case IXMLConstants_Fields.ATTRIBUTE_TRIGGER_ACTION_BODY: 
				        tObj.ActionBody = "";
						tObj.ActionBody = si.DBValue;
						break;
					
					case IXMLConstants_Fields.ATTRIBUTE_TRIGGER_COMMENT: 
						tObj.setComment(si.DBValue);
						break;
					
					case IXMLConstants_Fields.ATTRIBUTE_TRIGGER_REF_OLD_ROW: 
						tObj.ReferenceOldRow=si.DBValue;
						break;
					
					case IXMLConstants_Fields.ATTRIBUTE_TRIGGER_REF_NEW_ROW: 
						tObj.ReferenceNewRow=si.DBValue;
						break;
					
					case IXMLConstants_Fields.ATTRIBUTE_TRIGGER_REF_OLD_TABLE: 
						tObj.ReferenceOldTable=si.DBValue;
						break;
					
					case IXMLConstants_Fields.ATTRIBUTE_TRIGGER_REF_NEW_TABLE: 
						tObj.ReferenceNewTable=si.DBValue;
						break;
					
					case IXMLConstants_Fields.ATTRIBUTE_TRIGGER_WHEN_CLAUSE: 
						// An empty target WHEN clause is written to the model as a space first,
						// then as the empty string.
						if (trg.WhenClause.Equals(""))
						{
							tObj.WhenClause = " ";
							tObj.WhenClause = trg.WhenClause;
						}
						else
						tObj.WhenClause = trg.WhenClause;
						break;
					
					case IXMLConstants_Fields.ATTRIBUTE_TRIGGER_EVENT: 
						
						tObj.setAsNonUpdateEvent();
						tObj.setAsNonDeleteEvent();
						tObj.setAsNonInsertEvent();
						
						if (trg.UpdateEvent)
							tObj.setAsUpdateEvent();
						if (trg.DeleteEvent)
							tObj.setAsDeleteEvent();
						if (trg.InsertEvent)
							tObj.setAsInsertEvent();
						
						break;
					
					case IXMLConstants_Fields.ATTRIBUTE_TRIGGER_GRANULARITY: 
						tObj.IsRow = false;
						if (trg.Row)
							tObj.IsRow = true;
						
						break;
				}
				executive.Service.commitDataModel();
			}
			return valueOfReturnFlag;
		}

		/// <summary>
		/// Whitelist of seventeen attribute types whose DELETE items are acted on; DELETE items of
		/// other types are skipped by both passes.
		/// </summary>
		private bool queryItemCanBeDeleted(ISyncItem si)
		{
			bool valueOfReturnFlag = false;
			
			if (si.AttributeType == IXMLConstants_Fields.ATTRIBUTE_TABLE || si.AttributeType == IXMLConstants_Fields.ATTRIBUTE_COLUMN || si.AttributeType == IXMLConstants_Fields.ATTRIBUTE_CONSTRAINT_CHECK || si.AttributeType == IXMLConstants_Fields.ATTRIBUTE_CONSTRAINT_PRIMARY_KEY || si.AttributeType == IXMLConstants_Fields.ATTRIBUTE_CONSTRAINT_FOREIGN_KEY || si.AttributeType == IXMLConstants_Fields.ATTRIBUTE_CONSTRAINT_INDEX || si.AttributeType == IXMLConstants_Fields.ATTRIBUTE_CONSTRAINT_UNIQUE_KEY || si.AttributeType == IXMLConstants_Fields.ATTRIBUTE_TRIGGER || si.AttributeType == IXMLConstants_Fields.ATTRIBUTE_TRIGGER_ACTION_BODY || si.AttributeType == IXMLConstants_Fields.ATTRIBUTE_TRIGGER_COMMENT || si.AttributeType == IXMLConstants_Fields.ATTRIBUTE_TRIGGER_REF_OLD_ROW || si.AttributeType == IXMLConstants_Fields.ATTRIBUTE_TRIGGER_REF_NEW_ROW || si.AttributeType == IXMLConstants_Fields.ATTRIBUTE_TRIGGER_REF_OLD_TABLE || si.AttributeType == IXMLConstants_Fields.ATTRIBUTE_TRIGGER_REF_NEW_TABLE || si.AttributeType == IXMLConstants_Fields.ATTRIBUTE_TRIGGER_WHEN_CLAUSE || si.AttributeType == IXMLConstants_Fields.ATTRIBUTE_STOREDPROCEDURE || si.AttributeType == IXMLConstants_Fields.ATTRIBUTE_VIEW)
				valueOfReturnFlag = true;
			
			return valueOfReturnFlag;
		}

		/// <summary>
		/// Keeps deletes with a DMValue and all ADD items. A table drop, that is a table DELETE or
		/// a table ADD without DBValue, is added and its TableName remembered; following items with
		/// that TableName are dropped. For [drop T1, column T1.a, column T2.b] the result is [drop
		/// T1, column T2.b].
		/// </summary>
		private System.Collections.ArrayList filterDMSyncItems()
		{
			System.Collections.ArrayList valueOfReturnFlag = new System.Collections.ArrayList(10);
			System.String modTable = "";
			if (syncItems == null || syncItems.Length == 0)
				return valueOfReturnFlag;

			for (int i = 0; i < syncItems.Length; i++)
			{				
				// Query-equivalent items never pass this filter; they are left to
				// filterDBSyncItems.
				if ((syncItems[i].Action == IXMLConstants_Fields.ACTION_DELETE && syncItems[i].DMValue != null) || (syncItems[i].Action == IXMLConstants_Fields.ACTION_ADD))
				{
					if (syncItems[i].Action == IXMLConstants_Fields.ACTION_DELETE && syncItems[i].AttributeType == IXMLConstants_Fields.ATTRIBUTE_TABLE)
					{
						modTable = syncItems[i].TableName;
						valueOfReturnFlag.Add(syncItems[i]);
					}
					
					if (syncItems[i].Action == IXMLConstants_Fields.ACTION_ADD && syncItems[i].AttributeType == IXMLConstants_Fields.ATTRIBUTE_TABLE && syncItems[i].DBValue == null)
					{
						modTable = syncItems[i].TableName;
						valueOfReturnFlag.Add(syncItems[i]);
					}
					
					// The drop item itself also matches modTable here, which stops it being added
					// a second time. Only the latest dropped table is remembered, so after another
					// table drop, items of the earlier table pass again.
					if (modTable.Equals(syncItems[i].TableName))
					{
						continue;
					}
					
					valueOfReturnFlag.Add(syncItems[i]);
				}
			}
			
			return valueOfReturnFlag;
		}
		
		/// <summary>
		/// Database counterpart: keeps query-equivalent items and deletes with a DBValue; a table
		/// DELETE, or a query-equivalent table item without DMValue, suppresses the following items
		/// of that table.
		/// </summary>
		private System.Collections.ArrayList filterDBSyncItems()
		{
			System.Collections.ArrayList valueOfReturnFlag = new System.Collections.ArrayList(10);
			System.String modTable = "";
			if (syncItems == null || syncItems.Length == 0)
				return valueOfReturnFlag;
				
			for (int i = 0; i < syncItems.Length; i++)
			{
				if (syncItems[i].Action == IXMLConstants_Fields.ACTION_QUERY_EQUIVALENT || (syncItems[i].Action == IXMLConstants_Fields.ACTION_DELETE && syncItems[i].DBValue != null))
				{
					if (syncItems[i].Action == IXMLConstants_Fields.ACTION_DELETE && syncItems[i].AttributeType == IXMLConstants_Fields.ATTRIBUTE_TABLE)
					{
						modTable = syncItems[i].TableName;
						valueOfReturnFlag.Add(syncItems[i]);
					}
					
					if (syncItems[i].Action == IXMLConstants_Fields.ACTION_QUERY_EQUIVALENT && syncItems[i].AttributeType == IXMLConstants_Fields.ATTRIBUTE_TABLE && syncItems[i].DMValue == null)
					{
						modTable = syncItems[i].TableName;
						valueOfReturnFlag.Add(syncItems[i]);
					}
					
					if (modTable.Equals(syncItems[i].TableName))
					{
						continue;
					}
					
					valueOfReturnFlag.Add(syncItems[i]);
				}
			}
			return valueOfReturnFlag;
		}

		/// <summary>
		/// Builds one removal line: tables use the REMOVE1 template with name and kind label; table
		/// children use REMOVE2 unless their table is the one passed as removed; other kinds give
		/// an empty string.
		/// </summary>
		private System.String formatDeleteString(ISyncItem si, System.String tableDeleted)
		{
			System.String tempAttributeString;
			System.String valueOfReturnFlag = "";
			
			com.rational.rose.dm.util.resources.ResourceLoader resourceLoader = com.rational.rose.dm.core.user.GUIResources.queryGUIResources().queryResourceLoader();
			
			System.String[] replacements;
			if (si.AttributeType == IXMLConstants_Fields.ATTRIBUTE_TABLE)
			{
				// Labels are looked up by attribute type constant in availableAttributeTypeNames.
				replacements = new System.String[]{si.Name, availableAttributeTypeNames[si.AttributeType]};
				valueOfReturnFlag = constructMessage(LocalizedResourcesConsts_Fields.COMPARE_SUMMARY_REMOVE1, replacements);
			}
			
			if (si.AttributeType == IXMLConstants_Fields.ATTRIBUTE_TRIGGER || si.AttributeType == IXMLConstants_Fields.ATTRIBUTE_COLUMN || si.AttributeType == IXMLConstants_Fields.ATTRIBUTE_CONSTRAINT_CHECK || si.AttributeType == IXMLConstants_Fields.ATTRIBUTE_CONSTRAINT_PRIMARY_KEY || si.AttributeType == IXMLConstants_Fields.ATTRIBUTE_CONSTRAINT_FOREIGN_KEY || si.AttributeType == IXMLConstants_Fields.ATTRIBUTE_CONSTRAINT_INDEX || si.AttributeType == IXMLConstants_Fields.ATTRIBUTE_CONSTRAINT_UNIQUE_KEY)
				if (!(tableDeleted.Equals(si.TableName)))
				{
					tempAttributeString = resourceLoader.queryString((LocalizedResourcesConsts_Fields.COMPARE_SUMMARY_TABLE));
					replacements = new System.String[]{availableAttributeTypeNames[si.AttributeType], si.Name, si.TableName, tempAttributeString};
					valueOfReturnFlag = constructMessage(LocalizedResourcesConsts_Fields.COMPARE_SUMMARY_REMOVE2, replacements);
				}
			return valueOfReturnFlag;
		}

		/// <summary>
		/// Procedure removals use REMOVE2 with name, kind label, package name and an empty fourth
		/// value.
		/// </summary>
		private System.String formatDeleteStringForStoredProcedure(ISyncItem si)
		{
			System.String valueOfReturnFlag = "";
			if (si.AttributeType == IXMLConstants_Fields.ATTRIBUTE_STOREDPROCEDURE)
			{
				System.String[] replacements = new System.String[]{si.Name, availableAttributeTypeNames[si.AttributeType], si.StoredProcedurePackageName, ""};
				valueOfReturnFlag = constructMessage(LocalizedResourcesConsts_Fields.COMPARE_SUMMARY_REMOVE2, replacements);
			}
			return valueOfReturnFlag;
		}
		
		private System.String formatDeleteStringForView(ISyncItem si)
		{
			System.String valueOfReturnFlag = "";
			if (si.AttributeType == IXMLConstants_Fields.ATTRIBUTE_VIEW)
			{
				System.String[] replacements = new System.String[]{si.Name, availableAttributeTypeNames[si.AttributeType]};
				valueOfReturnFlag = constructMessage(LocalizedResourcesConsts_Fields.COMPARE_SUMMARY_REMOVE1, replacements);
			}
			return valueOfReturnFlag;
		}
		
		/// <summary>
		/// Builds the model section: column ordinal items are skipped, removals come from DELETE
		/// items and ADD items without DBValue, and other ADD items become add lines when DMValue
		/// is null or modify lines otherwise. The lines are joined and wrapped in the HEAD1
		/// template.
		/// </summary>
		private System.String processImportDeleteDMSummary(ISyncItem[] syncItems)
		{
			System.String valueOfReturnFlag = "";
			System.String tableModified = "";
			System.String lastDeletedTable = "";
			for (int i = 0; i < syncItems.Length; i++)
			{
				if (syncItems[i].AttributeType == IXMLConstants_Fields.ATTRIBUTE_COLUMN_ORDINAL)
					continue;

				System.String[] replacements;
				switch (syncItems[i].Action)
				{
					
					case IXMLConstants_Fields.ACTION_DELETE: 
						if (syncItems[i].AttributeType == IXMLConstants_Fields.ATTRIBUTE_TABLE)
							lastDeletedTable = syncItems[i].TableName;
						// lastDeletedTable lets formatDeleteString leave out children of a table
						// already reported as removed.
						valueOfReturnFlag += formatDeleteString(syncItems[i], lastDeletedTable);
						
						if (syncItems[i].AttributeType == IXMLConstants_Fields.ATTRIBUTE_STOREDPROCEDURE)
							valueOfReturnFlag += formatDeleteStringForStoredProcedure(syncItems[i]);

						if (syncItems[i].AttributeType == IXMLConstants_Fields.ATTRIBUTE_VIEW)
							valueOfReturnFlag += formatDeleteStringForView(syncItems[i]);
						
						break;
					
					case IXMLConstants_Fields.ACTION_ADD: 
						// An ADD without DBValue removes the model object, so it is reported as a
						// removal.
						if (syncItems[i].DBValue == null)
						{
							if (syncItems[i].AttributeType == IXMLConstants_Fields.ATTRIBUTE_TABLE)
								lastDeletedTable = syncItems[i].TableName;
							valueOfReturnFlag += formatDeleteString(syncItems[i], lastDeletedTable);

                            if (syncItems[i].AttributeType == IXMLConstants_Fields.ATTRIBUTE_STOREDPROCEDURE)
								valueOfReturnFlag += formatDeleteStringForStoredProcedure(syncItems[i]);

						    if (syncItems[i].AttributeType == IXMLConstants_Fields.ATTRIBUTE_VIEW)
							    valueOfReturnFlag += formatDeleteStringForView(syncItems[i]);

							break;
						}
						
						if (syncItems[i].AttributeType == IXMLConstants_Fields.ATTRIBUTE_TABLE)
						{
							System.String temp1;
							if (syncItems[i].DMValue == null)
								temp1 = LocalizedResourcesConsts_Fields.COMPARE_SUMMARY_ADD1;
							else
								temp1 = LocalizedResourcesConsts_Fields.COMPARE_SUMMARY_MODIFY1;

							replacements = new System.String[]{syncItems[i].Name, availableAttributeTypeNames[syncItems[i].AttributeType]};
							valueOfReturnFlag += constructMessage(temp1, replacements);
							
							// Children of the table just reported are left out: [add table T, add
							// column T.a] gives only the table line.
							tableModified = syncItems[i].Name;
						}
						else if (syncItems[i].AttributeType == IXMLConstants_Fields.ATTRIBUTE_TRIGGER || syncItems[i].AttributeType == IXMLConstants_Fields.ATTRIBUTE_COLUMN || syncItems[i].AttributeType == IXMLConstants_Fields.ATTRIBUTE_CONSTRAINT_CHECK || syncItems[i].AttributeType == IXMLConstants_Fields.ATTRIBUTE_CONSTRAINT_PRIMARY_KEY || syncItems[i].AttributeType == IXMLConstants_Fields.ATTRIBUTE_CONSTRAINT_FOREIGN_KEY || syncItems[i].AttributeType == IXMLConstants_Fields.ATTRIBUTE_CONSTRAINT_INDEX || syncItems[i].AttributeType == IXMLConstants_Fields.ATTRIBUTE_CONSTRAINT_UNIQUE_KEY)
						{
							if (!(tableModified.Equals(syncItems[i].TableName)))
							{
								System.String tempTable = com.rational.rose.dm.core.user.GUIResources.queryGUIResources().queryResourceLoader().queryString((LocalizedResourcesConsts_Fields.COMPARE_SUMMARY_TABLE));
								
								System.String temp2;
								if (syncItems[i].DMValue == null)
									temp2 = LocalizedResourcesConsts_Fields.COMPARE_SUMMARY_ADD2;
								else
									temp2 = LocalizedResourcesConsts_Fields.COMPARE_SUMMARY_MODIFY2;
								replacements = new System.String[]{syncItems[i].Name, availableAttributeTypeNames[syncItems[i].AttributeType], syncItems[i].TableName, tempTable};
								valueOfReturnFlag += constructMessage(temp2, replacements);
							}
						}
						else if (syncItems[i].AttributeType == IXMLConstants_Fields.ATTRIBUTE_STOREDPROCEDURE || syncItems[i].AttributeType == IXMLConstants_Fields.ATTRIBUTE_STOREDPROCEDURE_COMMENT || syncItems[i].AttributeType == IXMLConstants_Fields.ATTRIBUTE_STOREDPROCEDURE_PARAM_LIST || syncItems[i].AttributeType == IXMLConstants_Fields.ATTRIBUTE_STOREDPROCEDURE_PARAM_STYLE || syncItems[i].AttributeType == IXMLConstants_Fields.ATTRIBUTE_STOREDPROCEDURE_LANGUAGE || syncItems[i].AttributeType == IXMLConstants_Fields.ATTRIBUTE_STOREDPROCEDURE_DETERMINISTIC || syncItems[i].AttributeType == IXMLConstants_Fields.ATTRIBUTE_STOREDPROCEDURE_RETURN_NULL || syncItems[i].AttributeType == IXMLConstants_Fields.ATTRIBUTE_STOREDPROCEDURE_ACTION_BODY || syncItems[i].AttributeType == IXMLConstants_Fields.ATTRIBUTE_STOREDPROCEDURE_EXTRN_NAME || syncItems[i].AttributeType == IXMLConstants_Fields.ATTRIBUTE_STOREDPROCEDURE_TYPE)
						{
							if (syncItems[i].AttributeType == IXMLConstants_Fields.ATTRIBUTE_STOREDPROCEDURE)
							{
								System.String temp2;
								if (syncItems[i].DMValue == null)
									temp2 = LocalizedResourcesConsts_Fields.COMPARE_SUMMARY_ADD1;
								else
									temp2 = LocalizedResourcesConsts_Fields.COMPARE_SUMMARY_MODIFY1;
								replacements = new System.String[]{syncItems[i].Name, availableAttributeTypeNames[syncItems[i].AttributeType]};
								valueOfReturnFlag += constructMessage(temp2, replacements);
							}
							else
							{
								// Procedure sub-attributes are reported against the localized
								// procedure label instead of a table.
								System.String parentName = com.rational.rose.dm.core.user.GUIResources.queryGUIResources().queryResourceLoader().queryString((LocalizedResourcesConsts_Fields.COMPARE_SUMMARY_SP));
								
								System.String temp2;
								if (syncItems[i].DMValue == null)
									temp2 = LocalizedResourcesConsts_Fields.COMPARE_SUMMARY_ADD2;
								else
									temp2 = LocalizedResourcesConsts_Fields.COMPARE_SUMMARY_MODIFY2;
								replacements = new System.String[]{availableAttributeTypeNames[syncItems[i].AttributeType], "", syncItems[i].Name, parentName};
								valueOfReturnFlag += constructMessage(temp2, replacements);
							}
						}
						else if (syncItems[i].AttributeType == IXMLConstants_Fields.ATTRIBUTE_VIEW)
						{
							System.String temp2;
							if (syncItems[i].DMValue == null)
								temp2 = LocalizedResourcesConsts_Fields.COMPARE_SUMMARY_ADD1;
							else
								temp2 = LocalizedResourcesConsts_Fields.COMPARE_SUMMARY_MODIFY1;
							replacements = new System.String[]{syncItems[i].Name, availableAttributeTypeNames[syncItems[i].AttributeType]};
							valueOfReturnFlag += constructMessage(temp2, replacements);
						}
						else if (!(tableModified.Equals(syncItems[i].TableName)))
						{
							System.String temp2;
							if (syncItems[i].DMValue == null)
								temp2 = LocalizedResourcesConsts_Fields.COMPARE_SUMMARY_ADD2;
							else
								temp2 = LocalizedResourcesConsts_Fields.COMPARE_SUMMARY_MODIFY2;
							replacements = new System.String[]{syncItems[i].Name, availableAttributeTypeNames[syncItems[i].AttributeType], findParentName(syncItems[i].AttributeType), ""};
							valueOfReturnFlag += constructMessage(temp2, replacements);
						}
						
						break;
				}
			}
			System.String[] temp3;
			temp3 = new System.String[]{valueOfReturnFlag};
			return constructMessage(LocalizedResourcesConsts_Fields.COMPARE_SUMMARY_HEAD1, temp3);
		}

		/// <summary>
		/// Database counterpart of processImportDeleteDMSummary, driven by DELETE and
		/// query-equivalent items and wrapped in HEAD2; DIVIDER comes first when a model section
		/// was built.
		/// </summary>
		private System.String processExportDeleteDBSummary(ISyncItem[] syncItems)
		{
			System.String valueOfReturnFlag = "";
			System.String dmSummary = "";
			if (hasDMImportOrDelete)
				dmSummary += DIVIDER + ("\r\n");
			
			System.String tableModified = "";
			System.String lastDeletedTable = "";
			for (int i = 0; i < syncItems.Length; i++)
			{
				if (syncItems[i].AttributeType == IXMLConstants_Fields.ATTRIBUTE_COLUMN_ORDINAL)
					continue;
				System.String[] replacements;
				switch (syncItems[i].Action)
				{
					
					case IXMLConstants_Fields.ACTION_DELETE: 
						if (syncItems[i].AttributeType == IXMLConstants_Fields.ATTRIBUTE_TABLE)
							lastDeletedTable = syncItems[i].TableName;
						valueOfReturnFlag += formatDeleteString(syncItems[i], lastDeletedTable);
						
						if (syncItems[i].AttributeType == IXMLConstants_Fields.ATTRIBUTE_STOREDPROCEDURE)
							valueOfReturnFlag += formatDeleteStringForStoredProcedure(syncItems[i]);
						
						if (syncItems[i].AttributeType == IXMLConstants_Fields.ATTRIBUTE_VIEW)
							valueOfReturnFlag += formatDeleteStringForView(syncItems[i]);
						
						break;
					
					case IXMLConstants_Fields.ACTION_QUERY_EQUIVALENT: 
						// A query-equivalent item without DMValue removes the target object, so it
						// is reported as a removal.
						if (syncItems[i].DMValue == null)
						{
							if (syncItems[i].AttributeType == IXMLConstants_Fields.ATTRIBUTE_TABLE)
								lastDeletedTable = syncItems[i].TableName;
							valueOfReturnFlag += formatDeleteString(syncItems[i], lastDeletedTable);

                            if (syncItems[i].AttributeType == IXMLConstants_Fields.ATTRIBUTE_STOREDPROCEDURE)
								valueOfReturnFlag += formatDeleteStringForStoredProcedure(syncItems[i]);

							break;
						}
						
						if (syncItems[i].AttributeType == IXMLConstants_Fields.ATTRIBUTE_TABLE)
						{
							System.String temp1;
							if (syncItems[i].DMValue == null)
								temp1 = LocalizedResourcesConsts_Fields.COMPARE_SUMMARY_ADD1;
							else
								temp1 = LocalizedResourcesConsts_Fields.COMPARE_SUMMARY_MODIFY1;

							replacements = new System.String[]{syncItems[i].Name, availableAttributeTypeNames[syncItems[i].AttributeType]};
							valueOfReturnFlag += constructMessage(temp1, replacements);
							
							tableModified = syncItems[i].Name;
						}
						else if (syncItems[i].AttributeType == IXMLConstants_Fields.ATTRIBUTE_TRIGGER || syncItems[i].AttributeType == IXMLConstants_Fields.ATTRIBUTE_COLUMN || syncItems[i].AttributeType == IXMLConstants_Fields.ATTRIBUTE_CONSTRAINT_CHECK || syncItems[i].AttributeType == IXMLConstants_Fields.ATTRIBUTE_CONSTRAINT_PRIMARY_KEY || syncItems[i].AttributeType == IXMLConstants_Fields.ATTRIBUTE_CONSTRAINT_FOREIGN_KEY || syncItems[i].AttributeType == IXMLConstants_Fields.ATTRIBUTE_CONSTRAINT_INDEX || syncItems[i].AttributeType == IXMLConstants_Fields.ATTRIBUTE_CONSTRAINT_UNIQUE_KEY)
						{
							if (!(tableModified.Equals(syncItems[i].TableName)))
							{
								System.String tempTable = com.rational.rose.dm.core.user.GUIResources.queryGUIResources().queryResourceLoader().queryString((LocalizedResourcesConsts_Fields.COMPARE_SUMMARY_TABLE));
								
								System.String temp2;
								if (syncItems[i].DMValue == null)
									temp2 = LocalizedResourcesConsts_Fields.COMPARE_SUMMARY_ADD2;
								else
									temp2 = LocalizedResourcesConsts_Fields.COMPARE_SUMMARY_MODIFY2;
								replacements = new System.String[]{syncItems[i].Name, availableAttributeTypeNames[syncItems[i].AttributeType], syncItems[i].TableName, tempTable};
								valueOfReturnFlag += constructMessage(temp2, replacements);
							}
						}
						else if (syncItems[i].AttributeType == IXMLConstants_Fields.ATTRIBUTE_STOREDPROCEDURE || syncItems[i].AttributeType == IXMLConstants_Fields.ATTRIBUTE_STOREDPROCEDURE_COMMENT || syncItems[i].AttributeType == IXMLConstants_Fields.ATTRIBUTE_STOREDPROCEDURE_PARAM_LIST || syncItems[i].AttributeType == IXMLConstants_Fields.ATTRIBUTE_STOREDPROCEDURE_PARAM_STYLE || syncItems[i].AttributeType == IXMLConstants_Fields.ATTRIBUTE_STOREDPROCEDURE_LANGUAGE || syncItems[i].AttributeType == IXMLConstants_Fields.ATTRIBUTE_STOREDPROCEDURE_DETERMINISTIC || syncItems[i].AttributeType == IXMLConstants_Fields.ATTRIBUTE_STOREDPROCEDURE_RETURN_NULL || syncItems[i].AttributeType == IXMLConstants_Fields.ATTRIBUTE_STOREDPROCEDURE_ACTION_BODY || syncItems[i].AttributeType == IXMLConstants_Fields.ATTRIBUTE_STOREDPROCEDURE_EXTRN_NAME || syncItems[i].AttributeType == IXMLConstants_Fields.ATTRIBUTE_STOREDPROCEDURE_TYPE)
						{
							if (syncItems[i].AttributeType == IXMLConstants_Fields.ATTRIBUTE_STOREDPROCEDURE)
							{
								System.String temp2;
								if (syncItems[i].DMValue == null)
									temp2 = LocalizedResourcesConsts_Fields.COMPARE_SUMMARY_ADD1;
								else
									temp2 = LocalizedResourcesConsts_Fields.COMPARE_SUMMARY_MODIFY1;
								replacements = new System.String[]{syncItems[i].Name, availableAttributeTypeNames[syncItems[i].AttributeType]};
								valueOfReturnFlag += constructMessage(temp2, replacements);
							}
							else
							{
								System.String parentName = com.rational.rose.dm.core.user.GUIResources.queryGUIResources().queryResourceLoader().queryString((LocalizedResourcesConsts_Fields.COMPARE_SUMMARY_SP));

								System.String temp2;
								if (syncItems[i].DMValue == null)
									temp2 = LocalizedResourcesConsts_Fields.COMPARE_SUMMARY_ADD2;
								else
									temp2 = LocalizedResourcesConsts_Fields.COMPARE_SUMMARY_MODIFY2;
								replacements = new System.String[]{availableAttributeTypeNames[syncItems[i].AttributeType], "", syncItems[i].Name, parentName};
								valueOfReturnFlag += constructMessage(temp2, replacements);
							}
						}
						else if (syncItems[i].AttributeType == IXMLConstants_Fields.ATTRIBUTE_VIEW)
						{
							System.String temp2;
							if (syncItems[i].DMValue == null)
								temp2 = LocalizedResourcesConsts_Fields.COMPARE_SUMMARY_ADD1;
							else
								temp2 = LocalizedResourcesConsts_Fields.COMPARE_SUMMARY_MODIFY1;
							replacements = new System.String[]{syncItems[i].Name, availableAttributeTypeNames[syncItems[i].AttributeType]};
							valueOfReturnFlag += constructMessage(temp2, replacements);
						}
						else if (!(tableModified.Equals(syncItems[i].TableName)))
						{
							System.String temp2;
							if (syncItems[i].DMValue == null)
								temp2 = LocalizedResourcesConsts_Fields.COMPARE_SUMMARY_ADD2;
							else
								temp2 = LocalizedResourcesConsts_Fields.COMPARE_SUMMARY_MODIFY2;
							replacements = new System.String[]{syncItems[i].Name, availableAttributeTypeNames[syncItems[i].AttributeType], findParentName(syncItems[i].AttributeType), ""};
							valueOfReturnFlag += constructMessage(temp2, replacements);
						}
						
						break;
				}
			}
			System.String[] temp3;
			temp3 = new System.String[]{valueOfReturnFlag};
			return dmSummary + (constructMessage(LocalizedResourcesConsts_Fields.COMPARE_SUMMARY_HEAD2, temp3));
		}

		/// <summary>
		/// Maps an attribute sub-type to the slot holding its owning kind's label in
		/// availableAttributeTypeNames; unlisted types use slot 0.
		/// </summary>
		private System.String findParentName(int type)
		{
			int index = 0;
			switch (type)
			{
				
				case IXMLConstants_Fields.ATTRIBUTE_TABLE_COMMENT: 
				case IXMLConstants_Fields.ATTRIBUTE_TABLE_SPACE: 
					index = 0;
					break;
				
				case IXMLConstants_Fields.ATTRIBUTE_COLUMN_COMMENT: 
				case IXMLConstants_Fields.ATTRIBUTE_COLUMN_IDENTITY: 
				case IXMLConstants_Fields.ATTRIBUTE_COLUMN_ORDINAL: 
				case IXMLConstants_Fields.ATTRIBUTE_COLUMN_DEFAULT: 
				case IXMLConstants_Fields.ATTRIBUTE_COLUMN_NOTNULL: 
				case IXMLConstants_Fields.ATTRIBUTE_COLUMN_DATATYPE: 
				case IXMLConstants_Fields.ATTRIBUTE_COLUMN_COMPUTE_EXP: 
					index = 3;
					break;
				
				case IXMLConstants_Fields.ATTRIBUTE_CONSTRAINT_PRIMARY_KEY_COMMENT: 
				case IXMLConstants_Fields.ATTRIBUTE_CONSTRAINT_PRIMARY_KEY_COLUMNLIST: 
				case IXMLConstants_Fields.ATTRIBUTE_CONSTRAINT_PRIMARY_KEY_RESTRICTION: 
				case IXMLConstants_Fields.ATTRIBUTE_CONSTRAINT_PRIMARY_KEY_CLUSTERED: 
				case IXMLConstants_Fields.ATTRIBUTE_CONSTRAINT_PRIMARY_KEY_FILLFACTOR: 
					index = 11;
					break;
				
				case IXMLConstants_Fields.ATTRIBUTE_CONSTRAINT_UNIQUE_KEY_COMMENT: 
				case IXMLConstants_Fields.ATTRIBUTE_CONSTRAINT_UNIQUE_KEY_COLUMNLIST: 
				case IXMLConstants_Fields.ATTRIBUTE_CONSTRAINT_UNIQUE_KEY_RESTRICTION: 
				case IXMLConstants_Fields.ATTRIBUTE_CONSTRAINT_UNIQUE_KEY_CLUSTERED: 
				case IXMLConstants_Fields.ATTRIBUTE_CONSTRAINT_UNIQUE_KEY_FILLFACTOR: 
					index = 17;
					break;
				
				case IXMLConstants_Fields.ATTRIBUTE_CONSTRAINT_FOREIGN_KEY_COMMENT: 
				case IXMLConstants_Fields.ATTRIBUTE_CONSTRAINT_FOREIGN_KEY_COLUMNLIST: 
				case IXMLConstants_Fields.ATTRIBUTE_CONSTRAINT_FOREIGN_KEY_RESTRICTION: 
				case IXMLConstants_Fields.ATTRIBUTE_CONSTRAINT_FOREIGN_KEY_TABLE: 
				case IXMLConstants_Fields.ATTRIBUTE_CONSTRAINT_FOREIGN_KEY_KEYLIST: 
				case IXMLConstants_Fields.ATTRIBUTE_CONSTRAINT_FOREIGN_KEY_DELETE: 
				case IXMLConstants_Fields.ATTRIBUTE_CONSTRAINT_FOREIGN_KEY_UPDATE: 
					index = 23;
					break;
				
				case IXMLConstants_Fields.ATTRIBUTE_CONSTRAINT_CHECK: 
				case IXMLConstants_Fields.ATTRIBUTE_CONSTRAINT_CHECK_COMMENT: 
				case IXMLConstants_Fields.ATTRIBUTE_CONSTRAINT_CHECK_RESTRICTION: 
				case IXMLConstants_Fields.ATTRIBUTE_CONSTRAINT_CHECK_CONDITION: 
					index = 31;
					break;
				
				case IXMLConstants_Fields.ATTRIBUTE_TRIGGER: 
				case IXMLConstants_Fields.ATTRIBUTE_TRIGGER_COMMENT: 
				case IXMLConstants_Fields.ATTRIBUTE_TRIGGER_EVENT: 
				case IXMLConstants_Fields.ATTRIBUTE_TRIGGER_BODY: 
				case IXMLConstants_Fields.ATTRIBUTE_TRIGGER_TYPE: 
				case IXMLConstants_Fields.ATTRIBUTE_TRIGGER_REF_OLD_ROW: 
				case IXMLConstants_Fields.ATTRIBUTE_TRIGGER_REF_NEW_ROW: 
				case IXMLConstants_Fields.ATTRIBUTE_TRIGGER_REF_OLD_TABLE: 
				case IXMLConstants_Fields.ATTRIBUTE_TRIGGER_REF_NEW_TABLE: 
				case IXMLConstants_Fields.ATTRIBUTE_TRIGGER_GRANULARITY: 
				case IXMLConstants_Fields.ATTRIBUTE_TRIGGER_WHEN_CLAUSE: 
					index = 35;
					break;
				
				case IXMLConstants_Fields.ATTRIBUTE_CONSTRAINT_INDEX: 
				case IXMLConstants_Fields.ATTRIBUTE_CONSTRAINT_INDEX_UNIQUE: 
				case IXMLConstants_Fields.ATTRIBUTE_CONSTRAINT_INDEX_CLUSTERED: 
				case IXMLConstants_Fields.ATTRIBUTE_CONSTRAINT_INDEX_FILLFACTOR: 
					index = 46;
					break;
				
				case IXMLConstants_Fields.ATTRIBUTE_STOREDPROCEDURE : 
				case IXMLConstants_Fields.ATTRIBUTE_STOREDPROCEDURE_COMMENT : 
				case IXMLConstants_Fields.ATTRIBUTE_STOREDPROCEDURE_TYPE : 
				case IXMLConstants_Fields.ATTRIBUTE_STOREDPROCEDURE_RETURN_NULL : 
				case IXMLConstants_Fields.ATTRIBUTE_STOREDPROCEDURE_LANGUAGE : 
				case IXMLConstants_Fields.ATTRIBUTE_STOREDPROCEDURE_DETERMINISTIC : 
				case IXMLConstants_Fields.ATTRIBUTE_STOREDPROCEDURE_PARAM_STYLE : 
				case IXMLConstants_Fields.ATTRIBUTE_STOREDPROCEDURE_PARAM_LIST : 
				case IXMLConstants_Fields.ATTRIBUTE_STOREDPROCEDURE_EXTRN_NAME : 
				case IXMLConstants_Fields.ATTRIBUTE_STOREDPROCEDURE_ACTION_BODY : 
					index = 53;
					break;
				
				case IXMLConstants_Fields.ATTRIBUTE_VIEW : 
				case IXMLConstants_Fields.ATTRIBUTE_VIEW_CHECK_OPTION : 
				case IXMLConstants_Fields.ATTRIBUTE_VIEW_COMMENT : 
				case IXMLConstants_Fields.ATTRIBUTE_VIEW_SQL : 
				case IXMLConstants_Fields.ATTRIBUTE_VIEW_UPDATEABLE : 
					index = 63;
					break;
			}
			return availableAttributeTypeNames[index];
		}
		
		/// <summary>
		/// Builds the model section and then the database section, setting hasDMImportOrDelete
		/// before the database section reads it and setting hasDDL along the way.
		/// </summary>
		public virtual System.String DMSyncSummary
		{
			get
			{
				System.String valueOfReturnFlag = "";

				// No items give an empty summary and leave both flags unchanged.
				if (syncItems == null || syncItems.Length == 0)
					return valueOfReturnFlag;
			
				System.Collections.ArrayList dmSyncItems = filterDMSyncItems();

				
				if (dmSyncItems.Count > 0)
				{
					// The arrays are created as SyncItem[], so every filtered item must be a
					// SyncItem instance for the stores to succeed.
					ISyncItem[] filteredDMsyncItems = new SyncItem[dmSyncItems.Count];
					for (int i = 0; i < dmSyncItems.Count; i++)
						filteredDMsyncItems[i] = (ISyncItem) dmSyncItems[i];
					
					hasDMImportOrDelete = true;
					valueOfReturnFlag = processImportDeleteDMSummary(filteredDMsyncItems);
				}
				
				System.Collections.ArrayList dbSyncItems = filterDBSyncItems();
				
				if (dbSyncItems.Count > 0)
				{
					ISyncItem[] filteredDBsyncItems = new SyncItem[dbSyncItems.Count];
					for (System.Int32 i = 0; i < dbSyncItems.Count; i++)
						filteredDBsyncItems[i] = (ISyncItem) dbSyncItems[i];
					
					hasDDL = true;
					valueOfReturnFlag += processExportDeleteDBSummary(filteredDBsyncItems);
				}
				
				return valueOfReturnFlag;
			}
			
		}
		
		/// <summary>
		/// The first schema enumerated from the target database.
		/// </summary>
		private ISchema TargetSchema
		{
			get
			{
				return (ISchema) vSchemata[0];
			}
			
		}

		/// <summary>
		/// The full item list given to the constructor; findConstraintDifferenceOnlyOnName and the
		/// hasParent checks scan all of it, not just the filtered lists.
		/// </summary>
		private ISyncItem[] syncItems = null;
		private CompareExecutive executive = null;
		private IDatabase targetDatabase = null;
		/// <summary>
		/// Resolver of the target database, used to rebuild native data types in both directions.
		/// </summary>
		internal IDatabaseDataTypeResolver typeResolver = null;
		
		/// <summary>
		/// Creates the shared lists and the utilities object; must run before any consumer is
		/// built.
		/// </summary>
		private void  InitBlock()
		{
			vSchemata = new System.Collections.ArrayList(10);
			util = new com.rational.rose.dm.core.feature.services.engineering.database.util.Utilities();
			vStoredProcedureParameter = new System.Collections.ArrayList(10);
			vViewColumns = new System.Collections.ArrayList(10);
		}
		
		/// <summary>
		/// Collects schemata into the enclosing vSchemata, clearing the list on construction so
		/// each enumeration starts empty.
		/// </summary>
		private class SchemaConsumer : ISchemaConsumer
		{
			private void  InitBlock(ProcessSyncAction enclosingInstance)
			{
				this.enclosingInstance = enclosingInstance;
			}
			private ProcessSyncAction enclosingInstance;
			public ProcessSyncAction Enclosing_Instance
			{
				get
				{
					return enclosingInstance;
				}
				
			}
			
			public SchemaConsumer(ProcessSyncAction enclosingInstance)
			{
				InitBlock(enclosingInstance);
				
				// Clears leftovers so only schemata from the new enumeration remain.
				if (Enclosing_Instance.vSchemata.Count > 0)
				{
					System.Collections.ArrayList temp;
					temp = Enclosing_Instance.vSchemata;
					temp.RemoveRange(0, temp.Count);
				}
			}

			public virtual void  consumeSchema(ISchema schema)
			{
				Enclosing_Instance.vSchemata.Add(schema);
			}
		}
        
		/// <summary>
		/// Collects stored procedure parameters into the shared list; constructing one clears the
		/// list, so two enumerations cannot overlap.
		/// </summary>
		private class SPParameterConsumer : IStoredProcedureParameterConsumer
		{
			private void  InitBlock(ProcessSyncAction enclosingInstance)
			{
				this.enclosingInstance = enclosingInstance;
			}
			private ProcessSyncAction enclosingInstance;
			public ProcessSyncAction Enclosing_Instance
			{
				get
				{
					return enclosingInstance;
				}
				
			}
			
			public SPParameterConsumer(ProcessSyncAction enclosingInstance)
			{
				InitBlock(enclosingInstance);
				if (Enclosing_Instance.vStoredProcedureParameter.Count > 0)
				{
					System.Collections.ArrayList temp;
					temp = Enclosing_Instance.vStoredProcedureParameter;
					temp.RemoveRange(0, temp.Count);
				}
			}

			public virtual void  consumeStoredProcedureParameter(IStoredProcedureParameter spParam)
			{
				Enclosing_Instance.vStoredProcedureParameter.Add(spParam);
			}
		}
        
        /// <summary>
        /// Collects view columns into the shared list with the same clear-on-construction rule.
        /// </summary>
        private class ViewColumnsConsumer : IColumnConsumer
		{
			private void  InitBlock(ProcessSyncAction enclosingInstance)
			{
				this.enclosingInstance = enclosingInstance;
			}
			private ProcessSyncAction enclosingInstance;
			public ProcessSyncAction Enclosing_Instance
			{
				get
				{
					return enclosingInstance;
				}
				
			}
			
			public ViewColumnsConsumer(ProcessSyncAction enclosingInstance)
			{
				InitBlock(enclosingInstance);
				if (Enclosing_Instance.vViewColumns.Count > 0)
				{
					System.Collections.ArrayList temp;
					temp = Enclosing_Instance.vViewColumns;
					temp.RemoveRange(0, temp.Count);
				}
			}

			public virtual void  consumeColumn(IColumn column)
			{
				Enclosing_Instance.vViewColumns.Add(column);
			}
		}
		private System.Collections.ArrayList vStoredProcedureParameter;
		private System.Collections.ArrayList vViewColumns;
		/// <summary>
		/// Localized labels indexed by attribute type constant, built once by the static
		/// constructor; slots with no assignment stay null.
		/// </summary>
		private static readonly System.String[] availableAttributeTypeNames;
		/// <summary>
		/// Every attribute constant used as an index must be below 79. String.Format renders a null
		/// label as an empty string.
		/// </summary>
		static ProcessSyncAction()
		{
			availableAttributeTypeNames = new System.String[79];
			com.rational.rose.dm.util.resources.ResourceLoader resourceLoader = com.rational.rose.dm.core.user.GUIResources.queryGUIResources().queryResourceLoader();
			// Each label is read once from the GUI resource loader when the class is first used.
			availableAttributeTypeNames[IXMLConstants_Fields.ATTRIBUTE_TABLE] = resourceLoader.queryString((LocalizedResourcesConsts_Fields.COMPARE_SUMMARY_TABLE_NAME));
			availableAttributeTypeNames[IXMLConstants_Fields.ATTRIBUTE_TABLE_COMMENT] = resourceLoader.queryString((LocalizedResourcesConsts_Fields.COMPARE_SUMMARY_TABLE_COMMENT));
			availableAttributeTypeNames[IXMLConstants_Fields.ATTRIBUTE_TABLE_SPACE] = resourceLoader.queryString((LocalizedResourcesConsts_Fields.COMPARE_SUMMARY_TABLE_SPACE));
			availableAttributeTypeNames[IXMLConstants_Fields.ATTRIBUTE_COLUMN] = resourceLoader.queryString((LocalizedResourcesConsts_Fields.COMPARE_SUMMARY_COLUMN_NAME));
			availableAttributeTypeNames[IXMLConstants_Fields.ATTRIBUTE_COLUMN_COMMENT] = resourceLoader.queryString((LocalizedResourcesConsts_Fields.COMPARE_SUMMARY_COLUMN_COMMENT));
			availableAttributeTypeNames[IXMLConstants_Fields.ATTRIBUTE_COLUMN_IDENTITY] = resourceLoader.queryString((LocalizedResourcesConsts_Fields.COMPARE_SUMMARY_COLUMN_IDENTITY));
			availableAttributeTypeNames[IXMLConstants_Fields.ATTRIBUTE_COLUMN_ORDINAL] = resourceLoader.queryString((LocalizedResourcesConsts_Fields.COMPARE_SUMMARY_COLUMN_ORDINAL));
			availableAttributeTypeNames[IXMLConstants_Fields.ATTRIBUTE_COLUMN_DEFAULT] = resourceLoader.queryString((LocalizedResourcesConsts_Fields.COMPARE_SUMMARY_COLUMN_DEFAULT_VALUE));
			availableAttributeTypeNames[IXMLConstants_Fields.ATTRIBUTE_COLUMN_NOTNULL] = resourceLoader.queryString((LocalizedResourcesConsts_Fields.COMPARE_SUMMARY_COLUMN_NOTNULL));
			availableAttributeTypeNames[IXMLConstants_Fields.ATTRIBUTE_COLUMN_DATATYPE] = resourceLoader.queryString((LocalizedResourcesConsts_Fields.COMPARE_SUMMARY_COLUMN_DATATYPE));
			availableAttributeTypeNames[IXMLConstants_Fields.ATTRIBUTE_COLUMN_COMPUTE_EXP] = resourceLoader.queryString((LocalizedResourcesConsts_Fields.COMPARE_SUMMARY_COLUMN_COMPUTED_COLUMN_EXPRESSION));
			availableAttributeTypeNames[IXMLConstants_Fields.ATTRIBUTE_CONSTRAINT_PRIMARY_KEY] = resourceLoader.queryString((LocalizedResourcesConsts_Fields.COMPARE_SUMMARY_PRIMARYKEY_CONSTRAINT_NAME));
			availableAttributeTypeNames[IXMLConstants_Fields.ATTRIBUTE_CONSTRAINT_PRIMARY_KEY_COMMENT] = resourceLoader.queryString((LocalizedResourcesConsts_Fields.COMPARE_SUMMARY_PRIMARYKEY_CONSTRAINT_COMMENT));
			availableAttributeTypeNames[IXMLConstants_Fields.ATTRIBUTE_CONSTRAINT_PRIMARY_KEY_COLUMNLIST] = resourceLoader.queryString((LocalizedResourcesConsts_Fields.COMPARE_SUMMARY_PRIMARYKEY_CONSTRAINT_COLUMNLIST));
			availableAttributeTypeNames[IXMLConstants_Fields.ATTRIBUTE_CONSTRAINT_PRIMARY_KEY_RESTRICTION] = resourceLoader.queryString((LocalizedResourcesConsts_Fields.COMPARE_SUMMARY_PRIMARYKEY_CONSTRAINT_DEFERRALMODE));
			availableAttributeTypeNames[IXMLConstants_Fields.ATTRIBUTE_CONSTRAINT_PRIMARY_KEY_CLUSTERED] = resourceLoader.queryString((LocalizedResourcesConsts_Fields.COMPARE_SUMMARY_PRIMARYKEY_CONSTRAINT_CLUSTERED));
			availableAttributeTypeNames[IXMLConstants_Fields.ATTRIBUTE_CONSTRAINT_PRIMARY_KEY_FILLFACTOR] = resourceLoader.queryString((LocalizedResourcesConsts_Fields.COMPARE_SUMMARY_PRIMARYKEY_CONSTRAINT_FILLFACTOR));
			availableAttributeTypeNames[IXMLConstants_Fields.ATTRIBUTE_CONSTRAINT_UNIQUE_KEY] = resourceLoader.queryString((LocalizedResourcesConsts_Fields.COMPARE_SUMMARY_UNIQUE_CONSTRAINT_NAME));
			availableAttributeTypeNames[IXMLConstants_Fields.ATTRIBUTE_CONSTRAINT_UNIQUE_KEY_COMMENT] = resourceLoader.queryString((LocalizedResourcesConsts_Fields.COMPARE_SUMMARY_UNIQUE_CONSTRAINT_COMMENT));
			availableAttributeTypeNames[IXMLConstants_Fields.ATTRIBUTE_CONSTRAINT_UNIQUE_KEY_COLUMNLIST] = resourceLoader.queryString((LocalizedResourcesConsts_Fields.COMPARE_SUMMARY_UNIQUE_CONSTRAINT_COLUMNLIST));
			availableAttributeTypeNames[IXMLConstants_Fields.ATTRIBUTE_CONSTRAINT_UNIQUE_KEY_RESTRICTION] = resourceLoader.queryString((LocalizedResourcesConsts_Fields.COMPARE_SUMMARY_UNIQUE_CONSTRAINT_DEFERRALMODE));
			availableAttributeTypeNames[IXMLConstants_Fields.ATTRIBUTE_CONSTRAINT_UNIQUE_KEY_CLUSTERED] = resourceLoader.queryString((LocalizedResourcesConsts_Fields.COMPARE_SUMMARY_UNIQUE_CONSTRAINT_CLUSTERED));
			availableAttributeTypeNames[IXMLConstants_Fields.ATTRIBUTE_CONSTRAINT_UNIQUE_KEY_FILLFACTOR] = resourceLoader.queryString((LocalizedResourcesConsts_Fields.COMPARE_SUMMARY_UNIQUE_CONSTRAINT_FILLFACTOR));
			availableAttributeTypeNames[IXMLConstants_Fields.ATTRIBUTE_CONSTRAINT_FOREIGN_KEY] = resourceLoader.queryString((LocalizedResourcesConsts_Fields.COMPARE_SUMMARY_FOREIGNKEY_CONSTRAINT_NAME));
			availableAttributeTypeNames[IXMLConstants_Fields.ATTRIBUTE_CONSTRAINT_FOREIGN_KEY_COMMENT] = resourceLoader.queryString((LocalizedResourcesConsts_Fields.COMPARE_SUMMARY_FOREIGNKEY_CONSTRAINT_COMMENT));
			availableAttributeTypeNames[IXMLConstants_Fields.ATTRIBUTE_CONSTRAINT_FOREIGN_KEY_COLUMNLIST] = resourceLoader.queryString((LocalizedResourcesConsts_Fields.COMPARE_SUMMARY_FOREIGNKEY_CONSTRAINT_COLUMNLIST));
			availableAttributeTypeNames[IXMLConstants_Fields.ATTRIBUTE_CONSTRAINT_FOREIGN_KEY_RESTRICTION] = resourceLoader.queryString((LocalizedResourcesConsts_Fields.COMPARE_SUMMARY_FOREIGNKEY_CONSTRAINT_DEFERRALMODE));
			availableAttributeTypeNames[IXMLConstants_Fields.ATTRIBUTE_CONSTRAINT_FOREIGN_KEY_TABLE] = resourceLoader.queryString((LocalizedResourcesConsts_Fields.COMPARE_SUMMARY_FOREIGNKEY_CONSTRAINT_PARENT_TABLE));
			availableAttributeTypeNames[IXMLConstants_Fields.ATTRIBUTE_CONSTRAINT_FOREIGN_KEY_KEYLIST] = resourceLoader.queryString((LocalizedResourcesConsts_Fields.COMPARE_SUMMARY_FOREIGNKEY_CONSTRAINT_KEYLIST));
			availableAttributeTypeNames[IXMLConstants_Fields.ATTRIBUTE_CONSTRAINT_FOREIGN_KEY_DELETE] = resourceLoader.queryString((LocalizedResourcesConsts_Fields.COMPARE_SUMMARY_FOREIGNKEY_CONSTRAINT_RIDELETE_RULE));
			availableAttributeTypeNames[IXMLConstants_Fields.ATTRIBUTE_CONSTRAINT_FOREIGN_KEY_UPDATE] = resourceLoader.queryString((LocalizedResourcesConsts_Fields.COMPARE_SUMMARY_FOREIGNKEY_CONSTRAINT_RIUPDATE_RULE));
			availableAttributeTypeNames[IXMLConstants_Fields.ATTRIBUTE_CONSTRAINT_CHECK] = resourceLoader.queryString((LocalizedResourcesConsts_Fields.COMPARE_SUMMARY_CHECK_CONSTRAINT_NAME));
			availableAttributeTypeNames[IXMLConstants_Fields.ATTRIBUTE_CONSTRAINT_CHECK_COMMENT] = resourceLoader.queryString((LocalizedResourcesConsts_Fields.COMPARE_SUMMARY_CHECK_CONSTRAINT_COMMENT));
			availableAttributeTypeNames[IXMLConstants_Fields.ATTRIBUTE_CONSTRAINT_CHECK_RESTRICTION] = resourceLoader.queryString((LocalizedResourcesConsts_Fields.COMPARE_SUMMARY_CHECK_CONSTRAINT_COMMENT));
			availableAttributeTypeNames[IXMLConstants_Fields.ATTRIBUTE_CONSTRAINT_CHECK_CONDITION] = resourceLoader.queryString((LocalizedResourcesConsts_Fields.COMPARE_SUMMARY_CHECK_CONSTRAINT_EXPRESSION));
			availableAttributeTypeNames[IXMLConstants_Fields.ATTRIBUTE_TRIGGER] = resourceLoader.queryString((LocalizedResourcesConsts_Fields.COMPARE_SUMMARY_TRIGGER_NAME));
			availableAttributeTypeNames[IXMLConstants_Fields.ATTRIBUTE_TRIGGER_COMMENT] = resourceLoader.queryString((LocalizedResourcesConsts_Fields.COMPARE_SUMMARY_TRIGGER_COMMENT));
			availableAttributeTypeNames[IXMLConstants_Fields.ATTRIBUTE_TRIGGER_EVENT] = resourceLoader.queryString((LocalizedResourcesConsts_Fields.COMPARE_SUMMARY_TRIGGER_EVENT));
			availableAttributeTypeNames[IXMLConstants_Fields.ATTRIBUTE_TRIGGER_BODY] = resourceLoader.queryString((LocalizedResourcesConsts_Fields.COMPARE_SUMMARY_TRIGGER_BODY));
			availableAttributeTypeNames[IXMLConstants_Fields.ATTRIBUTE_TRIGGER_TYPE] = resourceLoader.queryString((LocalizedResourcesConsts_Fields.COMPARE_SUMMARY_TRIGGER_TYPE));
			availableAttributeTypeNames[IXMLConstants_Fields.ATTRIBUTE_CONSTRAINT_INDEX] = resourceLoader.queryString((LocalizedResourcesConsts_Fields.COMPARE_SUMMARY_INDEX_NAME));
			availableAttributeTypeNames[IXMLConstants_Fields.ATTRIBUTE_CONSTRAINT_INDEX_UNIQUE] = resourceLoader.queryString((LocalizedResourcesConsts_Fields.COMPARE_SUMMARY_INDEX_ISUNIQUE));
			availableAttributeTypeNames[IXMLConstants_Fields.ATTRIBUTE_CONSTRAINT_INDEX_CLUSTERED] = resourceLoader.queryString((LocalizedResourcesConsts_Fields.COMPARE_SUMMARY_INDEX_IS_CLUSTERED));
			availableAttributeTypeNames[IXMLConstants_Fields.ATTRIBUTE_CONSTRAINT_INDEX_FILLFACTOR] = resourceLoader.queryString((LocalizedResourcesConsts_Fields.COMPARE_SUMMARY_INDEX_FILLFACTOR));
			
			availableAttributeTypeNames[IXMLConstants_Fields.ATTRIBUTE_STOREDPROCEDURE] = resourceLoader.queryString((LocalizedResourcesConsts_Fields.COMPARE_SUMMARY_STOREDPROCEDURE_NAME));
			availableAttributeTypeNames[IXMLConstants_Fields.ATTRIBUTE_STOREDPROCEDURE_COMMENT] = resourceLoader.queryString((LocalizedResourcesConsts_Fields.COMPARE_SUMMARY_STOREDPROCEDURE_COMMENT));
			availableAttributeTypeNames[IXMLConstants_Fields.ATTRIBUTE_STOREDPROCEDURE_TYPE] = resourceLoader.queryString((LocalizedResourcesConsts_Fields.COMPARE_SUMMARY_STOREDPROCEDURE_TYPE));
			availableAttributeTypeNames[IXMLConstants_Fields.ATTRIBUTE_STOREDPROCEDURE_RETURN_NULL] = resourceLoader.queryString((LocalizedResourcesConsts_Fields.COMPARE_SUMMARY_STOREDPROCEDURE_RETURN_NULL));
			availableAttributeTypeNames[IXMLConstants_Fields.ATTRIBUTE_STOREDPROCEDURE_LANGUAGE] = resourceLoader.queryString((LocalizedResourcesConsts_Fields.COMPARE_SUMMARY_STOREDPROCEDURE_LANGUAGE));
			availableAttributeTypeNames[IXMLConstants_Fields.ATTRIBUTE_STOREDPROCEDURE_DETERMINISTIC] = resourceLoader.queryString((LocalizedResourcesConsts_Fields.COMPARE_SUMMARY_STOREDPROCEDURE_DETERMINISTIC));
			availableAttributeTypeNames[IXMLConstants_Fields.ATTRIBUTE_STOREDPROCEDURE_PARAM_STYLE] = resourceLoader.queryString((LocalizedResourcesConsts_Fields.COMPARE_SUMMARY_STOREDPROCEDURE_PARAM_STYLE));
			availableAttributeTypeNames[IXMLConstants_Fields.ATTRIBUTE_STOREDPROCEDURE_PARAM_LIST] = resourceLoader.queryString((LocalizedResourcesConsts_Fields.COMPARE_SUMMARY_STOREDPROCEDURE_PARAM_LIST));
			availableAttributeTypeNames[IXMLConstants_Fields.ATTRIBUTE_STOREDPROCEDURE_EXTRN_NAME] = resourceLoader.queryString((LocalizedResourcesConsts_Fields.COMPARE_SUMMARY_STOREDPROCEDURE_EXTRN_NAME));
			availableAttributeTypeNames[IXMLConstants_Fields.ATTRIBUTE_STOREDPROCEDURE_ACTION_BODY] = resourceLoader.queryString((LocalizedResourcesConsts_Fields.COMPARE_SUMMARY_STOREDPROCEDURE_ACTION_BODY));

			availableAttributeTypeNames[IXMLConstants_Fields.ATTRIBUTE_VIEW] = resourceLoader.queryString((LocalizedResourcesConsts_Fields.COMPARE_SUMMARY_VIEW_NAME));
			availableAttributeTypeNames[IXMLConstants_Fields.ATTRIBUTE_VIEW_CHECK_OPTION] = resourceLoader.queryString((LocalizedResourcesConsts_Fields.COMPARE_SUMMARY_VIEW_CHECK_OPTION));
			availableAttributeTypeNames[IXMLConstants_Fields.ATTRIBUTE_VIEW_COMMENT] = resourceLoader.queryString((LocalizedResourcesConsts_Fields.COMPARE_SUMMARY_VIEW_COMMENT));
			availableAttributeTypeNames[IXMLConstants_Fields.ATTRIBUTE_VIEW_SQL] = resourceLoader.queryString((LocalizedResourcesConsts_Fields.COMPARE_SUMMARY_VIEW_SQL));
			availableAttributeTypeNames[IXMLConstants_Fields.ATTRIBUTE_VIEW_UPDATEABLE] = resourceLoader.queryString((LocalizedResourcesConsts_Fields.COMPARE_SUMMARY_VIEW_UPDATEABLE));
			
			// The undefined type gets a label too, so items marked undefined can still be
			// formatted.
			availableAttributeTypeNames[IXMLConstants_Fields.ATTRIBUTE_UNDEFINED] = resourceLoader.queryString((LocalizedResourcesConsts_Fields.COMPARE_SUMMARY_UNDEFINED));
		}

		/// <summary>
		/// Forward engineering callback for the script builder: reports the wizard's naming choices
		/// and forwards progress to the wizard's status callback and log messages to the service's
		/// user interaction connection.
		/// </summary>
		private class AnonymousClassIDdlScriptBuilderCallback : com.rational.rose.dm.core.feature.services.engineering.language.IForwardEngineeringCallback, com.rational.rose.dm.core.user.messageID.LanguageMessageID
		{
			private bool fq;
			private bool qi;
			public AnonymousClassIDdlScriptBuilderCallback(bool fq, bool qi, ProcessSyncAction enclosingInstance)
			{
				InitBlock(fq, qi, enclosingInstance);
			}
			private void  InitBlock(bool fq, bool qi, ProcessSyncAction enclosingInstance)
			{
				this.fq = fq;
				this.qi = qi;
				this.enclosingInstance = enclosingInstance;
			}
			private ProcessSyncAction enclosingInstance;
			public ProcessSyncAction Enclosing_Instance
			{
				get
				{
					return enclosingInstance;
				}
				
			}
			public virtual bool generateFullyQualifiedNames()
			{
				return fq;
			}

			public virtual bool generateQuotedIdentifiers()
			{
				return qi;
			}

			// The script builders take a forward engineering callback. The synchronization asks
			// only the two naming options; its script adds no drops or other-schema constraints.
			public virtual int DatabaseVersion
			{
				get { return databaseVersion; }
				set { databaseVersion = value; }
			}
			/// <summary>
			/// Holds whatever version the builder sets; it is 0 until set.
			/// </summary>
			private int databaseVersion;
			public virtual bool generateDropStatements() { return false; }
			public virtual bool generateComments() { return false; }
			public virtual bool generateTables() { return false; }
			public virtual bool generateTablespaces() { return false; }
			public virtual bool generateIndexes() { return false; }
			public virtual bool generateStoredProcedures() { return false; }
			public virtual bool generateViews() { return false; }
			public virtual bool generateTriggers() { return false; }
			public virtual bool generateConsFromOtherSchemas() { return false; }

			public virtual void update(int percentComplete)
			{
				enclosingInstance.executive.wizardInteraction.getStatusCallBack().update(percentComplete);
			}

			public virtual void updateWithMessage(int percentComplete, int statusMessageIdentity, System.String[] statusMessageParameters)
			{
				// Progress with a message is tagged with the language feature ID.
				enclosingInstance.executive.wizardInteraction.getStatusCallBack().updateWithMessage(percentComplete, com.rational.rose.dm.core.engine.FeatureID_Fields.languageFeature, statusMessageIdentity, statusMessageParameters);
			}

			public virtual void writeLogMessage(System.String message)
			{
				// Log text goes to the service's user interaction connection.
				enclosingInstance.executive.Service.UserInteractionConnection.writeLogMessage(message);
			}

			public virtual void writeLogMessage(int id, System.String[] params_Renamed)
			{
				enclosingInstance.executive.Service.UserInteractionConnection.writeLogMessage(com.rational.rose.dm.core.engine.FeatureID_Fields.languageFeature, id, params_Renamed);
			}

			/// <summary>
			/// A message with no parameters is sent with a one-element array holding an empty
			/// string.
			/// </summary>
			public virtual void writeLogMessage(int id)
			{
				writeLogMessage(id, new System.String[]{""});
			}
		}
		
		/// <summary>
		/// Appends each package to a list owned by the caller; unlike the shared-list consumers it
		/// does not clear, so callers pass a fresh list.
		/// </summary>
		private class AnonymousClassIStoredProcedurePackageConsumer : IStoredProcedurePackageConsumer
		{
			public AnonymousClassIStoredProcedurePackageConsumer(System.Collections.ArrayList storedProcedurePkgs, ProcessSyncAction enclosingInstance)
			{
				InitBlock(storedProcedurePkgs, enclosingInstance);
			}
			private void  InitBlock(System.Collections.ArrayList storedProcedurePkgs, ProcessSyncAction enclosingInstance)
			{
				this.storedProcedurePkgs = storedProcedurePkgs;
				this.enclosingInstance = enclosingInstance;
			}
			private System.Collections.ArrayList storedProcedurePkgs;
			private ProcessSyncAction enclosingInstance;
			public ProcessSyncAction Enclosing_Instance
			{
				get
				{
					return enclosingInstance;
				}
				
			}
			public virtual void  consumeStoredProcedurePackage(IStoredProcedurePackage p)
			{
				storedProcedurePkgs.Add(p);
			}
		}
		
		/// <summary>
		/// Same as the package consumer, for the procedures of one package.
		/// </summary>
		private class AnonymousClassIStoredProcedureConsumer : IStoredProcedureConsumer
		{
			public AnonymousClassIStoredProcedureConsumer(System.Collections.ArrayList storedProcedures, ProcessSyncAction enclosingInstance)
			{
				InitBlock(storedProcedures, enclosingInstance);
			}
			private void  InitBlock(System.Collections.ArrayList storedProcedures, ProcessSyncAction enclosingInstance)
			{
				this.storedProcedures = storedProcedures;
				this.enclosingInstance = enclosingInstance;
			}
			private System.Collections.ArrayList storedProcedures;
			private ProcessSyncAction enclosingInstance;
			public ProcessSyncAction Enclosing_Instance
			{
				get
				{
					return enclosingInstance;
				}
				
			}
			public virtual void  consumeStoredProcedure(IStoredProcedure sp)
			{
				storedProcedures.Add(sp);
			}
		}
		
		private void setDDLScript(System.String script)
		{
			ddlScript = script;
		}
		
		/// <summary>
		/// Returns the text of the last script generated by commitSync, or an empty string before
		/// that.
		/// </summary>
		public virtual System.String getDDLScript()
		{
			return ddlScript;
		}
		
		/// <summary>
		/// Returns the first model package, in enumeration order, holding a procedure with this
		/// exact name, or null; the item's package name plays no part.
		/// </summary>
		private IStoredProcedurePackage findStoredProcedurePackage(System.String storedProcedureName)
		{
			IStoredProcedurePackage currentPkg = null;
			IStoredProcedure spObj = null;
			
			System.Collections.ArrayList allStoredProcePkgs = new System.Collections.ArrayList(10);
			ISchema schema = executive.Service.DataModel.FocalSchema;
			// Packages are gathered first, then each package's procedures, both in enumeration
			// order.
			schema.enumerateStoredProcedurePackages(new AnonymousClassIStoredProcedurePackageConsumer(allStoredProcePkgs, this));
			
			for (int i = 0; i < allStoredProcePkgs.Count; i++)
			{
				currentPkg = (IStoredProcedurePackage) allStoredProcePkgs[i];
				System.Collections.ArrayList allStoredProces = new System.Collections.ArrayList(10);
				currentPkg.enumerateStoredProcedures(new AnonymousClassIStoredProcedureConsumer(allStoredProces, this));
				
				for (int j = 0; j < allStoredProces.Count; j++)
				{
					spObj = (IStoredProcedure) allStoredProces[j];
					// The search stops at the first exact name match.
					if (spObj.getName().Equals(storedProcedureName))
						return currentPkg;
				}
			}
			return null;
		}

		/// <summary>
		/// Looks up the localized template by ID and fills {0}, {1} and so on from replacements;
		/// the string array binds directly as String.Format's params array, so each entry fills one
		/// placeholder.
		/// </summary>
		private System.String constructMessage(System.String id, System.String[] replacements)
		{
			// A template with more placeholders than replacements makes String.Format throw a
			// FormatException.
			System.String val = com.rational.rose.dm.core.user.GUIResources.queryGUIResources().queryResourceLoader().queryString(id);
			return System.String.Format(val, replacements);
		}
	}
}
