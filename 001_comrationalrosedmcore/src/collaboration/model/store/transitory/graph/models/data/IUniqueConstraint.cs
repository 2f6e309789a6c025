/*
 * Declares a unique constraint as a key constraint that also carries index properties through
 * IIndexProperties. Callers walk its relationships through an IRelationshipConsumer callback.
 */
namespace com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data
{
	public interface IUniqueConstraint : IKeyConstraint, IConstraint, IAbstractDataModelElement, com.rational.rose.dm.core.collaboration.model.store.transitory.graph.visitors.IDataModelVisitorAcceptor, com.rational.rose.dm.core.collaboration.model.store.transitory.graph.definition.IDataGraphVertex, com.rational.rose.dm.core.collaboration.model.store.transitory.graph.definition.IStateGraphVertex, com.rational.rose.dm.core.collaboration.model.store.transitory.graph.state.IState, com.rational.rose.dm.core.collaboration.model.store.transitory.graph.definition.IDirectedGraphVertex, com.rational.rose.dm.core.collaboration.model.store.transitory.graph.definition.IGraphVertex, com.rational.rose.dm.core.collaboration.model.store.transitory.graph.visitors.IGraphVisitorAcceptor, com.rational.rose.dm.core.collaboration.model.store.transitory.graph.visitors.IDataGraphVisitorAcceptor, IIndexProperties
	{
		/// <summary>
		/// Both walks take the same IRelationshipConsumer, so one consumer class works with either.
		/// They differ only in which method is called.
		/// </summary>
		void enumerateAllRelationships(IRelationshipConsumer relationshipConsumer);

		void enumerateRelationships(IRelationshipConsumer relationshipConsumer);
	}

}
