/*
 * Walks a supplied enumerator of managed-by codes, returning 0 or 1 as-is and turning any other
 * code into 0.
 */
using System;

namespace com.rational.rose.dm.core.feature.invocation.construction.iterators
{
    public class ManagedByIterator : com.rational.rose.dm.core.collaboration.interaction.modelElements.iterators.IManagedByIterator
    {
        private System.Collections.IEnumerator m_ManagedByEnumeration = null;

        public ManagedByIterator(System.Collections.IEnumerator managedBy)
		{
			m_ManagedByEnumeration = managedBy;
		}

        public virtual bool hasMore()
        {
            return (m_ManagedByEnumeration.MoveNext());
        }

        public virtual int next()
        {
            try
            {
                // Each element must be a boxed sbyte for this unboxing cast; any other boxed type
                // throws InvalidCastException.
                int pageSizeType = (sbyte)m_ManagedByEnumeration.Current;
                switch (pageSizeType)
                {
				    case 0:
                        return 0;

				    case 1:
                        return 1;

				    // For example, a code of 2 or -1 reads as 0.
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
