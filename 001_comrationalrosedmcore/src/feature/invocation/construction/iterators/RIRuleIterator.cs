/*
 * Wraps an enumerator of boxed sbyte codes supplied by the caller and turns each code into a
 * different int when it is read. hasMore advances the enumerator, so exactly one hasMore call must
 * come before each next call.
 */
namespace com.rational.rose.dm.core.feature.invocation.construction.iterators
{
	using com.rational.rose.dm.core.collaboration.interaction.modelElements;
	using com.rational.rose.dm.core.collaboration.interaction.modelElements.iterators;
	using com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data;
	using com.rational.rose.dm.core.feature.invocation.construction.adapters;
	using System;
	using System.Collections;
	
	public class RIRuleIterator : IRIRuleIterator, IElementIterator
	{
		private IEnumerator m_RIRuleEnumeration = null;
		
		public RIRuleIterator(IEnumerator rules)
		{
			m_RIRuleEnumeration = rules;
		}
		
		public virtual bool hasMore()
		{
			// The move happens here and not in next, so calling this twice without a next in
			// between skips an element.
			return m_RIRuleEnumeration.MoveNext();
		}
		
		public virtual int next()
		{
            try
            {
                // The boxed value must be an sbyte or the cast throws InvalidCastException. For
                // example, 3 gives 8, 1 gives 0, and an unlisted code such as 2 gives 2.
                switch ((sbyte)m_RIRuleEnumeration.Current)
                {

                    case 0: 
                        return 1;
					
                    case 3: 
                        return 8;
					
                    case 4: 
                        return 4;
					
                    case 1: 
                        return 0;
					
                    default: 
                        return 2;
					
                }
            }
            catch (ArgumentOutOfRangeException)
            {
                // Returns the same fallback value as the default case.
                return 2;
            }
		}
	}
}
