/*
 * Closes an editing session on an index constraint by either committing the transitory model store
 * to the persistent one or aborting it. The advisor stores its constructor arguments and delegates
 * both outcomes to the data-model connection; refresh does nothing here.
 */
namespace com.rational.rose.dm.core.feature.services.editing
{

	using IndexConstraint = com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.IIndexConstraint;
	using IModelStoreDataModelConnection = com.rational.rose.dm.core.collaboration.model.store.connection.IModelStoreDataModelConnection;
	using IAdvisor = com.rational.rose.dm.core.feature.invocation.construction.IAdvisor;
	using IModelStoreInteractionAdvisor = com.rational.rose.dm.core.feature.invocation.construction.IModelStoreInteractionAdvisor;
	using IUserInteractionConnection = com.rational.rose.dm.core.feature.invocation.construction.IUserInteractionConnection;
	public class ModelStoreInteractionIndexConstraintAdvisor: IModelStoreInteractionAdvisor
	{
		/// <summary>
		/// Saves the constraint and the two connections as given, with no null checks.
		/// </summary>
		public ModelStoreInteractionIndexConstraintAdvisor(IndexConstraint indexConstraint, IUserInteractionConnection userInteractionConnection, IModelStoreDataModelConnection dataModelConnection)
		{
			m_indexConstraint = indexConstraint;
			m_userInteractionConnection = userInteractionConnection;
			m_dataModelConnection = dataModelConnection;
		}

		/// <summary>
		/// Sends the transitory state to the persistent store; true comes back whenever that call
		/// returns normally.
		/// </summary>
		public virtual bool commit()
		{
			bool accepted = true;

			m_dataModelConnection.commitTransitoryModelStoreToPersistentModelStore();
		
			return accepted;
		}

		/// <summary>
		/// Rolls back the transitory store and unconditionally returns false.
		/// </summary>
		public virtual bool abort()
		{
			m_dataModelConnection.abortTransitoryModelStore();
			return false;
		}

		/// <summary>
		/// An index constraint needs no model refresh here, so both arguments are dropped.
		/// </summary>
		public virtual void refreshDataModel(sbyte graphConfigurationType, sbyte graphConfigurationClassDepth)
		{
		}

		/// <summary>
		/// Constraint being edited; set once by the constructor.
		/// </summary>
		private com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.IIndexConstraint m_indexConstraint = null;
		private IUserInteractionConnection m_userInteractionConnection = null;
		private com.rational.rose.dm.core.collaboration.model.store.connection.IModelStoreDataModelConnection m_dataModelConnection = null;
	}

}
