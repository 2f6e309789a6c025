/*
 * Ties one column of the transitory model to the connection that owns the model store, so that an
 * edit session on that column can be kept or thrown away. Commit and abort both go straight to the
 * data-model connection, while the column and the user-interaction connection are only held.
 */
namespace com.rational.rose.dm.core.feature.services.editing
{
	using Column = com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.IColumn;
	using IModelStoreDataModelConnection = com.rational.rose.dm.core.collaboration.model.store.connection.IModelStoreDataModelConnection;
	using IAdvisor = com.rational.rose.dm.core.feature.invocation.construction.IAdvisor;
	using IModelStoreInteractionAdvisor = com.rational.rose.dm.core.feature.invocation.construction.IModelStoreInteractionAdvisor;
	using IUserInteractionConnection = com.rational.rose.dm.core.feature.invocation.construction.IUserInteractionConnection;
	public class ModelStoreInteractionColumnAdvisor: IModelStoreInteractionAdvisor
	{
		/// <summary>
		/// Stores the three references as given without checking them, so a null connection only
		/// shows up when commit or abort runs.
		/// </summary>
		public ModelStoreInteractionColumnAdvisor(com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.IColumn column, IUserInteractionConnection userInteractionConnection, IModelStoreDataModelConnection dataModelConnection)
		{
			m_column = column;
			m_userInteractionConnection = userInteractionConnection;
			m_dataModelConnection = dataModelConnection;
		}

		/// <summary>
		/// Returns true whenever the connection's commit returns normally; an exception from that
		/// call reaches the caller instead.
		/// </summary>
		public virtual bool commit()
		{
			bool accepted = true;

			m_dataModelConnection.commitTransitoryModelStoreToPersistentModelStore();
		
			
			return accepted;
		}

		/// <summary>
		/// Discards the pending transitory changes and always reports false, the opposite of what
		/// commit returns.
		/// </summary>
		public virtual bool abort()
		{
			m_dataModelConnection.abortTransitoryModelStore();
			return false;
		}

		/// <summary>
		/// Leaves the transitory model unchanged for a column; both configuration arguments are
		/// ignored.
		/// </summary>
		public virtual void refreshDataModel(sbyte graphConfigurationType, sbyte graphConfigurationClassDepth)
		{
		}

		private com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.IColumn m_column = null;
		private IUserInteractionConnection m_userInteractionConnection = null;
		private com.rational.rose.dm.core.collaboration.model.store.connection.IModelStoreDataModelConnection m_dataModelConnection = null;
	}
}
