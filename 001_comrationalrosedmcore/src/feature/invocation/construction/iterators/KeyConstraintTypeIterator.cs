/*
 * Copies the constraint type names a table offers into a list and returns them one by one as
 * strings.
 */
using System;

namespace com.rational.rose.dm.core.feature.invocation.construction.iterators
{
    public class KeyConstraintTypeIterator : com.rational.rose.dm.core.collaboration.interaction.modelElements.iterators.IKeyConstraintTypeIterator, com.rational.rose.dm.core.collaboration.interaction.modelElements.iterators.IElementIterator
    {
        public System.Collections.ArrayList m_constraintTypeVector = null;
        private System.Collections.IEnumerator m_constraintTypeEnumeration = null;

        public KeyConstraintTypeIterator(com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.ITable table)
        {
            m_constraintTypeVector = new System.Collections.ArrayList(10);
            // The names are copied once, here, so later changes on the table do not show up in
            // this iterator. An empty array makes the first hasMore return false.
            System.String[] availableConstraintTypes = table.queryAvailableConstraintTypeNames();
            for (int i = 0; i < availableConstraintTypes.Length; i++)
                m_constraintTypeVector.Add(availableConstraintTypes[i]);
            m_constraintTypeEnumeration = m_constraintTypeVector.GetEnumerator();
        }

        public virtual bool hasMore()
        {
            // Advances on each call, so call it once before each next; a second call skips a name.
            return (m_constraintTypeEnumeration.MoveNext());
        }

        public virtual System.String next()
        {
            try
            {
                System.String nextConstraintType = (System.String)m_constraintTypeEnumeration.Current;
                return nextConstraintType;
            }
            catch (System.ArgumentOutOfRangeException)
			{
                return null;
			}
        }
    }
}
