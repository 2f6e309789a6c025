/*
 * Builds a list of strings for a view: the correlation name of the view's first member, followed
 * by the join expression of each join on the join's owning view, with exact duplicates dropped.
 * The nested JoinConsumer appends to the shared m_joinElementVector during the constructor.
 * hasMore and next then walk the finished list.
 */
using System;

namespace com.rational.rose.dm.core.feature.invocation.construction.iterators
{
    public class JoinElementIterator : com.rational.rose.dm.core.collaboration.interaction.modelElements.iterators.IJoinElementIterator, com.rational.rose.dm.core.collaboration.interaction.modelElements.iterators.IElementIterator
    {
        internal System.Collections.ArrayList m_joinElementVector = null;
        internal System.Collections.IEnumerator m_joinElementEnumeration = null;
        internal com.rational.rose.dm.core.feature.invocation.construction.IModelStoreInteractionAdvisor m_advisor = null;
        internal com.rational.rose.dm.core.feature.invocation.construction.IUserInteractionConnection m_userInteractionConnection = null;

        public JoinElementIterator(com.rational.rose.dm.core.collaboration.interaction.modelElements.IViewInteraction view, com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.IJoin join, com.rational.rose.dm.core.feature.invocation.construction.IModelStoreInteractionAdvisor advisor, com.rational.rose.dm.core.feature.invocation.construction.IUserInteractionConnection userInteractionConnection)
        {
            m_advisor = advisor;
            m_userInteractionConnection = userInteractionConnection;
            m_joinElementVector = new System.Collections.ArrayList(10);

            // Only the first entity from the view's member iterator is read, because this is an if
            // and not a loop; a view with no members contributes no name.
            com.rational.rose.dm.core.collaboration.interaction.modelElements.iterators.IEntityIterator entityIter = view.ViewMembers;            

            if (entityIter.hasMore())
            {
                com.rational.rose.dm.core.collaboration.interaction.modelElements.IEntityInteraction entity = (com.rational.rose.dm.core.collaboration.interaction.modelElements.IEntityInteraction)entityIter.next();
                // ArrayList.Contains compares with Equals, so duplicate strings are detected by
                // value.
                if(!m_joinElementVector.Contains(entity.CorrelationName))
                    m_joinElementVector.Add(entity.CorrelationName);
            }

            com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.IJoinConsumer joinIterator = new JoinConsumer(this);
            try
            {
                // Joins are read from join.OwningView, not from the view argument; the join itself
                // is used only to reach that view. Any exception is swallowed, and the list keeps
                // what was added before it.
                join.OwningView.enumerateJoins(joinIterator);
            }
            catch (System.Exception)
            {
            }
            // The list must not change after this line, or the next MoveNext throws
            // InvalidOperationException.
            m_joinElementEnumeration = m_joinElementVector.GetEnumerator();
        }

        public virtual bool hasMore()
        {
            // Advances on each call, so call it once before each next.
            return (m_joinElementEnumeration.MoveNext());
        }

        public virtual System.String next()
        {
            try
            {
                System.String nextJoin = (System.String)m_joinElementEnumeration.Current;
                return nextJoin;
            }
            catch (System.ArgumentOutOfRangeException)
            {
                return null;
            }
        }
        private class JoinConsumer : com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.IJoinConsumer
        {
            public JoinConsumer(JoinElementIterator enclosingInstance)
            {
                InitBlock(enclosingInstance);
            }
            private void InitBlock(JoinElementIterator enclosingInstance)
            {
                this.enclosingInstance = enclosingInstance;
            }
            public JoinElementIterator Enclosing_Instance
            {
                get
                {
                    return enclosingInstance;
                }

            }
            private JoinElementIterator enclosingInstance;
            public virtual void consumeJoin(com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.IJoin join)
            {
                // Skips a join whose expression is already present, including one that equals the
                // correlation name added first. Example: expressions X, X, Y arriving in that
                // order leave X and Y once each, after the name.
                if (!(Enclosing_Instance.m_joinElementVector.Contains(join.JoinExpression)))
                    Enclosing_Instance.m_joinElementVector.Add(join.JoinExpression);
            }
        }
    }
}
