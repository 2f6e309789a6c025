/*
 * Walks a caller-supplied list of stored-procedure parameters and returns each one as a new
 * parameter interaction adapter, built with the stored advisor and user-interaction connection.
 */
using System;

namespace com.rational.rose.dm.core.feature.invocation.construction.iterators
{
    public class ParameterIterator : com.rational.rose.dm.core.collaboration.interaction.modelElements.iterators.IParameterIterator, com.rational.rose.dm.core.collaboration.interaction.modelElements.iterators.IElementIterator
    {
        internal System.Collections.IEnumerator m_parameterEnumeration = null;
        internal com.rational.rose.dm.core.feature.invocation.construction.IModelStoreInteractionAdvisor m_advisor = null;
        internal com.rational.rose.dm.core.feature.invocation.construction.IUserInteractionConnection m_userInteractionConnection = null;

        public ParameterIterator(System.Collections.ArrayList parameterVector, com.rational.rose.dm.core.feature.invocation.construction.IModelStoreInteractionAdvisor advisor, com.rational.rose.dm.core.feature.invocation.construction.IUserInteractionConnection userInteractionConnection)
		{
			m_advisor = advisor;
			// The enumerator runs over the caller's own list, so the caller must not change it
			// while iterating, or MoveNext throws InvalidOperationException.
			m_parameterEnumeration = parameterVector.GetEnumerator();
			m_userInteractionConnection = userInteractionConnection;
		}

        public virtual bool hasMore()
        {
            // Advances on each call, so call it once before each next; a second call skips a
            // parameter.
            return (m_parameterEnumeration.MoveNext());
        }

        public virtual com.rational.rose.dm.core.collaboration.interaction.modelElements.IParameterInteraction next()
        {
            try
            {
                // Each element must be an IStoredProcedureParameter; any other type throws
                // InvalidCastException.
                com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.IStoredProcedureParameter nextParameter = (com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.IStoredProcedureParameter)m_parameterEnumeration.Current;
                com.rational.rose.dm.core.feature.invocation.construction.adapters.ParameterInteractionTransitoryAdapter parameterInteraction = new com.rational.rose.dm.core.feature.invocation.construction.adapters.ParameterInteractionTransitoryAdapter(nextParameter, m_advisor, m_userInteractionConnection);
                return parameterInteraction;
            }
            catch (System.ArgumentOutOfRangeException)
			{
              return null;
			}
        }
    }
}
