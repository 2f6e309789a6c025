using System;
using System.Collections;

namespace com.rational.rose.dm.core.feature.services.engineering.language.parser.ddl.oracle
{
	
	/// <summary> SymbolTable.java
	/// 
	/// Every Symbol has a corresponding symbol table. A symbol table consists a
	/// tree of Symbols identical to those defined in the Information Model for
	/// Oracle Database Engineering.
	/// 
	/// SymbolTable is an abstract base class, because there are five different
	/// kinds.
	/// 
	/// Regular:
	/// Those symbol tables that are within LDMElementSymbol.
	/// Repeats name space conventions within the LDM. This way name resolution can
	/// be checked in O(1) time.
	/// 
	/// From:
	/// This is a symbol table held by the third-highest sub-phrase of the Select
	/// statement. Such a symbol table is of kind From because the focus of the
	/// subphrase is the From Clause.
	/// 
	/// Repeated:
	/// This is a symbol table held by the highest sub-phrase of the Create
	/// statement. Such a symbol table is of kind Repeated because the focus of
	/// the subphrase is a repetition of Identifiers; where their scopes must not
	/// overlap. In Create statement, a Repeated symbol table guards against two
	/// or more columns or table constraints with the same name.
	/// 
	/// Parameter:
	/// This is a symbol table held by the highest sub-phrase of the Create
	/// Procedure/Function statement, or an anonymous block.
	/// 
	/// VariableDeclaration:
	/// This is a symbol table held by the second-highest sub-phrase of the Create
	/// Package statement, or an anonymous block.
	/// 
	/// There is a direct relationship with semantic constraints and symbol tables
	/// possessed by subphrases. For a precise list of symbol tables and their kinds
	/// (and, where each may appear, validate his/her findings with Phrase.dia and
	/// footnotes, and Semantics.doc.
	/// </summary>
	internal abstract class SymbolTable
	{
		/// <summary> This symbol table's owner.</summary>
		internal virtual Symbol SymbolTableOwner
		{
			get
			{
				return symbolTableOwner;
			}
			
		}
		/// <summary> The hashmap where symbols are stored.</summary>
		private System.Collections.Hashtable SymbolHashMap
		{
			get
			{
				return symbolHashMap;
			}
			
		}
		private System.Collections.Hashtable symbolHashMap;
		private Symbol symbolTableOwner;
		
		internal SymbolTable(Symbol owner)
		{
			symbolTableOwner = owner;
			symbolHashMap = new System.Collections.Hashtable();
		}
		
		/// <summary> Does this symbol table have a symbol with the given identifier?</summary>
		/// <param name="id">a String</param>
		/// <returns> a Boolean
		/// </returns>
		internal virtual bool containsKey(Identifier id)
		{
			// Keys are IdentifierKey values rather than Identifier objects, so two identifiers
			// with the same key refer to the same entry.
			return SymbolHashMap.ContainsKey(id.IdentifierKey);
		}
		
		/// <summary> Enter a symbol into this symbol table.</summary>
		/// <param name="id">a String
		/// </param>
		/// <param name="obj">a Symbol
		/// </param>
		internal virtual object put(Identifier id, object obj)
		{
			// The entry is stored under IdentifierKey, so a second put with the same key replaces
			// the first symbol.
			return SupportClass.PutElement(SymbolHashMap, id.IdentifierKey, obj);
		}
		
		/// <summary> Get a symbol from this symbol table.</summary>
		/// <param name="id">a String</param>
		/// <returns> a Symbol
		/// sometimes programmers get and ignore the return value
		/// </returns>
		internal virtual object get_Renamed(Identifier id)
		{
			// Returns null for an absent key instead of throwing.
			if (!(containsKey(id)))
				return null;
			else
				return SymbolHashMap[id.IdentifierKey];
		}
		
		/// <summary> Remove symbol with the given identifier from this symbol table. Notice
		/// that this operation is needed for Scope.java where we loose reference to
		/// the symbol table associated with Identifier id holding such an Identifier
		/// id: alias of a FromItem and a SelectItem. Upon removal of this Symbol,
		/// all cross references (pointers) to or from it become invalid. This method
		/// does not check for such inconsistency.
		/// </summary>
		/// <param name="id">a String
		/// </param>
		/// <roseuid> 37512AF80041
		/// </roseuid>
		internal virtual object remove(Identifier id)
		{
			// Removing an absent key returns null and changes nothing.
			if (!(containsKey(id)))
				return null;
			else
				return SupportClass.HashtableRemove(SymbolHashMap, id.IdentifierKey);
		}
		
		public override string ToString()
		{
			// Throws if the owner is null.
			return SymbolTableOwner.ToString();
		}
		
		/// <summary> A Regular symbol table contains just the symbol repetition guard.</summary>
		internal class Regular:SymbolTable
		{
			internal Regular(Symbol owner):base(owner)
			{
			}
		}
		
		/// <summary> A From symbol table contains just the symbol repetition guard.</summary>
		internal class From:SymbolTable
		{
			internal virtual System.Collections.ArrayList FromItems
			{
				get
				{
					return fromItems;
				}
				
			}
			private System.Collections.ArrayList fromItems;
			
			/// <summary> Notice that we do need a symbol table for a From symbol so we can do
			/// repetition guarding when a symbol is entered in symbol table.
			/// It's invalid to create an Anon Symbol here (It is a hack!).
			/// So blame it on the design ;).
			/// </summary>
			internal From():base(new Symbol.Anon(new Identifier(ParserInfo.makeToken(ParserInfo.tempString())), 1))
			{
				fromItems = new System.Collections.ArrayList(10);
			}
			
			/// <summary> Does this from symbol table have a from item with the given
			/// unqualified identifier? Notice that a from item could contain
			/// multiple references to symbols with the same name. When resolving a
			/// symbol reference, when in the FROM context, we have to go through the
			/// vector of from items to find an name resolution in the relevant
			/// hashmap. If we do not find one we fail and signal such a failure to
			/// caller to do the right thing- which is to either ignore and move on
			/// to the next FromItem, or signal an error and fail.
			/// </summary>
			internal virtual Symbol doFromSymbolTableLookUp(QualifiedIdentifier.Single id)
			{
				// Searches from the last FROM item to the first, so when an unqualified name
				// resolves in several items, the one listed last wins.
				for (int i = FromItems.Count - 1; i >= 0; i--)
				{
					Symbol targetSymbol = null;
					// CANNOT BE INNER SYMBOL TABLE TYPE
					Symbol.FromItem fromItem = null;
					
					// if this is from-item-table, FromItemExpression's not defined
					try
					{
						fromItem = (Symbol.FromItem) (FromItems[i]);
						// Items with no FromItemExpression throw NullReferenceException here and
						// are skipped by the catch.
						targetSymbol = fromItem.FromItemExpression.doSymbolTableLookUpForExpression(id.get1stIdentifier());
					}
					catch (System.NullReferenceException)
					{
						continue;
					}
					
					if (targetSymbol != null)
					{
						// Records which FROM item the resolved name came from.
						targetSymbol.setdependencyIdentifier(fromItem.Identifier);
						return targetSymbol;
					}
				}
				return null;
			}
			
			/// <summary> Does this from symbol table have a from item with the given qualified
			/// identifier: ordered pair of order identifier and simple identifier?
			/// </summary>
			internal virtual Symbol doFromSymbolTableLookUp(QualifiedIdentifier.Twins id)
			{
				Symbol targetSymbol = null;
				//CANNOT BE INNER SYMBOL TABLE TYPE
				Symbol.FromItem fromItem = null;
				
				// if this is from-item-table, FromItemExpression's not defined
				try
				{
					// For a qualified name, the first part must name a FROM item in this table;
					// the second part is then resolved within that item only.
					fromItem = (Symbol.FromItem) get_Renamed(id.get1stIdentifier());
					if (fromItem != null)
						targetSymbol = fromItem.FromItemExpression.doSymbolTableLookUpForExpression(id.get2ndIdentifier());
					else
						return null;
				}
				catch (System.NullReferenceException)
				{
					// A FROM item without an expression, or a wrong-type entry, gives null rather
					// than an error.
					return null;
				}
				
				if (targetSymbol != null)
					targetSymbol.setdependencyIdentifier(fromItem.Identifier);
				return targetSymbol;
			}
		}
	}
}
