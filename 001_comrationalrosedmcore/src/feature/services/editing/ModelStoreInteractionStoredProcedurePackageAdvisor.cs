/*
 * Ends an editing session on a stored-procedure package by committing or aborting the transitory
 * model store through the data-model connection. The package and user-interaction connection are
 * stored alongside it, and each public method is a single delegation or nothing at all.
 */
namespace com.rational.rose.dm.core.feature.services.editing
{

	using StoredProcedurePackage = com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.IStoredProcedurePackage;
	using IModelStoreDataModelConnection = com.rational.rose.dm.core.collaboration.model.store.connection.IModelStoreDataModelConnection;
	using IAdvisor = com.rational.rose.dm.core.feature.invocation.construction.IAdvisor;
	using IModelStoreInteractionAdvisor = com.rational.rose.dm.core.feature.invocation.construction.IModelStoreInteractionAdvisor;
	using IUserInteractionConnection = com.rational.rose.dm.core.feature.invocation.construction.IUserInteractionConnection;
	public class ModelStoreInteractionStoredProcedurePackageAdvisor : IModelStoreInteractionAdvisor
	{
		/// <summary>
		/// Copies the package and the two connections into fields as passed, without checks.
		/// </summary>
		public ModelStoreInteractionStoredProcedurePackageAdvisor(StoredProcedurePackage storedProcedurePackage, IUserInteractionConnection userInteractionConnection, IModelStoreDataModelConnection dataModelConnection)
		{
			m_storedProcedurePackage = storedProcedurePackage;
			m_userInteractionConnection = userInteractionConnection;
			m_dataModelConnection = dataModelConnection;
		}

		/// <summary>
		/// Moves the transitory state into the persistent store; true is returned whenever that
		/// completes without throwing.
		/// </summary>
		public virtual bool commit()
		{
			bool accepted = true;

			m_dataModelConnection.commitTransitoryModelStoreToPersistentModelStore();
		
			return accepted;
		}

		/// <summary>
		/// Drops pending transitory edits and reports false every time.
		/// </summary>
		public virtual bool abort()
		{
			m_dataModelConnection.abortTransitoryModelStore();
			return false;
		}

		/// <summary>
		/// The configuration type and depth are ignored because a stored-procedure package triggers
		/// no refresh.
		/// </summary>
		public virtual void refreshDataModel(sbyte graphConfigurationType, sbyte graphConfigurationClassDepth)
		{
		}

		/// <summary>
		/// Package under edit, fixed at construction.
		/// </summary>
		private com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.IStoredProcedurePackage m_storedProcedurePackage = null;
		private IUserInteractionConnection m_userInteractionConnection = null;
		private com.rational.rose.dm.core.collaboration.model.store.connection.IModelStoreDataModelConnection m_dataModelConnection = null;
	}
}
