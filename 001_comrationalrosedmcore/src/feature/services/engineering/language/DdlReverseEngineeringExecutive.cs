using System;
using IReverseEngineeringWizardInteraction = com.rational.rose.dm.core.feature.invocation.construction.IReverseEngineeringWizardInteraction;
using IDatabase = com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.IDatabase;
using ISchema = com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.ISchema;
using ITableSpace = com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.ITableSpace;
using ElementNamespaceConflictException = com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.ElementNamespaceConflictException;
using IView = com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.IView;
using IStoredProcedure = com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.IStoredProcedure;
using IStoredProcedurePackage = com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.IStoredProcedurePackage;
using IIndexConstraint = com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.IIndexConstraint;
using ITrigger = com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.ITrigger;
using IColumn = com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.IColumn;
using IColumnConsumer = com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.IColumnConsumer;
using IDataModelDependentFirstVisitor = com.rational.rose.dm.core.collaboration.model.store.transitory.graph.visitors.IDataModelDependentFirstVisitor;
using IDataModelVisitor = com.rational.rose.dm.core.collaboration.model.store.transitory.graph.visitors.IDataModelVisitor;
using IDataModelVisitorAcceptor = com.rational.rose.dm.core.collaboration.model.store.transitory.graph.visitors.IDataModelVisitorAcceptor;
using LanguageMessageID = com.rational.rose.dm.core.user.messageID.LanguageMessageID;
using DataModelVisitor = com.rational.rose.dm.core.collaboration.model.store.transitory.graph.visitors.DataModelVisitor;
using com.rational.rose.dm.core.user.messageID;
using com.rational.rose.dm.core.feature.services.engineering.language.parser.ddl;

namespace com.rational.rose.dm.core.feature.services.engineering.language
{
	/// <summary> This class represents the reverse engineering executive that will invoke the
	/// DDL parsing of a database schema, constructing a data model.
	/// </summary>
	/// <seealso cref="IFeatureExecutive">
	/// </seealso>
	public class DdlReverseEngineeringExecutive:IFeatureExecutive
	{
		private LanguageTranslationServices service;
		private IReverseEngineeringWizardInteraction reverseEngineeringWizardInteraction;

		/// <summary>
		/// Keeps the wizard so later visits can check the user's include flags.
		/// </summary>
		internal DdlReverseEngineeringExecutive(LanguageTranslationServices service, IReverseEngineeringWizardInteraction reverseEngineeringWizardInteraction)
		{
			this.service = service;
			this.reverseEngineeringWizardInteraction = reverseEngineeringWizardInteraction;
		}
		
		/// <summary> Instructs this feature executive to perform its purpose and present
		/// results.
		/// </summary>
		/// <seealso cref="IFeatureExecutive">
		/// </seealso>
		public virtual void  execute()
		{
			//Use a new DdlParserInteraction to construct and configure an
			//ansi standard parser. 
			
			try
			{
				// Created inside the try so a missing or unreadable file, a parser creation
				// failure or a fatal parse error all lead to the same abort path.
				DdlParserInteraction ddlParserInteraction = new DdlParserInteraction(service, reverseEngineeringWizardInteraction);
				IDdlParser parser=DdlParserFactory.createDdlParser(reverseEngineeringWizardInteraction.Target.ID);
				parser.DdlParserInteraction=ddlParserInteraction;
				//Call the parser and parse the specified ddl
				//Abstract Data Model will be built if things comes correct
				parser.parseDdlScriptFile(reverseEngineeringWizardInteraction.Target.DataSource);
				// Skipped when parsing throws, so the reader stays open on the abort path.
				ddlParserInteraction.close();
			}
			catch (System.Exception)
			{
				// catch fatal exception during reverse engineering, fail and abort.
				service.setfailed();
				// On failure the partly built model is abandoned and never committed; the method
				// returns before the pruning pass.
				service.abortDataModel();
				return ;
			}
			
			//now that the data model is build mark all optional objects
			//for deletion, if the user didnt specify the corresponding
			//flags.
			service.updateWithMessage(100, LanguageMessageID_Fields.LTS_UPDATE_ROSE, null);
			// Visitation memory is cleared before and after the walk so that elements already
			// marked by an earlier traversal are visited again, and the next traversal starts
			// clean.
			service.DataModel.clearVisitationMemory();
			((IDataModelVisitorAcceptor) service.DataModel).accept((IDataModelDependentFirstVisitor) new OptionalElementVisitor(this));
			service.DataModel.clearVisitationMemory();
			
			//Commit the data model so that it is visible to other features.
			service.commitDataModel();
			service.updateWithMessage(100, LanguageMessageID_Fields.LTS_COMPLETE, null);
		}
		
		/// <summary> Class definition for an inner class that walks the data model, removes
		/// optional objects (views, stored procedures, indices, triggers) the user did
		/// not choose to include, and gives added schemas and tablespaces unique names
		/// where they clash.
		/// </summary>
		private class OptionalElementVisitor:DataModelVisitor, IDataModelDependentFirstVisitor
		{
			private void  InitBlock(DdlReverseEngineeringExecutive enclosingInstance)
			{
				this.enclosingInstance = enclosingInstance;
			}
			public DdlReverseEngineeringExecutive Enclosing_Instance
			{
				get
				{
					return enclosingInstance;
				}
				
			}
			private DdlReverseEngineeringExecutive enclosingInstance;
			public OptionalElementVisitor(DdlReverseEngineeringExecutive enclosingInstance)
			{
				InitBlock(enclosingInstance);
			}
			
			/// <summary>
			/// First moves the added schema to a free suffixed name, then takes the plain name back
			/// if nothing else holds it. Example: with MYDB and MYDB_0 present, it is renamed
			/// MYDB_1 and keeps that; if only it held MYDB, it ends as MYDB.
			/// </summary>
			public override void  visit(ISchema schema)
			{
				if (schema.Added)
				{
					System.String tmpSchemaName=schema.getName();
					int i=0;
					System.String schemaN=tmpSchemaName + "_" + i;
					// The suffix counter starts at 0 and goes up until the data model reports the
					// name as free.
					while (schema.getOwningDataModel().containsSchema(schemaN))
					{
						i++;
						schemaN=tmpSchemaName + "_" + i;
					}
					try
					{
						schema.setName(schemaN);
					}
					catch (ElementNamespaceConflictException)
					{
						// should never ever get here, since the string is uniquified
						// before the setName is called
					}
					// Checked after the rename so the schema's own original name no longer counts
					// as taken.
					if (!schema.getOwningDataModel().containsSchema(tmpSchemaName))
					{
						try
						{
							schema.setName(tmpSchemaName);
						}
						catch (ElementNamespaceConflictException)
						{
							// should never ever get here, since the string is uniquified
							// before the setName is called
						}
					}
				}
			}
			
			/// <summary>
			/// Renames only an added tablespace whose name equals its database's name, ignoring
			/// case. Example: tablespace SALES in database sales becomes SALES_0, or SALES_1 if
			/// SALES_0 exists.
			/// </summary>
			public override void  visit(ITableSpace tablespace)
			{
				if (tablespace.Added && tablespace.getName().ToUpper().Equals(tablespace.OwningDatabase.getName().ToUpper()))
				{
					// a tablespace named like its owning database gets a unique name
					// to avoid clash
					System.String tmpSchemaName=tablespace.getName();
					int i=0;
					System.String tmpN=tmpSchemaName + "_" + i;
					while (tablespace.OwningDatabase.containsTableSpace(tmpN))
					{
						i++;
						tmpN=tmpSchemaName + "_" + i;
					}
					
					try
					{
						tablespace.setName(tmpN);
					}
					catch (ElementNamespaceConflictException)
					{
						// should never ever get here, since the string is uniquified
						// before the setName is called
					}
				}
			}
			
			/// <summary>
			/// Views, procedures, packages, indices and triggers are removed only when added by
			/// this parse and excluded in the wizard.
			/// </summary>
			public override void  visit(IView view)
			{
				if (view.Added)
				{
					if (!Enclosing_Instance.reverseEngineeringWizardInteraction.ViewIncluded)
					{
						view.removeFromSchema();
					}
				}
			}
			
			public override void  visit(IStoredProcedure storedProcedure)
			{
				if (storedProcedure.Added)
				{
					if (!Enclosing_Instance.reverseEngineeringWizardInteraction.StoredProceduresIncluded)
					{
						storedProcedure.removeFromStoredProcedurePackage();
					}
				}
			}
			
			public override void  visit(IStoredProcedurePackage storedProcedurePackage)
			{
				if (storedProcedurePackage.Added)
				{
					if (!Enclosing_Instance.reverseEngineeringWizardInteraction.StoredProceduresIncluded)
					{
						storedProcedurePackage.removeFromSchema();
					}
				}
			}
			
			public override void  visit(IIndexConstraint indexConstraint)
			{
				if (indexConstraint.Added)
				{
					if (!Enclosing_Instance.reverseEngineeringWizardInteraction.IndicesIncluded)
					{
						indexConstraint.removeFromTable();
					}
				}
				
				// Checked again because the removal above may have run; the lookup result is not
				// used.
				if (indexConstraint.Added)
				{
					if (indexConstraint.OwningTable.getUniqueConstraint(getKeyColumns(indexConstraint)) != null)
					{
					}
				}
			}
			
			public override void  visit(ITrigger trigger)
			{
				if (trigger.Added)
				{
					if (!Enclosing_Instance.reverseEngineeringWizardInteraction.TriggersIncluded)
					{
						trigger.removeFromEntity();
					}
				}
			}
			
			/// <summary>
			/// Returns the index key columns in enumeration order; an empty key gives an empty
			/// array.
			/// </summary>
			private IColumn[] getKeyColumns(IIndexConstraint index)
			{
				ColumnConsumer consumer = new ColumnConsumer(this);
				index.enumerateKey(consumer);
				return consumer.getColumns();
			}
			
			public class ColumnConsumer:IColumnConsumer
			{
				private void  InitBlock(DdlReverseEngineeringExecutive.OptionalElementVisitor enclosingInstance)
				{
					this.enclosingInstance = enclosingInstance;
					columns = new System.Collections.ArrayList(10);
				}
				public DdlReverseEngineeringExecutive.OptionalElementVisitor Enclosing_Instance
				{
					get
					{
						return enclosingInstance;
					}
					
				}
				private DdlReverseEngineeringExecutive.OptionalElementVisitor enclosingInstance;
				public ColumnConsumer(DdlReverseEngineeringExecutive.OptionalElementVisitor enclosingInstance)
				{
					InitBlock(enclosingInstance);
				}
				private System.Collections.ArrayList columns;
				
				/// <summary>
				/// Keeps columns in the order enumerateKey supplies them, duplicates included.
				/// </summary>
				public virtual void  consumeColumn(IColumn column)
				{
					columns.Add(column);
				}
				
				public virtual IColumn[] getColumns()
				{
					IColumn[] returnColumns = new IColumn[columns.Count];
					for (int i = 0; i < columns.Count; i++)
					{
						returnColumns[i] = (IColumn) columns[i];
					}
					return returnColumns;
				}
			}
		}
	}
}
