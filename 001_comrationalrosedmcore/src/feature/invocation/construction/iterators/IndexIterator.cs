/*
 * Collects a table's index constraints into a list at construction time, then returns each one
 * wrapped in an index interaction adapter. The table pushes constraints through the nested
 * IndexConsumer callback, which appends to the public m_indexVector of its enclosing iterator. The
 * enumerator over that list is taken only after the table has finished enumerating.
 */
using System;

namespace com.rational.rose.dm.core.feature.invocation.construction.iterators
{
    public class IndexIterator : com.rational.rose.dm.core.collaboration.interaction.modelElements.iterators.IIndexIterator, com.rational.rose.dm.core.collaboration.interaction.modelElements.iterators.IElementIterator
    {
        /// <summary>
        /// Public, but the enumerator is taken from it at the end of the constructor. Changing the
        /// list afterwards makes the next hasMore throw InvalidOperationException.
        /// </summary>
        public System.Collections.ArrayList m_indexVector = null;
        private System.Collections.IEnumerator m_indexEnumeration = null;
        private com.rational.rose.dm.core.feature.invocation.construction.IModelStoreInteractionAdvisor m_advisor = null;
        private com.rational.rose.dm.core.feature.invocation.construction.IUserInteractionConnection m_userInteractionConnection = null;
        public IndexIterator(com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.ITable table, com.rational.rose.dm.core.feature.invocation.construction.IModelStoreInteractionAdvisor advisor, com.rational.rose.dm.core.feature.invocation.construction.IUserInteractionConnection userInteractionConnection)
        {
            m_advisor = advisor;
            m_indexVector = new System.Collections.ArrayList(10);
            m_userInteractionConnection = userInteractionConnection;
            com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.IIndexConstraintConsumer indexIterator = new IndexConsumer(this);
            try
            {
                // Any exception from the table is written to the console and swallowed. The
                // iterator then serves whatever constraints were gathered before the failure,
                // possibly none.
                table.enumerateIndexConstraints(indexIterator);
            }
            catch (System.Exception e)
            {
                System.Console.Out.WriteLine(e.ToString());
            }
            m_indexEnumeration = m_indexVector.GetEnumerator();
        }

        public virtual bool hasMore()
        {
            // Advances on each call, so call it once before each next.
            return (m_indexEnumeration.MoveNext());
        }

        public virtual com.rational.rose.dm.core.collaboration.interaction.modelElements.IIndexInteraction next()
        {
            try
            {
                com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.IIndexConstraint nextIndex = (com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.IIndexConstraint)m_indexEnumeration.Current;
                // A new adapter is created on every call, so calling next twice for the same
                // element gives two distinct adapter objects.
                com.rational.rose.dm.core.feature.invocation.construction.adapters.IndexInteractionTransitoryAdapter IndexInteraction = new com.rational.rose.dm.core.feature.invocation.construction.adapters.IndexInteractionTransitoryAdapter(nextIndex, m_advisor, m_userInteractionConnection);
                return IndexInteraction;
            }
            catch (System.ArgumentOutOfRangeException)
			{
                return null;
			}
        }

        private class IndexConsumer : com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.IIndexConstraintConsumer
        {
            public IndexConsumer(IndexIterator enclosingInstance)
            {
                InitBlock(enclosingInstance);
            }
            private void InitBlock(IndexIterator enclosingInstance)
            {
                this.enclosingInstance = enclosingInstance;
            }
            public IndexIterator Enclosing_Instance
            {
                get
                {
                    return enclosingInstance;
                }

            }
            private IndexIterator enclosingInstance;
            public virtual void consumeIndexConstraint(com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.IIndexConstraint indexConstraint)
            {
                // Appends constraints in the order the table reports them, which becomes the order
                // next returns them.
                Enclosing_Instance.m_indexVector.Add(indexConstraint);
            }
        }
    }
}
