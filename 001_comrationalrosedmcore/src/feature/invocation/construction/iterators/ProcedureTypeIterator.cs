/*
 * Copies the procedure type names a stored procedure offers into a list and returns them one by
 * one as strings.
 */
using System;

namespace com.rational.rose.dm.core.feature.invocation.construction.iterators
{
    public class ProcedureTypeIterator : com.rational.rose.dm.core.collaboration.interaction.modelElements.iterators.IProcedureTypeIterator, com.rational.rose.dm.core.collaboration.interaction.modelElements.iterators.IElementIterator
    {
        private System.Collections.ArrayList m_procedureTypeVector = null;
        private System.Collections.IEnumerator m_procedureTypeEnumeration = null;

        public ProcedureTypeIterator(com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.IStoredProcedure storedProcedure)
        {
            m_procedureTypeVector = new System.Collections.ArrayList(10);
            // Copied once during construction, so later changes on the procedure are not seen. An
            // empty array makes the first hasMore return false.
            System.String[] availableProceduretypes = storedProcedure.queryAvailableProcedureTypeNames();
            for (int i = 0; i < availableProceduretypes.Length; i++)
                m_procedureTypeVector.Add(availableProceduretypes[i]);

            m_procedureTypeEnumeration = m_procedureTypeVector.GetEnumerator();
        }

        public virtual bool hasMore()
        {
            // Advances on each call, so call it once before each next; a second call skips a type
            // name.
            return (m_procedureTypeEnumeration.MoveNext());
        }

        public virtual System.String next()
        {
            try
            {
                System.String nextParameterStyle = (System.String)m_procedureTypeEnumeration.Current;
                return nextParameterStyle;
            }
            catch (System.ArgumentOutOfRangeException)
			{
                return null;
			}
        }

    }
}
