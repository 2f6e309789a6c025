/*
 * Last-in-first-out stack of SymbolTable.From entries backed by an ArrayList. pop on an empty
 * stack returns null instead of throwing.
 */
using System;
using System.Collections;


namespace com.rational.rose.dm.core.feature.services.engineering.language.parser.ddl.oracle
{
	
	internal class Stack
	{
		private System.Collections.ArrayList stack;

		internal virtual bool Empty
		{
			get
			{
				return stack.Count == 0;
			}
		}

		internal Stack()
		{
			stack = new System.Collections.ArrayList(10);
			stack.RemoveRange(0, stack.Count);
		}
	
		internal virtual void  push(SymbolTable.From from)
		{
			stack.Add(from);
		}

		internal virtual SymbolTable.From  pop()
		{
			if (Empty)
				return null;
			SymbolTable.From retValue = (SymbolTable.From)stack[stack.Count - 1];
			stack.RemoveAt(stack.Count-1);
			return retValue;
		}

		/// <summary>
		/// Indexes from the bottom, where 0 is the first entry pushed, and throws on an index
		/// outside 0 to size()-1.
		/// </summary>
		internal virtual SymbolTable.From  get_Renamed(int i)
		{
			return (SymbolTable.From) stack[i];
		}

		internal virtual int  size()
		{
			return stack.Count;
		}
	}
}
