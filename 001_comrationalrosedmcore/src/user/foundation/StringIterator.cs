/*
 * Forward-only iterator over a string array: hasMore compares the cursor with the array length,
 * and next returns the current element and then advances, with no way to reset.
 */
using System;
using com.rational.rose.dm.core.collaboration.interaction.modelElements.iterators;

namespace com.rational.rose.dm.core.user.foundation
{
	
	public class StringIterator : ISynonymIterator, IElementIterator
	{
		public StringIterator(System.String[] strings)
		{
			m_strings = strings;
		}
		public virtual bool hasMore()
		{
			bool returnValue;
			
			if (m_currentElementIndex < m_strings.Length)
				returnValue = true;
			else
				returnValue = false;
			
			return returnValue;
		}
		
		public virtual System.String next()
		{
			// Calling next past the end throws IndexOutOfRangeException.
			System.String returnValue = m_strings[m_currentElementIndex];
			m_currentElementIndex++;
			return returnValue;
		}
		
		private System.String[] m_strings;
		private int m_currentElementIndex = 0;
	}
}
