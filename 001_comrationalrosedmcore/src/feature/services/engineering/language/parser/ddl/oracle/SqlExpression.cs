/*
 * Represents a parsed SQL expression as its source text plus an ordered list of SqlExprEntry
 * parts, and lets symbol resolution walk those parts. Dependency search gives every entry the same
 * bases list to append to, while symbol lookup consults only the first entry. Star and
 * SchemaObjectStar model star select items: each is built with a single StarExpansion entry,
 * wrapped in a SelectItem under a generated identifier, and later turns the expansion's select
 * items into view or table columns. findDependencyBaseSymbolsForExpressionAtIndex lets callers
 * treat any expression as a run of columns: one for a plain expression, and one per expanded item
 * for a star.
 */
using System;
using System.Collections;

namespace com.rational.rose.dm.core.feature.services.engineering.language.parser.ddl.oracle
{
	/// <summary>
	/// Summary description for SqlExpression.
	/// </summary>
	internal class SqlExpression
	{
		
		
		/// <summary>
		/// String represent of expression
		/// </summary>
		internal virtual string ExpressionString
		{
			get{return eString ;}
			set{eString = value;} 
		}
		/// <summary>
		/// Entries keep their insertion order; the constructor creates the list, so it is never
		/// null but may be empty.
		/// </summary>
		internal virtual ArrayList ExpressionEntries
		{
			get {return eEntries; }
		}
private string eString ;
private ArrayList eEntries;	
        
		#region
		
 		internal SqlExpression()
		{
			eString = null;
            eEntries = new ArrayList(10);
		}
		#endregion
		
		#region operation to construct SqlExpression
		internal virtual void addExpressionEntry(SqlExprEntry entry)
		{
			ExpressionEntries.Add(entry);
		}
		
		#endregion
         #region operation to find dependency base symbol for expression
        /// <summary>
        /// Entries append to the shared bases list in order; nothing here clears it, so results
        /// accumulate onto whatever the caller passes in.
        /// </summary>
        internal virtual void findDependencyBaseSymbolsForExpression(ArrayList bases)
        {
            for (int i = 0; i < ExpressionEntries.Count; ++i)
				((SqlExprEntry)ExpressionEntries[i]).findDependencyBaseSymbolsForExpressionEntry(bases);
        }
        #endregion
		#region operation to find symbol in symboltable

		/// <summary>
		/// Only the first entry is consulted, and only when it implements
		/// SymbolTableLookUpForExpressionEntry; otherwise the result is null. The list must not be
		/// empty, because reading entry 0 of an empty ArrayList throws ArgumentOutOfRangeException.
		/// </summary>
		internal virtual Symbol doSymbolTableLookUpForExpression(Identifier id)
		{
			SqlExprEntry firstEntry = (SqlExprEntry)ExpressionEntries[0];
			if(firstEntry is SqlExprEntry.SymbolTableLookUpForExpressionEntry)
				return ((SqlExprEntry.SymbolTableLookUpForExpressionEntry)firstEntry).doSymbolTableLookUpForExpressionEntry(id);
			return null;
		}
		#endregion
		/// <summary>
		/// Treats a plain expression as a single column. For index 0 the bases list is emptied and
		/// refilled from all entries, and any other index leaves it untouched. The return value is
		/// always 1, so a caller looping while i is below the result visits only index 0.
		/// </summary>
		internal virtual int findDependencyBaseSymbolsForExpressionAtIndex(ArrayList bases, int i)
		{
			if(i==0)
			{
				bases.RemoveRange(0,bases.Count);
				this.findDependencyBaseSymbolsForExpression(bases);
			}
			return 1;
		}
		

		/// <summary>
		/// Every member below casts entry 0 to SqlExprEntry.StarExpansion, which
		/// addSqlExpressionStar sets up; any other first entry would make those casts throw
		/// InvalidCastException.
		/// </summary>
		internal class Star : SqlExpression
		{
			#region
			internal Star()
			{
			}
			#endregion

			/// <summary>
			/// Builds a star expression with its single StarExpansion entry and the text "*", and
			/// appends it to the given select list under an identifier made from
			/// ParserInfo.tempString().
			/// </summary>
			internal static void addSqlExpressionStar(ArrayList selectItems)
			{
				SqlExpression.Star sqlE = new SqlExpression.Star();
				sqlE.addExpressionEntry(new SqlExprEntry.StarExpansion());
				sqlE.ExpressionString = "*";
				selectItems.Add( 
					new Subquery.SelectItem(new Identifier(ParserInfo.makeToken(ParserInfo.tempString())),sqlE,true) );
			}
			
			internal virtual void createSymbolColumns(Symbol.View view)
			{
				ArrayList selectItems = ((SqlExprEntry.StarExpansion)ExpressionEntries[0]).SelectItems; 
				for(int i=0; i<selectItems.Count; ++i)
				    ((Subquery.SelectItem)selectItems[i]).createSymbolViewColumn(view);
			}	

			/// <summary>
			/// A column is created from each expanded item's identifier. When creation returns
			/// null, no default is attached; otherwise the column's default expression and its text
			/// point to this whole star expression, not to the individual item.
			/// </summary>
			internal virtual void createSymbolColumns(Symbol.Table table)
			{
				ArrayList selectItems = ((SqlExprEntry.StarExpansion)ExpressionEntries[0]).SelectItems; 
				for(int i=0; i<selectItems.Count; ++i)
				{
					Subquery.SelectItem item = (Subquery.SelectItem)selectItems[i];
					QualifiedIdentifier.Single qId = new QualifiedIdentifier.Single(item.SelectItemIdentifier);
					Symbol.TableColumn col = qId.createSymbolTableColumn(table);
					if(col != null)
					{
						col.DefaultExpr = this;
						col.DefaultExprString = ExpressionString;
					}
				}
			}	
			internal override void findDependencyBaseSymbolsForExpression(ArrayList bases)
			{
				((SqlExprEntry)ExpressionEntries[0]).findDependencyBaseSymbolsForExpressionEntry(bases);
			}
			
			/// <summary>
			/// Returns the number of expanded items, so callers know how many indices to ask for.
			/// With 3 items, for example, indices 0, 1 and 2 delegate to the expansion, while index
			/// 3 does nothing but still returns 3.
			/// </summary>
			internal override int findDependencyBaseSymbolsForExpressionAtIndex(ArrayList bases,int i)
			{
				SqlExprEntry.StarExpansion star = (SqlExprEntry.StarExpansion)ExpressionEntries[0];
				if(i < star.SelectItems.Count)
					star.findDependencyBaseSymbolsForExpressionAtIndex(bases,i);
				return star.SelectItems.Count;
			}


			internal virtual void exportColumnIdentifiersForExpressionStar(ArrayList columnIdentifiers)
			{
				SqlExprEntry.StarExpansion star  = (SqlExprEntry.StarExpansion)(ExpressionEntries[0]);
				star.exportColumnIdentifiersForExpressionEntryStarExpansion(columnIdentifiers);
			}
			internal virtual Symbol doSymbolTableLookUpForExpressionStar(Identifier id)
			{
				SqlExprEntry.StarExpansion star  = (SqlExprEntry.StarExpansion)(ExpressionEntries[0]);
				return star.doSymbolTableLookUpForExpressionEntryStarExpansion(id);
			}
		}
		
		internal class SchemaObjectStar : SqlExpression
		{
			/// <summary>
			/// Holds the qualifier given at construction; this class's own methods do not read it.
			/// </summary>
			internal QualifiedIdentifier.SingleOrTwins qId;
			internal virtual QualifiedIdentifier.SingleOrTwins Qid
			{
				get{return qId;}
			}
			internal SchemaObjectStar(QualifiedIdentifier.SingleOrTwins qId)
			{
				this.qId = qId;
			}

			/// <summary>
			/// Works like Star.addSqlExpressionStar, except that the qualifier is stored and the
			/// expression text comes from the caller instead of being "*".
			/// </summary>
			internal static void addSqlExpressionStar(ArrayList sl, QualifiedIdentifier.SingleOrTwins qId,string exprString)
			{
				SqlExpression.SchemaObjectStar sqlE = new SqlExpression.SchemaObjectStar(qId);
				sqlE.addExpressionEntry(new SqlExprEntry.StarExpansion());
				sqlE.ExpressionString =exprString;
				sl.Add( 
					new Subquery.SelectItem(new Identifier(ParserInfo.makeToken(ParserInfo.tempString())),sqlE,true) );
			}

			internal virtual void createSymbolColumns(Symbol.View view)
			{
				ArrayList selectItems = ((SqlExprEntry.StarExpansion)ExpressionEntries[0]).SelectItems; 
				for(int i=0; i<selectItems.Count; ++i)
					((Subquery.SelectItem)selectItems[i]).createSymbolViewColumn(view);
			}	

			

			/// <summary>
			/// Creates columns the same way as Star.createSymbolColumns(Symbol.Table); the default
			/// expression recorded on each column is this SchemaObjectStar.
			/// </summary>
			internal virtual void createSymbolColumns(Symbol.Table table)
			{
				ArrayList selectItems = ((SqlExprEntry.StarExpansion)ExpressionEntries[0]).SelectItems; 
				for(int i=0; i<selectItems.Count; ++i)
				{
					Subquery.SelectItem item = (Subquery.SelectItem)selectItems[i];
					QualifiedIdentifier.Single qId = new QualifiedIdentifier.Single(item.SelectItemIdentifier);
					Symbol.TableColumn col = qId.createSymbolTableColumn(table);
					if(col != null)
					{
						col.DefaultExpr = this;
						col.DefaultExprString = ExpressionString;
					}
				}
			}	
			internal override void findDependencyBaseSymbolsForExpression(ArrayList bases)
			{

				((SqlExprEntry)ExpressionEntries[0]).findDependencyBaseSymbolsForExpressionEntry(bases);

			}
			
			internal override int findDependencyBaseSymbolsForExpressionAtIndex(ArrayList bases,int i)
			{
				
				SqlExprEntry.StarExpansion star = (SqlExprEntry.StarExpansion)ExpressionEntries[0];
				if(i < star.SelectItems.Count)
					star.findDependencyBaseSymbolsForExpressionAtIndex(bases,i);
				return star.SelectItems.Count;
			}

			internal virtual void exportColumnIdentifiersForExpressionSchemaObjectStar(ArrayList columnIdentifiers)
			{
				SqlExprEntry.StarExpansion star  = (SqlExprEntry.StarExpansion)(ExpressionEntries[0]);
				star.exportColumnIdentifiersForExpressionEntryStarExpansion(columnIdentifiers);
			}

			internal virtual Symbol doSymbolTableLookUpForExpressionSchemaObjectStar(Identifier id)
			{
				SqlExprEntry.StarExpansion star  = (SqlExprEntry.StarExpansion)(ExpressionEntries[0]);
				return star.doSymbolTableLookUpForExpressionEntryStarExpansion(id);
			}
		}
	



		internal interface SymbolAsPrimaryExpr
		{
			Symbol getOwningSymbol();
		}
	}

}
