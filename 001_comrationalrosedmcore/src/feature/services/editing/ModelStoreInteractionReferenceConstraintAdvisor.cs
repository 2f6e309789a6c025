/*
 * Gives an editing session on a reference constraint its two endings: keep the transitory edits by
 * committing them to the persistent model store, or drop them by aborting. Each ending is a single
 * call on the data-model connection supplied at construction.
 */
namespace com.rational.rose.dm.core.feature.services.editing
{
	using ReferenceConstraint = com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.IReferenceConstraint;
	using IModelStoreDataModelConnection = com.rational.rose.dm.core.collaboration.model.store.connection.IModelStoreDataModelConnection;
	using IAdvisor = com.rational.rose.dm.core.feature.invocation.construction.IAdvisor;
	using IModelStoreInteractionAdvisor = com.rational.rose.dm.core.feature.invocation.construction.IModelStoreInteractionAdvisor;
	using IUserInteractionConnection = com.rational.rose.dm.core.feature.invocation.construction.IUserInteractionConnection;
	public class ModelStoreInteractionReferenceConstraintAdvisor: IModelStoreInteractionAdvisor
	{
		/// <summary>
		/// Holds on to the constraint and both connections without validating them.
		/// </summary>
		public ModelStoreInteractionReferenceConstraintAdvisor(ReferenceConstraint refConstraint, IUserInteractionConnection userInteractionConnection, IModelStoreDataModelConnection dataModelConnection)
		{
			m_refConstraint = refConstraint;
			m_userInteractionConnection = userInteractionConnection;
			m_dataModelConnection = dataModelConnection;
		}

		/// <summary>
		/// Returns true once the connection's commit completes; an exception from it is not caught
		/// here.
		/// </summary>
		public virtual bool commit()
		{
			bool accepted = true;

			m_dataModelConnection.commitTransitoryModelStoreToPersistentModelStore();
		
			return accepted;
		}

		/// <summary>
		/// Discards uncommitted transitory changes; the return value is false every time.
		/// </summary>
		public virtual bool abort()
		{
			m_dataModelConnection.abortTransitoryModelStore();
			return false;
		}

		/// <summary>
		/// A reference constraint triggers no refresh of the transitory model; the arguments are
		/// unused by this body.
		/// </summary>
		public virtual void refreshDataModel(sbyte graphConfigurationType, sbyte graphConfigurationClassDepth)
		{
		}

		/// <summary>
		/// Constraint being edited, assigned only in the constructor.
		/// </summary>
		private com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.IReferenceConstraint m_refConstraint = null;
		private IUserInteractionConnection m_userInteractionConnection = null;
		private com.rational.rose.dm.core.collaboration.model.store.connection.IModelStoreDataModelConnection m_dataModelConnection = null;
	}
}
