/*
 * Connects a view column to the model-store connection so its editing session can be committed or
 * aborted. Both outcomes are single calls on the data-model connection, and a refresh request is
 * ignored for view columns.
 */
namespace com.rational.rose.dm.core.feature.services.editing
{
	using ViewColumn = com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.IViewColumn;
	using IModelStoreDataModelConnection = com.rational.rose.dm.core.collaboration.model.store.connection.IModelStoreDataModelConnection;
	using IAdvisor = com.rational.rose.dm.core.feature.invocation.construction.IAdvisor;
	using IModelStoreInteractionAdvisor = com.rational.rose.dm.core.feature.invocation.construction.IModelStoreInteractionAdvisor;
	using IUserInteractionConnection = com.rational.rose.dm.core.feature.invocation.construction.IUserInteractionConnection;
	public class ModelStoreInteractionViewColumnAdvisor: IModelStoreInteractionAdvisor
	{
		/// <summary>
		/// Keeps the view column and both connections exactly as passed; none is checked for null.
		/// </summary>
		public ModelStoreInteractionViewColumnAdvisor(ViewColumn viewColumn, IUserInteractionConnection userInteractionConnection, IModelStoreDataModelConnection dataModelConnection)
		{
			m_viewColumn = viewColumn;
			m_userInteractionConnection = userInteractionConnection;
			m_dataModelConnection = dataModelConnection;
		}

		/// <summary>
		/// Writes transitory edits to the persistent store and yields true if that call does not
		/// throw.
		/// </summary>
		public virtual bool commit()
		{
			bool accepted = true;

			m_dataModelConnection.commitTransitoryModelStoreToPersistentModelStore();
		
			return accepted;
		}

		/// <summary>
		/// Abandons pending transitory edits and always returns false.
		/// </summary>
		public virtual bool abort()
		{
			m_dataModelConnection.abortTransitoryModelStore();
			return false;
		}

		/// <summary>
		/// No refresh happens for a view column; the requested type and class depth have no effect.
		/// </summary>
		public virtual void refreshDataModel(sbyte graphConfigurationType, sbyte graphConfigurationClassDepth)
		{
		}

		/// <summary>
		/// View column under edit, held from construction onward.
		/// </summary>
		private com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.IViewColumn m_viewColumn = null;
		private IUserInteractionConnection m_userInteractionConnection = null;
		private com.rational.rose.dm.core.collaboration.model.store.connection.IModelStoreDataModelConnection m_dataModelConnection = null;
	}

}
