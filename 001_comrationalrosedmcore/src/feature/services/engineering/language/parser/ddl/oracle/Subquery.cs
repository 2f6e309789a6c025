using System;
using System.Collections;

namespace com.rational.rose.dm.core.feature.services.engineering.language.parser.ddl.oracle {
	
	
	abstract class Subquery {
		
		
		internal ArrayList selectItems;
		
		internal string subQueryString;
		
		internal string searchConditionString;
		
		
		// required by symbol table to create symbols
		internal SymbolTable.From fromSymbolTable;
		
		
		internal virtual string SearchConditionString {
			get {
		return searchConditionString;
			}
			set {
				searchConditionString = value;
			}
		}
		internal virtual string SubQueryString {
			get {
		return subQueryString;
			}
			set {
				subQueryString = value;
			}
		}
		internal virtual ArrayList SelectItems {
			get {
		return selectItems;
			}
		}
		internal virtual SymbolTable.From FromSymbolTable {
			get {
		return fromSymbolTable;
			}
		}
		/// <summary> Constructor for the QueryOrSubqueryBlock object</summary>
		internal Subquery() {
			subQueryString = null;
			searchConditionString = null;
			selectItems = new ArrayList(10);
			fromSymbolTable = new SymbolTable.From();
		}
		/// <summary> Search the list of selectItems for the given index and returns the select
		/// item found at that index. The search considers the fact that Select Items list 
		/// can have items with exoanded Star Expressions. This method is used in setting
		/// Defaults for Top Level Inserts. In this context, the DefaultExpr field for 
		/// expanded items in the select item list is ignored; since it is wrong. Defaults
		/// if any need to be obtained from the corresponding table columns etc.
		/// </summary>
		internal virtual Subquery.SelectItem getSelectItemAtIndex(int index) {
			// The index counts columns, not select items: a star item covers as many positions as
			// its expansion has select items, every other item covers one. For example, with items
			// (a, t.*, b) where t.* expands to 3 columns, index 4 returns b.
			for (int i = 0; i < SelectItems.Count; i++) {
				SelectItem selectItem = (SelectItem) SelectItems[i];
				if (selectItem.SelectItemExpression is SqlExpression.Star) {
					SqlExpression.Star starExpression = (SqlExpression.Star) selectItem.SelectItemExpression;
					// Only the first expression entry is read; a star expression is expected to
					// hold its expansion there, and the cast throws if it does not.
					SqlExprEntry.StarExpansion starExpansion = (SqlExprEntry.StarExpansion) starExpression.ExpressionEntries[0];
					// Past this expansion, so its size is subtracted and the search continues with
					// the next select item.
					if (starExpansion.SelectItems.Count <= index)
						index -= starExpansion.SelectItems.Count;
					else
						return (SelectItem) starExpansion.SelectItems[index];
				}
				else if (selectItem.SelectItemExpression is SqlExpression.SchemaObjectStar) {
					SqlExpression.SchemaObjectStar schemaObjectExpression = (SqlExpression.SchemaObjectStar) selectItem.SelectItemExpression;
					SqlExprEntry.StarExpansion starExpansion = (SqlExprEntry.StarExpansion) schemaObjectExpression.ExpressionEntries[0];
					if (starExpansion.SelectItems.Count <= index)
						index -= starExpansion.SelectItems.Count;
					else
						return (SelectItem) starExpansion.SelectItems[index];
				}
				else {
					if (index == 0)
						return selectItem;
					index--;
				}
			}
			// Index is negative or beyond the last expanded column.
			return null;
		}
		/// <summary>Expands SELECT * into SELECT c_1,..., c_n where c_1, ... ,c_n are the
		/// column identifiers of the table or view.
		/// </summary>
		private static void  expandSelectColumnFromTableColumns(SqlExprEntry.StarExpansion starExpansion, ArrayList columnSymbols) {
			
			// One unaliased select item is added per column, in the order the columns are given,
			// so positions match getSelectItemAtIndex.
			for (int i = 0; i < columnSymbols.Count; i++) {
				SqlExpression expression = new SqlExpression();
				expression.addExpressionEntry(new SqlExprEntry.Identifier_(new QualifiedIdentifier.Single(((Symbol) columnSymbols[i]).Identifier)));
				expression.ExpressionString = ((Symbol) columnSymbols[i]).Identifier.ToString();
				starExpansion.addSelectItem(new SelectItem(((Symbol) columnSymbols[i]).Identifier, expression, true));
			}
		}
		
		
		/// <summary>Expands SELECT * into SELECT a1, ... ,an, b1, ... , bm where a1 ... 
		/// an, b1, ... ,bm are the column identifiers of the tables or views
		/// from which the query block is built. 
		/// </summary>
		private static void  expandSelectItemStarFromFromList(SqlExprEntry.StarExpansion starExpansion, ArrayList fromList) {
			for (int i = 0; i < fromList.Count; i++) {
				SqlExpression fromExpression = ((Symbol.FromItem) fromList[i]).FromItemExpression;
				SqlExprEntry entry = (SqlExprEntry) fromExpression.ExpressionEntries[0];
				// From items whose first entry cannot report its columns add nothing to the
				// expansion, so the column positions that follow shift down.
				if (!(entry is SqlExprEntry.OwningColumns)) {
					continue;
				}
				ArrayList columnIdentifiers = ((SqlExprEntry.OwningColumns) entry).exportColumnIdentifiers();
				for (int j = 0; j < columnIdentifiers.Count; j++) {
					SqlExpression expression = new SqlExpression();
					expression.addExpressionEntry(new SqlExprEntry.Identifier_(new QualifiedIdentifier.Single((Identifier) columnIdentifiers[j])));
					expression.ExpressionString = ((Identifier) columnIdentifiers[j]).ToString();
					starExpansion.addSelectItem(new SelectItem((Identifier) columnIdentifiers[j], expression, true));
				}
			}
		}
		
		
		/// <summary>Expands SELECT * into SELECT c_1, ... c_n in the QueryOrSubqueryblock or
		/// expands SELECT a.* into SELECT a.c_1, ..., a.c_n in the QueryOrSubqueryBlock.
		/// Identifiers c_1, ... ,c_n belong to the tables, or views in the QueryOrSubqueryBlock
		/// </summary>
		internal virtual void  expandSelectItemExpressionStar() {
			// Expansion fills the StarExpansion held in each star expression, so it must run after
			// the from list is filled and before positions are looked up.
			for (int i = 0; i < SelectItems.Count; i++) {
				SqlExpression expression = ((SelectItem) SelectItems[i]).SelectItemExpression;
				if (expression is SqlExpression.Star) {
					SqlExpression.Star starExpression = (SqlExpression.Star) expression;
					expandSelectItemStarFromFromList((SqlExprEntry.StarExpansion) starExpression.ExpressionEntries[0], FromSymbolTable.FromItems);
					// A plain star already covers every from item, so the loop stops here and
					// later select items are not examined.
					break;
				}
				else if (expression is SqlExpression.SchemaObjectStar) {
					SqlExpression.SchemaObjectStar schemaObjectStarExpression = (SqlExpression.SchemaObjectStar) expression;
					// Only a table or view symbol is expanded; an unresolved or other qualifier
					// leaves its expansion empty.
					Symbol symbol = schemaObjectStarExpression.Qid.findSymbolRegular();
					if (symbol is Symbol.SchemaTabular)
						expandSelectColumnFromTableColumns((SqlExprEntry.StarExpansion) schemaObjectStarExpression.ExpressionEntries[0], ((Symbol.SchemaTabular) symbol).exportColumns());
				}
			}
		}
		
		
		/// <summary>Collects a table source for each from item whose expression
		/// depends on a base symbol.
		/// </summary>
		internal virtual void  findDependencyBaseSymbolsForSubquery(ArrayList bases) {
			for (int i = 0; i < FromSymbolTable.FromItems.Count; i++) {
				// A fresh list per from item, so only the first base symbol of this item is
				// recorded.
				ArrayList baseSymbols = new ArrayList(10);
				Symbol.FromItem fromItem = (Symbol.FromItem) FromSymbolTable.FromItems[i];
				fromItem.FromItemExpression.findDependencyBaseSymbolsForExpression(baseSymbols);
				// The first element can be null, so it is checked before a TableSource is made.
				if (baseSymbols.Count > 0 && (Symbol) baseSymbols[0] != null)
					bases.Add(new Symbol.TableSource(fromItem.Identifier, (Symbol) baseSymbols[0]));
			}
		}
		
		
		/// <summary>Collects the base symbols of the select item at the given index,
		/// with the from list of this query block on the symbol table stack.
		/// </summary>
		internal virtual void  findDependencyBaseSymbolsForSelectItemAtIndex(ArrayList bases, int i) {
			// The from list is pushed so select item expressions resolve against this query block;
			// the pop below must stay paired with it.
			ParserInfo.Stack.push(FromSymbolTable);
			for (int j = 0; j < SelectItems.Count; j++) {
				SqlExpression expression = ((SelectItem) SelectItems[j]).SelectItemExpression;
				// Each expression returns how many positions it covered; once the index goes
				// negative the wanted item has been handled.
				i -= expression.findDependencyBaseSymbolsForExpressionAtIndex(bases, i);
				if (i < 0) {
					break;
				}
			}
			ParserInfo.Stack.pop();
		}
		
		
		internal class SelectItem {
			internal virtual Identifier SelectItemIdentifier {
				get {
			return selectItemIdentifier;
				}
			}
			internal virtual SqlExpression SelectItemExpression {
				get {
			return selectItemExpression;
				}
			}
			internal virtual string SelectItemExpressionString {
				get {
			return SelectItemExpression.ExpressionString;
				}
			}
			
			private Identifier selectItemIdentifier;
			private SqlExpression selectItemExpression;
			private bool hasNoAlias;
			
			internal SelectItem(Identifier selectItemIdentifier, SqlExpression selectItemExpression, bool hasNoAlias) {
				this.selectItemIdentifier = selectItemIdentifier;
				this.selectItemExpression = selectItemExpression;
				this.hasNoAlias = hasNoAlias;
			}
			
			internal virtual bool gethasNoAlias() {
				return hasNoAlias;
			}
			
			/// <summary>
			/// Star items add every expanded column to the view; other items add one view column
			/// named by their identifier.
			/// </summary>
			internal virtual void createSymbolColumns(Symbol.View view) {
				
				SqlExpression expression = SelectItemExpression;
				if (expression is SqlExpression.Star)
					((SqlExpression.Star) expression).createSymbolColumns(view);
				else if (expression is SqlExpression.SchemaObjectStar)
					((SqlExpression.SchemaObjectStar) expression).createSymbolColumns(view);
				else
					new QualifiedIdentifier.Single(SelectItemIdentifier).createSymbolViewColumn(view, gethasNoAlias());
			}
			
			internal virtual void createSymbolViewColumn(Symbol.View view) {
				new QualifiedIdentifier.Single(SelectItemIdentifier).createSymbolViewColumn(view, gethasNoAlias());
			}
			
			/// <summary>Creates table column or view column at create table, create view,
			/// up to where ever symbol table analysis of queries is made.
			/// </summary>
			internal virtual void createSymbolColumns(Symbol.Table table) {
				SqlExpression expression = SelectItemExpression;
				if (expression is SqlExpression.Star)
					((SqlExpression.Star) expression).createSymbolColumns(table);
				else if (expression is SqlExpression.SchemaObjectStar)
					((SqlExpression.SchemaObjectStar) expression).createSymbolColumns(table);
				else {
					//Default column
					Symbol.TableColumn column = new QualifiedIdentifier.Single(SelectItemIdentifier).createSymbolTableColumn(table);
					// No column was created, so there is nothing to take a default from.
					if (column != null) {
						// A plain select item's expression becomes the default of the new table
						// column.
						column.DefaultExpr = expression;
						column.DefaultExprString = expression.ExpressionString;
					}
				}
			}
			
			internal virtual void exportColumnIdentifiersForSelectItem(ArrayList columnIdentifiers) {
				SqlExpression expression = SelectItemExpression;
				if (expression is SqlExpression.Star) {
					((SqlExpression.Star) expression).exportColumnIdentifiersForExpressionStar(columnIdentifiers);
				}
				else if (expression is SqlExpression.SchemaObjectStar) {
					((SqlExpression.SchemaObjectStar) expression).exportColumnIdentifiersForExpressionSchemaObjectStar(columnIdentifiers);
				}
				else {
					columnIdentifiers.Add(SelectItemIdentifier);
				}
			}
			
			/// <summary>Performs lookup of select item column (identified uniquely by id) in the symbol
			/// table. The lookup is done in such a way that it does not have to wait for 
			/// exportcolumnIdentifiers to complete. The lookup id can be qualified or unqualified,
			/// there is no alias for complex expressions in select item list
			/// </summary>
			internal virtual Symbol doSymbolTableLookUpForSelectItem(Identifier id) {
				SqlExpression expression = SelectItemExpression;
				if (expression is SqlExpression.Star) {
					return ((SqlExpression.Star) expression).doSymbolTableLookUpForExpressionStar(id);
				}
				else if (expression is SqlExpression.SchemaObjectStar) {
					return ((SqlExpression.SchemaObjectStar) expression).doSymbolTableLookUpForExpressionSchemaObjectStar(id);
				}
				else if (id.equals(SelectItemIdentifier)) {
					// Type 1: This case is equivalent to any expression in the select list and there
					// is no alias
					return new Symbol.SelectItem(SelectItemIdentifier, 1, this);
				}
				
				// No match in this item; the caller is expected to try the next one.
				return null;
			}
		}
		
		
		/// <summary>CLASS:  query block definition. This class is specially useful for creating
		/// views and table schema objects in the symbol table
		/// </summary>
		internal class All:Subquery {
			internal All() : base() {
			}
		}

		internal class Distinct:Subquery {
			internal Distinct() : base() {
			}
		}		
		
		internal class Unique:Subquery {
			internal Unique() : base() {
			}
		}
	}
}
