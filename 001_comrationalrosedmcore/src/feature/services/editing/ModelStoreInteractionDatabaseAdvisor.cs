/*
 * Binds a database element to the model-store connection so that an editing session on it can be
 * committed to the persistent store or rolled back. It also keeps the editing services and, at
 * construction, resolves the database's type name by asking the database to translate its own type
 * code.
 */
namespace com.rational.rose.dm.core.feature.services.editing
{
	using Database = com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.IDatabase;
	using IModelStoreDataModelConnection = com.rational.rose.dm.core.collaboration.model.store.connection.IModelStoreDataModelConnection;
	using IAdvisor = com.rational.rose.dm.core.feature.invocation.construction.IAdvisor;
	using IModelStoreInteractionAdvisor = com.rational.rose.dm.core.feature.invocation.construction.IModelStoreInteractionAdvisor;
	using IUserInteractionConnection = com.rational.rose.dm.core.feature.invocation.construction.IUserInteractionConnection;
	public class ModelStoreInteractionDatabaseAdvisor: IModelStoreInteractionAdvisor
	{
		/// <summary>
		/// Assignment runs in order, so a null database throws at the type-name lookup after the
		/// first three fields are already set.
		/// </summary>
		public ModelStoreInteractionDatabaseAdvisor(IModelEditingServices modelEditingServices, Database database, IUserInteractionConnection userInteractionConnection, IModelStoreDataModelConnection dataModelConnection)
		{
			m_modelEditingServices = modelEditingServices;
			m_database = database;
			m_userInteractionConnection = userInteractionConnection;
			m_dataModelConnection = dataModelConnection;
			// Computed once here; a later change to the database's type is not reflected in this
			// field.
			m_targetDatabse = database.queryDatabaseTypeName(database.DatabaseType);
		}

		/// <summary>
		/// Pushes the transitory store into the persistent store and returns true if that call
		/// completes without throwing.
		/// </summary>
		public virtual bool commit()
		{
			bool accepted = true;

			m_dataModelConnection.commitTransitoryModelStoreToPersistentModelStore();
		
			return accepted;
		}

		/// <summary>
		/// Rolls back the transitory store and always returns false.
		/// </summary>
		public virtual bool abort()
		{
			m_dataModelConnection.abortTransitoryModelStore();
			return false;
		}

		/// <summary>
		/// Refreshing the data model is a no-op for a database element; the type and depth values
		/// are ignored.
		/// </summary>
		public virtual void refreshDataModel(sbyte graphConfigurationType, sbyte graphConfigurationClassDepth)
		{
		}

		private Database m_database = null;
		private IUserInteractionConnection m_userInteractionConnection = null;
		private com.rational.rose.dm.core.collaboration.model.store.connection.IModelStoreDataModelConnection m_dataModelConnection = null;
		private string m_targetDatabse = null;
		private IModelEditingServices m_modelEditingServices = null;
	}

}
