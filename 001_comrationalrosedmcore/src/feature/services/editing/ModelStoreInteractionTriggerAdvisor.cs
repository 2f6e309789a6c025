/*
 * Lets an editing session on a trigger be kept or abandoned through the model-store connection.
 * Commit writes transitory changes into the persistent store, abort drops them, and refresh
 * performs no work for a trigger.
 */
namespace com.rational.rose.dm.core.feature.services.editing
{

	using Trigger = com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.ITrigger;
	using IModelStoreDataModelConnection = com.rational.rose.dm.core.collaboration.model.store.connection.IModelStoreDataModelConnection;
	using IAdvisor = com.rational.rose.dm.core.feature.invocation.construction.IAdvisor;
	using IModelStoreInteractionAdvisor = com.rational.rose.dm.core.feature.invocation.construction.IModelStoreInteractionAdvisor;
	using IUserInteractionConnection = com.rational.rose.dm.core.feature.invocation.construction.IUserInteractionConnection;
	public class ModelStoreInteractionTriggerAdvisor: IModelStoreInteractionAdvisor
	{
		/// <summary>
		/// Stores the trigger and both connections unchanged, without null checks.
		/// </summary>
		public ModelStoreInteractionTriggerAdvisor(Trigger trigger, IUserInteractionConnection userInteractionConnection, IModelStoreDataModelConnection dataModelConnection)
		{
			m_trigger = trigger;
			m_userInteractionConnection = userInteractionConnection;
			m_dataModelConnection = dataModelConnection;
		}

		/// <summary>
		/// True is returned whenever the commit call returns; errors propagate as exceptions.
		/// </summary>
		public virtual bool commit()
		{
			bool accepted = true;

			m_dataModelConnection.commitTransitoryModelStoreToPersistentModelStore();
		
			return accepted;
		}

		/// <summary>
		/// Aborts the transitory store and reports false unconditionally.
		/// </summary>
		public virtual bool abort()
		{
			m_dataModelConnection.abortTransitoryModelStore();
			return false;
		}



		/// <summary>
		/// A trigger requests no model refresh; the type and depth values have no effect.
		/// </summary>
		public virtual void refreshDataModel(sbyte graphConfigurationType, sbyte graphConfigurationClassDepth)
		{
		}

		/// <summary>
		/// Trigger under edit, assigned once.
		/// </summary>
		private com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.ITrigger m_trigger = null;
		private IUserInteractionConnection m_userInteractionConnection = null;
		private com.rational.rose.dm.core.collaboration.model.store.connection.IModelStoreDataModelConnection m_dataModelConnection = null;
	}
}
