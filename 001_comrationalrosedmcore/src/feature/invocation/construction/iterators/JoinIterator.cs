/*
 * Walks a caller-supplied list of joins and returns each one as a new join interaction adapter,
 * built with the stored advisor and user-interaction connection.
 */
using System;

namespace com.rational.rose.dm.core.feature.invocation.construction.iterators
{
    public class JoinIterator : com.rational.rose.dm.core.collaboration.interaction.modelElements.iterators.IJoinIterator, com.rational.rose.dm.core.collaboration.interaction.modelElements.iterators.IElementIterator
    {
        internal System.Collections.ArrayList m_joinVector = null;
        internal System.Collections.IEnumerator m_joinEnumeration = null;
        internal com.rational.rose.dm.core.feature.invocation.construction.IModelStoreInteractionAdvisor m_advisor = null;
        internal com.rational.rose.dm.core.feature.invocation.construction.IUserInteractionConnection m_userInteractionConnection = null;

        public JoinIterator(System.Collections.ArrayList joinVector, com.rational.rose.dm.core.feature.invocation.construction.IModelStoreInteractionAdvisor advisor, com.rational.rose.dm.core.feature.invocation.construction.IUserInteractionConnection userInteractionConnection)
        {
            m_advisor = advisor;
            // The enumerator runs over the caller's own list. The caller must not add to or remove
            // from it during iteration, or MoveNext throws InvalidOperationException.
            m_joinEnumeration = joinVector.GetEnumerator();
            m_userInteractionConnection = userInteractionConnection;
        }

        public virtual bool hasMore()
        {
            // Advances on each call, so call it once before each next; a second call skips a join.
            return (m_joinEnumeration.MoveNext());
        }

        public virtual com.rational.rose.dm.core.collaboration.interaction.modelElements.IJoinInteraction next()
        {
            try
            {
                // Each element must be an IJoin; any other type throws InvalidCastException, which
                // the catch below does not handle.
                com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.IJoin currentJoin = (com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.IJoin)m_joinEnumeration.Current;
                com.rational.rose.dm.core.feature.invocation.construction.adapters.JoinInteractionTransitoryAdapter JoinInteraction = new com.rational.rose.dm.core.feature.invocation.construction.adapters.JoinInteractionTransitoryAdapter(currentJoin, m_advisor, m_userInteractionConnection);
                return JoinInteraction;
            }
            catch (System.ArgumentOutOfRangeException)
			{
                return null;
			}
        }
    }
}
