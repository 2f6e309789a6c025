/*
 * Walks a supplied enumerator of page-size codes, returning codes 0 to 4 as-is and turning any
 * other code into 0.
 */
using System;

namespace com.rational.rose.dm.core.feature.invocation.construction.iterators
{
    public class PageSizeIterator : com.rational.rose.dm.core.collaboration.interaction.modelElements.iterators.IPageSizeIterator
    {
        private System.Collections.IEnumerator m_PagreSizeEnumeration = null;

        public PageSizeIterator(System.Collections.IEnumerator pageSize)
		{
			m_PagreSizeEnumeration = pageSize;
		}

        public virtual bool hasMore()
        {
            return (m_PagreSizeEnumeration.MoveNext());
        }

        public virtual int next()
        {
            try
            {
                // Each element must be a boxed sbyte for this unboxing cast; a boxed int or byte
                // throws InvalidCastException.
                int pageSizeType = (sbyte)m_PagreSizeEnumeration.Current;
                switch (pageSizeType)
                {
				    case 0:
                        return 0;

				    case 1:
                        return 1;

				    case 2:
                        return 2;

				    case 3:
                        return 3;

				    case 4:
                        return 4;

				    // Codes outside 0 to 4 fall here, so for example 7 or -2 reads as 0.
				    default:
                        return 0;
			    }	
            }
            catch (System.ArgumentOutOfRangeException)
			{
                return 0;
			}
        }
    }
}
