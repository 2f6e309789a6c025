/*
 * Attaches a stored procedure to the connection that decides whether its edits persist. Commit
 * moves the transitory model store into the persistent store, abort discards it, and refresh is
 * left empty for this element.
 */
namespace com.rational.rose.dm.core.feature.services.editing
{
	using StoredProcedure = com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.IStoredProcedure;
	using IModelStoreDataModelConnection = com.rational.rose.dm.core.collaboration.model.store.connection.IModelStoreDataModelConnection;
	using IAdvisor = com.rational.rose.dm.core.feature.invocation.construction.IAdvisor;
	using IModelStoreInteractionAdvisor = com.rational.rose.dm.core.feature.invocation.construction.IModelStoreInteractionAdvisor;
	using IUserInteractionConnection = com.rational.rose.dm.core.feature.invocation.construction.IUserInteractionConnection;
	public class ModelStoreInteractionStoredProcedureAdvisor: IModelStoreInteractionAdvisor
	{
		/// <summary>
		/// Assigns the procedure and both connections directly; a null connection is only noticed
		/// on commit or abort.
		/// </summary>
		public ModelStoreInteractionStoredProcedureAdvisor(StoredProcedure storedProcedure, IUserInteractionConnection userInteractionConnection, IModelStoreDataModelConnection dataModelConnection)
		{
			m_storedProcedure = storedProcedure;
			m_userInteractionConnection = userInteractionConnection;
			m_dataModelConnection = dataModelConnection;
		}

		/// <summary>
		/// A return of true reflects only that the connection's commit call came back; errors
		/// arrive as exceptions.
		/// </summary>
		public virtual bool commit()
		{
			bool accepted = true;

			m_dataModelConnection.commitTransitoryModelStoreToPersistentModelStore();
		
			return accepted;
		}

		/// <summary>
		/// Rolls back transitory edits and returns false without exception.
		/// </summary>
		public virtual bool abort()
		{
			m_dataModelConnection.abortTransitoryModelStore();
			return false;
		}

		/// <summary>
		/// Stored procedures need no transitory refresh here, so the type and depth arguments go
		/// unused.
		/// </summary>
		public virtual void refreshDataModel(sbyte graphConfigurationType, sbyte graphConfigurationClassDepth)
		{
		}

		/// <summary>
		/// Procedure being edited; set only once.
		/// </summary>
		private com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.IStoredProcedure m_storedProcedure = null;
		private IUserInteractionConnection m_userInteractionConnection = null;
		private com.rational.rose.dm.core.collaboration.model.store.connection.IModelStoreDataModelConnection m_dataModelConnection = null;
	}
}
