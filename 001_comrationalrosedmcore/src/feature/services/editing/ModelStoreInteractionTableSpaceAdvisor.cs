/*
 * Holds a tablespace alongside the data-model and user-interaction connections so its editing
 * session can end in commit or abort. Both are single calls on the data-model connection, and a
 * refresh request leaves the transitory model untouched.
 */
namespace com.rational.rose.dm.core.feature.services.editing
{

	using TableSpace = com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.ITableSpace;
	using IModelStoreDataModelConnection = com.rational.rose.dm.core.collaboration.model.store.connection.IModelStoreDataModelConnection;
	using IAdvisor = com.rational.rose.dm.core.feature.invocation.construction.IAdvisor;
	using IModelStoreInteractionAdvisor = com.rational.rose.dm.core.feature.invocation.construction.IModelStoreInteractionAdvisor;
	using IUserInteractionConnection = com.rational.rose.dm.core.feature.invocation.construction.IUserInteractionConnection;
	public class ModelStoreInteractionTableSpaceAdvisor : IModelStoreInteractionAdvisor
	{
		/// <summary>
		/// Assigns the three references as they arrive; there is no validation.
		/// </summary>
		public ModelStoreInteractionTableSpaceAdvisor(TableSpace tableSpace, IUserInteractionConnection userInteractionConnection, IModelStoreDataModelConnection dataModelConnection)
		{
			m_tableSpace = tableSpace;
			m_userInteractionConnection = userInteractionConnection;
			m_dataModelConnection = dataModelConnection;
		}

		/// <summary>
		/// Commits the transitory store to the persistent store and reports true unless that call
		/// throws.
		/// </summary>
		public virtual bool commit()
		{
			bool accepted = true;

			m_dataModelConnection.commitTransitoryModelStoreToPersistentModelStore();
		
			return accepted;
		}

		/// <summary>
		/// Throws away transitory edits and always returns false.
		/// </summary>
		public virtual bool abort()
		{
			m_dataModelConnection.abortTransitoryModelStore();
			return false;
		}



		/// <summary>
		/// No rebuild takes place for a tablespace; both configuration arguments are ignored.
		/// </summary>
		public virtual void refreshDataModel(sbyte graphConfigurationType, sbyte graphConfigurationClassDepth)
		{
		}

		/// <summary>
		/// Tablespace being edited, held from construction.
		/// </summary>
		private com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.ITableSpace m_tableSpace = null;
		private IUserInteractionConnection m_userInteractionConnection = null;
		private com.rational.rose.dm.core.collaboration.model.store.connection.IModelStoreDataModelConnection m_dataModelConnection = null;
	}
}
