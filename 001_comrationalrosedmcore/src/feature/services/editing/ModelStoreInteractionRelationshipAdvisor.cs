/*
 * Wraps a relationship together with the connections needed to end its editing session. Commit
 * writes the transitory model store into the persistent store, abort drops it, and both are plain
 * calls on the data-model connection; refresh is empty.
 */
namespace com.rational.rose.dm.core.feature.services.editing
{
	using Relationship = com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.IRelationship;
	using IModelStoreDataModelConnection = com.rational.rose.dm.core.collaboration.model.store.connection.IModelStoreDataModelConnection;
	using IAdvisor = com.rational.rose.dm.core.feature.invocation.construction.IAdvisor;
	using IModelStoreInteractionAdvisor = com.rational.rose.dm.core.feature.invocation.construction.IModelStoreInteractionAdvisor;
	using IUserInteractionConnection = com.rational.rose.dm.core.feature.invocation.construction.IUserInteractionConnection;
	public class ModelStoreInteractionRelationshipAdvisor: IModelStoreInteractionAdvisor
	{
		/// <summary>
		/// Takes the three references as they are; no argument is checked.
		/// </summary>
		public ModelStoreInteractionRelationshipAdvisor(Relationship relationship, IUserInteractionConnection userInteractionConnection, IModelStoreDataModelConnection dataModelConnection)
		{
			m_relationship = relationship;
			m_userInteractionConnection = userInteractionConnection;
			m_dataModelConnection = dataModelConnection;
		}

		/// <summary>
		/// Yields true whenever the persistent-store commit returns rather than throwing.
		/// </summary>
		public virtual bool commit()
		{
			bool accepted = true;

			m_dataModelConnection.commitTransitoryModelStoreToPersistentModelStore();
		
			return accepted;
		}

		/// <summary>
		/// Aborts the transitory store and returns false in all cases.
		/// </summary>
		public virtual bool abort()
		{
			m_dataModelConnection.abortTransitoryModelStore();
			return false;
		}

		/// <summary>
		/// No refresh happens for a relationship; the requested configuration type and depth have
		/// no effect.
		/// </summary>
		public virtual void refreshDataModel(sbyte graphConfigurationType, sbyte graphConfigurationClassDepth)
		{
		}

		/// <summary>
		/// Relationship being edited; never reassigned after construction.
		/// </summary>
		private com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.IRelationship m_relationship = null;
		private IUserInteractionConnection m_userInteractionConnection = null;
		private com.rational.rose.dm.core.collaboration.model.store.connection.IModelStoreDataModelConnection m_dataModelConnection = null;
	}
}
