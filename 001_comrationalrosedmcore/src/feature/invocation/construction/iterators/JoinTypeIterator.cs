/*
 * Walks a supplied enumerator of small join-type codes and returns each as an int, mapping known
 * codes to themselves and anything else to zero.
 */
using System;

namespace com.rational.rose.dm.core.feature.invocation.construction.iterators
{
    public class JoinTypeIterator : com.rational.rose.dm.core.collaboration.interaction.modelElements.iterators.IJoinTypeIterator, com.rational.rose.dm.core.collaboration.interaction.modelElements.iterators.IElementIterator
    {
        private System.Collections.IEnumerator m_JoinTypeEnumeration = null;

        public JoinTypeIterator(System.Collections.IEnumerator joinTypies)
        {
            m_JoinTypeEnumeration = joinTypies;
        }

        public virtual bool hasMore()
        {
            return (m_JoinTypeEnumeration.MoveNext());
        }

        public virtual int next()
        {
            try
            {
                // Unboxing with (sbyte) requires each element to be a boxed sbyte; a boxed int or
                // byte throws InvalidCastException.
                int eventFiredType = (sbyte)m_JoinTypeEnumeration.Current;
                switch (eventFiredType)
                {
                    case 0:
                        return 0;

				    case 1:
						return 1;

				    case 2:
                        return 2;

				    // Any code outside 0 to 2 becomes 0, so for example 5 or -1 reads as 0.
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
