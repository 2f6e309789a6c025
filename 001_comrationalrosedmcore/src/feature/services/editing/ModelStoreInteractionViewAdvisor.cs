/*
 * Wraps a view with the connections that end its editing session. Committing sends the transitory
 * model store to the persistent store, aborting discards it, and a refresh request does nothing
 * for a view.
 */
namespace com.rational.rose.dm.core.feature.services.editing
{

	using View = com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.IView;
	using IModelStoreDataModelConnection = com.rational.rose.dm.core.collaboration.model.store.connection.IModelStoreDataModelConnection;
	using IAdvisor = com.rational.rose.dm.core.feature.invocation.construction.IAdvisor;
	using IModelStoreInteractionAdvisor = com.rational.rose.dm.core.feature.invocation.construction.IModelStoreInteractionAdvisor;
	using IUserInteractionConnection = com.rational.rose.dm.core.feature.invocation.construction.IUserInteractionConnection;
	public class ModelStoreInteractionViewAdvisor : IModelStoreInteractionAdvisor
	{
		/// <summary>
		/// Saves the view and both connections directly, without validation.
		/// </summary>
		public ModelStoreInteractionViewAdvisor(View view, IUserInteractionConnection userInteractionConnection, IModelStoreDataModelConnection dataModelConnection)
		{
			m_view = view;
			m_userInteractionConnection = userInteractionConnection;
			m_dataModelConnection = dataModelConnection;
		}

		/// <summary>
		/// Returns true once the connection's commit completes; any exception passes through to the
		/// caller.
		/// </summary>
		public virtual bool commit()
		{
			bool accepted = true;

			m_dataModelConnection.commitTransitoryModelStoreToPersistentModelStore();
		
			return accepted;
		}

		/// <summary>
		/// Drops transitory edits and reports false in every case.
		/// </summary>
		public virtual bool abort()
		{
			m_dataModelConnection.abortTransitoryModelStore();
			return false;
		}

		/// <summary>
		/// Views request no rebuild here; the configuration type and depth are not used.
		/// </summary>
		public virtual void refreshDataModel(sbyte graphConfigurationType, sbyte graphConfigurationClassDepth)
		{
		}

		/// <summary>
		/// View being edited, assigned once.
		/// </summary>
		private com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.IView m_view = null;
		private IUserInteractionConnection m_userInteractionConnection = null;
		private com.rational.rose.dm.core.collaboration.model.store.connection.IModelStoreDataModelConnection m_dataModelConnection = null;
	}
}
