/*
 * Gathers a table's key constraints into a list at construction time, then returns each one
 * wrapped in a key-constraint interaction adapter. The table reports constraints through the
 * nested KeyConstraintConsumer callback, which appends to the public m_keyConstraintVector of its
 * enclosing iterator. The enumerator is taken only once the table has finished.
 */
using System;

namespace com.rational.rose.dm.core.feature.invocation.construction.iterators
{
    public class KeyConstraintIterator : com.rational.rose.dm.core.collaboration.interaction.modelElements.iterators.IKeyConstraintIterator, com.rational.rose.dm.core.collaboration.interaction.modelElements.iterators.IElementIterator
    {
        /// <summary>
        /// Public, but it must not be changed after construction: the enumerator is taken from it
        /// then, and any change makes the next hasMore throw InvalidOperationException.
        /// </summary>
        public System.Collections.ArrayList m_keyConstraintVector = null;
        private System.Collections.IEnumerator m_keyConstraintEnumeration = null;
        private com.rational.rose.dm.core.feature.invocation.construction.IModelStoreInteractionAdvisor m_advisor = null;
        private com.rational.rose.dm.core.feature.invocation.construction.IUserInteractionConnection m_userInteractionConnection = null;

        public KeyConstraintIterator(com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.ITable table, com.rational.rose.dm.core.feature.invocation.construction.IModelStoreInteractionAdvisor advisor, com.rational.rose.dm.core.feature.invocation.construction.IUserInteractionConnection userInteractionConnection)
        {
            m_advisor = advisor;
            m_keyConstraintVector = new System.Collections.ArrayList(10);
            m_userInteractionConnection = userInteractionConnection;
            com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.IKeyConstraintConsumer keyConstIterator = new KeyConstraintConsumer(this);
            try
            {
                // Any exception from the table is printed to the console and swallowed. Iteration
                // then covers only the constraints reported before the failure, possibly none.
                table.enumerateKeyConstraints(keyConstIterator);
            }
            catch (System.Exception e)
            {
                System.Console.Out.WriteLine(e.ToString());
            }
            m_keyConstraintEnumeration = m_keyConstraintVector.GetEnumerator();
        }

        public virtual bool hasMore()
        {
            // Advances on each call, so call it exactly once before each next.
            return (m_keyConstraintEnumeration.MoveNext());
        }

        public virtual com.rational.rose.dm.core.collaboration.interaction.modelElements.IKeyConstraintInteraction next()
        {
            try
            {
                com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.IKeyConstraint nextKeyConstraint = (com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.IKeyConstraint)m_keyConstraintEnumeration.Current;
                // Every call creates a fresh adapter around the current constraint, so repeated
                // next calls on one element return distinct objects.
                com.rational.rose.dm.core.feature.invocation.construction.adapters.KeyConstraintInteractionTransitoryAdapter keyConstraint = new com.rational.rose.dm.core.feature.invocation.construction.adapters.KeyConstraintInteractionTransitoryAdapter(nextKeyConstraint, m_advisor, m_userInteractionConnection);
                return keyConstraint;
            }
            catch (System.ArgumentOutOfRangeException)
			{
                return null;
			}
        }

        private class KeyConstraintConsumer : com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.IKeyConstraintConsumer
        {
            public KeyConstraintConsumer(KeyConstraintIterator enclosingInstance)
            {
                InitBlock(enclosingInstance);
            }
            private void InitBlock(KeyConstraintIterator enclosingInstance)
            {
                this.enclosingInstance = enclosingInstance;
            }
            public KeyConstraintIterator Enclosing_Instance
            {
                get
                {
                    return enclosingInstance;
                }

            }
            private KeyConstraintIterator enclosingInstance;
            public virtual void consumeKeyConstraint(com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.IKeyConstraint keyConstraint)
            {
                // Appends in the table's reporting order, which next preserves.
                Enclosing_Instance.m_keyConstraintVector.Add(keyConstraint);
            }
        }
    }
}
