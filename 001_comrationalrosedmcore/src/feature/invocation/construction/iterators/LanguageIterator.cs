/*
 * Copies the language names a stored procedure offers into a list and returns them one by one as
 * strings.
 */
using System;

namespace com.rational.rose.dm.core.feature.invocation.construction.iterators
{
    public class LanguageIterator : com.rational.rose.dm.core.collaboration.interaction.modelElements.iterators.ILanguageIterator, com.rational.rose.dm.core.collaboration.interaction.modelElements.iterators.IElementIterator
    {
        private System.Collections.ArrayList m_languageVector = null;
        private System.Collections.IEnumerator m_languageEnumeration = null;

        public LanguageIterator(com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.IStoredProcedure storedProcedure)
        {
            m_languageVector = new System.Collections.ArrayList(10);
            // Copied once during construction, so the iterator is not affected by later changes on
            // the procedure. An empty array makes the first hasMore return false.
            System.String[] availableLangs = storedProcedure.queryAvailableLanguageNames();
            for (int i = 0; i < availableLangs.Length; i++)
				m_languageVector.Add(availableLangs[i]);
		
	        m_languageEnumeration = m_languageVector.GetEnumerator();
		}

        public virtual bool hasMore()
        {
            // Advances on each call, so call it once before each next; a second call skips a
            // language.
            return (m_languageEnumeration.MoveNext());
        }

        public virtual System.String next()
        {
            try
            {
                System.String nextLanguage = (System.String)m_languageEnumeration.Current;
                return nextLanguage;
            }
            catch (System.ArgumentOutOfRangeException)
			{
                return null;
			}
        }

    }
}
