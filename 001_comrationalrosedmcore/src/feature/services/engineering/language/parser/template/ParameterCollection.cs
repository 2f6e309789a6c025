/*
 * Holds the ordered arguments that the template parser gathers for one function call and passes to
 * a macro's eval; macros read them by position.
 */
using System.Collections;

namespace com.rational.rose.dm.core.feature.services.engineering.language.parser.template
{
	public class ParameterCollection
	{
		private ArrayList vector;

		public ParameterCollection()
		{
			InitBlock();
		}

		private void  InitBlock()
		{
			vector = new ArrayList(10);
		}

		public virtual void add(Parameter item)
		{
			vector.Add(item);
		}

		public virtual int size()
		{
			return vector.Count;
		}

		public virtual Parameter getParameterAt(int ordinal)
		{
			return (Parameter) vector[ordinal];
		}
	}
}
