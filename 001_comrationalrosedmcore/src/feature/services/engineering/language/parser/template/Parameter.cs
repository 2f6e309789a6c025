/*
 * Holds an ordered list of strings that a macro returns or takes as one argument: one item for a
 * single value, or one item per column for a column list.
 */
using System.Collections;

namespace com.rational.rose.dm.core.feature.services.engineering.language.parser.template
{
	public class Parameter
	{
		private ArrayList vector;

		public Parameter()
		{
			InitBlock();
		}

		private void  InitBlock()
		{
			vector = new ArrayList(10);
		}

		public virtual void add(string item)
		{
			vector.Add(item);
		}

		public virtual int size()
		{
			return vector.Count;
		}

		public virtual string getStringAt(int ordinal)
		{
			return (string) vector[ordinal];
		}

		/// <summary>
		/// Only the first item is returned, so a macro result placed into template text shows just
		/// its first string, and an empty list shows as empty text.
		/// </summary>
		public override string ToString()
		{
			if (size() == 0)
				return "";
			return getStringAt(0);
		}
	}
}
