/*
 * Lets an editing session on a domain package end in either a commit or an abort against the
 * model-store connection. It holds the package and a user-interaction connection, but every action
 * it performs goes through the data-model connection alone.
 */
namespace com.rational.rose.dm.core.feature.services.editing
{

	using DomainPackage = com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.IDomainPackage;
	using IModelStoreDataModelConnection = com.rational.rose.dm.core.collaboration.model.store.connection.IModelStoreDataModelConnection;
	using IAdvisor = com.rational.rose.dm.core.feature.invocation.construction.IAdvisor;
	using IModelStoreInteractionAdvisor = com.rational.rose.dm.core.feature.invocation.construction.IModelStoreInteractionAdvisor;
	using IUserInteractionConnection = com.rational.rose.dm.core.feature.invocation.construction.IUserInteractionConnection;
	public class ModelStoreInteractionDomainPackageAdvisor : IModelStoreInteractionAdvisor
	{
		/// <summary>
		/// References are copied into fields unchanged; a null data-model connection fails later,
		/// on commit or abort.
		/// </summary>
		public ModelStoreInteractionDomainPackageAdvisor(DomainPackage domainPackage, IUserInteractionConnection userInteractionConnection, IModelStoreDataModelConnection dataModelConnection)
		{
			m_domainPackage = domainPackage;
			m_userInteractionConnection = userInteractionConnection;
			m_dataModelConnection = dataModelConnection;
		}

		/// <summary>
		/// Commits transitory changes to the persistent store; the result is true unless the
		/// connection throws first.
		/// </summary>
		public virtual bool commit()
		{
			bool accepted = true;

			m_dataModelConnection.commitTransitoryModelStoreToPersistentModelStore();
		
			return accepted;
		}

		/// <summary>
		/// Abandons the transitory store and returns false regardless of what the abort call did.
		/// </summary>
		public virtual bool abort()
		{
			m_dataModelConnection.abortTransitoryModelStore();
			return false;
		}

		/// <summary>
		/// Ignores both configuration values; the transitory model is not refreshed for a domain
		/// package.
		/// </summary>
		public virtual void refreshDataModel(sbyte graphConfigurationType, sbyte graphConfigurationClassDepth)
		{
		}

		/// <summary>
		/// The package under edit, kept for the lifetime of this object.
		/// </summary>
		private com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.IDomainPackage m_domainPackage = null;
		private IUserInteractionConnection m_userInteractionConnection = null;
		private com.rational.rose.dm.core.collaboration.model.store.connection.IModelStoreDataModelConnection m_dataModelConnection = null;
	}
}
