/*
 * Copies the parameter style names a stored procedure offers into a list and returns them one by
 * one as strings.
 */
using System;

namespace com.rational.rose.dm.core.feature.invocation.construction.iterators
{
    public class ParameterStyleIterator : com.rational.rose.dm.core.collaboration.interaction.modelElements.iterators.IParameterStyleIterator, com.rational.rose.dm.core.collaboration.interaction.modelElements.iterators.IElementIterator
    {
        private System.Collections.ArrayList m_parameterStyleVector = null;
        private System.Collections.IEnumerator m_parameterStyleEnumeration = null;

        public ParameterStyleIterator(com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.IStoredProcedure storedProcedure)
        {
            m_parameterStyleVector = new System.Collections.ArrayList(10);
            // Copied once during construction, so later changes on the procedure are not seen. An
            // empty array makes the first hasMore return false.
            System.String[] availableParamStyles = storedProcedure.queryAvailableParameterStyleNameNames();
            for (int i = 0; i < availableParamStyles.Length; i++)
                m_parameterStyleVector.Add(availableParamStyles[i]);

            m_parameterStyleEnumeration = m_parameterStyleVector.GetEnumerator();
		}

        public virtual bool hasMore()
        {
            // Advances on each call, so call it once before each next; a second call skips a
            // style.
            return (m_parameterStyleEnumeration.MoveNext());
        }

        public virtual System.String next()
        {
            try
            {
                System.String nextParameterStyle = (System.String)m_parameterStyleEnumeration.Current;
                return nextParameterStyle;
            }
            catch (System.ArgumentOutOfRangeException)
			{
                return null;
			}
        }

    }
}
