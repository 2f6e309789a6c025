/*
 * Moves every schema of the focal database into the data model's database, then commits the data
 * model. SchemaMigrationExecutive.execute asks the focal database to enumerate its schemata and
 * hands it a SchemaMigrator. The focal database calls consumeSchema once per schema, and each call
 * relocates that schema to the destination. The commit comes only after enumeration returns, so
 * all relocations reach the store together. Status messages raised during relocation are dropped.
 */
namespace com.rational.rose.dm.core.feature.services.transformation
{
	
	using com.rational.rose.dm.core.collaboration.model.store.connection;
	
	/// <summary>
	/// Has no members beyond an empty public constructor.
	/// </summary>
	public class ObjectModelToDataModelTransformationVisitor
	{
		public ObjectModelToDataModelTransformationVisitor()
		{
		}
	}
	
	internal class SchemaMigrationExecutive:AbstractTransformationExecutive, com.rational.rose.dm.core.feature.services.IFeatureExecutive
	{
		internal SchemaMigrationExecutive(TransformationAndSynchronizationServices transformationAndSynchronizationServices):base(transformationAndSynchronizationServices)
		{
		}
		/// <summary>
		/// Both the focal database and the destination come from the same DataModel, read at call
		/// time.
		/// </summary>
		virtual public void  execute()
		{
			com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.IDatabase focalDatabase = transformationAndSynchronizationServices.DataModel.FocalDatabase;
			// Enumeration drives the migration: the database pushes each schema into the consumer
			// rather than returning a list.
			focalDatabase.enumerateSchemata(createSchemaMigrator(transformationAndSynchronizationServices.DataModel.getDatabase()));
			// Runs only after enumeration finishes; an exception thrown by a relocation skips the
			// commit.
			transformationAndSynchronizationServices.commitDataModel();
		}
		private com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.ISchemaConsumer createSchemaMigrator(com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.IDatabase destinationDatabase)
		{
			return new SchemaMigrator(this, destinationDatabase);
		}
		/// <summary>
		/// Schema consumer that keeps its executive and a fixed destination database for every
		/// schema it receives.
		/// </summary>
		private class SchemaMigrator : com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.ISchemaConsumer
		{

		    public void  InitBlock(SchemaMigrationExecutive enclosingInstance)
		    {
		        this.enclosingInstance = enclosingInstance;
		    }
			public SchemaMigrationExecutive Enclosing_Instance
			{
				get
				{
					return enclosingInstance;
				}
				
			}

			private SchemaMigrationExecutive enclosingInstance;

			private com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.IDatabase destinationDatabase;
			/// <summary>
			/// InitBlock runs first, so Enclosing_Instance is set before the destination is stored.
			/// </summary>
			public SchemaMigrator(SchemaMigrationExecutive enclosingInstance, com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.IDatabase destinationDatabase)
			{
				InitBlock(enclosingInstance);
				this.destinationDatabase = destinationDatabase;
			}
			virtual public void  consumeSchema(com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.ISchema schema)
			{
				// Each relocation gets a fresh status object that ignores every message.
				schema.relocateTo(destinationDatabase, createVoidStatus());
			}
			private com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.IStatus createVoidStatus()
			{
				return new AnonymousClassIStatus(this);
			}
			/// <summary>
			/// Status sink whose putMessage does nothing, so message identifiers and parameters
			/// from relocation are discarded.
			/// </summary>
			private class AnonymousClassIStatus : com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.IStatus
			{
				public AnonymousClassIStatus(SchemaMigrator enclosingInstance)
				{
						InitBlock(enclosingInstance);
				}
				private void  InitBlock(SchemaMigrator enclosingInstance)
				{
					this.enclosingInstance = enclosingInstance;
				}
				virtual public void  putMessage(int messageIdentifier, System.String[] parameters)
				{
				}
				private SchemaMigrator enclosingInstance;
				public SchemaMigrator Enclosing_Instance
				{
					get
					{
						return enclosingInstance;
					}
					
				}
			}
		}
	}
}
