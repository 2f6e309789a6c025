/*
 * Controls an editing session on a table: the transitory model store is either committed to the
 * persistent store or aborted, and it can be rebuilt under a different graph configuration.
 * Refresh threads the requested type and class depth through the connection's seed into a
 * factory-built configuration, which the connection then applies to its current transitory model.
 * All three actions depend on the data-model connection given to the constructor.
 */
namespace com.rational.rose.dm.core.feature.services.editing
{

	using Table = com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.ITable;
	using IModelStoreDataModelConnection = com.rational.rose.dm.core.collaboration.model.store.connection.IModelStoreDataModelConnection;
	using GraphConfigurationFactory = com.rational.rose.dm.core.collaboration.model.store.transitory.graph.configuration.GraphConfigurationFactory;
	using IGraphConfiguration = com.rational.rose.dm.core.collaboration.model.store.transitory.graph.configuration.IGraphConfiguration;
	using IAdvisor = com.rational.rose.dm.core.feature.invocation.construction.IAdvisor;
	using IModelStoreInteractionAdvisor = com.rational.rose.dm.core.feature.invocation.construction.IModelStoreInteractionAdvisor;
	using ITransitoryModelStoreSeed = com.rational.rose.dm.core.feature.invocation.construction.ITransitoryModelStoreSeed;
	using IUserInteractionConnection = com.rational.rose.dm.core.feature.invocation.construction.IUserInteractionConnection;
	public class ModelStoreInteractionTableAdvisor: IModelStoreInteractionAdvisor
	{
		/// <summary>
		/// Keeps the table and both connections exactly as given; none is null-checked.
		/// </summary>
		public ModelStoreInteractionTableAdvisor(Table table, IUserInteractionConnection userInteractionConnection, IModelStoreDataModelConnection dataModelConnection)
		{
			m_table = table;
			m_userInteractionConnection = userInteractionConnection;
			m_dataModelConnection = dataModelConnection;
		}

		/// <summary>
		/// Returns true once the persistent-store commit has returned; a failure there propagates
		/// as an exception.
		/// </summary>
		public virtual bool commit()
		{
			bool accepted = true;

			m_dataModelConnection.commitTransitoryModelStoreToPersistentModelStore();
		
			
			return accepted;
		}

		/// <summary>
		/// Rolls back the transitory store and returns false in every case.
		/// </summary>
		public virtual bool abort()
		{
			m_dataModelConnection.abortTransitoryModelStore();
			return false;
		}



		/// <summary>
		/// Rebuilds the current transitory model with the given configuration type and class depth.
		/// Tracing type 1 and depth 3: both values are written to the seed, the factory reads the
		/// seed to build the configuration, and the connection refreshes against that result; no
		/// range check is made on either sbyte.
		/// </summary>
		public virtual void refreshDataModel(sbyte graphConfigurationType, sbyte graphConfigurationClassDepth)
		{
			ITransitoryModelStoreSeed seed = m_dataModelConnection.TransitoryModelStoreSeed;
			// Both setters come before the factory call on purpose, since the factory builds from
			// whatever the seed holds at that moment.
			seed.setGraphConfigurationType(graphConfigurationType);
			seed.setGraphConfigurationClassDepth(graphConfigurationClassDepth);
			// A new factory per call, so nothing from an earlier refresh is reused.
			IGraphConfiguration newConfiguration = new GraphConfigurationFactory().createGraphConfiguration(seed);
			// The refresh only happens after the configuration is fully built from the updated
			// seed.
			m_dataModelConnection.refreshCurrentTransitoryModel(newConfiguration);
		}



		/// <summary>
		/// Table under edit, assigned once by the constructor.
		/// </summary>
		private com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.ITable m_table = null;
		private IUserInteractionConnection m_userInteractionConnection = null;
		private com.rational.rose.dm.core.collaboration.model.store.connection.IModelStoreDataModelConnection m_dataModelConnection = null;
	}
}
