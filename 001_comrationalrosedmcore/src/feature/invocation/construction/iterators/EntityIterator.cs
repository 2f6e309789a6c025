/*
 * Hands out the entities of a view, each wrapped in a table or view adapter, tagged with the view
 * dependency at the same position and linked back to the view. Unlike the other iterators here,
 * hasMore is guarded by the moved flag, so it can be called repeatedly without skipping. next
 * clears the flag so the following hasMore advances again.
 */
namespace com.rational.rose.dm.core.feature.invocation.construction.iterators
{
    public class EntityIterator : com.rational.rose.dm.core.collaboration.interaction.modelElements.iterators.IEntityIterator, com.rational.rose.dm.core.collaboration.interaction.modelElements.iterators.IElementIterator
    {
        private System.Collections.IEnumerator m_entityEnumeration = null;
        private System.Collections.IEnumerator m_viewDependencyEnumeration = null;
        private com.rational.rose.dm.core.feature.invocation.construction.adapters.ViewInteractionTransitoryAdapter m_associatedView = null;
        private com.rational.rose.dm.core.feature.invocation.construction.IModelStoreInteractionAdvisor m_advisor = null;
        private com.rational.rose.dm.core.feature.invocation.construction.IUserInteractionConnection m_userInteractionConnection = null;
        /// <summary>
        /// True when the entity enumerator has been advanced to an element that next has not yet
        /// returned.
        /// </summary>
        private bool moved = false;

        // for view drilling
        public EntityIterator(com.rational.rose.dm.core.feature.invocation.construction.adapters.ViewInteractionTransitoryAdapter view, System.Collections.ArrayList entityVector, System.Collections.ArrayList viewDependencyVector, com.rational.rose.dm.core.feature.invocation.construction.IModelStoreInteractionAdvisor advisor, com.rational.rose.dm.core.feature.invocation.construction.IUserInteractionConnection userInteractionConnection)
        {
            m_advisor = advisor;
            m_entityEnumeration = entityVector.GetEnumerator();
            m_viewDependencyEnumeration = viewDependencyVector.GetEnumerator();
            m_associatedView = view;
            m_userInteractionConnection = userInteractionConnection;
        }

        /// <summary>
        /// While an element is pending, this returns true again without advancing; otherwise it
        /// advances once and records the result in moved.
        /// </summary>
        public virtual bool hasMore()
        {
            if (moved)
                return true;

            return moved = m_entityEnumeration.MoveNext();
        }

        public virtual com.rational.rose.dm.core.collaboration.interaction.modelElements.IEntityInteraction next()
        {
            // With no pending element, because hasMore was not called or returned false, next
            // returns null instead of reading the enumerator.
            if (moved)
            {
                moved = false;
                com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.IEntity entity = (com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.IEntity)m_entityEnumeration.Current;
                com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.IViewDependency viewDependency = null;
                // The dependency enumerator is advanced only here, once per entity returned.
                // Entities and dependencies are therefore paired by position, and the two vectors
                // must line up index by index.
                if(m_viewDependencyEnumeration.MoveNext())
                    viewDependency = (com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.IViewDependency)m_viewDependencyEnumeration.Current;
                com.rational.rose.dm.core.collaboration.interaction.modelElements.IEntityInteraction interactionEntity = null;

                // A table entity gets a table adapter; any other entity is cast to IView and gets
                // a view adapter.
                if (entity.isTable() == true)
                    interactionEntity = new com.rational.rose.dm.core.feature.invocation.construction.adapters.TableInteractionTransitoryAdapter (((com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.ITable)
                                        entity), m_advisor, m_userInteractionConnection);
                else
                    interactionEntity = new com.rational.rose.dm.core.feature.invocation.construction.adapters.ViewInteractionTransitoryAdapter (((com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.IView)
                                        entity), m_advisor, m_userInteractionConnection, false);
                // Both the full and the short correlation names come from the paired dependency,
                // and every entity returned is linked to the view given to the constructor.
                interactionEntity.CorrelationName = (viewDependency.getName());
                interactionEntity.setShortenCorrelationName(viewDependency.getCodeName());
                interactionEntity.setAssociatedView(m_associatedView);
                return interactionEntity;
            }
            else
                return null;
        }
    }
}
