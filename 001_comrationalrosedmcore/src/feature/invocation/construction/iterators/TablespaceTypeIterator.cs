/*
 * Reads boxed sbyte tablespace type codes from a caller-supplied enumerator. Codes 1 through 6 and
 * 9 pass through unchanged, and any other code maps to 1. This class implements only
 * ITablespaceTypeIterator.
 */
namespace com.rational.rose.dm.core.feature.invocation.construction.iterators
{
	using com.rational.rose.dm.core.collaboration.interaction.modelElements.iterators;
	using System;
	using System.Collections;
	
	public class TablespaceTypeIterator : ITablespaceTypeIterator
	{
		private IEnumerator m_TablespaceTypeEnumeration = null;
		
		public TablespaceTypeIterator(IEnumerator tablespaceTypies)
		{
			m_TablespaceTypeEnumeration = tablespaceTypies;
		}
		
		public virtual bool hasMore()
		{
			// Advances the enumerator, so call it exactly once before each next.
			return m_TablespaceTypeEnumeration.MoveNext();
		}
		
		public virtual int next()
		{
            try
            {
                // For example, 9 returns 9, while 7 or 0 falls to the default and returns 1. A
                // value that is not a boxed sbyte throws InvalidCastException.
                switch ((sbyte)m_TablespaceTypeEnumeration.Current)
                {

                    case 1: 
                        return 1;
					
                    case 9: 
                        return 9;
					
                    case 2: 
                        return 2;
					
                    case 3: 
                        return 3;
					
                    case 4: 
                        return 4;
					
                    case 5: 
                        return 5;
					
                    case 6: 
                        return 6;
					
                    default: 
                        return 1;
					
                }
            }
            catch (ArgumentOutOfRangeException)
            {
                // Uses the same fallback as the default case.
                return 1;
            }
		}
	}
}
