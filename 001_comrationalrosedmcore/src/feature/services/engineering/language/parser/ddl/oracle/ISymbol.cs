using System;
using System.Collections;
using IAbstractDataModelElement=com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.IAbstractDataModelElement;
using IColumn=com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.IColumn;
using IColumnConsumer=com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.IColumnConsumer;
using IDomain=com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.IDomain;
using IIndexConstraint=com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.IIndexConstraint;
using IReferenceConstraint=com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.IReferenceConstraint;
using ISchema=com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.ISchema;
using IStoredProcedure=com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.IStoredProcedure;
using ITable=com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.ITable;
using ITrigger=com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.ITrigger;
using IUniqueConstraint=com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.IUniqueConstraint;
using IValueConstraint=com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.IValueConstraint;
using IView=com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.IView;
using IViewColumn=com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.IViewColumn;

namespace com.rational.rose.dm.core.feature.services.engineering.language.parser.ddl.oracle
{
	
	/// <summary>
	/// Holds the symbol kinds for this dialect. Each nested class fixes the base Symbol constructor
	/// arguments, passing an empty string where the base takes one.
	/// </summary>
	internal abstract class ISymbol
	{
		protected ISymbol()
		{
		}
		
		/// <summary> Notice that for all syms with only one attribute, we need to create a
		/// symbol table. Otherwise, code will break in QualifiedIdentifierContext
		/// </summary>
		internal class Anon:Symbol.Anon
		{
			internal Anon(Identifier id, int status):base(id, status)
			{
			}
		}
		
		/// <summary> A Database symbol has just one attribute: name. There is no symbol
		/// table because a database contains schema.
		/// </summary>
		internal class Database:Symbol.Database
		{
			internal Database(Identifier id, int status):base(id, "", status)
			{
			}
		}
		
		/// <summary> A TableSpace symbol has just one attribute: name. See comment on
		/// Anon.
		/// </summary>
		internal class TableSpace:Symbol.TableSpace
		{
			internal TableSpace(SymbolTable.Regular db, Identifier id, int status):base(db, id, "", status)
			{
			}
		}
		
		/// <summary> A Schema symbol has attributes: name, table, view, and private synonym
		/// table.
		/// </summary>
		internal class Schema:Symbol.Schema
		{
			internal Schema(SymbolTable.Regular db, Identifier id, int status):base(db, id, "", status)
			{
			}
			/// <summary>
			/// Looks only in the index table and returns null on a miss; the model is not
			/// consulted.
			/// </summary>
			internal override Symbol lookUpIndexSymbol(Identifier id)
			{
				Symbol sym = (Symbol) (IndexSymbolTable.get_Renamed(id));
				if (sym != null)
					return sym;
				else
					return sym;
			}
			internal override Symbol lookUpTriggerSymbol(Identifier id)
			{
				Symbol sym = (Symbol) (TriggerSymbolTable.get_Renamed(id));
				if (sym != null)
					return sym;
				else
					return sym;
			}
			/// <summary>
			/// Resolves a table or view name in this schema. The symbol table is tried first. On a
			/// miss, the model schema is searched for a table and then for a view. A symbol is
			/// built for whichever is found, so later lookups hit the table. Returns null when
			/// neither exists.
			/// </summary>
			internal override Symbol lookUpRegularSymbol(Identifier id)
			{
				Symbol sym = (Symbol) (RegularSymbolTable.get_Renamed(id));
				if (sym != null)
					return sym;
				else
				{
					// look for iTable in Import
					ITable iTable = ISchema.getTable(id.IdentifierKey);
					
					// This repeats the identical call with the same key, so a table missing on the
					// first call is missing here too.
					if (iTable == null)
						iTable = ISchema.getTable(id.IdentifierKey);
					if (iTable != null)
					{
						// Tables are searched before views, so if a table and a view share a name,
						// the table is the one resolved.
						Symbol.Table targetT = QualifiedIdentifier.SingleOrTwins.createSymbolTable(this, id, "");
						targetT.ITable = iTable;
						return targetT;
					}
					else
					{
						// look for View in iModel
						IView iView = ISchema.getView(id.IdentifierKey);
						// This repeats the identical view lookup with the same key.
						if (iView == null)
							// look for View in Import
							iView = ISchema.getView(id.IdentifierKey);
						if (iView != null)
						{
							Symbol.View targetV = QualifiedIdentifier.SingleOrTwins.createSymbolView(this, id, "");
							targetV.IView = iView;
							return targetV;
						}
						else
							return null;
					}
				}
			}
		}
		
		/// <summary> A Table symbol has attributes: name, and column.
		/// This symbol only has three status values: new, compatible, and
		/// incompatible (in descending order of precedence).
		/// </summary>
		internal class Table:Symbol.Table, Symbol.SchemaTabular
		{
			private bool columnsHaveBeenExported;
			
			internal Table(SymbolTable.Regular schema, Identifier id, int status):base(schema, id, "", status)
			{
				columnsHaveBeenExported = false;
			}
			// This is the new implementation to avoid the singleton.
			// The method returns the columns of a view
			// as an array with each column name.
			
			/// <summary> exportColumns
			/// 
			/// </summary>
			/// <returns> Vector
			/// </returns>
			/// <roseuid> 37CC9CB3029B
			/// </roseuid>
			public override System.Collections.ArrayList exportColumns()
			{
				// Columns are built from the model only once per symbol. Later calls return the
				// existing Columns, so any model columns added afterwards are not picked up.
				if (columnsHaveBeenExported)
					return Columns;
				
				System.Collections.ArrayList iColumnVector = new System.Collections.ArrayList(10);
				// Model columns are first collected into a list by the consumer, then turned into
				// column symbols, so symbol creation happens only after enumeration has finished.
				if (ITable != null)
					ITable.enumerateColumns(new AnonymousClassIColumnConsumer(iColumnVector, this));
				for (int i = 0; i < iColumnVector.Count; i++)
				{
					IColumn iColumn = (IColumn) iColumnVector[i];
					
					// The column identifier is built from the model element's own name, so the key
					// it gets follows that name as stored.
					Identifier columnId = new Identifier(ParserInfo.makeToken(iColumn.getName()));
					Symbol.TableColumn column = new QualifiedIdentifier.Single(columnId).createSymbolTableColumn(this);
					// Links the new symbol to its model column so later stages can reach the model
					// element.
					column.IColumn = iColumn;
				}
				
				// mark the columns as exported
				columnsHaveBeenExported = true;
				return Columns;
			}
			
			/// <summary> Does this object has a column with the given identifier? This method
			/// also checks whether the underlying model element has the desired
			/// column. If this symbol table has the desired column but the
			/// underlying model element does not, the former is deleted from this
			/// symbol table.
			/// 
			/// requires model store has been loaded
			/// 
			/// </summary>
			/// <param name="id">
			/// </param>
			/// <returns>
			/// </returns>
			internal virtual Symbol lookUpISymbolTableColumn(Identifier id)
			{
				// Only a symbol already in this table or a column of the linked model table is
				// returned. Nothing is deleted here, whatever the summary above says.
				Symbol synH = (Symbol) (this.SymbolTable.get_Renamed(id));
				if (synH != null)
					return synH;
				else
				{
					// A table declared only in the script has no model table behind it, so a miss
					// in the symbol table returns null.
					if (ITable != null)
					{
						IColumn iColumn = ITable.getColumn(id.IdentifierKey);
						if (iColumn != null)
						{
							// Creating the symbol adds it to this table, so the next lookup of the
							// same id is served from the table.
							Symbol.TableColumn targetC = new QualifiedIdentifier.Single(id).createSymbolTableColumn(this);
							targetC.IColumn = iColumn;
							return targetC;
						}
					}
					return null;
				}
			}
			private class AnonymousClassIColumnConsumer : IColumnConsumer
			{
				public virtual void  consumeColumn(IColumn iColumn)
				{
					iColumnVector.Add(iColumn);
				}
				
				private System.Collections.ArrayList iColumnVector;
				private Symbol.Table enclosingInstance;
				public AnonymousClassIColumnConsumer(System.Collections.ArrayList iColumnVector, Symbol.Table enclosingInstance)
				{
					InitBlock(iColumnVector, enclosingInstance);
				}
				private void  InitBlock(System.Collections.ArrayList iColumnVector, Symbol.Table enclosingInstance)
				{
					this.iColumnVector = iColumnVector;
					this.enclosingInstance = enclosingInstance;
				}
				public Symbol.Table Enclosing_Instance
				{
					get
					{
						return enclosingInstance;
					}
					
				}
			}
		}
		
		/// <summary> A View symbol has attributes: name, and view column.
		/// This symbol only has three status values: new, compatible, and
		/// incompatible (in descending order of precedence).
		/// </summary>
		internal class View:Symbol.View, Symbol.SchemaTabular
		{
			private bool columnsHaveBeenExported;
			
			internal View(SymbolTable.Regular schema, Identifier id, int status):base(schema, id, "", status)
			{
				columnsHaveBeenExported = false;
			}
			
			
			// This is the new implementation to avoid the singleton.
			// The method returns the columns of the view
			// as an Array with each column name.
			/// <summary> exportColumns</summary>
			/// <returns> Vector of View Columns
			/// 
			/// </returns>
			/// <roseuid> 37CC9DF1008C
			/// </roseuid>
			public override System.Collections.ArrayList exportColumns()
			{
				// Same one-time export as for tables; the flag keeps view column symbols from
				// being created twice.
				if (columnsHaveBeenExported)
					return Columns;
				
				System.Collections.ArrayList iViewColumnVector = new System.Collections.ArrayList(10);
				if (IView != null)
					IView.enumerateColumns(new AnonymousClassIColumnConsumer(iViewColumnVector, this));
				for (int i = 0; i < iViewColumnVector.Count; i++)
				{
					IColumn iColumn = (IColumn) iViewColumnVector[i];
					
					Identifier columnId = new Identifier(ParserInfo.makeToken(iColumn.getName()));
					// Passing false for hasNoAlias marks these columns as coming from the model
					// view.
					Symbol.ViewColumn viewColumn = new QualifiedIdentifier.Single(columnId).createSymbolViewColumn(this, false);
					// The cast assumes every column the model view enumerates is an IViewColumn.
					// Any other type throws InvalidCastException.
					viewColumn.IViewColumn = (IViewColumn) iColumn;
				}
				
				// mark the columns as exported
				columnsHaveBeenExported = true;
				return Columns;
			}
			
			/// <summary> Does this object has a view column with the given identifier? This
			/// method also checks whether the underlying model element has the
			/// desired view column. If this symbol table has the desired view
			/// column but the underlying model element does not, the former is
			/// deleted from this symbol table.
			/// 
			/// requires model store is loaded
			/// </summary>
			/// <param name="id">
			/// </param>
			/// <returns>
			/// </returns>
			internal virtual Symbol lookUpISymbolViewColumn(Identifier id)
			{
				// Like the table column lookup, this only adds symbols and never removes one.
				Symbol synH = (Symbol) (this.SymbolTable.get_Renamed(id));
				if (synH != null)
					return synH;
				else
				{
					if (IView != null)
					{
						IViewColumn iViewColumn = (IViewColumn) IView.getColumn(id.IdentifierKey);
						if (iViewColumn != null)
						{
							Symbol.ViewColumn targetC = new QualifiedIdentifier.Single(id).createSymbolViewColumn(this, false);
							targetC.IViewColumn = iViewColumn;
							return targetC;
						}
					}
					return null;
				}
			}
			private class AnonymousClassIColumnConsumer : IColumnConsumer
			{
				public virtual void  consumeColumn(IColumn iColumn)
				{
					iViewColumnVector.Add(iColumn);
				}
				
				private System.Collections.ArrayList iViewColumnVector;
				private Symbol.View enclosingInstance;
				public AnonymousClassIColumnConsumer(System.Collections.ArrayList iViewColumnVector, Symbol.View enclosingInstance)
				{
					InitBlock(iViewColumnVector, enclosingInstance);
				}
				private void  InitBlock(System.Collections.ArrayList iViewColumnVector, Symbol.View enclosingInstance)
				{
					this.iViewColumnVector = iViewColumnVector;
					this.enclosingInstance = enclosingInstance;
				}
				public Symbol.View Enclosing_Instance
				{
					get
					{
						return enclosingInstance;
					}
					
				}
			}
		}
		
		/// <summary> A Package symbol has attributes: name, package procedure, and private
		/// package data.
		/// </summary>
		internal class Package:Symbol.Package
		{
			internal Package(SymbolTable.Regular schema, Identifier id, int status):base(schema, id, "", status)
			{
			}
			///<summary> Does this object have the package element with the given identifier?
			/// This method also checks whether the underlying model element has the desired implementable.
			/// If this symbol table has the desired implementable but the underlying model element does not,
			/// the former is deleted from this symbol table.
			/// precondition: model store has been loaded
			///</summary>
			internal virtual Symbol lookUpISymbolPackageMember(Identifier id)
			{
				// Only the symbol table is consulted, and null is returned on a miss.
				Symbol synH = (Symbol) (this.SymbolTable.get_Renamed(id));
				if (synH != null)
					return synH;
				else
					return synH;
			}
		}
		
		/// <summary> A StoreProcedure symbol has just one attribute: name.
		/// There is no symbol table because Stored Procedure has no attributes.
		/// </summary>
		internal class StoreProcedure:Symbol.StoreProcedure
		{
			internal StoreProcedure(SymbolTable.Regular schema, Identifier id, int status):base(schema, id, "", status)
			{
			}
		}
		
		internal class Index:Symbol.Index
		{
			internal Index(SymbolTable.Regular schema, Identifier id, int status):base(schema, id, "", status)
			{
            }
		}
		
		internal class Trigger:Symbol.Trigger
		{
			internal Trigger(SymbolTable.Regular schema, Identifier id, int status):base(schema, id, "", status)
			{
            }
		}
		
		/// <summary> A TableColumn symbol has just one attribute: name.
		/// </summary>
		internal class TableColumn:Symbol.TableColumn
		{
			internal TableColumn(SymbolTable.Regular table, Identifier id, int status):base(table, id, status)
			{
			}
		}
		
		/// <summary> A ViewColumn symbol has just one attribute: name.
		/// </summary>
		internal class ViewColumn:Symbol.ViewColumn
		{
			internal ViewColumn(SymbolTable.Regular view, Identifier id, int status, bool hasNoAlias):base(view, id, status, hasNoAlias)
			{
			}
		}
		
		/// <summary> A PackageProcedure symbol has attributes: name, and procedure parameter.</summary>
		internal class PackageStoreProcedure:Symbol.PackageStoreProcedure
		{
			internal PackageStoreProcedure(SymbolTable.Regular package_, Identifier id, int status):base(package_, id, status)
			{
			}
		}
		
		/// <summary> A PackageData symbol has just one attribute: name.
		/// </summary>
		internal class PackageData:Symbol.PackageData
		{
			internal PackageData(SymbolTable.Regular package_, Identifier id, int status, SqlDataType columnDataType):base(package_, id, status, columnDataType)
			{
			}
		}
		
		/// <summary> A ProcedureParameter symbol has just one attribute: name.
		/// </summary>
		internal class ProcedureParameter:Symbol.ProcedureParameter
		{
			internal ProcedureParameter(Identifier id, int status, PlSqlDataType dataType, Symbol.ProcedureParameter.Mode mode, string defaultValue):base(id, status, dataType, mode, defaultValue)
			{
			}
		}

		/// <summary> There are 3 kinds of symbol-table entries in a FromSymbolTable:
		/// 1) table/view
		/// -> store table-view symbol
		/// 2) subquery
		/// -> store table-view symbol (name only!)
		/// -> store select-item symbol (name only!)
		/// 3) synonym
		/// -> store table-view symbol (all table-view attributes!)
		/// </summary>
		internal class FromItem:Symbol.FromItem
		{
			internal FromItem(SymbolTable.From fromSymbolTable, Identifier fromItemId, int status, SqlExpression e):base(fromSymbolTable, fromItemId, status, e)
			{
			}
		}

		/// <summary> SelectItem symbol has just one attribute: identifier.</summary>
		internal class SelectItem:Symbol.SelectItem
		{
			internal SelectItem(Identifier selectItemId, int status, Subquery.SelectItem selectItem):base(selectItemId, status, selectItem)
			{
			}
		}
	}
}
