/*
 * Drives an editing session on a schema against the model-store connection: committing or aborting
 * the transitory store, exposing the connection, and rebuilding the transitory model under a new
 * graph configuration. Refresh is the one path that does work beyond a single call, passing
 * through the connection's seed, a configuration factory and back to the connection. Since every
 * path goes through the same connection, it must be non-null before any member other than the
 * constructor runs.
 */
namespace com.rational.rose.dm.core.feature.services.editing
{
	using IModelStoreDataModelConnection = com.rational.rose.dm.core.collaboration.model.store.connection.IModelStoreDataModelConnection;
	using GraphConfigurationFactory = com.rational.rose.dm.core.collaboration.model.store.transitory.graph.configuration.GraphConfigurationFactory;
	using IGraphConfiguration = com.rational.rose.dm.core.collaboration.model.store.transitory.graph.configuration.IGraphConfiguration;
	using IAdvisor = com.rational.rose.dm.core.feature.invocation.construction.IAdvisor;
	using IModelStoreInteractionAdvisor = com.rational.rose.dm.core.feature.invocation.construction.IModelStoreInteractionAdvisor;
	using ITransitoryModelStoreSeed = com.rational.rose.dm.core.feature.invocation.construction.ITransitoryModelStoreSeed;
	using IUserInteractionConnection = com.rational.rose.dm.core.feature.invocation.construction.IUserInteractionConnection;
	public class ModelStoreInteractionSchemaAdvisor: IModelStoreInteractionAdvisor
	{
		/// <summary>
		/// Stores the schema and both connections unchanged; nothing is validated here.
		/// </summary>
		public ModelStoreInteractionSchemaAdvisor(com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.ISchema schema, IUserInteractionConnection userInteractionConnection, IModelStoreDataModelConnection dataModelConnection)
		{
			m_schema = schema;
			m_userInteractionConnection = userInteractionConnection;
			m_dataModelConnection = dataModelConnection;
		}

		/// <summary>
		/// Commits transitory edits to the persistent store and returns true if no exception is
		/// thrown.
		/// </summary>
		public virtual bool commit()
		{
			bool accepted = true;

			m_dataModelConnection.commitTransitoryModelStoreToPersistentModelStore();
		
			return accepted;
		}

		/// <summary>
		/// Abandons the transitory store and always answers false.
		/// </summary>
		public virtual bool abort()
		{
			m_dataModelConnection.abortTransitoryModelStore();
			return false;
		}



		/// <summary>
		/// Returns the very connection that commit, abort and refresh use, so outside callers act
		/// on the same store.
		/// </summary>
		public virtual IModelStoreDataModelConnection DataModelConnection
		{
			get
			{
				return m_dataModelConnection;
			}
			
		}


		/// <summary>
		/// Builds a fresh graph configuration from the connection's seed with the requested type
		/// and class depth, then has the connection rebuild its current transitory model from it.
		/// For example, calling it with type 2 and depth 1 puts 2 and 1 into the seed before the
		/// factory runs; the sbyte values are passed through without any range check.
		/// </summary>
		public virtual void refreshDataModel(sbyte graphConfigurationType, sbyte graphConfigurationClassDepth)
		{
			ITransitoryModelStoreSeed seed = m_dataModelConnection.TransitoryModelStoreSeed;
			// These setters must run before createGraphConfiguration, because the factory reads
			// the seed; setting them afterwards would leave the new configuration built from the
			// seed's earlier values.
			seed.setGraphConfigurationType(graphConfigurationType);
			seed.setGraphConfigurationClassDepth(graphConfigurationClassDepth);
			// A new factory is created on every refresh; no configuration is cached between calls.
			IGraphConfiguration newConfiguration = new GraphConfigurationFactory().createGraphConfiguration(seed);
			// Only after the configuration exists is the current transitory model refreshed
			// against it.
			m_dataModelConnection.refreshCurrentTransitoryModel(newConfiguration);
		}

		/// <summary>
		/// Schema under edit, held from construction onward.
		/// </summary>
		private com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.ISchema m_schema = null;
		private IUserInteractionConnection m_userInteractionConnection = null;
		private com.rational.rose.dm.core.collaboration.model.store.connection.IModelStoreDataModelConnection m_dataModelConnection = null;
	}
}
