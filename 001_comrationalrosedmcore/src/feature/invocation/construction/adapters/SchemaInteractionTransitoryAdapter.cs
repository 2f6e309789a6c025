/*
 * Exposes a transitory schema through the schema-interaction interface, including moving it to
 * another database. Tables, Views and compatible databases are returned as new iterators built
 * over the schema with the shared advisor and user-interaction connection. Views narrows its
 * results to filterView when the four-argument constructor supplied one. Setting Database
 * relocates the schema, writes the warnings collected in a StatusQueue to the log through the
 * user-interaction connection, and, when the schema leaves a real database for a different one,
 * also refreshes the transitory model first and then raises a user warning.
 */
using System;

using com.rational.rose.dm.core;
using com.rational.rose.dm.core.engine;
using com.rational.rose.dm.core.collaboration.model.store.transitory;
using com.rational.rose.dm.core.collaboration.model.store.transitory.graph;
using com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models;
using com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data;
using com.rational.rose.dm.util;
using com.rational.rose.dm.util.collections;

namespace com.rational.rose.dm.core.feature.invocation.construction.adapters
{
	public class SchemaInteractionTransitoryAdapter:ElementInteractionTransitoryAdapter, com.rational.rose.dm.core.collaboration.interaction.modelElements.ISchemaInteraction
	{
		virtual public com.rational.rose.dm.core.collaboration.interaction.modelElements.iterators.ITableIterator Tables
		{
			get
			{
				return new com.rational.rose.dm.core.feature.invocation.construction.iterators.TableIterator(Schema, abstractModelStoreInteractionAdvisor, userInteractionConnection);
			}
			
		}
		virtual public com.rational.rose.dm.core.collaboration.interaction.modelElements.IDatabaseInteraction Database
		{
			get
			{
				return createDatabaseInteractionTransitoryAdapter(Schema.OwningDatabase);
			}
			
			// The target is looked up by name in the data model that owns the current database.
			// When the name differs and the current database is not void, the model is refreshed
			// for editing before the move, the schema is relocated, its warnings are logged, and a
			// UserWarningException with SCHEMA_MIGRATION and no parameters is thrown; callers
			// therefore see an exception after the move has already been made.
			set
			{
				IDatabase database = Schema.OwningDatabase.getOwningDataModel().getDatabase(value.Name);
				
				if (Schema.OwningDatabase.getName() != database.getName() && Schema.OwningDatabase.NotVoid)
				{
					refreshDataModel();
					StatusQueue warningQueue = new StatusQueue();
					Schema.relocateTo(Schema.OwningDatabase.getOwningDataModel().getDatabase(value.Name), warningQueue);
					warningQueue.writeLog(FeatureID_Fields.editingFeature, userInteractionConnection);
					int feature = FeatureID_Fields.editingFeature;
					int messageIdentification = com.rational.rose.dm.core.user.messageID.EditingMessageID_Fields.SCHEMA_MIGRATION;
					System.String[] messageParameters = new System.String[]{};
					
					throw new UserWarningException(feature, messageIdentification, messageParameters);
				}

				// Reached when the names match or the current database is void; the schema is
				// still relocated, here with no refresh and no exception.
				StatusQueue queue = new StatusQueue();
				Schema.relocateTo(Schema.OwningDatabase.getOwningDataModel().getDatabase(value.Name), queue);
				queue.writeLog(FeatureID_Fields.editingFeature, userInteractionConnection);
			}
			
		}
		private ISchema Schema
		{
			get
			{
				return (ISchema) abstractDataModelElement;
			}
			
		}
		virtual public com.rational.rose.dm.core.collaboration.interaction.modelElements.iterators.IViewIterator Views
		{
			get
			{
				com.rational.rose.dm.core.collaboration.interaction.modelElements.iterators.IViewIterator answerIterator = null;
				
				if (filterView == null)
					answerIterator = new com.rational.rose.dm.core.feature.invocation.construction.iterators.ViewIterator(Schema, abstractModelStoreInteractionAdvisor, userInteractionConnection);
				else
					answerIterator = new com.rational.rose.dm.core.feature.invocation.construction.iterators.ViewIterator(Schema, filterView, abstractModelStoreInteractionAdvisor, userInteractionConnection);

				return answerIterator;
			}
			
		}
		/// <summary>
		/// Null unless set by the view constructor; while null, Views lists all views of the
		/// schema.
		/// </summary>
		internal IView filterView = null;

		/// <summary> Constructs a interaction adapter for transitory data model schemas.
		/// 
		/// </summary>
		public SchemaInteractionTransitoryAdapter(ISchema schema, IModelStoreInteractionAdvisor advisor, IUserInteractionConnection userInteractionConnection):base(schema, advisor, userInteractionConnection)
		{
		}
		
		public SchemaInteractionTransitoryAdapter(ISchema schema, IView view, IModelStoreInteractionAdvisor advisor, IUserInteractionConnection userInteractionConnection):base(schema, advisor, userInteractionConnection)
		{
			filterView = view;
		}
		
		/// <summary>
		/// The iterator is built from the schema itself, which it is given in order to pick
		/// databases the schema can move to.
		/// </summary>
		public virtual com.rational.rose.dm.core.collaboration.interaction.modelElements.iterators.IDatabaseIterator queryCompatibleDatabases()
		{
			return new com.rational.rose.dm.core.feature.invocation.construction.iterators.DatabaseIterator(Schema, abstractModelStoreInteractionAdvisor, userInteractionConnection);
		}

		private DatabaseInteractionTransitoryAdapter createDatabaseInteractionTransitoryAdapter(IDatabase database)
		{
			return new DatabaseInteractionTransitoryAdapter(database, abstractModelStoreInteractionAdvisor, userInteractionConnection);
		}

		public virtual bool queryIsDatabaseChangeable()
		{
			return Schema.hasCandidateDatabasesToRelocateTo();
		}

		/// <summary>
		/// Refreshes the transitory store in edit mode; only the Database setter calls it, just
		/// before moving the schema to a different database.
		/// </summary>
		private void refreshDataModel()
		{
			abstractModelStoreInteractionAdvisor.refreshDataModel(com.rational.rose.dm.core.collaboration.interaction.ModelStoreInteractionAdvisorConstants_Fields.TRANSITORY, com.rational.rose.dm.core.collaboration.interaction.ModelStoreInteractionAdvisorConstants_Fields.EDIT);
		}
	}
}
