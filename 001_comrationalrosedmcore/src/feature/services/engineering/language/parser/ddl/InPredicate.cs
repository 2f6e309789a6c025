/*
 * Collects the literal values of an IN predicate in the order addValue receives them, and
 * overrides the base condition so it reports itself as an IN predicate.
 */
using System;
using System.Collections;
namespace com.rational.rose.dm.core.feature.services.engineering.language.parser.ddl
{
	public class InPredicate:InvariantCondition
	{
		private ArrayList values;

		public InPredicate()
		{
			InitBlock();
		}
		private void  InitBlock()
		{
			values = new ArrayList(10);
		}
		public override string[] ValuesEnumeratedByInPredicate
		{
			get
			{
				int i = values.Count;
				// Each read builds a new array, so changing the returned array leaves the stored
				// list unchanged.
				System.String[] stringArray = new System.String[i];
				for (int j = 0; j < i; j++)
					stringArray[j] = (System.String) values[j];
				return stringArray;
			}
		}

		public override bool isInPredicate()
		{
			return true;
		}

		public virtual void  addValue(System.String value_Renamed)
		{
			values.Add(value_Renamed);
		}
	}
}
