/*
 * Resolves and creates parser symbols for dotted SQL names of one, two or three parts. Single
 * names objects in the database's default schema. Twins usually reads as schema.object, but its
 * findSymbol first tries object.member in the default schema. Tripplets only resolves
 * schema.object.member. All lookups go through the static ParserInfo state: the default database,
 * its symbol table, the scope Stack, and the ReFromScript and ExecInRealMode flags. Each create
 * method records the new symbol in the matching symbol table, so a later find for the same name
 * returns it. Those two flags and whether the schema is model-backed (ISymbol) choose between
 * statement-keeping Symbol classes and ISymbol classes.
 */
using System;
namespace com.rational.rose.dm.core.feature.services.engineering.language.parser.ddl.oracle
{
	/// <summary>
	/// Holds the first name part; subclasses add the remaining parts and decide what each part
	/// means.
	/// </summary>
	abstract class QualifiedIdentifier
	{
		/// <summary>
		/// Reports the line of the first part, which is where the whole dotted name starts.
		/// </summary>
		virtual internal int LineNumber
		{
			get
			{
				return get1stIdentifier().LineNumber;
			}
			
		}
		/// <summary>
		/// The last part of the name; Single returns its own identifier, while Twins and Tripplets
		/// build a new Identifier from the last part's image.
		/// </summary>
		abstract internal Identifier AliasIdentifier{get;}
		/// <summary>
		/// Key of the part that names the object inside its schema: the first part for Single, the
		/// second for both Twins and Tripplets.
		/// </summary>
		abstract internal string ObjectIdentifierKeyInSchema{get;}
		abstract internal Symbol findSymbol();
		abstract internal bool equals(QualifiedIdentifier qId);
		private Identifier id0;
		virtual internal Identifier get1stIdentifier()
		{
			return this.id0;
		}
		
		internal QualifiedIdentifier(Identifier id)
		{
			this.id0 = id;
		}
		
		/// <summary>
		/// Looks up the first part as a schema in the database-level symbol table. On a miss
		/// outside script mode, and only in real mode, it asks the model database for a schema with
		/// that key. If one exists, it builds a model-backed ISymbol.Schema with its four symbol
		/// tables and caches it under the same identifier. With ReFromScript set, or real mode off,
		/// a miss returns null.
		/// </summary>
		virtual internal Symbol.Schema findSymbolSchema()
		{
			// The as-cast turns a non-schema symbol stored under this name into null rather than
			// throwing.
			Symbol.Schema ans = ParserInfo.DefaultDb.SymbolTable.get_Renamed(get1stIdentifier()) as Symbol.Schema;
			if (ans != null || ParserInfo.ReFromScript)
				return ans;
			com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.ISchema iSchema = null;
			if (ParserInfo.ExecInRealMode)
				iSchema = ParserInfo.DefaultDb.IDatabase.getSchema(get1stIdentifier().IdentifierKey);
			if (iSchema == null)
				return null;
			ans = new ISymbol.Schema(ParserInfo.DefaultDb.SymbolTable, get1stIdentifier(), 1);
			// Caching here means the next call returns at the first lookup and skips the model
			// query.
			ParserInfo.DefaultDb.SymbolTable.put(get1stIdentifier(), ans);
			ans.IndexSymbolTable = new SymbolTable.Regular(ans);
			ans.TriggerSymbolTable = new SymbolTable.Regular(ans);
			ans.ConstraintSymbolTable = new SymbolTable.Regular(ans);
			ans.RegularSymbolTable = new SymbolTable.Regular(ans);
			((ISymbol.Schema) ans).ISchema = iSchema;
			return ans;
		}
		
		/// <summary>
		/// Runs the subclass's findSymbol and narrows the result. A symbol of the wrong kind is
		/// reported through Errors.mismatchedSymbolType and null is returned, so callers only test
		/// for null. The four finders below follow the same pattern with different target kinds.
		/// </summary>
		virtual internal Symbol.PackageData findSymbolPackageDataMember()
		{
			Symbol ans = findSymbol();
			if (ans is Symbol.PackageData)
				return (Symbol.PackageData) ans;
			if (ans != null)
				Errors.mismatchedSymbolType(ans.Identifier.LineNumber, "symbol found for " + ans.Identifier + " is not a package data member");
			return null;
		}
		
		virtual internal Symbol.PackageStoreProcedure findSymbolPackageProcMember()
		{
			Symbol ans = findSymbol();
			if (ans is Symbol.PackageStoreProcedure)
				return (Symbol.PackageStoreProcedure) ans;
			if (ans != null)
				Errors.mismatchedSymbolType(ans.Identifier.LineNumber, "symbol found for " + ans.Identifier + " is not a package procedure member");
			return null;
		}
		
		virtual internal Symbol.TableColumn findSymbolTableColumn()
		{
			Symbol ans = findSymbol();
			if (ans is Symbol.TableColumn)
				return (Symbol.TableColumn) ans;
			if (ans != null)
				Errors.mismatchedSymbolType(ans.Identifier.LineNumber, "symbol found for " + ans.Identifier + " is not a table column");
			return null;
		}
		
		virtual internal Symbol.ViewColumn findSymbolViewColumn()
		{
			Symbol ans = findSymbol();
			if (ans is Symbol.ViewColumn)
				return (Symbol.ViewColumn) ans;
			if (ans != null)
				Errors.mismatchedSymbolType(ans.Identifier.LineNumber, "symbol found for " + ans.Identifier + " is not a view column");
			return null;
		}
		
		
		/// <summary>
		/// Accepts any Symbol.Column, so this serves places where either a table column or a view
		/// column is allowed.
		/// </summary>
		virtual internal Symbol.Column findSymbolColumn()
		{
			Symbol ans = findSymbol();
			if (ans is Symbol.Column)
				return (Symbol.Column) ans;
			if (ans != null)
				Errors.mismatchedSymbolType(ans.Identifier.LineNumber, "symbol found for " + ans.Identifier + " is not a table or view column");
			return null;
		}
		
		/// <summary>
		/// Adds lookup and creation of schema-level objects for one- and two-part names. Subclasses
		/// choose the schema (the default schema or the named one) and which part names the object.
		/// </summary>
		internal abstract class SingleOrTwins:QualifiedIdentifier
		{
			
			internal SingleOrTwins(Identifier id):base(id)
			{
			}
			
			/// <summary>
			/// Reports no mismatch of its own: a table, view or package under this name just yields
			/// null, so Single.findSymbol can fall through to language-defined functions.
			/// findSymbolRegular may still report a symbol that is not one of the four regular
			/// kinds.
			/// </summary>
			virtual internal Symbol.StoreProcedure findSymbolStoreProcedureByDirect()
			{
				Symbol ans = findSymbolRegular();
				if (ans is Symbol.StoreProcedure)
					return (Symbol.StoreProcedure) ans;
				return null;
			}
			
			/// <summary>
			/// Tables, views, packages and procedures share the schema's regular table, so a name
			/// clash between them is reported here as a type mismatch.
			/// </summary>
			virtual internal Symbol.Table findSymbolTable()
			{
				Symbol ans = findSymbolRegular();
				if (ans is Symbol.Table)
					return (Symbol.Table) ans;
				if (ans != null)
					Errors.mismatchedSymbolType(ans.Identifier.LineNumber, "symbol found for " + ans.Identifier + " is not a table");
				return null;
			}
			
			virtual internal Symbol.View findSymbolView()
			{
				Symbol ans = findSymbolRegular();
				if (ans is Symbol.View)
					return (Symbol.View) ans;
				if (ans != null)
					Errors.mismatchedSymbolType(ans.Identifier.LineNumber, "symbol found for " + ans.Identifier + " is not a view");
				return null;
			}
			
			virtual internal Symbol.Package findSymbolPackage()
			{
				Symbol ans = findSymbolRegular();
				if (ans is Symbol.Package)
					return (Symbol.Package) ans;
				if (ans != null)
					Errors.mismatchedSymbolType(ans.Identifier.LineNumber, "symbol found for " + ans.Identifier + " is not a package");
				return null;
			}
			
			abstract internal Symbol.Index findSymbolIndex();
			abstract internal Symbol.Trigger findSymbolTrigger();
			abstract internal Symbol.SchemaObject findSymbolRegular();
			abstract internal Symbol.Index createSymbolIndex(System.String stmt);
			abstract internal Symbol.Trigger createSymbolTrigger(System.String stmt);
			abstract internal Symbol.StoreProcedure createSymbolStoreProcedure(System.String stmt);
			abstract internal Symbol.Table createSymbolTable(System.String stmt);
			
			abstract internal Symbol.View createSymbolView(System.String stmt);
			
			abstract internal Symbol.Package createSymbolPackage(System.String stmt);
			
			/// <summary>
			/// Keeps the statement text on a plain Symbol.Table when parsing from script or when
			/// the schema is not model-backed. Otherwise it creates an ISymbol.Table, which takes
			/// no statement. The table is entered in the schema's regular table, which
			/// findSymbolRegular searches.
			/// </summary>
			internal static Symbol.Table createSymbolTable(Symbol.Schema schema, Identifier id, System.String stmt)
			{
				Symbol.Table ans = null;
				if (ParserInfo.ReFromScript || !(schema is ISymbol.Schema))
					ans = new Symbol.Table(schema.RegularSymbolTable, id, stmt, 0);
				else
					ans = new ISymbol.Table(schema.RegularSymbolTable, id, 0);
				schema.enterRegularSymbol(id, ans);
				return ans;
			}
			
			/// <summary>
			/// Same choice and registration as createSymbolTable, for views.
			/// </summary>
			internal static Symbol.View createSymbolView(Symbol.Schema schema, Identifier id, System.String stmt)
			{
				Symbol.View ans = null;
				if (ParserInfo.ReFromScript || !(schema is ISymbol.Schema))
					ans = new Symbol.View(schema.RegularSymbolTable, id, stmt, 0);
				else
					ans = new ISymbol.View(schema.RegularSymbolTable, id, 0);
				schema.enterRegularSymbol(id, ans);
				return ans;
			}
			
			/// <summary>
			/// Builds a plain Symbol.Schema, gives it fresh index, trigger, constraint and regular
			/// tables, and registers it under the first part without checking for an existing
			/// entry. In real mode it is bound to the model schema, reusing one with the same key
			/// or adding one under IdentifierKeyForModel. Because its runtime type is plain
			/// Symbol.Schema, objects later created under it take the statement-keeping Symbol
			/// branch of the create methods.
			/// </summary>
			virtual internal Symbol.Schema createSymbolSchema(System.String stmt)
			{
				Symbol.Schema ans = new Symbol.Schema(ParserInfo.DefaultDb.SymbolTable, get1stIdentifier(), stmt, 1);
				ans.IndexSymbolTable = new SymbolTable.Regular(ans);
				ans.TriggerSymbolTable = new SymbolTable.Regular(ans);
				ans.ConstraintSymbolTable = new SymbolTable.Regular(ans);
				ans.RegularSymbolTable = new SymbolTable.Regular(ans);
				ParserInfo.DefaultDb.SymbolTable.put(get1stIdentifier(), ans);
				if (ParserInfo.ExecInRealMode)
				{
					com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.ISchema iSchema = ans.OwningDatabase.IDatabase.getSchema(get1stIdentifier().IdentifierKey);
					if (iSchema != null)
						ans.ISchema = iSchema;
					else
						ans.ISchema = ans.OwningDatabase.IDatabase.addSchema(get1stIdentifier().IdentifierKeyForModel);
				}
				return ans;
			}
		}
		
		/// <summary>
		/// Unqualified name resolved against the database's default schema. Every schema-level find
		/// and create here returns null when there is no default schema.
		/// </summary>
		internal class Single:SingleOrTwins
		{
			override internal Identifier AliasIdentifier
			{
				get
				{
					return get1stIdentifier();
				}
				
			}
			override internal string ObjectIdentifierKeyInSchema
			{
				get
				{
					return get1stIdentifier().IdentifierKey;
				}
				
			}
			
			internal Single(Identifier id):base(id)
			{
			}
			
			
			/// <summary>
			/// Tablespaces live in the database-level symbol table beside schemas, so a schema of
			/// the same name is reported as a mismatch.
			/// </summary>
			virtual internal Symbol.TableSpace findSymbolTableSpace()
			{
				Symbol ans = (Symbol) ParserInfo.DefaultDb.SymbolTable.get_Renamed(get1stIdentifier());
				if (ans is Symbol.TableSpace)
					return (Symbol.TableSpace) ans;
				if (ans != null)
					Errors.mismatchedSymbolType(ans.Identifier.LineNumber, "symbol found for " + ans.Identifier + " is not a tablespace");
				return null;
			}
			
			/// <summary>
			/// Only ReFromScript decides the class here, since tablespaces belong to no schema.
			/// </summary>
			virtual internal Symbol.TableSpace createSymbolTableSpace(System.String stmt)
			{
				Symbol.TableSpace ans = null;
				if (ParserInfo.ReFromScript)
					ans = new Symbol.TableSpace(ParserInfo.DefaultDb.SymbolTable, get1stIdentifier(), stmt, 0);
				else
					ans = new ISymbol.TableSpace(ParserInfo.DefaultDb.SymbolTable, get1stIdentifier(), 0);
				ParserInfo.DefaultDb.SymbolTable.put(get1stIdentifier(), ans);
				return ans;
			}
			
			
			/// <summary>
			/// Indexes have their own table in the schema, so an index may share a name with a
			/// table without a clash.
			/// </summary>
			override internal Symbol.Index findSymbolIndex()
			{
				Symbol.Schema schema = ParserInfo.DefaultDb.DefaultDbSchema;
				if (schema == null)
					return null;
				Symbol ans = schema.lookUpIndexSymbol(get1stIdentifier());
				if (ans is Symbol.Index)
					return (Symbol.Index) ans;
				if (ans != null)
					Errors.mismatchedSymbolType(ans.Identifier.LineNumber, "symbol found for " + ans.Identifier + " is not an index");
				return null;
			}
			
			/// <summary>
			/// Follows the same Symbol/ISymbol choice as createSymbolTable, but the index goes into
			/// the schema's index table.
			/// </summary>
			override internal Symbol.Index createSymbolIndex(System.String stmt)
			{
				Symbol.Schema schema = ParserInfo.DefaultDb.DefaultDbSchema;
				if (schema == null)
					return null;
				Symbol.Index ans = null;
				if (ParserInfo.ReFromScript || !(schema is ISymbol.Schema))
					ans = new Symbol.Index(schema.IndexSymbolTable, get1stIdentifier(), stmt, 0);
				else
					ans = new ISymbol.Index(schema.IndexSymbolTable, get1stIdentifier(), 0);
				schema.enterIndexSymbol(get1stIdentifier(), ans);
				return ans;
			}
			
			/// <summary>
			/// Triggers are also kept in a table of their own and checked the same way as indexes.
			/// </summary>
			override internal Symbol.Trigger findSymbolTrigger()
			{
				Symbol.Schema schema = ParserInfo.DefaultDb.DefaultDbSchema;
				if (schema == null)
					return null;
				Symbol ans = schema.lookUpTriggerSymbol(get1stIdentifier());
				if (ans is Symbol.Trigger)
					return (Symbol.Trigger) ans;
				if (ans != null)
					Errors.mismatchedSymbolType(ans.Identifier.LineNumber, "symbol found for " + ans.Identifier + " is not a trigger");
				return null;
			}
			
			override internal Symbol.Trigger createSymbolTrigger(System.String stmt)
			{
				Symbol.Schema schema = ParserInfo.DefaultDb.DefaultDbSchema;
				if (schema == null)
					return null;
				Symbol.Trigger ans = null;
				if (ParserInfo.ReFromScript || !(schema is ISymbol.Schema))
					ans = new Symbol.Trigger(schema.TriggerSymbolTable, get1stIdentifier(), stmt, 0);
				else
					ans = new ISymbol.Trigger(schema.TriggerSymbolTable, get1stIdentifier(), 0);
				schema.enterTriggerSymbol(get1stIdentifier(), ans);
				return ans;
			}
			
			/// <summary>
			/// Accepts only the four kinds stored in the regular table; any other kind found there
			/// is reported and yields null.
			/// </summary>
			override internal Symbol.SchemaObject findSymbolRegular()
			{
				Symbol.Schema schema = ParserInfo.DefaultDb.DefaultDbSchema;
				if (schema == null)
					return null;
				Symbol ans = schema.lookUpRegularSymbol(get1stIdentifier());
				if (ans is Symbol.Table || ans is Symbol.View || ans is Symbol.Package || ans is Symbol.StoreProcedure)
					return (Symbol.SchemaObject) ans;
				if (ans != null)
					Errors.mismatchedSymbolType(ans.Identifier.LineNumber, "symbol found for " + ans.Identifier + " is not a regular symbol");
				return null;
			}
			
			override internal Symbol.StoreProcedure createSymbolStoreProcedure(System.String stmt)
			{
				Symbol.Schema schema = ParserInfo.DefaultDb.DefaultDbSchema;
				if (schema == null)
					return null;
				Symbol.StoreProcedure ans = null;
				if (ParserInfo.ReFromScript || !(schema is ISymbol.Schema))
					ans = new Symbol.StoreProcedure(schema.RegularSymbolTable, get1stIdentifier(), stmt, 0);
				else
					ans = new ISymbol.StoreProcedure(schema.RegularSymbolTable, get1stIdentifier(), 0);
				schema.enterRegularSymbol(get1stIdentifier(), ans);
				return ans;
			}
			
			override internal Symbol.Table createSymbolTable(System.String stmt)
			{
				Symbol.Schema schema = ParserInfo.DefaultDb.DefaultDbSchema;
				if (schema == null)
					return null;
				return QualifiedIdentifier.SingleOrTwins.createSymbolTable(schema, get1stIdentifier(), stmt);
			}
			
			override internal Symbol.View createSymbolView(System.String stmt)
			{
				Symbol.Schema schema = ParserInfo.DefaultDb.DefaultDbSchema;
				if (schema == null)
					return null;
				return QualifiedIdentifier.SingleOrTwins.createSymbolView(schema, get1stIdentifier(), stmt);
			}
			
			override internal Symbol.Package createSymbolPackage(System.String stmt)
			{
				Symbol.Schema schema = ParserInfo.DefaultDb.DefaultDbSchema;
				if (schema == null)
					return null;
				Symbol.Package ans = null;
				if (ParserInfo.ReFromScript || !(schema is ISymbol.Schema))
					ans = new Symbol.Package(schema.RegularSymbolTable, get1stIdentifier(), stmt, 0);
				else
					ans = new ISymbol.Package(schema.RegularSymbolTable, get1stIdentifier(), 0);
				schema.enterRegularSymbol(get1stIdentifier(), ans);
				return ans;
			}
			
			/// <summary>
			/// Searches scopes from the top of ParserInfo.Stack (the highest index) down, so the
			/// innermost scope that knows the name wins. For example, with three scopes and the
			/// name known in scopes 0 and 2, scope 2's symbol is returned. After that it tries a
			/// stored procedure in the default schema, then the standard table of language-defined
			/// functions.
			/// </summary>
			override internal Symbol findSymbol()
			{
				for (int ctr = ParserInfo.Stack.size() - 1; ctr >= 0; ctr--)
				{
					Symbol ans = ParserInfo.Stack.get_Renamed(ctr).doFromSymbolTableLookUp(this);
					if (ans != null)
						return ans;
				}
				Symbol.StoreProcedure ans2 = findSymbolStoreProcedureByDirect();
				if (ans2 != null)
					return ans2;
				return findSymbolLanguageDefinedProcedureByDirect();
			}
			
			
			/// <summary>
			/// The column's index is the column count before the add. A table with 3 columns gives
			/// the new column index 3, and the count becomes 4, so indexes follow declaration order
			/// from 0. The class follows the table's class, not ReFromScript.
			/// </summary>
			virtual internal Symbol.TableColumn createSymbolTableColumn(Symbol.Table table)
			{
				Symbol.TableColumn column = null;
				if (!(table is ISymbol.Table))
					column = new Symbol.TableColumn(table.SymbolTable, get1stIdentifier(), 0);
				else
					column = new ISymbol.TableColumn(table.SymbolTable, get1stIdentifier(), 0);
				table.enterSymbolTable(get1stIdentifier(), column);
				column.setIndex(table.Columns.Count);
				table.Columns.Add(column);
				return column;
			}
			
			
			/// <summary>
			/// Same positional indexing as table columns; hasNoAlias is passed on to the column
			/// unchanged.
			/// </summary>
			virtual internal Symbol.ViewColumn createSymbolViewColumn(Symbol.View view, bool hasNoAlias)
			{
				Symbol.ViewColumn column = null;
				if (!(view is ISymbol.View))
					column = new Symbol.ViewColumn(view.SymbolTable, get1stIdentifier(), 1, hasNoAlias);
				else
					column = new ISymbol.ViewColumn(view.SymbolTable, get1stIdentifier(), 1, hasNoAlias);
				view.enterSymbolTable(get1stIdentifier(), column);
				column.setIndex(view.Columns.Count);
				view.Columns.Add(column);
				return column;
			}
			
			
			/// <summary>
			/// Data members and procedures share the package's Members list, so each member's index
			/// counts both kinds in declaration order.
			/// </summary>
			virtual internal Symbol.PackageData createSymbolPackageData(Symbol.Package package_, SqlDataType dataType)
			{
				Symbol.PackageData member = null;
				if (!(package_ is ISymbol.Package))
					member = new Symbol.PackageData(package_.SymbolTable, get1stIdentifier(), 0, dataType);
				else
					member = new ISymbol.PackageData(package_.SymbolTable, get1stIdentifier(), 0, dataType);
				package_.enterSymbolTable(get1stIdentifier(), member);
				member.setIndex(package_.Members.Count);
				package_.Members.Add(member);
				return member;
			}
			
			
			virtual internal Symbol.PackageStoreProcedure createSymbolPackageStoreProcedure(Symbol.Package package_)
			{
				Symbol.PackageStoreProcedure member = null;
				if (!(package_ is ISymbol.Package))
					member = new Symbol.PackageStoreProcedure(package_.SymbolTable, get1stIdentifier(), 0);
				else
					member = new ISymbol.PackageStoreProcedure(package_.SymbolTable, get1stIdentifier(), 0);
				package_.enterSymbolTable(get1stIdentifier(), member);
				member.setIndex(package_.Members.Count);
				package_.Members.Add(member);
				return member;
			}
			
			/// <summary>
			/// Looks the name up only in the standard table of language-defined functions,
			/// bypassing schemas and scopes.
			/// </summary>
			virtual internal Symbol.Procedure findSymbolLanguageDefinedProcedureByDirect()
			{
				Symbol ans = (Symbol) ParserInfo.StandardSymbolTable.get_Renamed(get1stIdentifier());
				if (ans is Symbol.Procedure)
					return (Symbol.Procedure) ans;
				if (ans != null)
					Errors.mismatchedSymbolType(ans.Identifier.LineNumber, "symbol found for " + ans.Identifier + " is not a Oracle function");
				return null;
			}
			
			/// <summary>
			/// Only another Single can match; a Twins with the same first part is not equal.
			/// </summary>
			internal override bool equals(QualifiedIdentifier qId)
			{
				return qId is Single && get1stIdentifier().equals(((Single) qId).get1stIdentifier());
			}
			
			override public string ToString()
			{
				return get1stIdentifier().ToString();
			}
		}
		
		
		/// <summary>
		/// Two-part name. The create, index and trigger methods read it as schema.object, creating
		/// the schema on demand. findSymbol instead first tries object.member in the default
		/// schema.
		/// </summary>
		internal class Twins:SingleOrTwins
		{
			override internal Identifier AliasIdentifier
			{
				get
				{
					// Builds a new token from the second part's image, so the alias is a separate
					// Identifier rather than the parsed one.
					return new Identifier(ParserInfo.makeToken(get2ndIdentifier().IdentifierImage));
				}
				
			}
			
			override internal string ObjectIdentifierKeyInSchema
			{
				get
				{
					return get2ndIdentifier().IdentifierKey;
				}
				
			}
			private Identifier id1;
			virtual internal Identifier get2ndIdentifier()
			{
				return this.id1;
			}
			
			internal Twins(Identifier id0, Identifier id1):base(id0)
			{
				this.id1 = id1;
			}
			
			/// <summary>
			/// Creation methods pass an empty statement here; the statement they receive goes to
			/// the object itself, not to the schema.
			/// </summary>
			private Symbol.Schema findOrCreateSymbolSchema(System.String stmt)
			{
				Symbol.Schema schema = findSymbolSchema();
				if (schema == null)
					schema = createSymbolSchema(stmt);
				return schema;
			}
			
			/// <summary>
			/// Lookups never create a schema: an unknown schema name yields null without an error.
			/// </summary>
			override internal Symbol.Index findSymbolIndex()
			{
				Symbol.Schema schema = findSymbolSchema();
				if (schema == null)
					return null;
				Symbol ans = schema.lookUpIndexSymbol(get2ndIdentifier());
				if (ans is Symbol.Index)
					return (Symbol.Index) ans;
				if (ans != null)
					Errors.mismatchedSymbolType(ans.Identifier.LineNumber, "symbol found for " + ans.Identifier + " is not an index");
				return null;
			}
			
			/// <summary>
			/// The schema is created on demand, so creating a.idx also registers schema a if it is
			/// not known yet.
			/// </summary>
			override internal Symbol.Index createSymbolIndex(System.String stmt)
			{
				Symbol.Schema schema = findOrCreateSymbolSchema("");
				if (schema == null)
					return null;
				Symbol.Index ans = null;
				if (ParserInfo.ReFromScript || !(schema is ISymbol.Schema))
					ans = new Symbol.Index(schema.IndexSymbolTable, get2ndIdentifier(), stmt, 0);
				else
					ans = new ISymbol.Index(schema.IndexSymbolTable, get2ndIdentifier(), 0);
				schema.enterIndexSymbol(get2ndIdentifier(), ans);
				return ans;
			}
			
			override internal Symbol.Trigger findSymbolTrigger()
			{
				Symbol.Schema schema = findSymbolSchema();
				if (schema == null)
					return null;
				Symbol ans = schema.lookUpTriggerSymbol(get2ndIdentifier());
				if (ans is Symbol.Trigger)
					return (Symbol.Trigger) ans;
				if (ans != null)
					Errors.mismatchedSymbolType(ans.Identifier.LineNumber, "symbol found for " + ans.Identifier + " is not a trigger");
				return null;
			}
			
			override internal Symbol.Trigger createSymbolTrigger(System.String stmt)
			{
				Symbol.Schema schema = findOrCreateSymbolSchema("");
				if (schema == null)
					return null;
				Symbol.Trigger ans = null;
				if (ParserInfo.ReFromScript || !(schema is ISymbol.Schema))
					ans = new Symbol.Trigger(schema.TriggerSymbolTable, get2ndIdentifier(), stmt, 0);
				else
					ans = new ISymbol.Trigger(schema.TriggerSymbolTable, get2ndIdentifier(), 0);
				schema.enterTriggerSymbol(get2ndIdentifier(), ans);
				return ans;
			}
			
			/// <summary>
			/// Resolves the second part inside the schema named by the first part.
			/// </summary>
			override internal Symbol.SchemaObject findSymbolRegular()
			{
				Symbol.Schema schema = findSymbolSchema();
				if (schema == null)
					return null;
				Symbol ans = schema.lookUpRegularSymbol(get2ndIdentifier());
				if (ans is Symbol.Table || ans is Symbol.View || ans is Symbol.Package || ans is Symbol.StoreProcedure)
					return (Symbol.SchemaObject) ans;
				if (ans != null)
					Errors.mismatchedSymbolType(ans.Identifier.LineNumber, "symbol found for " + ans.Identifier + " is not a regular symbol");
				return null;
			}
			
			override internal Symbol.StoreProcedure createSymbolStoreProcedure(System.String stmt)
			{
				Symbol.Schema schema = findOrCreateSymbolSchema("");
				if (schema == null)
					return null;
				Symbol.StoreProcedure ans = null;
				if (ParserInfo.ReFromScript || !(schema is ISymbol.Schema))
					ans = new Symbol.StoreProcedure(schema.RegularSymbolTable, get2ndIdentifier(), stmt, 0);
				else
					ans = new ISymbol.StoreProcedure(schema.RegularSymbolTable, get2ndIdentifier(), 0);
				schema.enterRegularSymbol(get2ndIdentifier(), ans);
				return ans;
			}
			
			override internal Symbol.Table createSymbolTable(System.String stmt)
			{
				Symbol.Schema schema = findOrCreateSymbolSchema("");
				if (schema == null)
					return null;
				return QualifiedIdentifier.SingleOrTwins.createSymbolTable(schema, get2ndIdentifier(), stmt);
			}
			
			override internal Symbol.View createSymbolView(System.String stmt)
			{
				Symbol.Schema schema = findOrCreateSymbolSchema("");
				if (schema == null)
					return null;
				return QualifiedIdentifier.SingleOrTwins.createSymbolView(schema, get2ndIdentifier(), stmt);
			}
			
			override internal Symbol.Package createSymbolPackage(System.String stmt)
			{
				Symbol.Schema schema = findOrCreateSymbolSchema("");
				if (schema == null)
					return null;
				Symbol.Package ans = null;
				if (ParserInfo.ReFromScript || !(schema is ISymbol.Schema))
					ans = new Symbol.Package(schema.RegularSymbolTable, get2ndIdentifier(), stmt, 0);
				else
					ans = new ISymbol.Package(schema.RegularSymbolTable, get2ndIdentifier(), 0);
				schema.enterRegularSymbol(get2ndIdentifier(), ans);
				return ans;
			}
			
			/// <summary>
			/// The scope stack is searched first, as in Single. Then the first part is read as a
			/// table, view or package in the default schema and the second part as its member. For
			/// emp.sal, if emp is a table in the default schema, its sal column is returned. If no
			/// regular symbol emp exists, the name is retried as procedure sal in schema emp.
			/// </summary>
			override internal Symbol findSymbol()
			{
				for (int ctr = ParserInfo.Stack.size() - 1; ctr >= 0; ctr--)
				{
					Symbol ans = ParserInfo.Stack.get_Renamed(ctr).doFromSymbolTableLookUp(this);
					if (ans != null)
						return ans;
				}
				Symbol.Schema schema = ParserInfo.DefaultDb.DefaultDbSchema;
				if (schema == null)
					return null;
				Symbol ans2 = schema.lookUpRegularSymbol(get1stIdentifier());
				if (ans2 == null)
					return findSymbolStoreProcedureByDirect();
				// The mismatch is reported, but lookup still goes on to the member step.
				if (!(ans2 is Symbol.Table) && !(ans2 is Symbol.View) && !(ans2 is Symbol.Package))
					Errors.mismatchedSymbolType(ans2.Identifier.LineNumber, "symbol found for " + ans2.Identifier + " is not a table, view, or package");
				Symbol ans3 = null;
				// Model-backed composites are searched with their own lookup methods; plain ones
				// are read straight from their SymbolTable.
				if (ans2 is ISymbol.Table)
					ans3 = ((ISymbol.Table) ans2).lookUpISymbolTableColumn(get2ndIdentifier());
				else if (ans2 is ISymbol.View)
					ans3 = ((ISymbol.View) ans2).lookUpISymbolViewColumn(get2ndIdentifier());
				else if (ans2 is ISymbol.Package)
					ans3 = ((ISymbol.Package) ans2).lookUpISymbolPackageMember(get2ndIdentifier());
				else
					ans3 = (Symbol) ((Symbol.Composite) ans2).SymbolTable.get_Renamed(get2ndIdentifier());
				if (ans3 != null)
					return ans3;
				// A missing member also falls back to the schema.procedure reading.
				return findSymbolStoreProcedureByDirect();
			}
			
			internal override bool equals(QualifiedIdentifier qId)
			{
				return qId is Twins && get1stIdentifier().equals(((Twins) qId).get1stIdentifier()) && get2ndIdentifier().equals(((Twins) qId).get2ndIdentifier());
			}
			
			override public string ToString()
			{
				return get1stIdentifier().ToString() + "." + get2ndIdentifier().ToString();
			}
		}
		
		/// <summary>
		/// Three-part schema.object.member name. It is not a SingleOrTwins, so it cannot create
		/// symbols and only resolves to a member.
		/// </summary>
		internal class Tripplets:QualifiedIdentifier
		{
			override internal Identifier AliasIdentifier
			{
				get
				{
					return new Identifier(ParserInfo.makeToken(get3rdIdentifier().IdentifierImage));
				}
				
			}
			
			override internal string ObjectIdentifierKeyInSchema
			{
				get
				{
					return get2ndIdentifier().IdentifierKey;
				}
				
			}
			private Identifier id1;
			private Identifier id2;
			private Identifier get2ndIdentifier()
			{
				return this.id1;
			}
			
			private Identifier get3rdIdentifier()
			{
				return this.id2;
			}
			
			internal Tripplets(Identifier id0, Identifier id1, Identifier id2):base(id0)
			{
				this.id1 = id1;
				this.id2 = id2;
			}
			
			
			/// <summary>
			/// Skips the scope stack and the default schema and returns null at the first missing
			/// step. For hr.emp.sal: schema hr, then regular symbol emp, then member sal of emp.
			/// </summary>
			override internal Symbol findSymbol()
			{
				Symbol.Schema schema = findSymbolSchema();
				if (schema == null)
					return null;
				Symbol ans = schema.lookUpRegularSymbol(get2ndIdentifier());
				if (ans == null)
					return null;
				if (!(ans is Symbol.Table) && !(ans is Symbol.View) && !(ans is Symbol.Package))
					Errors.mismatchedSymbolType(ans.Identifier.LineNumber, "symbol found for " + ans.Identifier + " is not a composite symbol");
				Symbol ans2 = null;
				if (ans is ISymbol.Table)
					ans2 = ((ISymbol.Table) ans).lookUpISymbolTableColumn(get3rdIdentifier());
				else if (ans is ISymbol.View)
					ans2 = ((ISymbol.View) ans).lookUpISymbolViewColumn(get3rdIdentifier());
				else if (ans is ISymbol.Package)
					ans2 = ((ISymbol.Package) ans).lookUpISymbolPackageMember(get3rdIdentifier());
				else
					ans2 = (Symbol) ((Symbol.Composite) ans).SymbolTable.get_Renamed(get3rdIdentifier());
				return ans2;
			}
			
			/// <summary>
			/// Equal only to another Tripplets whose three parts each match.
			/// </summary>
			internal override bool equals(QualifiedIdentifier qId)
			{
				return qId is Tripplets && get1stIdentifier().equals(((Tripplets) qId).get1stIdentifier()) && get2ndIdentifier().equals(((Tripplets) qId).get2ndIdentifier()) && get3rdIdentifier().equals(((Tripplets) qId).get3rdIdentifier());
			}
			
			override public string ToString()
			{
				return get1stIdentifier().ToString() + "." + get2ndIdentifier().ToString() + "." + get3rdIdentifier().ToString();
			}
		}
	}
}
