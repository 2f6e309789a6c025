/*
 * Holds the parsed parts of one query specification: an ordered list of selected items, a
 * where-clause string, a distinct flag, and table expressions keyed by their upper-cased
 * correlation name. Adding and looking up both upper-case the name, so correlation names match
 * regardless of case. enumerateTableExpression passes every stored table expression to a consumer.
 */
using System;
namespace com.rational.rose.dm.core.feature.services.engineering.language.parser.ddl
{
	public class QuerySpecification : QueryExpression
	{
		public virtual int NumberOfSelectedItem
		{
			get
			{
				return selectedItemList.Count;
			}
			
		}
		
		public virtual System.String WhereClause
		{
			get
			{
				return whereClause;
			}
			
			set
			{
				whereClause = value;
			}
			
		}
		
		public virtual bool Distinct
		{
			get
			{
				return distinct;
			}
			
			set
			{
				distinct = value;
			}
			
		}
		
		private System.Collections.ArrayList selectedItemList;
		/// <summary>
		/// Keys are upper-cased correlation names, so "e" and "E" refer to the same entry.
		/// </summary>
		private System.Collections.Hashtable tableExpressionMap;
		private System.String whereClause = "";
		private bool distinct = false;
		
		public QuerySpecification()
		{
			InitBlock();
		}
		
		private void  InitBlock()
		{
			selectedItemList = new System.Collections.ArrayList(10);
			tableExpressionMap = new System.Collections.Hashtable();
		}
		
		public virtual void  addSelectedItem(SelectedItem item)
		{
			selectedItemList.Add(item);
		}
		
		public virtual SelectedItem getSelectedItemAt(int index)
		{
			return (SelectedItem) selectedItemList[index];
		}
		
		public virtual void  addTableExpression(TableExpression tableExpression)
		{
			SupportClass.PutElement(tableExpressionMap, ((System.String) tableExpression.getCorrelationName().ToUpper()), tableExpression);
		}
		
		public override void  enumerateTableExpression(ITableExpressionConsumer consumer)
		{
			// Hashtable values come back in no guaranteed order, so consumers must not depend on
			// the sequence of table expressions.
			System.Collections.IEnumerator enumeration = tableExpressionMap.Values.GetEnumerator();
			while (enumeration.MoveNext())
			{
				consumer.consume((TableExpression) enumeration.Current);
			}
		}
		
		public virtual TableExpression getTableExpression(System.String correlationName)
		{
			// Upper-casing here matches the keys written by addTableExpression; an unknown name
			// returns null instead of throwing.
			if (tableExpressionMap.ContainsKey((System.String) correlationName.ToUpper()))
				return (TableExpression) tableExpressionMap[((System.String) correlationName.ToUpper())];
			else
				return null;
		}
	}
}
