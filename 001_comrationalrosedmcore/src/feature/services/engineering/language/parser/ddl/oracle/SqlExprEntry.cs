/*
 * Models the entries of a select list or expression, and lets each entry report the symbols it
 * depends on. Each subclass implements findDependencyBaseSymbolsForExpressionEntry by resolving
 * its qualified identifier, function or subquery and adding the resulting symbols to the caller's
 * bases list; SubQuery delegates this to its Subquery. Entries that can act as a row source also
 * implement OwningColumns to export their column identifiers. They also implement
 * SymbolTableLookUpForExpressionEntry to resolve a column name to a symbol. A name that resolves
 * to the wrong kind of symbol is passed to Errors.mismatchedSymbolType.
 */
namespace com.rational.rose.dm.core.feature.services.engineering.language.parser.ddl.oracle
{
	using System;
	
	
	/// <summary> Represents an entry in a select list or an ordered expression</summary>
	
	internal abstract class SqlExprEntry
	{
		/// <summary>
		/// Apart from SubQuery, which delegates, the implementations here only add to bases, so one
		/// list can gather the dependencies of several entries.
		/// </summary>
		internal abstract void  findDependencyBaseSymbolsForExpressionEntry(System.Collections.ArrayList bases);
		
		/// <summary>
		/// A star already expanded into concrete select items, which are added one at a time
		/// through addSelectItem.
		/// </summary>
		internal class StarExpansion:SqlExprEntry
		{
			virtual internal System.Collections.ArrayList SelectItems
			{
				get
				{
					return selectItems;
				}
				
			}
			private System.Collections.ArrayList selectItems;
			
			internal StarExpansion():base()
			{
				selectItems = new System.Collections.ArrayList(10);
			}
			
			internal virtual void  addSelectItem(Subquery.SelectItem selectItem)
			{
				SelectItems.Add(selectItem);
			}
			
			/// <summary>
			/// Collects the dependencies of every select item's expression into the same list, in
			/// item order.
			/// </summary>
			internal override void  findDependencyBaseSymbolsForExpressionEntry(System.Collections.ArrayList bases)
			{
				for (int i = 0; i < SelectItems.Count; i++)
				{
					Subquery.SelectItem select = (Subquery.SelectItem) SelectItems[i];
					select.SelectItemExpression.findDependencyBaseSymbolsForExpression(bases);
				}
			}
			
			internal virtual void  exportColumnIdentifiersForExpressionEntryStarExpansion(System.Collections.ArrayList columnIdentifiers)
			{
				
				System.Collections.ArrayList sitems = SelectItems;
				
				for (int i = 0; i < sitems.Count; i++)
					columnIdentifiers.Add(((Subquery.SelectItem) sitems[i]).SelectItemIdentifier);
			}
			
			/// <summary>
			/// A linear search that returns a new SelectItem symbol for the first item whose
			/// identifier equals id, ignoring case. It returns null when nothing matches or the
			/// list is empty.
			/// </summary>
			internal virtual Symbol doSymbolTableLookUpForExpressionEntryStarExpansion(Identifier id)
			{
				System.Collections.ArrayList sitems = SelectItems;
				
				for (int i = 0; i < sitems.Count; i++)
				{
					Subquery.SelectItem sitem = (Subquery.SelectItem) sitems[i];
					if (id.equals(sitem.SelectItemIdentifier))
						return new Symbol.SelectItem(sitem.SelectItemIdentifier, 1, sitem);
				}
				return null;
			}
			
			internal virtual void  findDependencyBaseSymbolsForExpressionAtIndex(System.Collections.ArrayList bases, int i)
			{
				// Unlike the other methods, this one empties bases first, so afterwards the list
				// holds only item i's dependencies. i must be a valid index, otherwise the
				// ArrayList indexer throws.
				bases.RemoveRange(0, bases.Count);
				Subquery.SelectItem select = (Subquery.SelectItem) SelectItems[i];
				select.SelectItemExpression.findDependencyBaseSymbolsForExpression(bases);
			}
		}
		
		internal interface HasIdentifier
		{
			QualifiedIdentifier getQid();
			Identifier getAliasIdentifier();
		}
		
		internal interface SymbolTableLookUpForExpressionEntry
		{
			Symbol doSymbolTableLookUpForExpressionEntry(Identifier id);
		}
		
		internal interface OwningColumns
		{
			System.Collections.ArrayList exportColumnIdentifiers();
		}
		
		internal class Identifier_:SqlExprEntry, SqlExprEntry.SymbolTableLookUpForExpressionEntry, SqlExprEntry.OwningColumns, SqlExprEntry.HasIdentifier
		{
			private QualifiedIdentifier qId;
			
			internal Identifier_(QualifiedIdentifier qId):base()
			{
				this.qId = qId;
			}
			
			public virtual QualifiedIdentifier getQid()
			{
				return qId;
			}
			
			internal override void  findDependencyBaseSymbolsForExpressionEntry(System.Collections.ArrayList bases)
			{
				// Only a symbol usable as a primary expression contributes; any other symbol, or a
				// missing one, adds nothing. A dependency identifier set on the symbol takes
				// precedence over the first part of the qualified name. It is cleared after use,
				// so a later call on the same symbol falls back to the first identifier unless the
				// dependency identifier is set again.
				Symbol symbol = getQid().findSymbol();
				if (symbol is SqlExpression.SymbolAsPrimaryExpr)
				{
					if (symbol != null)
					{
						Identifier id = null;
						if (((Symbol) symbol).getdependencyIdentifier() != null)
							id = symbol.getdependencyIdentifier();
						else
							id = getQid().get1stIdentifier();
						bases.Add(new Symbol.TableSource(id, symbol));
						((Symbol) symbol).setdependencyIdentifier(null);
					}
				}
			}
			
			public virtual Identifier getAliasIdentifier()
			{
				return getQid().AliasIdentifier;
			}
			
			/// <summary>
			/// Always returns a new list, which may be empty. Only a SingleOrTwins name that
			/// resolves to a SchemaTabular yields columns. A resolved symbol of another kind, or
			/// any other qualified-identifier shape, is reported as an error, while an unresolved
			/// name simply returns an empty list.
			/// </summary>
			public virtual System.Collections.ArrayList exportColumnIdentifiers()
			{
				System.Collections.ArrayList columnIdentifiers = new System.Collections.ArrayList(10);
				if (getQid() is QualifiedIdentifier.SingleOrTwins)
				{
					Symbol smb = ((QualifiedIdentifier.SingleOrTwins) getQid()).findSymbolRegular();
					if (smb is Symbol.SchemaTabular)
					{
						System.Collections.ArrayList sm = ((Symbol.SchemaTabular) smb).exportColumns();
						for (int i = 0; i < sm.Count; i++)
							columnIdentifiers.Add(((Symbol) sm[i]).Identifier);
					}
					else if (smb != null)
						Errors.mismatchedSymbolType(getQid().LineNumber, "symbol found for " + getQid().get1stIdentifier() + " is not a table or view");
				}
				else
				{
					Errors.mismatchedSymbolType(getQid().LineNumber, "Identifier, " + getQid() + ", can not be a table or view");
				}
				return columnIdentifiers;
			}
			
			/// <summary>
			/// getQid must be a SingleOrTwins, otherwise the cast throws. For a table or view, the
			/// column is looked up through the ISymbol table or view interface when it applies,
			/// otherwise through the composite's symbol table. The method returns null when nothing
			/// is found, and reports an error only when it finds a symbol of the wrong kind.
			/// </summary>
			public virtual Symbol doSymbolTableLookUpForExpressionEntry(Identifier id)
			{
				Symbol rmb = ((QualifiedIdentifier.SingleOrTwins) getQid()).findSymbolRegular();
				if (rmb is Symbol.Table || rmb is Symbol.View)
				{
					Symbol smb = null;
					if (rmb is ISymbol.Table) smb = ((ISymbol.Table)rmb).lookUpISymbolTableColumn(id);
					else if(rmb is ISymbol.View) smb = ((ISymbol.View)rmb).lookUpISymbolViewColumn(id);
					else smb = (Symbol) ((Symbol.Composite) rmb).SymbolTable.get_Renamed(id);
					return smb;
				}
				else
				{
					if (rmb != null)
						Errors.mismatchedSymbolType(getQid().LineNumber, "symbol found for " + getQid().ToString() + " is not be a table or view");
				}
				return null;
			}
		}
		
		internal class SchemaTabular:Identifier_
		{
			internal SchemaTabular(QualifiedIdentifier qId):base(qId)
			{
			}
			
			/// <summary>
			/// Adds the resolved table or view symbol itself, with no TableSource wrapper. A
			/// non-tabular symbol is reported as an error, and an unresolved name adds nothing.
			/// </summary>
			internal override void  findDependencyBaseSymbolsForExpressionEntry(System.Collections.ArrayList bases)
			{
				Symbol symbol = ((QualifiedIdentifier.SingleOrTwins) getQid()).findSymbolRegular();
				if (symbol is Symbol.Table || symbol is Symbol.View)
				{
					bases.Add(symbol);
				}
				//---Must be symbol_table or symbol_view
				else if (symbol != null)
					Errors.mismatchedSymbolType(getQid().LineNumber, "symbol found for " + getQid().ToString() + " is not be a table or view");
			}
		}
		
		internal class Level:Identifier_
		{
			internal Level(QualifiedIdentifier qId):base(qId)
			{
			}
			
			internal override void  findDependencyBaseSymbolsForExpressionEntry(System.Collections.ArrayList bases)
			{
				// Resolves only to a table through findSymbolTable, and adds nothing without any
				// error when no table is found; RowId and RowNum follow the same pattern.
				Symbol.Table table = ((QualifiedIdentifier.SingleOrTwins) getQid()).findSymbolTable();
				if (table != null)
					bases.Add(table);
			}
		}
		
		internal class RowLabel:Identifier_
		{
			internal RowLabel(QualifiedIdentifier qId):base(qId)
			{
			}
			
			internal override void  findDependencyBaseSymbolsForExpressionEntry(System.Collections.ArrayList bases)
			{
				// Works like SchemaTabular: a table or view is added directly, and a symbol of any
				// other kind is reported as an error.
				Symbol symbol = ((QualifiedIdentifier.SingleOrTwins) getQid()).findSymbolRegular();
				if (symbol is Symbol.Table || symbol is Symbol.View)
					bases.Add(symbol);
				else if (symbol != null)
					Errors.mismatchedSymbolType(getQid().LineNumber, "symbol found for " + getQid().ToString() + " is not be a table or view");
			}
		}
		
		internal class RowId:Identifier_
		{
			internal RowId(QualifiedIdentifier qId):base(qId)
			{
			}
			
			internal override void  findDependencyBaseSymbolsForExpressionEntry(System.Collections.ArrayList bases)
			{
				Symbol.Table table = ((QualifiedIdentifier.SingleOrTwins) getQid()).findSymbolTable();
				if (table != null)
					bases.Add(table);
			}
		}
		
		internal class RowNum:Identifier_
		{
			internal RowNum(QualifiedIdentifier qId):base(qId)
			{
			}
			
			internal override void  findDependencyBaseSymbolsForExpressionEntry(System.Collections.ArrayList bases)
			{
				
				Symbol.Table table = ((QualifiedIdentifier.SingleOrTwins) getQid()).findSymbolTable();
				if (table != null)
					bases.Add(table);
			}
		}
		
		internal class Star:SqlExprEntry
		{
			
			internal Star():base()
			{
			}
			
			/// <summary>
			/// A star that has not been expanded adds nothing to bases.
			/// </summary>
			internal override void  findDependencyBaseSymbolsForExpressionEntry(System.Collections.ArrayList bases)
			{
			}
		}
		
		internal abstract class FuncCall:SqlExprEntry, SqlExprEntry.HasIdentifier
		{
			virtual internal System.Collections.ArrayList Arguments
			{
				get
				{
					return arguments;
				}
				
			}
			private System.Collections.ArrayList arguments;
			private QualifiedIdentifier qId;
			
			internal FuncCall(QualifiedIdentifier qId):base()
			{
				this.qId = qId;
				arguments = new System.Collections.ArrayList(10);
			}
			
			public virtual QualifiedIdentifier getQid()
			{
				return qId;
			}
			
			public virtual Identifier getAliasIdentifier()
			{
				return getQid().AliasIdentifier;
			}
			
			/// <summary>
			/// Shared helper for subclasses. The function's own symbol goes first, followed by each
			/// argument's dependencies in argument order, so f(a, b) yields f's symbol, then those
			/// of a, then those of b. Every entry in Arguments must be a SqlExpression.
			/// </summary>
			internal virtual void  findDependencyBaseSymbolsForExpressionEntry(System.Collections.ArrayList bases, Symbol symbol)
			{
				bases.Add(symbol);
				for (int i = 0; i < Arguments.Count; i++)
				{
					SqlExpression expr = (SqlExpression) Arguments[i];
					expr.findDependencyBaseSymbolsForExpression(bases);
				}
			}
		}
		
		internal class Scalar:FuncCall
		{
			internal Scalar(QualifiedIdentifier qId):base(qId)
			{
			}
			
			internal override void  findDependencyBaseSymbolsForExpressionEntry(System.Collections.ArrayList bases)
			{
				// Only a symbol usable as a primary expression is followed, and its owning symbol
				// becomes the function symbol. If there is no owner, neither the function nor its
				// arguments are added.
				Symbol symbol = getQid().findSymbol();
				if (symbol is SqlExpression.SymbolAsPrimaryExpr)
				{
					symbol = ((SqlExpression.SymbolAsPrimaryExpr) symbol).getOwningSymbol();
					if (symbol != null)
						findDependencyBaseSymbolsForExpressionEntry(bases, symbol);
				}
			}
		}
		
		internal class Group:FuncCall
		{
			virtual protected internal bool FlagDistinct
			{
				get
				{
					return distinct_;
				}
				
				set
				{
					distinct_ = value;
				}
				
			}
			private bool distinct_;
			
			internal Group(QualifiedIdentifier.Single id):base(id)
			{
				// FlagDistinct starts true and stays true unless it is changed through the
				// property.
				FlagDistinct = true;
			}
			
			internal override void  findDependencyBaseSymbolsForExpressionEntry(System.Collections.ArrayList bases)
			{
				// The name is looked up directly as a language-defined procedure. If that lookup
				// fails, the arguments are skipped as well.
				Symbol symbol = ((QualifiedIdentifier.Single) getQid()).findSymbolLanguageDefinedProcedureByDirect();
				
				if (symbol != null)
					findDependencyBaseSymbolsForExpressionEntry(bases, symbol);
			}
		}
		
		internal class SubQuery:SqlExprEntry, SqlExprEntry.SymbolTableLookUpForExpressionEntry, SqlExprEntry.OwningColumns
		{
			virtual internal Subquery Subquery
			{
				
				get
				{
					return subquery;
				}
				
			}
			
			internal Subquery subquery;
			
			internal SubQuery(Subquery subquery):base()
			{
				this.subquery = subquery;
			}
			
			internal override void  findDependencyBaseSymbolsForExpressionEntry(System.Collections.ArrayList bases)
			{
				Subquery.findDependencyBaseSymbolsForSubquery(bases);
			}
			
			/// <summary>
			/// Lets each select item append its own identifiers to one shared list, in item order.
			/// </summary>
			public virtual System.Collections.ArrayList exportColumnIdentifiers()
			{
				System.Collections.ArrayList columnIdentifiers = new System.Collections.ArrayList(10);
				System.Collections.ArrayList item = Subquery.SelectItems;
				for (int i = 0; i < item.Count; i++)
				{
					Subquery.SelectItem call = (Subquery.SelectItem) item[i];
					call.exportColumnIdentifiersForSelectItem(columnIdentifiers);
				}
				return columnIdentifiers;
			}
			
			/// <summary>
			/// Asks the select items in order and returns the first non-null symbol, so an earlier
			/// item wins over a later one with the same name.
			/// </summary>
			public virtual Symbol doSymbolTableLookUpForExpressionEntry(Identifier id)
			{
				System.Collections.ArrayList sitems = Subquery.SelectItems;
				for (int i = 0; i < sitems.Count; i++)
				{
					Subquery.SelectItem sitem = (Subquery.SelectItem) sitems[i];
					Symbol symbol = sitem.doSymbolTableLookUpForSelectItem(id);
					if (symbol != null)
						return symbol;
				}
				return null;
			}
		}
	}
}
