/*
 * Settles an editing session on a value constraint either by committing the transitory model store
 * to the persistent store or by aborting it. The constraint and user-interaction connection are
 * kept; every action goes through the data-model connection.
 */
namespace com.rational.rose.dm.core.feature.services.editing
{
	
	using ValueConstraint = com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.IValueConstraint;
	using IModelStoreDataModelConnection = com.rational.rose.dm.core.collaboration.model.store.connection.IModelStoreDataModelConnection;
	using IAdvisor = com.rational.rose.dm.core.feature.invocation.construction.IAdvisor;
	using IModelStoreInteractionAdvisor = com.rational.rose.dm.core.feature.invocation.construction.IModelStoreInteractionAdvisor;
	using IUserInteractionConnection = com.rational.rose.dm.core.feature.invocation.construction.IUserInteractionConnection;
	public class ModelStoreInteractionValueConstraintAdvisor: IModelStoreInteractionAdvisor
	{
		/// <summary>
		/// Takes the constraint and both connections as given; a null connection only fails on
		/// commit or abort.
		/// </summary>
		public ModelStoreInteractionValueConstraintAdvisor(ValueConstraint valueConstraint, IUserInteractionConnection userInteractionConnection, IModelStoreDataModelConnection dataModelConnection)
		{
			m_valueConstraint = valueConstraint;
			m_userInteractionConnection = userInteractionConnection;
			m_dataModelConnection = dataModelConnection;
		}

		/// <summary>
		/// The true result signals only that the persistent-store commit returned; failures come
		/// back as exceptions.
		/// </summary>
		public virtual bool commit()
		{
			bool accepted = true;

			m_dataModelConnection.commitTransitoryModelStoreToPersistentModelStore();
		
			return accepted;
		}

		/// <summary>
		/// Rolls back transitory changes and returns false every time.
		/// </summary>
		public virtual bool abort()
		{
			m_dataModelConnection.abortTransitoryModelStore();
			return false;
		}

		/// <summary>
		/// A value constraint causes no refresh; both arguments are ignored.
		/// </summary>
		public virtual void refreshDataModel(sbyte graphConfigurationType, sbyte graphConfigurationClassDepth)
		{
		}

		/// <summary>
		/// Constraint under edit, fixed at construction.
		/// </summary>
		private com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.IValueConstraint m_valueConstraint = null;
		private IUserInteractionConnection m_userInteractionConnection = null;
		private com.rational.rose.dm.core.collaboration.model.store.connection.IModelStoreDataModelConnection m_dataModelConnection = null;
	}

}
