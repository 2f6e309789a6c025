/*
 * Pairs a domain from the transitory graph with the data-model connection so that edits made to it
 * can be made permanent or discarded. Both outcomes are delegated wholly to the connection, and a
 * refresh request changes nothing.
 */
namespace com.rational.rose.dm.core.feature.services.editing
{

	using Domain = com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.IDomain;
	using IModelStoreDataModelConnection = com.rational.rose.dm.core.collaboration.model.store.connection.IModelStoreDataModelConnection;
	using IAdvisor = com.rational.rose.dm.core.feature.invocation.construction.IAdvisor;
	using IModelStoreInteractionAdvisor = com.rational.rose.dm.core.feature.invocation.construction.IModelStoreInteractionAdvisor;
	using IUserInteractionConnection = com.rational.rose.dm.core.feature.invocation.construction.IUserInteractionConnection;
	public class ModelStoreInteractionDomainAdvisor: IModelStoreInteractionAdvisor
	{
		/// <summary>
		/// Keeps the domain and both connections exactly as passed in; none is validated.
		/// </summary>
		public ModelStoreInteractionDomainAdvisor(Domain domain, IUserInteractionConnection userInteractionConnection, IModelStoreDataModelConnection dataModelConnection)
		{
			m_domain = domain;
			m_userInteractionConnection = userInteractionConnection;
			m_dataModelConnection = dataModelConnection;
		}

		/// <summary>
		/// The true result only means the persistent-store commit returned; any failure surfaces as
		/// an exception.
		/// </summary>
		public virtual bool commit()
		{
			bool accepted = true;

			m_dataModelConnection.commitTransitoryModelStoreToPersistentModelStore();
		
			return accepted;
		}

		/// <summary>
		/// Throws away transitory edits, then reports false in every case.
		/// </summary>
		public virtual bool abort()
		{
			m_dataModelConnection.abortTransitoryModelStore();
			return false;
		}

		/// <summary>
		/// Nothing is rebuilt for a domain, whatever configuration type or depth is requested.
		/// </summary>
		public virtual void refreshDataModel(sbyte graphConfigurationType, sbyte graphConfigurationClassDepth)
		{
		}

		private com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.IDomain m_domain = null;
		private IUserInteractionConnection m_userInteractionConnection = null;
		private com.rational.rose.dm.core.collaboration.model.store.connection.IModelStoreDataModelConnection m_dataModelConnection = null;
	}
}
