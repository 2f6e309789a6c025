/*
 * Hands out synonym names as strings from an internal list. hasMore advances the enumerator and
 * next reads the current entry.
 */
namespace com.rational.rose.dm.core.feature.invocation.construction.iterators
{
	using com.rational.rose.dm.core.collaboration.interaction.modelElements;
	using com.rational.rose.dm.core.collaboration.interaction.modelElements.iterators;
	using com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data;
	using System;
	using System.Collections;
	
	public class SynonymnIterator : ISynonymIterator, IElementIterator
	{
        /// <summary>
        /// Public, but the enumerator is taken in the constructor, so adding entries afterwards
        /// makes the next move throw InvalidOperationException.
        /// </summary>
        public ArrayList m_synonymnVector = null;
		private IEnumerator m_synonymnEnumeration = null;
		private IModelStoreInteractionAdvisor m_advisor = null;


        public SynonymnIterator(ITable table, IModelStoreInteractionAdvisor advisor)
        {
            m_advisor = advisor;
            m_synonymnVector = new ArrayList(10);

            m_synonymnEnumeration = m_synonymnVector.GetEnumerator();
        }

        public virtual bool hasMore()
        {
            return m_synonymnEnumeration.MoveNext();
        }

        /// <summary>
        /// An entry that is not a string throws InvalidCastException. Only
        /// ArgumentOutOfRangeException is turned into null.
        /// </summary>
        public virtual String next()
        {
            try
            {
                return (String)m_synonymnEnumeration.Current;
            }
            catch (ArgumentOutOfRangeException)
            {
                return null;
            }
        }
	}
}
