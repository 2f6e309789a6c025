/*
 * Keeps the set of columns a search condition depends on and answers whether a column is among
 * them, either by name or by column object. Entries are keyed by the upper-cased column name, so a
 * Hashtable holds at most one column for names that differ only in case. Subclasses such as
 * InPredicate override the value and predicate queries, which the base leaves empty.
 */
using System;
using System.Collections;
using IColumn = com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.IColumn;
using IColumnConsumer = com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.IColumnConsumer;
namespace com.rational.rose.dm.core.feature.services.engineering.language.parser.ddl
{
	public class InvariantCondition:IInvariantCondition
	{
		private Hashtable columns;

		public InvariantCondition()
		{
			InitBlock();
		}
		private void  InitBlock()
		{
			columns = new Hashtable();
		}
		public virtual string[] ValuesEnumeratedByInPredicate
		{
			get
			{
				// The base condition enumerates no values; callers must expect null unless the
				// condition is an IN predicate.
				return null;
			}
		}

		public virtual void  enumerateDependingOnColumns(IColumnConsumer columnConsumer)
		{
			// Columns reach the consumer in hashtable order, which need not match the order in
			// which addColumn was called.
			IEnumerator iterator = columns.Values.GetEnumerator();
			while (iterator.MoveNext())
				columnConsumer.consumeColumn((IColumn) iterator.Current);
		}

		public virtual bool dependsOnColumn(System.String columnName)
		{
			// The name is upper-cased the same way addColumn builds keys, so "id" matches a stored
			// "ID"; a null name throws before the lookup.
			return columns.ContainsKey(columnName.ToUpper());
		}

		public virtual bool dependsOnColumn(IColumn column)
		{
			// Hashtable.Contains tests keys, and the keys are strings, so the stored column objects
			// are searched among the values instead.
			return columns.ContainsValue(column);
		}

		public virtual bool isInPredicate()
		{
			return false;
		}

		public virtual void  addColumn(IColumn column)
		{
			SupportClass.PutElement(columns, column.getName().ToUpper(), column);
		}
	}
}
