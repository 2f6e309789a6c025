/*
 * Defines the symbol objects a DDL parser keeps for each declared name, and moves their contents
 * into the data model. Each Symbol has an Identifier, a status, a sequence number taken from
 * ParserInfo and a lazily computed list of the symbols it depends on. Symbols sit in
 * SymbolTable.Regular instances owned by a parent symbol, and they reach that parent back through
 * SymbolTableOwner casts. The parent chain runs Database, then Schema, then table, view or
 * package, then column or member. postToModel is the late step: in real mode it writes model
 * elements such as ITable, IView or IStoredProcedure, and otherwise it passes a text dump to
 * Errors.parseMessage. Indexes and triggers first register their names on their table or view in
 * their own postToModel, and the table's foreign keys are posted in a separate pass after the
 * table itself.
 */
namespace com.rational.rose.dm.core.feature.services.engineering.language.parser.ddl.oracle
{
	using System;
	using System.Collections;
	using IStoredProcedurePackage = com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.IStoredProcedurePackage;
	using IStoredProcedure = com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.IStoredProcedure;
	using ISchema = com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.ISchema;
	using IDatabase = com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.IDatabase;
	using IColumn = com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.IColumn;
	using IViewColumn = com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.IViewColumn;
	using IEntity = com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.IEntity;
	using ITable = com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.ITable;
	using ITrigger = com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.ITrigger;
	using IView = com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.IView;
	using ITableSpace = com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.ITableSpace;
	using ElementNamespaceConflictException = com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.ElementNamespaceConflictException;
	using IUniqueConstraint = com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.IUniqueConstraint;
	using IIndexConstraint = com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.IIndexConstraint;
	using IAbstractDataModelElement = com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.IAbstractDataModelElement;
	using IStoredProcedureParameter = com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.IStoredProcedureParameter;
	using IDataModelGuardianFirstVisitor = com.rational.rose.dm.core.collaboration.model.store.transitory.graph.visitors.IDataModelGuardianFirstVisitor;
	using IDataModelVisitorAcceptor = com.rational.rose.dm.core.collaboration.model.store.transitory.graph.visitors.IDataModelVisitorAcceptor;
	using SingleOrTwins = com.rational.rose.dm.core.feature.services.engineering.language.parser.ddl.oracle.QualifiedIdentifier.SingleOrTwins;

	abstract partial class Symbol
	{
		/// <summary>
		/// Creates the dependency list; the constructor calls this first, so every new symbol
		/// starts with an empty, non-null DependencyBaseSymbols.
		/// </summary>
		private void  InitBlock()
		{
			dependencyBaseSymbols = new System.Collections.ArrayList(10);
		}
		
		/// <summary>
		/// Position of the symbol within an ordered owner; FromItem.addToFromSymbolTable sets it to
		/// the item's place in the FROM list, and the constructor sets it to 0.
		/// </summary>
		private int index;
		/// <summary>
		/// Holds one of the SYMBOL_* constants; fetchDependencyBaseSymbols recomputes dependencies
		/// whenever this is anything but SYMBOL_VALID.
		/// </summary>
		private int status;
		private Identifier id;
		/// <summary>
		/// Set once per construction from ParserInfo.incSequence, so it tells apart two symbol
		/// objects even when they share an identifier; the dependency de-duplication loops compare
		/// this value, not names.
		/// </summary>
		private int sequenceId;
		
		internal const int SYMBOL_DECLARED = 0;
		internal const int SYMBOL_VALID = 1;
		internal const int SYMBOL_INVALID = 2;
		internal const int SYMBOL_REMOVED = 3;
		
		/// <summary>
		/// Symbols this one depends on, filled by the subclass override of
		/// findDependencyBaseSymbolsForSymbol; Table and View swap in a rebuilt list through the
		/// setter.
		/// </summary>
		private System.Collections.ArrayList dependencyBaseSymbols;
		/// <summary>
		/// Only setdependencyIdentifier and getdependencyIdentifier touch this field; the
		/// constructor clears it to null.
		/// </summary>
		private Identifier dependencyIdentifier;
		
		virtual internal Identifier Identifier
		{
			get
			{
				return id;
			}
			
			set
			{
				this.id = value;
			}
			
		}
		virtual internal int Status
		{
			get
			{
				return status;
			}
			
			set
			{
				this.status = value;
			}
			
		}
		virtual internal ArrayList DependencyBaseSymbols
		{
			get
			{
				return dependencyBaseSymbols;
			}
			
			set
			{
				this.dependencyBaseSymbols = value;
			}
			
		}
		/// <summary>
		/// Text another symbol's dump uses to name this one; every subclass shown returns the base
		/// ToString, so it carries the test-mode status stamp as well.
		/// </summary>
		abstract internal string RefdSymbolNameString
		{
			get;
			
		}
		virtual internal int SequenceId
		{
			get
			{
				return sequenceId;
			}
			
		}
		
		/// <summary>
		/// Each construction takes one number from ParserInfo.incSequence, so sequence ids rise in
		/// creation order.
		/// </summary>
		internal Symbol(Identifier id, int status)
		{
			InitBlock();
			this.id = id;
			this.index = 0;
			this.status = status;
			sequenceId = ParserInfo.incSequence();
			dependencyIdentifier = null;
		}
		
        internal virtual void setdependencyIdentifier(Identifier id)
		{
			dependencyIdentifier = id;
		}
		
        internal virtual Identifier getdependencyIdentifier()
		{
			return dependencyIdentifier;
		}
		
		internal virtual void  setIndex(int index)
		{
			this.index = index;
		}
		
		internal virtual int getIndex()
		{
			return index;
		}
		
		/// <summary>
		/// Contract: append the symbols this one depends on to DependencyBaseSymbols;
		/// fetchDependencyBaseSymbols calls it only after emptying that list.
		/// </summary>
		internal abstract void  findDependencyBaseSymbolsForSymbol();
		
		/// <summary>
		/// Contract: in real mode write this symbol into the data model, otherwise dump it; several
		/// subclasses leave it empty because their owner posts them.
		/// </summary>
		internal abstract void postToModel();
		
		/// <summary>
		/// Computes the dependency list lazily. With Status DECLARED, the first call empties the
		/// list, refills it and sets Status to VALID; a second call returns the same list without
		/// work. Any other non-valid status (INVALID, REMOVED, unknown) also recomputes and ends up
		/// VALID.
		/// </summary>
		internal virtual System.Collections.ArrayList fetchDependencyBaseSymbols()
		{
			if (Status != Symbol.SYMBOL_VALID)
			{
				System.Collections.ArrayList list = DependencyBaseSymbols;
				// Empties the existing list object in place, so the override appends into an empty
				// list instead of adding to stale entries.
				list.RemoveRange(0, list.Count);
				findDependencyBaseSymbolsForSymbol();
			}
			// Set after the recompute, so later calls reuse the list until something sets Status
			// to a non-valid value again.
			Status = Symbol.SYMBOL_VALID;
			
			return DependencyBaseSymbols;
		}
		
		/// <summary>
		/// Hashes the identifier key only, matching Equals; a Table and a View with the same key
		/// therefore hash and compare as equal.
		/// </summary>
		public override int GetHashCode()
		{
			return (this.Identifier.IdentifierKey.GetHashCode());
		}
		
		/// <summary>
		/// Any two Symbol subclasses with equal identifier keys are equal here;
		/// PackageStoreProcedure and ProcedureParameter add typed Equals overloads that the
		/// compiler picks when the argument's static type matches.
		/// </summary>
		public  override bool Equals(System.Object o)
		{
			return ((o is Symbol) && this.Identifier.IdentifierKey.Equals(((Symbol) o).Identifier.IdentifierKey));
		}
		
		/// <summary>
		/// Outside test mode this is just the identifier text. In test mode, with sequence stamping
		/// on, sequence 12 and status VALID, identifier EMP prints as "EMP &lt;12V&gt;"; without
		/// stamping it prints "EMP &lt;V&gt;".
		/// </summary>
		public override System.String ToString()
		{
			System.String s = this.Identifier.ToString();
			if (ParserInfo.ExecInTestMode)
			{
				s += " <";
				if (ParserInfo.isIdentifiersStampedWithSequenceNumbers())
					s += SequenceId;
				
				if (Status == Symbol.SYMBOL_DECLARED)
					s += "D";
				else if (Status == Symbol.SYMBOL_VALID)
					s += "V";
				else if (Status == Symbol.SYMBOL_INVALID)
					s += "I";
				else if (Status == Symbol.SYMBOL_REMOVED)
					s += "R";
				else
					s += "U";
				s += ">";
			}
			return s;
		}
		
		/// <summary>
		/// Wraps another symbol under its own identifier and is always created VALID with no
		/// dependencies. When posting views and view columns, the dependency is named by this
		/// wrapper's identifier, but the model element comes from TableSourceSymbol.
		/// </summary>
		internal class TableSource:Symbol
		{
			virtual internal Symbol TableSourceSymbol
			{
				get
				{
					return tableSourceSymbol;
				}
				
			}
			override internal System.String RefdSymbolNameString
			{
				get
				{
					return base.ToString();
				}
				
			}

			internal Symbol tableSourceSymbol = null;
			
			internal TableSource(Identifier id, Symbol tableSourceSymbol):base(id, Symbol.SYMBOL_VALID)
			{
				this.tableSourceSymbol = tableSourceSymbol;
			}
			
			internal override void  findDependencyBaseSymbolsForSymbol()
			{
				return ;
			}

			internal override void postToModel()
			{
			}
		}
		
		/// <summary>
		/// A symbol that records only identifier and status; it has no dependencies and posts
		/// nothing.
		/// </summary>
		internal class Anon:Symbol
		{
			override internal System.String RefdSymbolNameString
			{
				get
				{
					return base.ToString();
				}
				
			}
			
			internal Anon(Identifier id, int status):base(id, status)
			{
			}
			
			internal override void  findDependencyBaseSymbolsForSymbol()
			{
				return ;
			}

			internal override void postToModel()
			{
			}
		}
		
		/// <summary>
		/// A procedure-like symbol that can link further Procedure symbols through Next;
		/// getOwningSymbol returns the symbol itself, so dependency lists keep it unchanged.
		/// </summary>
		internal class Procedure:Symbol, SqlExpression.SymbolAsPrimaryExpr, Symbol.DependencyBase
		{
			virtual internal Symbol.Procedure Next
			{
				get
				{
					return next;
				}
				
				set
				{
					this.next = value;
				}
				
			}
			virtual internal System.Collections.ArrayList Parameters
			{
				get
				{
					return parameters;
				}
				
				set
				{
					this.parameters = value;
				}
				
			}
			virtual internal SqlDataType ReturnType
			{
				get
				{
					return returnType;
				}
				
				set
				{
					this.returnType = value;
				}
				
			}
			virtual internal SymbolTable.Regular Owner
			{
				get
				{
					return owner;
				}
				
			}
			
			override internal System.String RefdSymbolNameString
			{
				get
				{
					return base.ToString();
				}
				
			}
			
			private System.Collections.ArrayList parameters;
			private SqlDataType returnType;
			private Symbol.Procedure next;
			private SymbolTable.Regular owner;
			private bool isGroupFunction;
			
			/// <summary>
			/// Parameters and ReturnType stay null until the parser assigns them; owner is the
			/// symbol table the procedure lives in.
			/// </summary>
			internal Procedure(SymbolTable.Regular std, Identifier id, int status):base(id, status)
			{
				parameters = null;
				next = null;
				returnType = null;
				owner = std;
				isGroupFunction = false;
			}
			
			internal virtual void  setIsGroupFunction()
			{
				isGroupFunction = true;
			}
			
			internal virtual bool getIsGroupFunction()
			{
				return isGroupFunction;
			}
			
			public virtual Symbol getOwningSymbol()
			{
				return this;
			}
			
			internal override void  findDependencyBaseSymbolsForSymbol()
			{
				return ;
			}

			internal override void postToModel()
			{
			}
		}
		
		/// <summary>
		/// Root symbol: its own SymbolTable.Regular, owned by itself, holds schemas and
		/// tablespaces, whose OwningDatabase casts lead back here.
		/// </summary>
		internal class Database:Symbol
		{
			override internal System.String RefdSymbolNameString
			{
				get
				{
					return base.ToString();
				}
				
			}
			virtual internal Symbol.Schema DefaultDbSchema
			{
				get
				{
					return defaultDbSchema;
				}
				
				set
				{
					this.defaultDbSchema = value;
				}
				
			}
			virtual internal Symbol.TableSpace SysTableSpace
			{
				get
				{
					return sysTableSpace;
				}
				
				set
				{
					this.sysTableSpace = value;
				}
				
			}
			virtual internal QualifiedIdentifier.Single SysTableSpaceQid
			{
				get
				{
					return sysTableSpaceQid;
				}
				
				set
				{
					this.sysTableSpaceQid = value;
				}
				
			}
			virtual internal IDatabase IDatabase
			{
				get
				{
					return iDatabase;
				}
				
				set
				{
					this.iDatabase = value;
				}
				
			}
			virtual internal string DbStmt
			{
				get
				{
					return dbStmt;
				}
				
			}
			virtual internal SymbolTable.Regular SymbolTable
			{
				get
				{
					return symbolTable;
				}
				
			}
			
			private System.String dbStmt;
			private SymbolTable.Regular symbolTable;
			private Symbol.Schema defaultDbSchema;
			private Symbol.TableSpace sysTableSpace;
			private QualifiedIdentifier.Single sysTableSpaceQid;
			private IDatabase iDatabase;
			
			/// <summary>
			/// The default schema, system tablespace and model IDatabase all start null;
			/// initDbDefaults fills the first two, and IDatabase must be set before any real-mode
			/// posting, because every populate method reads it.
			/// </summary>
			internal Database(Identifier id, string stmt, int status):base(id, status)
			{
				dbStmt = stmt;
				defaultDbSchema = null;
				symbolTable = new SymbolTable.Regular(this);
				sysTableSpace = null;
				sysTableSpaceQid = null;
				iDatabase = null;
			}
			
			internal override void  findDependencyBaseSymbolsForSymbol()
			{
				return ;
			}
			
			/// <summary>
			/// Builds the default schema and the system tablespace and enters both into this
			/// database's symbol table. The schema's four sub-tables are created here because the
			/// Schema constructor leaves them null, and any lookUp or enter call on a schema
			/// without them would throw.
			/// </summary>
			internal virtual void  initDbDefaults(string schemaNameString, string sysTableSpaceNameString)
			{
				Symbol.Schema defDbSchema = null;
				// Script re-engineering builds a Schema with empty statement text; any other mode
				// builds the ISymbol.Schema form, which takes no statement argument.
				if (ParserInfo.ReFromScript)
					defDbSchema = new Schema(this.SymbolTable, new Identifier(ParserInfo.makeToken(schemaNameString)), "", Symbol.SYMBOL_VALID);
				else
					defDbSchema = new ISymbol.Schema(this.SymbolTable, new Identifier(ParserInfo.makeToken(schemaNameString)), Symbol.SYMBOL_VALID);
				// The schema is entered under its identifier before its sub-tables exist; the
				// tables are attached right after, before anything can look into them.
				this.SymbolTable.put(defDbSchema.Identifier, defDbSchema);
				defDbSchema.IndexSymbolTable = new SymbolTable.Regular(defDbSchema);
				defDbSchema.TriggerSymbolTable = new SymbolTable.Regular(defDbSchema);
				defDbSchema.ConstraintSymbolTable = new SymbolTable.Regular(defDbSchema);
				defDbSchema.RegularSymbolTable = new SymbolTable.Regular(defDbSchema);

				DefaultDbSchema = defDbSchema;
				
				// The system tablespace gets empty statement text and VALID status, and is entered
				// into the same symbol table as the schemas.
				Symbol.TableSpace sysTS = new TableSpace(this.SymbolTable, new Identifier(ParserInfo.makeToken(sysTableSpaceNameString)), "", Symbol.SYMBOL_VALID);
				SysTableSpace = sysTS;
				this.SymbolTable.put(sysTS.Identifier, sysTS);
				
				// Built from sysTS's own identifier, so a lookup through this qid resolves to the
				// tablespace just entered.
				SysTableSpaceQid = new QualifiedIdentifier.Single(sysTS.Identifier);
				
				sysTS.MinExtent = TableSpace.TABLESPACE_MINEXTENT;
				sysTS.MinExtentUnit = TableSpace.TABLESPACE_MINEXTENTUNIT;
				// Gives the system tablespace one data file named SYS_DATAFILE with size 500 and
				// unit 'K'; the meaning of the last flag belongs to FileSpec.
				FileSpec fSpec = new FileSpec(new LiteralText(ParserInfo.makeToken("SYS_DATAFILE"), false),
					500,
					'K',
					false);
				
				// Autoextend settings passed as given to AutoExtend: 2 with unit 'K', then -1 with
				// unit 'K'.
				fSpec.Autoextend = new AutoExtend(2,
					'K',
					-1,
					'K');
				
				sysTS.DataFiles.Add(fSpec);
			}

			internal override void postToModel()
			{
			}
		}
		
		/// <summary>
		/// Tablespace symbol whose owner table belongs to a Database; it collects FileSpec data
		/// files and posts them into an ITableSpace.
		/// </summary>
		internal class TableSpace:Symbol, Symbol.DependencyBase
		{
			/// <summary>
			/// Defaults used by the constructor and by initDbDefaults; ToString prints them joined,
			/// as "100K".
			/// </summary>
			public const int TABLESPACE_MINEXTENT = 100;
			public const char TABLESPACE_MINEXTENTUNIT = 'K';
			
			virtual internal int MinExtent
			{
				get
				{
					return minExtent;
				}
				
				set
				{
					this.minExtent = value;
				}
				
			}
			virtual internal char MinExtentUnit
			{
				get
				{
					return minExtentUnit;
				}
				
				set
				{
					this.minExtentUnit = value;
				}
				
			}
			virtual internal System.String Comment
			{
				get
				{
					return comment;
				}
				
				set
				{
					this.comment = value;
				}
				
			}
			virtual internal ITableSpace ITableSpace
			{
				get
				{
					return iTableSpace;
				}
				
				set
				{
					this.iTableSpace = value;
				}
				
			}
			virtual internal bool TableSpacePermanent
			{
				get
				{
					return permanent;
				}
				
				set
				{
					this.permanent = value;
				}
				
			}
			virtual internal System.String TableSpaceStmt
			{
				get
				{
					return tableSpaceStmt;
				}
				
			}
			virtual internal SymbolTable.Regular TableSpaceOwner
			{
				get
				{
					return tableSpaceOwner;
				}
				
			}
			virtual internal System.Collections.ArrayList DataFiles
			{
				get
				{
					return dataFiles;
				}
				
			}
			/// <summary>
			/// Casts the owner table's owner to Database; this holds when the tablespace was
			/// entered into a database's table, as initDbDefaults does, and otherwise throws
			/// InvalidCastException.
			/// </summary>
			virtual internal Symbol.Database OwningDatabase
			{
				get
				{
					return (Symbol.Database) (object)TableSpaceOwner.SymbolTableOwner;
				}
				
			}
			virtual internal IDatabase OwningDatabaseIDatabase
			{
				get
				{
					return OwningDatabase.IDatabase;
				}
				
			}
			
			override internal System.String RefdSymbolNameString
			{
				get
				{
					return base.ToString();
				}
				
			}
			
			private int minExtent;
			private char minExtentUnit;
			private System.Collections.ArrayList dataFiles;
			private System.String tableSpaceStmt;
			private SymbolTable.Regular tableSpaceOwner;
			private System.String comment;
			private ITableSpace iTableSpace;
			private bool permanent;
			
			/// <summary>
			/// Starts permanent, with the default min extent, an empty data-file list and no
			/// comment or model element.
			/// </summary>
			internal TableSpace(SymbolTable.Regular db, Identifier id, string stmt, int status):base(id, status)
			{
				minExtent = TABLESPACE_MINEXTENT;
				minExtentUnit = TABLESPACE_MINEXTENTUNIT;
				tableSpaceOwner = db;
				tableSpaceStmt = stmt;
				dataFiles = new System.Collections.ArrayList(10);
				comment = null;
				iTableSpace = null;
				permanent = true;
			}
			
			internal override void  findDependencyBaseSymbolsForSymbol()
			{
				return ;
			}
			
			/// <summary>
			/// Pairs source and target by position: every data file for which compareDataFileName
			/// matches source i gets target i as its name. With source [A, B] and target [C, D], a
			/// file named A becomes C and one named B becomes D. The target list must be at least
			/// as long as the source list, or indexing throws.
			/// </summary>
			internal virtual void renameDataFile(System.Collections.ArrayList sourceDataFiles, System.Collections.ArrayList targetDataFiles)
			{
				
				for (int i = 0; i < sourceDataFiles.Count; i++)
				{
					for (int j = 0; j < DataFiles.Count; j++)
					{
						if (((FileSpec) DataFiles[j]).compareDataFileName((LiteralText) sourceDataFiles[i]))
							((FileSpec) DataFiles[j]).Filename = (LiteralText) targetDataFiles[i];
					}
				}
			}
			
			internal  virtual void  alter(Token cmd)
			{
				return ;
			}
			
			/// <summary>
			/// Removes only the symbol from its owner table; any ITableSpace already in the model
			/// is left alone.
			/// </summary>
			internal virtual void  drop(bool including_content, bool cascade_constraint)
			{
				TableSpaceOwner.remove(this.Identifier);
			}

			/// <summary>
			/// Real mode writes the model element; otherwise the ToString dump goes to
			/// Errors.parseMessage.
			/// </summary>
			internal override void postToModel()
			{
				if (ParserInfo.ExecInRealMode)
					populateToModel();
				else
					Errors.parseMessage(this.ToString());
			}
			
			/// <summary>
			/// Reuses an existing model tablespace found by IdentifierKey, or adds one under
			/// IdentifierKeyForModel. It then marks it non-default, sets type code 4 for permanent
			/// and 5 otherwise, posts each data file in order and sets the quote-filtered comment
			/// if one is present. The null check covers a lookup or add that yields no element, in
			/// which case null is returned untouched.
			/// </summary>
			internal virtual ITableSpace populateToModel()
			{
				ITableSpace ITableSpace = null;
				if (OwningDatabase.IDatabase.containsTableSpace(this.Identifier.IdentifierKey))
					ITableSpace = OwningDatabase.IDatabase.getTableSpace(this.Identifier.IdentifierKey);
				else
					ITableSpace = OwningDatabase.IDatabase.addTableSpace(this.Identifier.IdentifierKeyForModel);
				if (ITableSpace != null)
				{
					ITableSpace.Default = false;
					if (TableSpacePermanent)
						ITableSpace.TableSpaceType = 4;
					else
						ITableSpace.TableSpaceType = 5;
					for (int i = 0; i < DataFiles.Count; i++)
						((FileSpec) DataFiles[i]).populateToModel(ITableSpace);
					if (Comment != null && !Comment.Equals(""))
						ITableSpace.setComment(ParserInfo.filterConsecutiveSingleQuotes(Comment));
				}
				return ITableSpace;
			}
			
			/// <summary>
			/// Test-mode dump; every line after the header starts with a tab, and comments go
			/// through the same quote filter the model uses.
			/// </summary>
			public override System.String ToString()
			{
				System.String str = "\n>>>";
				str += "\n>>>";
				str = str + "\n>>> TABLE SPACE: " + base.ToString() + "\n";
				str += "\tNot default\n";
				if (TableSpacePermanent)
					str += "\tPERMANENT\n";
				else
					str += "\tTEMPORARY\n";
				str = str + "\tData Files: (" + DataFiles.Count + ")\n";
				for (int j = 0; j < DataFiles.Count; j++)
					str += "\t\t" + ((FileSpec) DataFiles[j]).ToString() + "\n";
				if (Comment != null && !Comment.Equals(""))
					str += "\tcomment: " + ParserInfo.filterConsecutiveSingleQuotes(Comment) + "\n";
				str = str + "\tMin Extent: " + MinExtent.ToString() + MinExtentUnit.ToString() + "\n";
				return str;
			}
		}
		
		/// <summary>
		/// Schema symbol with four separate symbol tables, so indexes, triggers, constraints and
		/// other objects can share names without colliding.
		/// </summary>
		internal class Schema:Symbol
		{
			virtual internal SymbolTable.Regular IndexSymbolTable
			{
				get
				{
					return indexSymbolTable;
				}
				
				set
				{
					this.indexSymbolTable = value;
				}
				
			}
			virtual internal SymbolTable.Regular TriggerSymbolTable
			{
				get
				{
					return triggerSymbolTable;
				}
				
				set
				{
					this.triggerSymbolTable = value;
				}
				
			}
			virtual internal SymbolTable.Regular ConstraintSymbolTable
			{
				get
				{
					return constraintSymbolTable;
				}
				
				set
				{
					this.constraintSymbolTable = value;
				}
				
			}
			virtual internal SymbolTable.Regular RegularSymbolTable
			{
				get
				{
					return regularSymbolTable;
				}
				
				set
				{
					this.regularSymbolTable = value;
				}
				
			}
			virtual internal ISchema ISchema
			{
				get
				{
					return iSchema;
				}
				
				set
				{
					this.iSchema = value;
				}
				
			}
			virtual internal IStoredProcedurePackage IStoredProcedurePackage
			{
				get
				{
					return iStoredProcedurePackage;
				}
				
				set
				{
					this.iStoredProcedurePackage = value;
				}
				
			}
			virtual internal string SchemaStmt
			{
				get
				{
					return schemaStmt;
				}
				
			}
			virtual internal SymbolTable.Regular SchemaOwner
			{
				get
				{
					return schemaOwner;
				}
				
			}
			virtual internal Symbol.Database OwningDatabase
			{
				get
				{
					return (Symbol.Database) (object)SchemaOwner.SymbolTableOwner;
				}
				
			}
			virtual internal IDatabase OwningDatabaseIDatabase
			{
				get
				{
					return OwningDatabase.IDatabase;
				}
				
			}
			
			override internal System.String RefdSymbolNameString
			{
				get
				{
					return base.ToString();
				}
				
			}
			
			/// <summary>
			/// Name of the single package that StoreProcedure.populateToModel creates lazily to
			/// hold this schema's standalone procedures.
			/// </summary>
			internal const System.String iStoreProcedurePackageName = "Oracle Stored Procedures";
			/// <summary>
			/// Set by the first standalone procedure posted for this schema, so later procedures
			/// reuse IStoredProcedurePackage instead of adding another package.
			/// </summary>
			private bool iStoredProcedurePackageNameCreated = false;
			
			private System.String schemaStmt;
			private SymbolTable.Regular schemaOwner;
			
			/// <summary> INDEX SYMBOL TABLE: 
			/// contains indexes; designed to avoid potential name conflicts with user-defined objects,
			/// </summary>
			private SymbolTable.Regular indexSymbolTable;
			
			/// <summary> TRIGGER SYMBOL TABLE: 
			/// contains triggers; designed to avoid potential name conflicts with user-defined objects,
			/// </summary>
			private SymbolTable.Regular triggerSymbolTable;
			
			/// <summary> CONSTRAINT SYMBOL TABLE: 
			/// contains constraints; designed to avoid potential name conflicts with user-defined objects,
			/// </summary>
			private SymbolTable.Regular constraintSymbolTable;
			
			/// <summary> REGULAR SYMBOL TABLE: 
			/// contains views, stored procedures xxxx; to prevent name conflicts with user-defined objects,
			/// </summary>
			private SymbolTable.Regular regularSymbolTable;
			
			/// <summary> ISCHEMA: the corresponding schema in the data model
			/// </summary>
			private ISchema iSchema;
			
			/// <summary> IStoredProcedurePackage: to attach back later on
			/// </summary>
			private IStoredProcedurePackage iStoredProcedurePackage;
			
			/// <summary>
			/// All four sub-tables start null; whoever creates a schema must assign them (as
			/// initDbDefaults does) before the lookUp or enter methods are used.
			/// </summary>
			internal Schema(SymbolTable.Regular db, Identifier id, string stmt, int status):base(id, status)
			{
				schemaOwner = db;
				schemaStmt = stmt;
				indexSymbolTable = null;
				triggerSymbolTable = null;
				constraintSymbolTable = null;
				regularSymbolTable = null;
				iSchema = null;
				iStoredProcedurePackageNameCreated = false;
				iStoredProcedurePackage = null;
			}
			
			internal virtual void setIStoredProcedurePackageNameCreated()
			{
				iStoredProcedurePackageNameCreated = true;
			}
			
			internal virtual bool getIStoredProcedurePackageNameCreated()
			{
				return iStoredProcedurePackageNameCreated;
			}
			
			/// <summary>
			/// Each lookup casts whatever get_Renamed returns to Symbol; the result for an unknown
			/// id is whatever that table returns.
			/// </summary>
			internal virtual Symbol lookUpIndexSymbol(Identifier id)
			{
				return (Symbol) IndexSymbolTable.get_Renamed(id);
			}
			
			internal virtual Symbol lookUpTriggerSymbol(Identifier id)
			{
				return (Symbol) TriggerSymbolTable.get_Renamed(id);
			}
			
			internal virtual Symbol lookUpConstraintSymbol(Identifier id)
			{
				return (Symbol) ConstraintSymbolTable.get_Renamed(id);
			}
			
			internal virtual Symbol lookUpRegularSymbol(Identifier id)
			{
				return (Symbol) RegularSymbolTable.get_Renamed(id);
			}
			
			/// <summary>
			/// Each enter method writes into its own table only; an index and a table with the same
			/// name stay distinct because they land in different tables.
			/// </summary>
			internal virtual void  enterIndexSymbol(Identifier id, Symbol.Index index)
			{
				IndexSymbolTable.put(id, index);
				return ;
			}
			
			internal virtual void  enterTriggerSymbol(Identifier id, Symbol.Trigger trigger)
			{
				TriggerSymbolTable.put(id, trigger);
				return ;
			}
			
			internal virtual void  enterConstraintSymbol(Identifier id, Symbol.Constraint constraint)
			{
				ConstraintSymbolTable.put(id, constraint);
				return ;
			}
			
			internal virtual void  enterRegularSymbol(Identifier id, Symbol.SchemaObject regular)
			{
				RegularSymbolTable.put(id, regular);
				return ;
			}
			
			internal override void  findDependencyBaseSymbolsForSymbol()
			{
				return ;
			}
			
			internal  override void postToModel()
			{
			}
		}
		
		/// <summary>  SCHEMA OBJECT: 
		/// </summary>
		internal abstract class SchemaObject:Symbol, Symbol.DependencyBase
		{
			/// <summary>
			/// Base for objects that live in a schema table: it keeps the statement text, the
			/// owning table and a comment, and OwningSchema casts the owner table's owner to
			/// Schema, which throws if the owner is not a Schema.
			/// </summary>
			virtual internal string SchemaObjectStmt
			{
				get
				{
					return schemaObjectStmt;
				}
				
			}
			virtual internal SymbolTable.Regular SchemaObjectOwner
			{
				get
				{
					return schemaObjectOwner;
				}
				
			}
			virtual internal string Comment
			{
				get
				{
					return comment;
				}
				
				set
				{
					this.comment = value;
				}
				
			}
			virtual internal Schema OwningSchema
			{
				get
				{
					return (Symbol.Schema) (object)SchemaObjectOwner.SymbolTableOwner;
				}
				
			}
			
			override internal string RefdSymbolNameString
			{
				get
				{
					return base.ToString();
				}
				
			}
			
			private System.String schemaObjectStmt;
			private SymbolTable.Regular schemaObjectOwner;
			private System.String comment;
			
			/// <summary>
			/// The comment starts null; ToString and the populate methods skip both null and empty
			/// comments.
			/// </summary>
			internal SchemaObject(SymbolTable.Regular schema, Identifier id, System.String stmt, int status):base(id, status)
			{
				schemaObjectStmt = stmt;
				schemaObjectOwner = schema;
				comment = null;
			}
		}
		
		
		/// <summary>  SCHEMA COMPOSITE OBJECT: a class with a symbol table.
		/// TABLE,  VIEW, PACKAGE
		/// </summary>
		internal abstract class Composite:SchemaObject
		{
			/// <summary>
			/// Table of fields (columns or package members) owned by this object, so a field's
			/// getOwningSymbol leads back here.
			/// </summary>
			virtual internal SymbolTable.Regular SymbolTable
			{
				get
				{
					return symbolTable;
				}
				
				set
				{
					this.symbolTable = value;
				}
				
			}
			
			private SymbolTable.Regular symbolTable;
			
			/// <summary>
			/// Creates the field table with this object as owner, before any subclass constructor
			/// body runs.
			/// </summary>
			internal Composite(SymbolTable.Regular schema, Identifier id, System.String stmt, int status):base(schema, id, stmt, status)
			{
				symbolTable = new SymbolTable.Regular(this);
			}
			
			internal virtual void  enterSymbolTable(Identifier id, Symbol.SchemaCompositeObjectField field)
			{
				SymbolTable.put(id, field);
				return ;
			}
		}
		
		/// <summary>  SCHEMA TABLE: a schema table
		/// </summary>
		internal class Table:Composite, Symbol.SchemaTabular
		{
			/// <summary>
			/// Subquery the table's columns can draw on; both dependency methods read it when set.
			/// </summary>
			virtual internal Subquery Subquery
			{
				get
				{
					return subquery;
				}
				
				set
				{
					this.subquery = value;
				}
				
			}
			virtual internal System.Collections.ArrayList Columns
			{
				get
				{
					return columns;
				}
				
			}
			virtual internal bool FlagHasColumns
			{
				get
				{
					return hasColumns;
				}
				
				set
				{
					this.hasColumns = !value;
				}
				
			}
			virtual internal System.Collections.ArrayList ConstraintTableColumnNullables
			{
				get
				{
					return constraintTableColumnNullables;
				}
				
			}
			virtual internal System.Collections.ArrayList ConstraintUniqueKeys
			{
				get
				{
					return constraintUniqueKeys;
				}
				
			}
			/// <summary>
			/// A table has at most one primary key, unlike the list-valued unique, foreign and
			/// check constraints.
			/// </summary>
			virtual internal Constraint_.Table.PrimaryKey ConstraintPrimaryKey
			{
				get
				{
					return constraintPrimaryKey;
				}
				
				set
				{
					this.constraintPrimaryKey = value;
				}
				
			}
			virtual internal System.Collections.ArrayList ConstraintForeignKeys
			{
				get
				{
					return constraintForeignKeys;
				}
				
			}
			virtual internal System.Collections.ArrayList ConstraintCheckConditions
			{
				get
				{
					return constraintCheckConditions;
				}
				
			}
			virtual internal SymbolTable.Regular ColumnConstraintSymbolTable
			{
				get
				{
					return columnConstraintSymbolTable;
				}
				
				set
				{
					this.columnConstraintSymbolTable = value;
				}
				
			}
            /// <summary>
            /// Qualified trigger names added by Trigger.postToModel; postTableToModel resolves them
            /// later and posts each trigger that is valid.
            /// </summary>
            virtual internal System.Collections.ArrayList TriggerQids
			{
				get
				{
					return triggerQids;
				}
				
			}
			virtual internal QualifiedIdentifier.Single TableSpaceQid
			{
				get
				{
					return tableSpaceQid;
				}
				
				set
				{
					this.tableSpaceQid = value;
				}
				
			}
			/// <summary>
			/// Qualified index names added by Index.postToModel; postTableToModel resolves and
			/// posts them.
			/// </summary>
			virtual internal System.Collections.ArrayList TableIndexQids
			{
				get
				{
					return tableIndexQids;
				}
				
			}
			virtual internal ITable ITable
			{
				get
				{
					return iTable;
				}
				
				set
				{
					this.iTable = value;
				}
				
			}
			virtual internal ISchema OwningSchemaISchema
			{
				get
				{
					return OwningSchema.ISchema;
				}
				
			}
			virtual internal bool AsIndexOrganizedTable
			{
				get
				{
					return asIndexOrganizedTable;
				}
				
				set
				{
					this.asIndexOrganizedTable = value;
				}
				
			}
			virtual internal LiteralNumber PctThreshold
			{
				get
				{
					return pctThreshold;
				}
				
				set
				{
					this.pctThreshold = value;
				}
				
			}
			
			private System.Collections.ArrayList columns;
			private Subquery subquery;
			private bool hasColumns;
			
			private System.Collections.ArrayList constraintTableColumnNullables;
			private System.Collections.ArrayList constraintUniqueKeys;
			private Constraint_.Table.PrimaryKey constraintPrimaryKey;
			private System.Collections.ArrayList constraintForeignKeys;
			private System.Collections.ArrayList constraintCheckConditions;
			
			/// <summary> COLUMN CONSTRAINT SYMBOL TABLE: that contain in-line table regular constraints, which are tably local
			/// constratins in DDL definition
			/// 
			/// </summary>
			private SymbolTable.Regular columnConstraintSymbolTable;
			
			/// <summary> TRIGGER: for table trigger
			/// </summary>
			private System.Collections.ArrayList triggerQids;
			
			/// <summary> STORE INDEX: a list of table index name that is built on this table.
			/// </summary>
			private QualifiedIdentifier.Single tableSpaceQid;
			private System.Collections.ArrayList tableIndexQids;
			private ITable iTable;
			
			/// <summary> ORGANIZATION IDX: IS IT an INDEX_ORGANIZED TABLE?
			/// </summary>
			private bool asIndexOrganizedTable;
			
			/// <summary> PCTTHRESHOLD
			/// </summary>
			private LiteralNumber pctThreshold;
			
			/// <summary>
			/// Every list starts empty rather than null, and index organization is off with no
			/// threshold.
			/// </summary>
			internal Table(SymbolTable.Regular schema, Identifier id, System.String stmt, int status):base(schema, id, stmt, status)
			{
				columns = new System.Collections.ArrayList(10);
				subquery = null;
				hasColumns = true;
				constraintUniqueKeys = new System.Collections.ArrayList(10);
				constraintPrimaryKey = null;
				constraintForeignKeys = new System.Collections.ArrayList(10);
				constraintCheckConditions = new System.Collections.ArrayList(10);
				constraintTableColumnNullables = new System.Collections.ArrayList(10);
				columnConstraintSymbolTable = null;
				tableSpaceQid = null;
				triggerQids = new System.Collections.ArrayList(10);
				tableIndexQids = new System.Collections.ArrayList(10);
				iTable = null;
				asIndexOrganizedTable = false;
				pctThreshold = null;
			}
			
			internal virtual void  addTriggerQid(SingleOrTwins triggerQid)
			{
				triggerQids.Add(triggerQid);
			}
			
			internal virtual void  addTableIndexQid(SingleOrTwins tableIndexQid)
			{
				tableIndexQids.Add(tableIndexQid);
			}

            /// <summary>
            /// Returns the live column list, not a copy, to satisfy SchemaTabular.
            /// </summary>
            public virtual System.Collections.ArrayList exportColumns()
            {
                return Columns;
            }
			
			/// <summary>
			/// Renumbers each constraint list on its own from 0. Unique keys [u2, u3] get indexes 0
			/// and 1 no matter what they held before; the primary key is not renumbered.
			/// </summary>
			internal virtual void  reAssignIndex()
			{
				ArrayList list = ConstraintTableColumnNullables;
				if (list != null)
				{
					for (int i = 0; i < list.Count; i++)
						((Constraint_) list[i]).Index = i;
				}
				
				list = ConstraintUniqueKeys;
				if (list != null)
				{
					for (int i = 0; i < list.Count; i++)
						((Constraint_) list[i]).Index = i;
				}
				
				list = ConstraintForeignKeys;
				if (list != null)
				{
					for (int i = 0; i < list.Count; i++)
						((Constraint_) list[i]).Index = i;
				}
				
				list = ConstraintCheckConditions;
				if (list != null)
				{
					for (int i = 0; i < list.Count; i++)
						((Constraint_) list[i]).Index = i;
				}
			}
			
			/// <summary>
			/// Collects from column default expressions (when FlagHasColumns is true) and from the
			/// Subquery, if any. It then replaces each field-like entry by its owning symbol and
			/// drops repeats by SequenceId, keeping the first. Example: [column A of T1, column B
			/// of T1, V1] becomes [T1, T1, V1] and then [T1, V1].
			/// </summary>
			internal override void  findDependencyBaseSymbolsForSymbol()
			{
				if (FlagHasColumns)
				{
					for (int i = 0; i < Columns.Count; i++)
					{
						TableColumn c = (TableColumn) Columns[i];
						if (c.DefaultExpr != null)
							c.DefaultExpr.findDependencyBaseSymbolsForExpression(DependencyBaseSymbols);
					}
				}
				if (this.Subquery != null)
					this.Subquery.findDependencyBaseSymbolsForSubquery(DependencyBaseSymbols);
				
				// Built fresh, so the owner mapping never reads and writes the same list.
				System.Collections.ArrayList list = new System.Collections.ArrayList(10);
				
				for (int i = 0; i < DependencyBaseSymbols.Count; i++)
				{
					Symbol sym = (Symbol) DependencyBaseSymbols[i];
					if (sym is SqlExpression.SymbolAsPrimaryExpr)
						list.Add(((SqlExpression.SymbolAsPrimaryExpr) sym).getOwningSymbol());
					else
						list.Add(sym);
				}
				
				// The old list is emptied before it is replaced, so any caller still holding it
				// sees it empty.
				ArrayList temp = DependencyBaseSymbols;
				temp.RemoveRange(0, temp.Count);
				DependencyBaseSymbols = list;
				
				// Removing at j without advancing catches runs of repeats. [A, B, A, A] with i=0:
				// j=1 keeps B, j=2 removes A, then j=2 removes the next A, leaving [A, B].
				for (int i = 0; i < DependencyBaseSymbols.Count; i++)
				{
					int j = i + 1;
					while (j < DependencyBaseSymbols.Count)
					{
						if (((Symbol) DependencyBaseSymbols[i]).SequenceId == ((Symbol) DependencyBaseSymbols[j]).SequenceId)
						{
							DependencyBaseSymbols.RemoveAt(j);
						}
						else
							j++;
					}
				}

				return ;
			}
			
			/// <summary>
			/// For column i, gathers symbols from its default expression and from select item i of
			/// the Subquery, so columns and select items must line up by position. Entries are not
			/// mapped to owners here, then repeats are removed by SequenceId as in the table-level
			/// method.
			/// </summary>
			internal virtual void  findDependencyBaseSymbolsForColumns()
			{
				for (int i = 0; i < Columns.Count; i++)
				{
					TableColumn c = (TableColumn) Columns[i];
                    System.Collections.ArrayList list = c.ColumnDependencyBaseSymbols;
                    list.RemoveRange(0, list.Count);
					if (c.DefaultExpr != null)
						c.DefaultExpr.findDependencyBaseSymbolsForExpression(c.ColumnDependencyBaseSymbols);
					if (this.Subquery != null)
						this.Subquery.findDependencyBaseSymbolsForSelectItemAtIndex(c.ColumnDependencyBaseSymbols, i);
					
					for (int j = 0; j < c.ColumnDependencyBaseSymbols.Count; j++)
					{
						int k = j + 1;
						while (k < c.ColumnDependencyBaseSymbols.Count)
						{
							if (((Symbol) c.ColumnDependencyBaseSymbols[j]).SequenceId == ((Symbol) c.ColumnDependencyBaseSymbols[k]).SequenceId)
							{
								c.ColumnDependencyBaseSymbols.RemoveAt(k);
							}
							else
								k++;
						}
					}
				}

                return ;
			}
			
			/// <summary>
			/// Empties and rebuilds both the table-level and the column-level lists; Status is not
			/// changed, so a later fetchDependencyBaseSymbols call may rebuild the table list
			/// again.
			/// </summary>
			internal virtual void  alter()
			{
                System.Collections.ArrayList list = DependencyBaseSymbols;
                list.RemoveRange(0, list.Count);
				findDependencyBaseSymbolsForSymbol();
				findDependencyBaseSymbolsForColumns();
			}
			
			/// <summary>
			/// Removes the symbol from its schema table, then removes the model table only if the
			/// schema has one under this key and it reports Added; in non-real modes ISchema may be
			/// null and only the symbol goes.
			/// </summary>
			internal virtual void  drop(bool cascade_constraint)
			{
				SchemaObjectOwner.remove(this.Identifier);    // remove this table from the schema

				ISchema iSchema = this.OwningSchemaISchema;
				if (iSchema != null) {
					ITable iTable = iSchema.getTable(this.Identifier.IdentifierKey);
					if (iTable == null)
						iTable = iSchema.getTable(this.Identifier.IdentifierKey);
					if (iTable != null)
						if (iTable.Added)
							iTable.removeFromSchema();
				}
			}

			/// <summary>
			/// Posts the table but not its foreign keys; postTableForeignKeyConstraintToModel must
			/// run afterwards, once ITable is set.
			/// </summary>
			internal override void postToModel()
			{
				if (ParserInfo.ExecInRealMode)
					postTableToModel();
				else
					Errors.parseMessage(this.ToString());
			}
			
			/// <summary>
			/// Separate pass so a foreign key can refer to tables posted after this one; in
			/// non-real modes only the foreign-key dump is printed.
			/// </summary>
			internal virtual void  postTableForeignKeyConstraintToModel()
			{
				if (ParserInfo.ExecInRealMode)
					postForeignKeyConstraintToModel();
				else
					Errors.parseMessage(this.foreignKeyConstraintToString());
			}
			
			/// <summary>
			/// A table already in the schema is reported and null returned, leaving ITable unset.
			/// Otherwise it adds the table, then posts columns, valid indexes, nullable
			/// constraints, unique keys, the primary key, check constraints, valid triggers, the
			/// tablespace link and the comment, in that order.
			/// </summary>
			internal virtual ITable postTableToModel()
			{
			    ISchema iSchema = OwningSchema.ISchema;
			    if (iSchema.containsTable(this.Identifier.IdentifierKey))
			    {
			    	Identifier iden = this.Identifier;
			    	string message = "Table " + iden.ToString() +
			    		" in schema " + iSchema.getName() + " has been defined";
			    	Errors.outputMessageNLine(iden.LineNumber, message);
			    	return null;
			    }
				ITable iTable = iSchema.addTable(this.Identifier.IdentifierKeyForModel);
				
				// Stored before anything else, so later passes and dependent views can reach the
				// model table through this symbol.
				ITable = iTable;
				for (int i = 0; i < Columns.Count; i++)
				{
					TableColumn c = (TableColumn) Columns[i];
					// Columns come first because index and constraint posting look up columns in
					// iTable; an index whose column is missing posts nothing.
					c.postColumnToModel(iTable, OwningSchema.OwningDatabase.IDatabase);
				}
				
				for (int i = 0; i < TableIndexQids.Count; i++)
				{
					SingleOrTwins indexQid = (SingleOrTwins) TableIndexQids[i];
					Symbol.Index symIndex = indexQid.findSymbolIndex();
					if (symIndex != null)
					{
						// Indexes that resolve but are not VALID are skipped silently; only
						// unresolved names are reported.
						if (symIndex.Status == Symbol.SYMBOL_VALID)
							symIndex.postTableIndexToModel(iTable);
					}
					else
					{
						System.String message = "Can not find definition for table index, " + indexQid.ToString();
						Errors.outputMessageNLine(indexQid.LineNumber, message);
					}
				}
				
				for (int i = 0; i < ConstraintTableColumnNullables.Count; i++)
				{
					Constraint_.TableColumn.Nullable c = (Constraint_.TableColumn.Nullable) ConstraintTableColumnNullables[i];
					c.postColumnNullableConstraintToModel(iTable);
				}
				
				for (int i = 0; i < ConstraintUniqueKeys.Count; i++)
				{
					Constraint_.Table.Unique c = (Constraint_.Table.Unique) ConstraintUniqueKeys[i];
					c.postUniqueKeyConstraintToModel(iTable);
				}
				
				// The index-organized flag and PCTTHRESHOLD go with the primary key; an
				// index-organized table without a primary key is reported through Errors.
				if (ConstraintPrimaryKey != null)
					ConstraintPrimaryKey.postPrimaryKeyConstraintToModel(iTable, AsIndexOrganizedTable, PctThreshold);
				else if (AsIndexOrganizedTable)
					Errors.primaryKeyMissingForIndexOrganizedTable(this.Identifier);
				
				for (int i = 0; i < ConstraintCheckConditions.Count; i++)
				{
					Constraint_.Table.Check c = (Constraint_.Table.Check) ConstraintCheckConditions[i];
					c.postTableCheckConstraintToModel(iTable);
				}
				
                for (int i = 0; i < TriggerQids.Count; i++)
                {
                    SingleOrTwins triggerQid = (SingleOrTwins) TriggerQids[i];
                    Symbol.Trigger symTrigger = triggerQid.findSymbolTrigger();
                    if (symTrigger != null)
                    {
                        if (symTrigger.Status == Symbol.Trigger.SYMBOL_VALID)
                            symTrigger.postDatabaseTriggerToModel(iTable, false);
                    }
                    else
                    {
                        System.String message = "Can not find definition for table trigger, " + triggerQid.ToString();
                        Errors.outputMessageNLine(triggerQid.LineNumber, message);
                    }
                }
				
				// An empty tablespace key is skipped; otherwise an existing model tablespace is
				// reused or a new one added under that key, then linked to the table.
				if (TableSpaceQid != null)
				{
					System.String iTableSpaceKey = TableSpaceQid.get1stIdentifier().IdentifierKey;
					if (!iTableSpaceKey.Equals(""))
					{
						ITableSpace iTableSpace = iTable.getOwningSchema().OwningDatabase.getTableSpace(iTableSpaceKey);
						if (iTableSpace == null)
							iTableSpace = iTable.getOwningSchema().OwningDatabase.addTableSpace(iTableSpaceKey);
						iTable.AssociatedTableSpace = iTableSpace;
					}
				}
				
				if (Comment != null && !Comment.Equals(""))
					iTable.setComment(ParserInfo.filterConsecutiveSingleQuotes(Comment));
				
				return iTable;
			}
			
			/// <summary>
			/// Posts every foreign key onto ITable. If the schema lacks the table, or ITable was
			/// never set (for example, because postTableToModel refused a duplicate), it returns
			/// null; the second case is reported only when there are foreign keys to lose.
			/// </summary>
			internal virtual ITable postForeignKeyConstraintToModel()
			{
				ISchema iSchema = OwningSchema.ISchema;
				if (!iSchema.containsTable(this.Identifier.IdentifierKey))
				{
					Identifier iden = this.Identifier;
					System.String message = "Can not find ITABLE for table, " + iden.ToString() +
						", in schema " + iSchema.getName();
					Errors.outputMessageNLine(iden.LineNumber, message);
					return null;
				}
				
				if (ITable == null)
				{
					if (ConstraintForeignKeys.Count > 0)
					{
						Identifier iden = this.Identifier;
						System.String message = "the ITABLE is unspecified for table, " + iden.ToString()
							+ " can not process the table foreign key constraint";
						Errors.outputMessageNLine(iden.LineNumber, message);
					}
					return null;
				}
				for (int i = 0; i < ConstraintForeignKeys.Count; i++)
				{
					Constraint_.Table.ForeignKey c = (Constraint_.Table.ForeignKey) ConstraintForeignKeys[i];
					c.postForeignKeyConstraintToModel(this.ITable);
				}
				return ITable;
			}
			
			/// <summary>
			/// Returns an empty string when there are no foreign keys, so the test dump for such
			/// tables is empty.
			/// </summary>
			internal virtual System.String foreignKeyConstraintToString()
			{
				System.String str = "";
				if (ConstraintForeignKeys.Count > 0)
				{
					str = str + "\tForeign Key Constraints : (" + ConstraintForeignKeys.Count + ")\n";
					for (int i = 0; i < ConstraintForeignKeys.Count; i++)
						str = str + "\t\t" + ((Constraint_.Table.ForeignKey) ConstraintForeignKeys[i]).toString(2) + "\n";
				}
				return str;
			}
			
			/// <summary>
			/// Test-mode dump; unresolved index, trigger and tablespace names are marked "
			/// &lt;U&gt;".
			/// </summary>
			public override System.String ToString()
			{
				System.String str = "\n>>>";
				str += "\n>>>";
				
				str = str + "\n>>> TABLE: " + OwningSchema.RefdSymbolNameString + "." + base.ToString() + "\n";
				str = str + "\tColumns: (" + Columns.Count + ")\n";
				
				for (int i = 0; i < Columns.Count; i++)
				{
					str = str + "\t\t" + ((TableColumn) Columns[i]).ToString() + "\n";
				}

				str += "\n";
				
				if (TableIndexQids.Count > 0)
				{
					str = str + "\tTable Index: (" + TableIndexQids.Count + ")\n" + "\t\t";
					for (int i = 0; i < TableIndexQids.Count; i++)
					{
						SingleOrTwins indexQid = (SingleOrTwins) TableIndexQids[i];
						Symbol.Index symIndex = indexQid.findSymbolIndex();
						if (symIndex != null)
						{
							str += " " + symIndex.OwningSchema.RefdSymbolNameString + "."
								+ symIndex.RefdSymbolNameString;
						}
						else
							str = str + " " + indexQid.ToString() + " <U>";
					}
					str += "\n";
					str += "\n";
				}
				
				if (ConstraintTableColumnNullables.Count > 0)
				{
					str = str + "\tColumn Nullable Constraints: (" + ConstraintTableColumnNullables.Count + ")\n";
					for (int i = 0; i < ConstraintTableColumnNullables.Count; i++)
						str = str + "\t\t" + ((Constraint_.TableColumn.Nullable) ConstraintTableColumnNullables[i]).ToString() + "\n";
					str += "\n";
				}
				

				if (ConstraintUniqueKeys.Count > 0)
				{
					str = str + "\tUnique Key Constraints: (" + ConstraintUniqueKeys.Count + ")\n";
					for (int i = 0; i < ConstraintUniqueKeys.Count; i++)
						str = str + "\t\t" + ((Constraint_.Table.Unique) ConstraintUniqueKeys[i]).ToString() + "\n";
					str += "\n";
				}
				
				if (ConstraintPrimaryKey != null)
				{
					str += "\tPrimary Key Constraints: ";
					str = str + ConstraintPrimaryKey.toString(AsIndexOrganizedTable, PctThreshold) + "\n";
				}
				else if (AsIndexOrganizedTable)
					str = str + "\tPrimary Key Constraints: " + this.Identifier.ToString()
						+ ": primary key missing for index Organized table (error)\n";
				
				str += "\n";
				if (ConstraintCheckConditions.Count > 0)
				{
					str = str + "\tCheck Constraints : (" + ConstraintCheckConditions.Count + ")\n";
					for (int i = 0; i < ConstraintCheckConditions.Count; i++)
					{
						Constraint_.Table.Check c = (Constraint_.Table.Check) ConstraintCheckConditions[i];
						if (!(c is Constraint_.Table.Check.Column))
							str = str + "\t\t" + c.ToString()
								+ "\n";
						else
							str = str + "\t\t" + c.ToString()
								+ "Constraint_.Table.Check.Column, do not know how to handle it (error)\n";
					}
					str += "\n";
				}
				
				if (TriggerQids.Count > 0)
				{
					str = str + "\tTable Triggers: (" + TriggerQids.Count + ")\n" + "\t\t";
					for (int i = 0; i < TriggerQids.Count; i++)
					{
						SingleOrTwins triggerQid = (SingleOrTwins) TriggerQids[i];
						Symbol.Trigger symTrigger = triggerQid.findSymbolTrigger();
						if (symTrigger != null && symTrigger.Status == Symbol.Trigger.SYMBOL_VALID)
						{
							str += " " + symTrigger.OwningSchema.RefdSymbolNameString + "."
								+ symTrigger.RefdSymbolNameString;
						}
						else
							str = str + " " + triggerQid.ToString() + " <U>";
					}
					str += "\n";
					str += "\n";
				}
				
				if (TableSpaceQid != null)
				{
					str += "\tAssociated TableSpace: ";
					Symbol.TableSpace tableSpace = TableSpaceQid.findSymbolTableSpace();
					if (tableSpace != null)
						str += tableSpace.RefdSymbolNameString;
					else
						str = str + TableSpaceQid.ToString() + " <U>";
					str += "\n";
					str += "\n";
				}
				
				if (Comment != null && !Comment.Equals(""))
				{
					str = str + "\tComment: " + ParserInfo.filterConsecutiveSingleQuotes(Comment) + "\n";
					str += "\n";
				}
				
				// Calls fetchDependencyBaseSymbols, so dumping a table can compute its
				// dependencies and set Status to VALID as a side effect.
				if (fetchDependencyBaseSymbols().Count > 0)
				{
					str = str + "\tTable Dependency: (" + DependencyBaseSymbols.Count + ")\n" + "\t\t";
					for (int i = 0; i < DependencyBaseSymbols.Count; i++)
					{
						str += " " + ((Symbol) DependencyBaseSymbols[i]).RefdSymbolNameString;
					}
					str += "\n";
					str += "\n";
				}
				
				if (Columns.Count > 0)
				{
					str = str + "\tColumn Dependencies: (" + Columns.Count + ")\n";
					for (int i = 0; i < Columns.Count; i++)
					{
						TableColumn clumn = (TableColumn) Columns[i];
						str = str + "\t\t" + clumn.dumpColumnDependencyBaseSymbols() + "\n";
					}
					str += "\n";
				}
				
				return str;
			}
		}
		
		/// <summary>
		/// View symbol; unlike Table, its dependency methods and WHERE-clause posting call Subquery
		/// without a null check, so a view needs its Subquery before those run.
		/// </summary>
		internal class View:Composite, Symbol.SchemaTabular
		{
			virtual internal Subquery Subquery
			{
				get
				{
					return subquery;
				}
				
				set
				{
					this.subquery = value;
				}
				
			}
			virtual internal bool FlagHasColumns
			{
				get
				{
					return hasColumns;
				}
				
				set
				{
					this.hasColumns = !value;
				}
				
			}
			virtual internal QualifiedIdentifier.Single CheckConstraintQid
			{
				get
				{
					return checkConstraintQid;
				}
				
				set
				{
					this.checkConstraintQid = value;
				}
				
			}
			virtual internal bool SawCheckOption
			{
				get
				{
					return sawCheckOption;
				}
				
				set
				{
					this.sawCheckOption = value;
				}
				
			}
			virtual internal System.String SubqueryString
			{
				get
				{
					return subqueryString;
				}
				
				set
				{
					this.subqueryString = value;
				}
				
			}
			virtual internal IView IView
			{
				get
				{
					return iView;
				}
				
				set
				{
					this.iView = value;
				}
				
			}
			virtual internal bool Updateable
			{
				get
				{
					return updateable;
				}
				
				set
				{
					this.updateable = value;
				}
				
			}
			virtual internal bool Distinct
			{
				get
				{
					return distinct;
				}
				
				set
				{
					this.distinct = value;
				}
				
			}
			virtual internal bool Decomposible
			{
				get
				{
					return decomposible;
				}
				
				set
				{
					this.decomposible = value;
				}
				
			}
			virtual internal System.Collections.ArrayList Columns
			{
				get
				{
					return columns;
				}
				
				set
				{
					this.columns = value;
				}
				
			}
			virtual internal System.Collections.ArrayList TriggerQids
			{
				get
				{
					return triggerQids;
				}
				
			}
			virtual internal ISchema OwningSchemaISchema
			{
				get
				{
					return OwningSchema.ISchema;
				}
				
			}

			private bool hasColumns;
			private System.Collections.ArrayList columns;
			private Subquery subquery;
			private System.Collections.ArrayList triggerQids;
			/// <summary>
			/// Set by WITH READ ONLY handling through setCheckOptionReadOnly; postViewToModel turns
			/// it into a non-updateable view.
			/// </summary>
			private bool readOnly;
			private bool sawCheckOption;
			
			// to store check option id
			private QualifiedIdentifier.Single checkConstraintQid;
			private System.String subqueryString;
			
			private IView iView;
			
			/// <summary> TABLE ACCESS: distinct
			/// </summary>
			private bool distinct;
			
			/// <summary> UpDateABILITY: setAsNotUpdateable
			/// </summary>
			private bool updateable;
			
			/// <summary> DECOMPOSIBILITY
			/// </summary>
			private bool decomposible;

			/// <summary>
			/// Starts updateable, decomposable and not distinct, with no check option seen.
			/// </summary>
			internal View(SymbolTable.Regular schema, Identifier id, System.String stmt, int status):base(schema, id, stmt, status)
			{
				hasColumns = true;
				columns = new System.Collections.ArrayList(10);
				triggerQids = new System.Collections.ArrayList(10);
				subquery = null;
				readOnly = false;
				checkConstraintQid = null;
				subqueryString = null;
				iView = null;
				updateable = true;
				distinct = false;
				sawCheckOption = false;
				decomposible = true;
			}
			
			internal virtual void  addTriggerQid(SingleOrTwins triggerQid)
			{
				triggerQids.Add(triggerQid);
			}
			
			internal virtual void  setCheckOptionReadOnly()
			{
				readOnly = true;
			}
			
			internal virtual void  clearCheckOptionReadOnly()
			{
				readOnly = false;
			}
			
			internal virtual bool isCheckOptionReadOnly()
			{
				return readOnly;
			}
			
			/// <summary>
			/// Delegates to the Subquery, so column i of the view is described by select item i.
			/// </summary>
			internal virtual Subquery.SelectItem getSelectItemAtIndex(int index)
			{
				return this.Subquery.getSelectItemAtIndex(index);
			}

            public virtual System.Collections.ArrayList exportColumns()
            {
                return Columns;
            }

			/// <summary>
			/// Same collection as Table's, but from the Subquery alone: map field-like entries to
			/// their owners, replace the list, and drop repeats by SequenceId.
			/// </summary>
			internal override void  findDependencyBaseSymbolsForSymbol()
			{
				this.Subquery.findDependencyBaseSymbolsForSubquery(DependencyBaseSymbols);
				
				System.Collections.ArrayList list = new System.Collections.ArrayList(10);
				
				for (int i = 0; i < DependencyBaseSymbols.Count; i++)
				{
					Symbol sym = (Symbol) DependencyBaseSymbols[i];
					if (sym is SqlExpression.SymbolAsPrimaryExpr)
						list.Add(((SqlExpression.SymbolAsPrimaryExpr) sym).getOwningSymbol());
					else
						list.Add(sym);
				}
				
				ArrayList temp = DependencyBaseSymbols;
				temp.RemoveRange(0, temp.Count);

				DependencyBaseSymbols = list;
				
				for (int i = 0; i < DependencyBaseSymbols.Count; i++)
				{
					int j = i + 1;
					while (j < DependencyBaseSymbols.Count)
					{
						if (((Symbol) DependencyBaseSymbols[i]).SequenceId == ((Symbol) DependencyBaseSymbols[j]).SequenceId)
						{
							DependencyBaseSymbols.RemoveAt(j);
						}
						else
							j++;
					}
				}

				return ;
			}
			
			/// <summary>
			/// Column i takes its symbols only from select item i of the Subquery; repeats are
			/// removed by SequenceId.
			/// </summary>
			internal virtual void  findDependencyBaseSymbolsForColumns()
			{
				for (int i = 0; i < Columns.Count; i++)
				{
					ViewColumn c = (ViewColumn) Columns[i];
					ArrayList temp = c.ColumnDependencyBaseSymbols;
					temp.RemoveRange(0, temp.Count);
					this.Subquery.findDependencyBaseSymbolsForSelectItemAtIndex(c.ColumnDependencyBaseSymbols, i);
					
					for (int j = 0; j < c.ColumnDependencyBaseSymbols.Count; j++)
					{
						int k = j + 1;
						while (k < c.ColumnDependencyBaseSymbols.Count)
						{
							if (((Symbol) c.ColumnDependencyBaseSymbols[j]).SequenceId == ((Symbol) c.ColumnDependencyBaseSymbols[k]).SequenceId)
							{
								c.ColumnDependencyBaseSymbols.RemoveAt(k);
							}
							else
								k++;
						}
					}
				}

				return ;
			}
			
			/// <summary>
			/// Rebuilds both dependency levels; Status is left as is.
			/// </summary>
			internal virtual void  alter()
			{
				ArrayList temp = DependencyBaseSymbols;
				temp.RemoveRange(0, temp.Count);
				
				findDependencyBaseSymbolsForSymbol();
				findDependencyBaseSymbolsForColumns();
			}
			
			/// <summary>
			/// Removes the symbol, then removes the model view only when the schema has one under
			/// this key and it reports Added.
			/// </summary>
			internal virtual void  drop()
			{
				SchemaObjectOwner.remove(this.Identifier);    // remove this view from the schema

				ISchema iSchema = this.OwningSchemaISchema;
				if (iSchema != null) 
				{
					IView iView = iSchema.getView(this.Identifier.IdentifierKey);
					if (iView == null)
						iView = iSchema.getView(this.Identifier.IdentifierKey);
					if (iView != null)
						if (iView.Added)
							iView.removeFromSchema();
				}
			}

			internal override void postToModel()
			{
				if (ParserInfo.ExecInRealMode)
					postViewToModel(false);
				else
					Errors.parseMessage(this.ToString());
			}
			
			/// <summary>
			/// If the schema already holds a view under this key, a message is reported and null
			/// returned; otherwise the view is added under IdentifierKeyForModel and filled by the
			/// overload.
			/// </summary>
			internal virtual IView postViewToModel(bool reFromDb)
			{
				ISchema iSchema = OwningSchema.ISchema;
				if (iSchema.containsView(this.Identifier.IdentifierKey))
				{
					Identifier iden = this.Identifier;
					System.String message = "Can not find IVIEW for view, " + iden.ToString() +
						", in schema " + iSchema.getName();
					Errors.outputMessageNLine(iden.LineNumber, message);
					return null;
				}
				
				IView iView = iSchema.addView(this.Identifier.IdentifierKeyForModel);				
				return this.postViewToModel(iView, reFromDb);
			}
			
			/// <summary>
			/// Stores iView first, so views posted later can link to this one through IView. Each
			/// dependency that is a TableSource is recorded under the wrapper's identifier but
			/// points at the wrapped symbol's model element; Table and View dependencies use their
			/// own identifier. Other kinds are skipped, and a base posted later than this view
			/// still has a null ITable or IView here.
			/// </summary>
			internal virtual IView postViewToModel(IView iView, bool reFromDb)
			{
				IView = iView;
				if (fetchDependencyBaseSymbols().Count > 0)
				{
					for (int iDepBaseSym = 0; iDepBaseSym < DependencyBaseSymbols.Count; iDepBaseSym++)
					{
						Identifier depBaseIdentifier = null;
						Symbol depBaseSymbol = (Symbol) DependencyBaseSymbols[iDepBaseSym];
						if (depBaseSymbol is Symbol.TableSource)
						{
							depBaseIdentifier = depBaseSymbol.Identifier;
							depBaseSymbol = ((Symbol.TableSource) depBaseSymbol).TableSourceSymbol;
						}
						else if ((depBaseSymbol is Symbol.Table) || (depBaseSymbol is Symbol.View))
						{
							depBaseIdentifier = depBaseSymbol.Identifier;
						}
						
						if (depBaseSymbol is Symbol.Table)
						{
							iView.addImplicitViewDependencyTo(depBaseIdentifier.IdentifierKeyForModel,
								(IEntity) ((Symbol.Table) depBaseSymbol).ITable);
						}
						else if (depBaseSymbol is Symbol.View)
						{
							iView.addImplicitViewDependencyTo(depBaseIdentifier.IdentifierKeyForModel,
								(IEntity) ((Symbol.View) depBaseSymbol).IView);
						}
					}
				}
				
				// Column n is posted with select item n, which supplies its derived expression
				// text.
				for (int nCol = 0; nCol < Columns.Count; nCol++)
				{
					ViewColumn viewCol = (ViewColumn) Columns[nCol];
					viewCol.postColumnToModel(iView, getSelectItemAtIndex(nCol));
				}
				
				for (int iTrigQ = 0; iTrigQ < TriggerQids.Count; iTrigQ++)
				{
					SingleOrTwins triggerQid = (SingleOrTwins) TriggerQids[iTrigQ];
					Symbol.Trigger symTrigger = triggerQid.findSymbolTrigger();
					if (symTrigger != null)
					{
						if (symTrigger.Status == Symbol.Trigger.SYMBOL_VALID)
							symTrigger.postDatabaseTriggerToModel(iView, false);
					}
					else
					{
						System.String message = "Can not find definition for view trigger, " + triggerQid.ToString();
						Errors.outputMessageNLine(triggerQid.LineNumber, message);
					}
				}
				
				if (Comment != null && !Comment.Equals(""))
					iView.setComment(ParserInfo.filterConsecutiveSingleQuotes(Comment));
				
				iView.SQLStatement = ParserInfo.handleCRandLF(SubqueryString);
				
				// handle setAsNotUpdateable
				if (isCheckOptionReadOnly())
					Updateable = false;
				if (!Updateable)
					iView.setAsNotUpdateable();
				else
				{
					iView.setAsUpdateable();
					// handle setCheckOption
					if (SawCheckOption)
						iView.CheckOption = 1;
					else
						iView.CheckOption = 0;
				}
				
				iView.Distinct = Distinct;
				// The WHERE clause text comes from the Subquery's search condition after
				// handleCRandLF.
				iView.WhereClause = ParserInfo.handleCRandLF(this.Subquery.SearchConditionString);
				
				iView.setSqlStatementDecomposeable(Decomposible);
				return iView;
			}
			
			/// <summary>
			/// Also calls fetchDependencyBaseSymbols, so printing can compute dependencies and mark
			/// the view VALID.
			/// </summary>
			public override System.String ToString()
			{
				System.String str = "\n>>>";
				str += "\n>>>";
				str = str + "\n>>> VIEW: " + OwningSchema.RefdSymbolNameString + "." + base.ToString() + "\n";
				
				if (fetchDependencyBaseSymbols().Count > 0)
				{
					str = str + "\tView Dependency: (" + DependencyBaseSymbols.Count + ")\n" + "\t\t";
					
					for (int i = 0; i < DependencyBaseSymbols.Count; i++)
					{
						Symbol depSym = (Symbol) DependencyBaseSymbols[i];
						if (depSym is Symbol.Table)
							str += " " + depSym.RefdSymbolNameString + " (table)";
						else if (depSym is Symbol.View)
							str += " " + depSym.RefdSymbolNameString + " (view)";
						else
							str += " " + depSym.RefdSymbolNameString + " (???)";
					}
					str += "\n";
				}
				
				if (Columns.Count > 0)
				{
					str = str + "\tColumn Dependencies: (" + Columns.Count + ")\n";
					for (int i = 0; i < Columns.Count; i++)
					{
						ViewColumn clumn = (ViewColumn) Columns[i];
						str = str + "\t\t" + clumn.dumpColumnDependencyBaseSymbols() + "\n";
					}
				}
				
				if (Columns.Count > 0)
				{
					str = str + "\tColumns: (" + Columns.Count + ")\n";
					for (int i = 0; i < Columns.Count; i++)
					{
						str = str + "\t\t" + ((ViewColumn) Columns[i]).toString(getSelectItemAtIndex(i), 2);
					}
				}
				
				if (TriggerQids.Count > 0)
				{
					str = str + "\tView Triggers: (" + TriggerQids.Count + ")\n" + "\t\t";
					for (int i = 0; i < TriggerQids.Count; i++)
					{
						SingleOrTwins triggerQid = (SingleOrTwins) TriggerQids[i];
						Symbol.Trigger symTrigger = triggerQid.findSymbolTrigger();
						if (symTrigger != null)
						{
							str += " " + symTrigger.RefdSymbolNameString;
						}
						else
							str = str + " " + triggerQid.ToString() + " <U>";
					}
					str += "\n";
				}
				
				if (Comment != null && !Comment.Equals(""))
				{
					str = str + "\tComment: " + ParserInfo.filterConsecutiveSingleQuotes(Comment) + "\n";
				}
				
				str = str + "\tSQL Statement: " + ParserInfo.handleCRandLF(SubqueryString) + "\n";
				
				if (!Updateable)
					str += "\tsetAsNotUpdateable: true\n";
				else
				{
					str += "\tsetAsUpdateable: true\n";
					
					if (SawCheckOption)
						str += "\tsetCheckOption: LOCAL\n";
					else
						str += "\tsetCheckOption: NONE\n";
					
					str = str + "\tCheck Option Id: " + CheckConstraintQid + "\n";
				}
				
				str = str + "\tsetDistinct: " + (Distinct?  "true": "false") + "\n";
				
				str = str + "\tWhere Clause: " + ParserInfo.handleCRandLF(this.Subquery.SearchConditionString) + "\n";
				
				str = str + "\tsetSqlStatementDecomposeable: " + (Decomposible?  "true": "false") + "\n";
				return str;
			}
		}
		
		/// <summary> An ORACLE PACKAGE is made of a package specification and a package body (the
		/// body is optional). A database SCHEMA may contain multiple package declarartions
		/// and definitions;
		/// 
		/// PACKAGE: multiple member stored procedures and data
		/// </summary>
		internal class Package:Composite
		{
			/// <summary>
			/// Model package this symbol was posted into, kept so it can be attached back to later.
			/// </summary>
			virtual internal IStoredProcedurePackage IStoredProcedurePackage
			{
				get
				{
					return iStoredProcedurePackage;
				}
				
				set
				{
					this.iStoredProcedurePackage = value;
				}
				
			}
			/// <summary>
			/// Every member in the order added, overloads included; the symbol table keeps only the
			/// first member per name, and later same-name procedures hang off its Next chain.
			/// </summary>
			virtual internal System.Collections.ArrayList Members
			{
				get
				{
					return members;
				}
				
			}
			virtual internal ISchema OwningSchemaISchema
			{
				get
				{
					return OwningSchema.ISchema;
				}
				
			}

			private System.Collections.ArrayList members;
			private IStoredProcedurePackage iStoredProcedurePackage;
			
			internal Package(SymbolTable.Regular schema, Identifier id, System.String stmt, int status):base(schema, id, stmt, status)
			{
				members = new System.Collections.ArrayList(10);
				iStoredProcedurePackage = null;
			}
			
			/// <summary>
			/// For the first member of a name: enters it in the field table and appends it to
			/// Members.
			/// </summary>
			internal virtual void  addPackageMembers(Identifier memberIdentifier, Symbol.PackageMember newMember)
			{
				this.SymbolTable.put(memberIdentifier, newMember);
				members.Add(newMember);
				return ;
			}
			
			/// <summary>
			/// For a further overload: splices newMember right after existingMember in the Next
			/// chain and appends it to Members, without touching the symbol table. With chain A1
			/// then A2, adding A3 after A1 gives A1, A3, A2. Both members must be
			/// PackageStoreProcedure, or the casts throw.
			/// </summary>
			internal virtual void  addPackageMembers(Symbol.PackageMember newMember, Symbol.PackageMember existingMember)
			{
				((Symbol.PackageStoreProcedure) newMember).Next = ((Symbol.PackageStoreProcedure) existingMember).Next;
				((Symbol.PackageStoreProcedure) existingMember).Next = (Symbol.PackageStoreProcedure) newMember;
				members.Add(newMember);
				return ;
			}
			
			internal virtual Symbol.PackageMember findPackageMember(Identifier memberIdentifier)
			{
				return ((Symbol.PackageMember) SymbolTable.get_Renamed(memberIdentifier));
			}
			
			/// <summary>
			/// Returns null both for an unknown name and for a name held by data; only the latter
			/// is reported.
			/// </summary>
			internal virtual Symbol.PackageStoreProcedure findPackageMemberStoreProcedure(Identifier memberIdentifier)
			{
				Symbol.PackageMember packageMemberSp = findPackageMember(memberIdentifier);
				if (packageMemberSp is Symbol.PackageStoreProcedure)
					return (Symbol.PackageStoreProcedure) packageMemberSp;
				else
				{
					if (packageMemberSp != null)
					{
						System.String message = memberIdentifier.ToString() + "is not a stored procedure member of package " +
							RefdSymbolNameString;
						Errors.outputMessageNLine(memberIdentifier.LineNumber, message);
					}
					return null;
				}
			}
			
			/// <summary>
			/// Walks the Next chain from the head stored under the target's name. Because both
			/// operands are typed PackageStoreProcedure, the signature overload of Equals is used,
			/// so it matches on parameters and return type, not on name alone. Chain f(NUMBER),
			/// f(VARCHAR2) with target f(VARCHAR2) returns the second entry.
			/// </summary>
			internal virtual Symbol.PackageStoreProcedure findPackageMemberStoreProcedure(Symbol.PackageStoreProcedure targetPackageMemberStoreProcedure)
			{
				
				Identifier memberIdentifier = targetPackageMemberStoreProcedure.Identifier;
				Symbol.PackageMember packageMemberSp = findPackageMember(memberIdentifier);
				if (packageMemberSp is Symbol.PackageStoreProcedure)
				{
					Symbol.PackageStoreProcedure currentPackageMemberStoreProcedure = (Symbol.PackageStoreProcedure) packageMemberSp;
					while (true)
					{
						if (currentPackageMemberStoreProcedure == null)
						{
							break;
						}
						if (currentPackageMemberStoreProcedure.Equals(targetPackageMemberStoreProcedure))
							return currentPackageMemberStoreProcedure;
						currentPackageMemberStoreProcedure = currentPackageMemberStoreProcedure.Next;
					}
					return null;
				}
				else
				{
					if (packageMemberSp != null)
					{
						System.String message = memberIdentifier.ToString() + "is not a stored procedure member of package " +
							RefdSymbolNameString;
						Errors.outputMessageNLine(memberIdentifier.LineNumber, message);
					}
					return null;
				}
			}
			
			/// <summary>
			/// Builds a new VALID procedure with the spec's owner, identifier and return type,
			/// sharing the spec's Parameters list object; body and external settings are not
			/// copied, and the result is not entered anywhere.
			/// </summary>
			internal virtual Symbol.PackageStoreProcedure makePackageMemberStoreProcedure(Symbol.PackageStoreProcedure pkgBodyMemSpSpec)
			{
				Symbol.PackageStoreProcedure pkgBodyMemSp = new Symbol.PackageStoreProcedure(pkgBodyMemSpSpec.Owner, pkgBodyMemSpSpec.Identifier, Symbol.SYMBOL_VALID);
				pkgBodyMemSp.Parameters = pkgBodyMemSpSpec.Parameters;
				pkgBodyMemSp.ReturnType = pkgBodyMemSpSpec.ReturnType;
				return pkgBodyMemSp;
			}
			
			internal virtual Symbol.PackageData findPackageMemberData(Identifier memberIdentifier)
			{
				Symbol.PackageMember memberData = findPackageMember(memberIdentifier);
				if (memberData is Symbol.PackageData)
					return (Symbol.PackageData) memberData;
				else
				{
					if (memberData != null)
					{
						System.String message = memberIdentifier.ToString() + "is not a data member of package " +
							RefdSymbolNameString;
						Errors.outputMessageNLine(memberIdentifier.LineNumber, message);
					}
					return null;
				}
			}
			
			internal override void  findDependencyBaseSymbolsForSymbol()
			{
				return ;
			}
			
			internal virtual void  alter()
			{
				return ;
			}
			
			/// <summary>
			/// Removes only the symbol from its schema table; the model package is not touched.
			/// </summary>
			internal virtual void  drop()
			{
				SchemaObjectOwner.remove(this.Identifier);
				return ;
			}

			internal override void postToModel()
			{
				if (ParserInfo.ExecInRealMode)
					populateToModel();
				else
					Errors.parseMessage(this.ToString());
			}
			
			/// <summary>
			/// Adds one model stored procedure per PackageStoreProcedure member, in Members order
			/// and under IdentifierKeyForModel, marking each wrapped when the package body is
			/// wrapped; PackageData members are skipped. It then sets the comment and flags the
			/// model element as a package.
			/// </summary>
			internal virtual IStoredProcedurePackage populateToModel(IStoredProcedurePackage iStoredProcedurePackage)
			{
				IDatabase iDatabase = OwningSchema.OwningDatabase.IDatabase;
				
				if (Members != null)
				{
					for (int j = 0; j < Members.Count; j++)
					{
						Symbol.PackageMember memberSp = (Symbol.PackageMember) Members[j];
						if (memberSp is Symbol.PackageStoreProcedure)
						{
							Symbol.PackageStoreProcedure miSp = (Symbol.PackageStoreProcedure) memberSp;
							IStoredProcedure iStoredProcedure = iStoredProcedurePackage.addStoredProcedure(miSp.Identifier.IdentifierKeyForModel);
							if (iStoredProcedurePackage.IsPackageBodyWrapped)
								iStoredProcedure.IsWrapped = true;
							miSp.populateToModel(iStoredProcedure, iDatabase);
						}
					}
				}
				
				if (Comment != null && !Comment.Equals(""))
					iStoredProcedurePackage.setComment(ParserInfo.filterConsecutiveSingleQuotes(Comment));
				iStoredProcedurePackage.AsPackage = true;
				
				return iStoredProcedurePackage;
			}
			
			/// <summary>
			/// Adds a new model package to the schema on every call, then fills it.
			/// </summary>
			internal virtual IStoredProcedurePackage populateToModel()
			{
				ISchema iSchema = OwningSchema.ISchema;
				IStoredProcedurePackage iStoredProcedurePackage = iSchema.addStoredProcedurePackage(this.Identifier.IdentifierKeyForModel);
				return this.populateToModel(iStoredProcedurePackage);
			}
			
			/// <summary>
			/// Counts only stored procedure members, so a package holding nothing but data prints
			/// no member section.
			/// </summary>
			public override System.String ToString()
			{
				int mCount = 0;
				if (Members != null)
				{
					for (int j = 0; j < Members.Count; j++)
						if (Members[j] is Symbol.PackageStoreProcedure)
							mCount++;
				}
				
				System.String str = "\n>>>";
				str += "\n>>>";
				
				str = str + "\n>>> PACKAGE: " + OwningSchema.RefdSymbolNameString + "." + base.ToString() + "\n";
				if (mCount > 0)
				{
					str = str + "\tPackage Stored Procedures: (" + mCount + ")\n";
					for (int j = 0; j < Members.Count; j++)
					{
						Symbol.PackageMember member = (Symbol.PackageMember) Members[j];
						if (member is Symbol.PackageStoreProcedure)
							str = str + "\t\t" + ((Symbol.PackageStoreProcedure) member).toString(2);
					}
				}

				if (Comment != null && !Comment.Equals(""))
					str = str + "\tCommnet: " + ParserInfo.filterConsecutiveSingleQuotes(Comment) + "\n";

				str += "\tSet As Package: true\n";
				
				return str;
			}
		}
		
		/// <summary>
		/// Standalone stored procedure or function in a schema; getOwningSymbol returns itself, so
		/// dependency lists keep it unchanged.
		/// </summary>
		internal class StoreProcedure:SchemaObject, SqlExpression.SymbolAsPrimaryExpr
		{
			virtual internal Symbol.StoreProcedure Next
			{
				get
				{
					return next;
				}
				
				set
				{
					this.next = value;
				}
				
			}
			virtual internal PlSqlDataType ReturnType
			{
				get
				{
					return returnType;
				}
				
				set
				{
					this.returnType = value;
				}
				
			}
			virtual internal string Body
			{
				get
				{
					return body;
				}
				
				set
				{
					this.body = value;
				}
				
			}
			virtual internal string LibraryName
			{
				get
				{
					return libraryName;
				}
				
				set
				{
					this.libraryName = value;
				}
				
			}
			virtual internal string OptionalExternalProcedureName
			{
				get
				{
					return optionalExternalProcedureName;
				}
				
				set
				{
					this.optionalExternalProcedureName = value;
				}
				
			}
			virtual internal string Language
			{
				get
				{
					return this.language;
				}
				
				set
				{
					this.language = value;
				}
				
			}
			virtual internal string CallingStandard
			{
				get
				{
					return callingStandard;
				}
				
				set
				{
					this.callingStandard = value;
				}
				
			}
			virtual internal System.Collections.ArrayList Parameters
			{
				get
				{
					return parameters;
				}
				
			}
			virtual internal ISchema OwningSchemaISchema
			{
				get
				{
					return OwningSchema.ISchema;
				}
				
			}
			
			private System.String body;
			private System.Collections.ArrayList parameters;
			private PlSqlDataType returnType;
			private Symbol.StoreProcedure next;
			private bool isPlSqlSubprogramBody;
			private System.String libraryName;
			private System.String optionalExternalProcedureName;
			private System.String language;
			private System.String callingStandard;
			
			/// <summary>
			/// Defaults to a body written in the database's own procedural language, with language
			/// and calling standard "C", an empty external name and no library; setIsExternalBody
			/// switches it to an external body.
			/// </summary>
			internal StoreProcedure(SymbolTable.Regular schema, Identifier id, System.String stmt, int status):base(schema, id, stmt, status)
			{
				next = null;
				body = null;
				returnType = null;
				parameters = new System.Collections.ArrayList(10);
				isPlSqlSubprogramBody = true;
				libraryName = null;
				optionalExternalProcedureName = "";
				this.language = "C";
				callingStandard = "C";
			}
			
			internal virtual void  setIsExternalBody()
			{
				isPlSqlSubprogramBody = false;
			}
			
			internal virtual bool IsPlSqlSubprogramBody()
			{
				return isPlSqlSubprogramBody;
			}
			
			public virtual Symbol getOwningSymbol()
			{
				return this;
			}
			
			internal override void  findDependencyBaseSymbolsForSymbol()
			{
				return ;
			}
			
			internal virtual void  alter()
			{
				return ;
			}
			
			/// <summary>
			/// Removes the symbol, then in real mode walks the schema with a visitor looking for an
			/// element under this key. Only a match that is an IStoredProcedure and reports Added
			/// is removed from its package; any other element kind found under the same key is left
			/// alone.
			/// </summary>
			internal virtual void  drop()
			{
				SchemaObjectOwner.remove(this.Identifier);
				
				NamedModelElementVisitor findElement = new NamedModelElementVisitor(this.Identifier.IdentifierKey);

				if (ParserInfo.ExecInRealMode)
				{
					this.OwningSchema.OwningDatabase.IDatabase.getOwningDataModel().clearVisitationMemory();
					((IDataModelVisitorAcceptor) this.OwningSchema.ISchema).accept((IDataModelGuardianFirstVisitor) findElement);

					this.OwningSchema.OwningDatabase.IDatabase.getOwningDataModel().clearVisitationMemory();
					IAbstractDataModelElement element = findElement.Element;
					if (element != null && element is IStoredProcedure)
					{
						if (((IStoredProcedure) element).Added)
							((IStoredProcedure) element).removeFromStoredProcedurePackage();
					}
				}
			}

			internal override void postToModel()
			{
				if (ParserInfo.ExecInRealMode)
					populateToModel();
				else
					Errors.parseMessage(this.ToString());
			}
			
			/// <summary>
			/// Creates the schema's shared package on the first call, then reuses it through
			/// Schema.IStoredProcedurePackage for every later standalone procedure.
			/// </summary>
			internal virtual IStoredProcedure populateToModel()
			{
				if (!OwningSchema.getIStoredProcedurePackageNameCreated())
				{
					OwningSchema.IStoredProcedurePackage = OwningSchema.ISchema.addStoredProcedurePackage(Symbol.Schema.iStoreProcedurePackageName);
					OwningSchema.setIStoredProcedurePackageNameCreated();
				}

				return populateToModel(OwningSchema.IStoredProcedurePackage, false);
			}
			
			/// <summary>
			/// A return type makes it a "Function" with a native type from the database; otherwise
			/// it is a "Procedure". For an external body with language "C", name calc and library
			/// mathlib give the external name "NAME calc LIBRARY mathlib"; any other language
			/// stores just the name.
			/// </summary>
			internal virtual IStoredProcedure populateToModel(IStoredProcedurePackage iStoredProcedurePackage, bool reFromDb)
			{
				IDatabase iDatabase = OwningSchema.OwningDatabase.IDatabase;
				
				IStoredProcedure iStoredProcedure = iStoredProcedurePackage.addStoredProcedure(this.Identifier.IdentifierKey);
				
				if (ReturnType != null)
				{
					iStoredProcedure.ProcType = "Function";
					iStoredProcedure.NativeDataType = ReturnType.getINativeDataType(iDatabase);
				}
				else
					iStoredProcedure.ProcType = "Procedure";

				if ((Parameters != null) && Parameters.Count > 0)
				{
					for (int i = 0; i < Parameters.Count; i++)
						((Symbol.ProcedureParameter) Parameters[i]).populateToModel(iStoredProcedure, iDatabase);
				}
				
				if (!IsPlSqlSubprogramBody())
				{
					iStoredProcedure.Language = Language;
					if (iStoredProcedure.Language == "C")
						iStoredProcedure.ExternalName = "NAME " + OptionalExternalProcedureName + " LIBRARY " + LibraryName;
					else
						iStoredProcedure.ExternalName = OptionalExternalProcedureName;
				}

				if (Body != null)
					iStoredProcedure.ActionBody = ParserInfo.handleCRandLF(Body);
				
				if (Comment != null && !Comment.Equals(""))
					iStoredProcedure.setComment(ParserInfo.filterConsecutiveSingleQuotes(Comment));
				return iStoredProcedure;
			}
			
			/// <summary>
			/// Test-mode dump; the external-name line prints library before name, the reverse of
			/// the order written to the model.
			/// </summary>
			public override System.String ToString()
			{
				System.String str = "\n>>>";
				str += "\n>>>";
				
				str = str + "\n>>> Stored Procedure: " + OwningSchema.RefdSymbolNameString + "." + base.ToString() + "\n";
				if (ReturnType != null)
					str = str + "\tFunction returning " + ReturnType.ToString() + "\n";
				
				if ((Parameters != null) && Parameters.Count > 0)
				{
					str = str + "\tInput Parameters : (" + Parameters.Count + ")\n";
					for (int i = 0; i < Parameters.Count; i++)
						str = str + "\t\t" + ((Symbol.ProcedureParameter) Parameters[i]).ToString() + "\n";
				}
				if (!IsPlSqlSubprogramBody())
				{
					str = str + "\tExternal Name: LIBRARY " + LibraryName + " NAME " + OptionalExternalProcedureName + "\n";
					str = str + "\tLanguage: " + Language + "\n";
				}
				
				if (Body != null)
					str = str + "\tBody: " + ParserInfo.handleCRandLF(Body) + "\n";
				if (Comment != null && !Comment.Equals(""))
					str = str + "\tComment: " + ParserInfo.filterConsecutiveSingleQuotes(Comment) + "\n";
				
				return str;
			}
		}
		
		/// <summary>  INDEX: DAT_SCHEMA.INDEXNAME OBJECT {unique|NONunique} on TABLE name(col list) of TABLESPACE name
		/// </summary>
		internal class Index:SchemaObject
		{
			/// <summary>
			/// Defaults to true in the constructor; decides between setIndexAsUnique and
			/// setIndexAsNotUnique when posting.
			/// </summary>
			virtual internal bool Uniqueness
			{
				get
				{
					return unique;
				}
				
				set
				{
					this.unique = value;
				}
				
			}
			/// <summary>
			/// Qualified name of the indexed table; postToModel resolves it to register this index
			/// on that table.
			/// </summary>
			virtual internal SingleOrTwins IndexTable
			{
				get
				{
					return tableQid;
				}
				
				set
				{
					tableQid = value;
				}
				
			}
			virtual internal QualifiedIdentifier.Single IndexTableSpace
			{
				get
				{
					return tableSpaceQid;
				}
				
				set
				{
					this.tableSpaceQid = value;
				}
				
			}
			virtual internal System.Collections.ArrayList IndexColumns
			{
				get
				{
					return columns;
				}
				
			}
			
			/// <summary>
			/// Column names as QualifiedIdentifier.Single, resolved by their first identifier
			/// against the table's columns when posting.
			/// </summary>
			private bool unique;
			private System.Collections.ArrayList columns;
			private QualifiedIdentifier.Single tableSpaceQid;
			
			// ADD THIS SYMBOL TO TABLE.
			private SingleOrTwins tableQid;
			
			// A TABLE INDEX SHOULD BE ADDED TO THE TABLE.
			private bool flagNeedSetTableIndex;
			
			internal Index(SymbolTable.Regular schema, Identifier id, System.String stmt, int status):base(schema, id, stmt, status)
			{
				unique = true;
				columns = new System.Collections.ArrayList(10);
				tableQid = null;
				tableSpaceQid = null;
				flagNeedSetTableIndex = true;
			}
			
			internal virtual void addIndexColumn(QualifiedIdentifier.Single qId)
			{
				columns.Add(qId);
			}
			
			internal virtual void  markNeedSetTableIndex(bool marker)
			{
				flagNeedSetTableIndex = marker;
			}
			
			internal virtual bool needSetTableIndex()
			{
				return flagNeedSetTableIndex;
			}
			
			internal override void  findDependencyBaseSymbolsForSymbol()
			{
				return ;
			}
			
			internal virtual void  alter()
			{
				return ;
			}
			
			/// <summary>
			/// Removes the symbol, then in real mode finds the model element under this key with a
			/// visitor and removes it from its table only if it is an IIndexConstraint that reports
			/// Added.
			/// </summary>
			internal virtual void  drop()
			{
				SchemaObjectOwner.remove(this.Identifier);
				
				if(ParserInfo.ExecInRealMode)
				{
					NamedModelElementVisitor findElement = new NamedModelElementVisitor(this.Identifier.IdentifierKey);

					this.OwningSchema.OwningDatabase.IDatabase.getOwningDataModel().clearVisitationMemory();
					((IDataModelVisitorAcceptor) this.OwningSchema.ISchema).accept((IDataModelGuardianFirstVisitor) findElement);
					this.OwningSchema.OwningDatabase.IDatabase.getOwningDataModel().clearVisitationMemory();
					IAbstractDataModelElement element = findElement.Element;
					if (element != null && element is IIndexConstraint)
					{
						if (((IIndexConstraint) element).Added)
							((IIndexConstraint) element).removeFromTable();
					}
				}
			}

			/// <summary>
			/// Registers this index on its table: a plain name when the table lives in the default
			/// database schema, otherwise schema plus name. The model write happens later, in
			/// Table.postTableToModel; in real mode this method stops after registering, and
			/// otherwise it also prints the dump.
			/// </summary>
			internal override void postToModel()
			{
				//createTableIndex
				if (needSetTableIndex())
				{
					Symbol.Table symTable = IndexTable.findSymbolTable();
					if (symTable == null)
					{
						string message = "Can not find the table, " + tableQid.ToString() + ", for creating table index";
						Errors.outputMessageNLine(this.Identifier.LineNumber, message);
					}
					else
					{
						if (symTable.OwningSchema == ParserInfo.DefaultDb.DefaultDbSchema)
							symTable.addTableIndexQid(new QualifiedIdentifier.Single(this.Identifier));
						else
							symTable.addTableIndexQid(
								new QualifiedIdentifier.Twins(OwningSchema.Identifier, this.Identifier));
					}
				}

				if (ParserInfo.ExecInRealMode)
					return;		// do nothing for re-from-db			
				Errors.parseMessage(this.ToString());
			}
			
			/// <summary>
			/// Resolves every index column in iTable by key; if any is missing, or there are none,
			/// it returns null and adds nothing. If the table already has a unique constraint on
			/// exactly those columns, that constraint is renamed to the index name (a name conflict
			/// is ignored) and null is returned. Otherwise a new index constraint is added with the
			/// chosen uniqueness and comment.
			/// </summary>
			internal virtual IIndexConstraint postTableIndexToModel(ITable iTable)
			{
				if (IndexColumns.Count <= 0)
					return null;
				
				IColumn[] columnsOfIndex = new IColumn[IndexColumns.Count];
				for (int j = 0; j < IndexColumns.Count; j++)
				{
					QualifiedIdentifier.Single qid = (QualifiedIdentifier.Single) IndexColumns[j];
					if (iTable.containsColumn(qid.get1stIdentifier().IdentifierKey))
						columnsOfIndex[j] = iTable.getColumn(qid.get1stIdentifier().IdentifierKey);
					else
						return null;
				}
				
				if (iTable.containsUniqueConstraint(columnsOfIndex))
				{
					IUniqueConstraint iUniqueConstraint =
						iTable.getUniqueConstraint(columnsOfIndex);
					try
					{
						iUniqueConstraint.setName(this.Identifier.IdentifierKeyForModel);
					}
					catch (ElementNamespaceConflictException)
					{
					}
					return null;
				}
				
				IIndexConstraint iIdxConstraint =
					iTable.addIndexConstraint(this.Identifier.IdentifierKeyForModel, columnsOfIndex);
				if (Uniqueness)
					iIdxConstraint.setIndexAsUnique();
				else
					iIdxConstraint.setIndexAsNotUnique();
				if (Comment != null && !Comment.Equals(""))
					iIdxConstraint.setComment(ParserInfo.filterConsecutiveSingleQuotes(Comment));
				
				return iIdxConstraint;
			}
			
			/// <summary>
			/// Test-mode dump that spells out the same unique-constraint-or-index choice the model
			/// posting makes; an empty column list ends the dump early.
			/// </summary>
			public override System.String ToString()
			{
				System.String str = "\n>>>";          
				str += "\n>>>";
				str = str + "\n>>> TABLE INDEX: " + OwningSchema.RefdSymbolNameString + "." + base.ToString() + "\n";
				
				if (IndexColumns.Count <= 0)
				{
					str = str + "\tthere is no index columns (error)\n";
					return str;
				}
				
				str = str + "\tBase Table: ";

				Symbol.Table symTable = IndexTable.findSymbolTable();
				if (symTable != null)
				{
					str += symTable.OwningSchema.RefdSymbolNameString + "." + symTable.RefdSymbolNameString;
				}
				else
					str = str + IndexTable.ToString() + " <U>";
				str += "\n";
				
				str = str + "\tIndex Columns (" + IndexColumns.Count + "):";
				for (int j = 0; j < IndexColumns.Count; j++)
				{
					QualifiedIdentifier.Single colQid = (QualifiedIdentifier.Single) IndexColumns[j];
					
					if (symTable == null)
						str = str + " " + colQid.ToString() + " <U>";
					else
					{
						Symbol.TableColumn columnSym = (Symbol.TableColumn)
							symTable.SymbolTable.get_Renamed(colQid.get1stIdentifier());
						if (columnSym != null)
							str = str + " " + columnSym.RefdSymbolNameString;
						else
							str = str + " " + colQid.ToString() + " <U>";
					}
				}
				str += "\n";
				
				str = str + "\tIf these columns have been an unique constraint, set the unique constraint name to: "
					+ this.Identifier.IdentifierKey + ", and return\n";
				str = str + "\tif not, add the index contraint and set its name to: "
					+ this.Identifier.IdentifierKey + "\n";
				
				if (Uniqueness)
					str += "\tsetIndexAsUnique: true";
				else
					str += "\tsetIndexAsNotUnique: true";
				str += "\n";
				
				if (Comment != null && !Comment.Equals(""))
					str = str + "\tComment: " + ParserInfo.filterConsecutiveSingleQuotes(Comment) + "\n";
				
				if (IndexTableSpace != null)
				{
					str += "\tIndex TableSpace: ";
					QualifiedIdentifier.Single qid = IndexTableSpace;
					Symbol.TableSpace tableSpace = qid.findSymbolTableSpace();
					if (tableSpace != null)
						str += tableSpace.RefdSymbolNameString;
					else
						str = str + IndexTableSpace.ToString() + " <U>";
					str += "\n";
				}
				
				return str;
			}
		}
		
		/// <summary>  DATABASE TRIGGER: 
		/// </summary>
		internal class Trigger:SchemaObject
		{
			/// <summary>
			/// Holds TRIGGER_EVENT_* codes; postToModel checks BEFORE or AFTER for tables and
			/// INSTEAD OF for views.
			/// </summary>
			virtual internal int TriggerEvent
			{
				get
				{
					return triggerEvent;
				}
				
				set
				{
					this.triggerEvent = value;
				}
				
			}
			virtual internal System.Collections.ArrayList TriggeringStatements
			{
				get
				{
					return triggeringStatements;
				}
				
				set
				{
					this.triggeringStatements = value;
				}
				
			}
			virtual internal SingleOrTwins TableQid
			{
				get
				{
					return tableQid;
				}
				
				set
				{
					this.tableQid = value;
				}
				
			}
			virtual internal QualifiedIdentifier.Single OldRow
			{
				get
				{
					return oldRow;
				}
				
				set
				{
					this.oldRow = value;
				}
				
			}
			virtual internal QualifiedIdentifier.Single NewRow
			{
				get
				{
					return newRow;
				}
				
				set
				{
					this.newRow = value;
				}
				
			}
			virtual internal int TriggerType
			{
				get
				{
					return triggerType;
				}
				
				set
				{
					this.triggerType = value;
				}
				
			}
			virtual internal string TriggerRestrictionCondition
			{
				get
				{
					return triggerRestrictionCondition;
				}
				
				set
				{
					this.triggerRestrictionCondition = value;
				}
				
			}
			virtual internal string TriggerPlSqlBlock
			{
				get
				{
					return triggerPlSqlBlock;
				}
				
				set
				{
					this.triggerPlSqlBlock = value;
				}
				
			}
			virtual internal ITrigger ITrigger
			{
				get
				{
					return iTrigger;
				}
				
				set
				{
					this.iTrigger = value;
				}
				
			}
			/// <summary>
			/// Shares markIsTriggerRegistered with TriggerRegistered, so TriggerRegistered being
			/// true means registration is still pending; postToModel clears it after one attempt.
			/// </summary>
			virtual internal bool TriggerNeedToBeRegistered
			{
				set
				{
					this.markIsTriggerRegistered = value;
				}
				
			}
			virtual internal bool TriggerRegistered
			{
				get
				{
					return markIsTriggerRegistered;
				}
				
			}
			virtual internal ISchema OwningSchemaISchema
			{
				get
				{
					return OwningSchema.ISchema;
				}
				
			}
			
			/// <summary>
			/// Parser-side codes for event and row or statement level; the model posting turns them
			/// into its own TriggerType and IsRow values.
			/// </summary>
			public const int TRIGGER_EVENT_UNKNOWN = 0;
			public const int TRIGGER_EVENT_BEFORE = 1;
			public const int TRIGGER_EVENT_AFTER = 2;
			public const int TRIGGER_EVENT_INSTEADOF = 3;
			public const int TRIGGER_TYPE_UNKNOWN = 0;
			public const int TRIGGER_TYPE_FOREACHROW = 1;
			public const int TRIGGER_TYPE_FOREACHSTATEMENT = 2;
			
			private bool enable;
			private int triggerEvent;
			private System.Collections.ArrayList triggeringStatements;
			private SingleOrTwins tableQid;
			private bool isTable;
			private QualifiedIdentifier.Single oldRow;
			private QualifiedIdentifier.Single newRow;
			private int triggerType;
			private System.String triggerRestrictionCondition;
			private System.String triggerPlSqlBlock;
			private bool markIsTriggerRegistered;
			internal ITrigger iTrigger;
			
			/// <summary>
			/// Starts enabled, with unknown event and type, no triggering statements and no pending
			/// registration.
			/// </summary>
			internal Trigger(SymbolTable.Regular schema, Identifier id, System.String stmt, int status):base(schema, id, stmt, status)
			{
				enable = true;
				triggerEvent = TRIGGER_EVENT_UNKNOWN;
				triggeringStatements = null;
				tableQid = null;
				isTable = true;
				oldRow = null;
				newRow = null;
				triggerType = TRIGGER_TYPE_UNKNOWN;
				triggerRestrictionCondition = null;
				triggerPlSqlBlock = null;
				markIsTriggerRegistered = false;
			}
			
			internal virtual void  setFlagEnable()
			{
				enable = true;
			}
			
			internal virtual void  clearFlagEnable()
			{
				enable = false;
			}

			internal virtual void  setIsTable(bool value_Renamed)
			{
				isTable = value_Renamed;
			}
			
			internal virtual bool getFlagEnable()
			{
				return enable;
			}
			
			internal virtual bool IsTable()
			{
				return isTable;
			}
			
			internal override void  findDependencyBaseSymbolsForSymbol()
			{
				return ;
			}
			
			/// <summary>
			/// Compares the token case-insensitively: ENABLE or DISABLE flips the enable flag, and
			/// any other token is ignored.
			/// </summary>
			internal virtual void  alter(Token cmd)
			{
				if (cmd.image.ToUpper().Equals("ENABLE".ToUpper()))
					setFlagEnable();
				else if (cmd.image.ToUpper().Equals("DISABLE".ToUpper()))
					clearFlagEnable();
			}
			
			/// <summary>
			/// Removes the symbol, then in real mode finds the model element under this key and
			/// removes it from its entity only if it is an ITrigger that reports Added.
			/// </summary>
			internal virtual void  drop()
			{
				SchemaObjectOwner.remove(this.Identifier);    // remove this trigger from the table
				
				if(ParserInfo.ExecInRealMode)
				{
					NamedModelElementVisitor findElement = new NamedModelElementVisitor(this.Identifier.IdentifierKey);

					this.OwningSchema.ISchema.clearVisitationMemory();
					((IDataModelVisitorAcceptor) this.OwningSchema.ISchema).accept((IDataModelGuardianFirstVisitor) findElement);
					this.OwningSchema.ISchema.clearVisitationMemory();
					IAbstractDataModelElement element = findElement.Element;
					if (element != null && element is ITrigger)
					{
						if (((ITrigger) element).Added)
							((ITrigger) element).removeFromEntity();
					}
				}
				
			}

			/// <summary>
			/// When registration is pending, resolves TableQid: a table or view gets this trigger's
			/// name added to its TriggerQids (plain when in the default database schema, otherwise
			/// with the schema) and sets IsTable. The event is checked against the target kind, but
			/// a mismatch is only reported; the trigger stays registered. A non-table, non-view
			/// target is reported, and the pending flag is cleared in every branch.
			/// </summary>
			internal override void postToModel()
			{
				if (TriggerRegistered)
				{
					SingleOrTwins triggeringQid = TableQid;
					Symbol.SchemaObject triggeringSO = triggeringQid.findSymbolRegular();
					if (triggeringSO is Symbol.Table)
					{
						setIsTable(true);
						TriggerNeedToBeRegistered = false;
						//registerTriggerForTable
						if (((Symbol.Table) triggeringSO).OwningSchema ==
							ParserInfo.DefaultDb.DefaultDbSchema)
							((Symbol.Table) triggeringSO).addTriggerQid(
								new QualifiedIdentifier.Single(this.Identifier));
						else
							((Symbol.Table) triggeringSO).addTriggerQid(
								new QualifiedIdentifier.Twins(OwningSchema.Identifier, this.Identifier));
						
						if (TriggerEvent != TRIGGER_EVENT_AFTER && TriggerEvent != TRIGGER_EVENT_BEFORE)
							Errors.outputMessageNLine(this.Identifier.LineNumber,
								"the triggering event for table, " + triggeringQid.ToString() +
								", is not a BEFORE or AFTER");
					}
					else if (triggeringSO is Symbol.View)
					{
						setIsTable(false);
						TriggerNeedToBeRegistered = false;
						//registerTriggerForView
						if (((Symbol.View) triggeringSO).OwningSchema ==
							ParserInfo.DefaultDb.DefaultDbSchema)
							((Symbol.View) triggeringSO).addTriggerQid(
								new QualifiedIdentifier.Single(this.Identifier));
						else
							((Symbol.View) triggeringSO).addTriggerQid(
								new QualifiedIdentifier.Twins(OwningSchema.Identifier, this.Identifier));
						
						if (TriggerEvent != TRIGGER_EVENT_INSTEADOF)
							Errors.outputMessageNLine(this.Identifier.LineNumber,
								"the triggering event for view, " + triggeringQid.ToString() +
								", is not a INSTEAD OF");
					}
					else
					{
						TriggerNeedToBeRegistered = false;
						Errors.outputMessageNLine(this.Identifier.LineNumber,
							triggeringQid.ToString() +
							" is not a schema table or view");
					}
				}

				if (ParserInfo.ExecInRealMode)
					return;		// do nothing for re-from-db			
				Errors.parseMessage(this.ToString());
			}
			
			/// <summary>
			/// Finds the target symbol by IsTable and posts through the schema overload using the
			/// target's own schema; returns null when the target symbol cannot be found.
			/// </summary>
			internal virtual ITrigger postDatabaseTriggerToModel()
			{
				ITrigger iTrigger = null;
				if (IsTable())
				{
					Symbol.Table symTable = TableQid.findSymbolTable();
					if (symTable != null)
						iTrigger = postDatabaseTriggerToModel(symTable.OwningSchema.ISchema, false);
				}
				else
				{
					Symbol.View symView = TableQid.findSymbolView();
					if (symView != null)
						iTrigger = postDatabaseTriggerToModel(symView.OwningSchema.ISchema, false);
				}
				return iTrigger;
			}
			
			/// <summary>
			/// Looks the target up in the given schema by TableQid.ObjectIdentifierKeyInSchema and
			/// hands it, found or not, to the table or view overload.
			/// </summary>
			internal virtual ITrigger postDatabaseTriggerToModel(ISchema iSchema, bool reFromDb)
			{
				ITrigger iTrigger = null;
				System.String identifierKeyInSchema = TableQid.ObjectIdentifierKeyInSchema;
				if (IsTable())
				{
					ITable iTable = iSchema.getTable(identifierKeyInSchema);
					if (iTable == null)
						iTable = iSchema.getTable(identifierKeyInSchema);
					
					iTrigger = postDatabaseTriggerToModel(iTable, reFromDb);
				}
				else
				{
					IView iView = iSchema.getView(identifierKeyInSchema);
					if (iView == null)
						iView = iSchema.getView(identifierKeyInSchema);
					
					iTrigger = postDatabaseTriggerToModel(iView, reFromDb);
				}
				return iTrigger;
			}
			
			/// <summary>
			/// Adds the trigger to the table with all three event flags cleared; each triggering
			/// statement then sets its own, and UpdateColumn statements also get iTable to resolve
			/// their columns. BEFORE maps to TriggerType 1 and AFTER to 0; other events leave the
			/// model default. OldRow and NewRow must be set, since their first identifiers are
			/// read. A condition "x &gt; 1" becomes "WHEN ( x &gt; 1 )".
			/// </summary>
			internal virtual ITrigger postDatabaseTriggerToModel(ITable iTable, bool reFromDb)
			{
				ITrigger iTrigger = ((IEntity) iTable).addTrigger(this.Identifier.IdentifierKeyForModel);
				iTrigger.setAsNonInsertEvent();
				iTrigger.setAsNonUpdateEvent();
				iTrigger.setAsNonDeleteEvent();
				
				if (TriggerEvent == TRIGGER_EVENT_BEFORE)
					iTrigger.TriggerType = 1;
				else if (TriggerEvent == TRIGGER_EVENT_AFTER)
					iTrigger.TriggerType = 0;
				
				for (int i = 0; i < TriggeringStatements.Count; i++)
				{
					TriggerStatement ts = (TriggerStatement) TriggeringStatements[i];
					if (ts is TriggerStatement.UpdateColumn)
						((TriggerStatement.UpdateColumn) ts).postTriggerEventToModel(iTable, iTrigger);
					else
						ts.postTriggerEventToModel(iTrigger);
				}
				
				iTrigger.ReferenceOldRow = OldRow.get1stIdentifier().IdentifierKeyForModel;
				iTrigger.ReferenceNewRow = NewRow.get1stIdentifier().IdentifierKeyForModel;
				if (TriggerType == TRIGGER_TYPE_FOREACHROW)
					iTrigger.IsRow = true;
				else
					iTrigger.IsRow = false;
				
				if (TriggerRestrictionCondition != null)
					iTrigger.WhenClause = "WHEN ( " + TriggerRestrictionCondition + " )";
				
				if (TriggerPlSqlBlock != null)
					if (reFromDb)
						iTrigger.ActionBody = ParserInfo.handleCRandLF(TriggerPlSqlBlock);
					else
						iTrigger.ActionBody = ParserInfo.handleCRandLF(TriggerPlSqlBlock);
				
				if (Comment != null && !Comment.Equals(""))
					iTrigger.setComment(ParserInfo.filterConsecutiveSingleQuotes(Comment));
				
				return iTrigger;
			}
			
			/// <summary>
			/// View form: only INSTEAD OF sets TriggerType (code 2), every statement posts through
			/// the base method, and the action body is passed through handleCRandLF only when
			/// reFromDb is true.
			/// </summary>
			internal virtual ITrigger postDatabaseTriggerToModel(IView iView, bool reFromDb)
			{
				ITrigger iTrigger = ((IEntity) iView).addTrigger(this.Identifier.IdentifierKeyForModel);
				iTrigger.setAsNonInsertEvent();
				iTrigger.setAsNonUpdateEvent();
				iTrigger.setAsNonDeleteEvent();
				
				if (TriggerEvent == TRIGGER_EVENT_INSTEADOF)
					iTrigger.TriggerType = 2;
				
				for (int i = 0; i < TriggeringStatements.Count; i++)
				{
					TriggerStatement trigStatement = (TriggerStatement) TriggeringStatements[i];
					trigStatement.postTriggerEventToModel(iTrigger);
				}
				
				iTrigger.ReferenceOldRow = OldRow.get1stIdentifier().IdentifierKeyForModel;
				iTrigger.ReferenceNewRow = NewRow.get1stIdentifier().IdentifierKeyForModel;
				if (TriggerType == TRIGGER_TYPE_FOREACHROW)
					iTrigger.IsRow = true;
				else
					iTrigger.IsRow = false;
				
				if (TriggerRestrictionCondition != null)
					iTrigger.WhenClause = "WHEN ( " + TriggerRestrictionCondition + " )";
				
				if (TriggerPlSqlBlock != null)
					if (reFromDb)
						iTrigger.ActionBody = ParserInfo.handleCRandLF(TriggerPlSqlBlock);
					else
						iTrigger.ActionBody = TriggerPlSqlBlock;
				
				if (Comment != null && !Comment.Equals(""))
					iTrigger.setComment(ParserInfo.filterConsecutiveSingleQuotes(Comment));
				
				return iTrigger;
			}
			
			/// <summary>
			/// Test-mode dump that marks an event unfit for the target kind with "(error)", for
			/// example BEFORE on a view or INSTEAD_OF on a table.
			/// </summary>
			public override System.String ToString()
			{
				System.String str = "\n>>>";
				str += "\n>>>";

				str = str + "\n>>> DATABASE TRIGGER: " + OwningSchema.RefdSymbolNameString + "." + base.ToString() + "\n";
				
				str += "\tTrigger Type: ";
				if (TriggerEvent == TRIGGER_EVENT_BEFORE)
					if (IsTable())
						str += "BEFORE";
					else
						str += "BEFORE (error)";
				else if (TriggerEvent == TRIGGER_EVENT_AFTER)
					if (IsTable())
						str += "AFTER";
					else
						str += "AFTER (error)";
				else if (TriggerEvent == TRIGGER_EVENT_INSTEADOF)
					if (IsTable())
						str += "INSTEAD_OF (error)";
					else
						str += "INSTEAD_OF";
				else
					str += "UNKNOWN (error)";
				str += "\n";
				
				Symbol.SchemaObject schemaObject = null;
				if (IsTable())
				{
					str += "\tTargetting Table: ";
					schemaObject = TableQid.findSymbolTable();
				}
				else
				{
					str +=  "\tTargetting View: ";
					schemaObject = TableQid.findSymbolView();
				}
				if (schemaObject != null)
					str +=  schemaObject.OwningSchema.RefdSymbolNameString + "." + schemaObject.RefdSymbolNameString;
				else
					str = str + TableQid.ToString() + " <U>";
				str += "\n";
				
				// handling triggering stataments
				if (TriggeringStatements.Count > 0)
				{
					str = str + "\tTriggering Statements : (" + TriggeringStatements.Count + ")\n";
					for (int i = 0; i < TriggeringStatements.Count; i++)
					{
						TriggerStatement ts = (TriggerStatement) TriggeringStatements[i];
						
						if (ts is TriggerStatement.UpdateColumn)
						{
							str = str + "\t\t" + ((TriggerStatement.UpdateColumn) ts).ToString();
							if (IsTable())
								str += "\n";
							else
								str += "(error)\n";
						}
						else
							str = str + "\t\t" + ts.ToString() + "\n";
					}
				}
				
				// handling correlation names: old, new
				str = str + "\tCorrelation Names: old: " + OldRow.ToString() + ", new: " + NewRow.ToString() + "\n";
				
				if (TriggerType == TRIGGER_TYPE_FOREACHROW)
					str += "\tsetIsRow: true";
				else
					str += "\tsetIsRow: false";
				str += "\n";
				
				if (TriggerRestrictionCondition != null)
					str = str + "\tWhen Clause: WHEN ( " + TriggerRestrictionCondition + " )\n";
				
				if (TriggerPlSqlBlock != null)
					str = str + "\tAction Body: " + ParserInfo.handleCRandLF(TriggerPlSqlBlock) + "\n";
				
				if (Comment != null && !Comment.Equals(""))
					str = str + "\tCommnet: " + ParserInfo.filterConsecutiveSingleQuotes(Comment) + "\n";
				
				if (getFlagEnable())
					str += "\tTrigger Enabled: true";
				else
					str += "\tTrigger Disabled: true";
				str += "\n";
				
				return str;
			}
		}
		
		/// <summary>  SCHEMA Constraint: a Constraint in the scheme context 
		/// </summary>
		internal class Constraint:SchemaObject
		{
			/// <summary>
			/// Named schema-level constraint that only occupies a name in the constraint table; it
			/// has no dependencies and posts nothing itself.
			/// </summary>
			internal Constraint(SymbolTable.Regular schema, Identifier id, System.String stmt, int status):base(schema, id, stmt, status)
			{
			}
			
			internal virtual void  drop()
			{
				SchemaObjectOwner.remove(this.Identifier);
			}
			
			internal override void  findDependencyBaseSymbolsForSymbol()
			{
				return ;
			}

			internal override void postToModel()
			{
			}
		}
		
		/// <summary>
		/// SCHEMA COMPOSITE OBJECT FIELD
		/// TABLE COLUMN
		/// VIEW COLUMN
		/// PACKAGE MEMBER
		/// </summary>
		internal abstract class SchemaCompositeObjectField:Symbol, SqlExpression.SymbolAsPrimaryExpr
		{
			/// <summary>
			/// Base for fields of a Composite: getOwningSymbol returns the table, view or package
			/// that owns the field table, which is how dependency lists turn column references into
			/// their owners.
			/// </summary>
			virtual internal System.String Comment
			{
				get
				{
					return comment;
				}
				
				set
				{
					this.comment = value;
				}
				
			}
			virtual protected internal SymbolTable.Regular Owner
			{
				get
				{
					return owner;
				}
				
			}
			
			override internal System.String RefdSymbolNameString
			{
				get
				{
					return base.ToString();
				}
				
			}
			
			private System.String comment;
			private SymbolTable.Regular owner;
			
			internal SchemaCompositeObjectField(SymbolTable.Regular table, Identifier id, int status):base(id, status)
			{
				comment = null;
				owner = table;
			}
			
			public virtual Symbol getOwningSymbol()
			{
				return Owner.SymbolTableOwner;
			}

			internal override void postToModel()
			{
			}
		}
		
		/// <summary> TABLE COLUMN: 
		/// </summary>
		internal class TableColumn:SchemaCompositeObjectField, Column
		{
			/// <summary>
			/// SQL data type; postColumnToModel and ToString both dereference it, so it must be set
			/// before either runs.
			/// </summary>
			virtual internal SqlDataType DataType
			{
				get
				{
					return dataType;
				}
				
				set
				{
					this.dataType = value;
				}
				
			}
			virtual internal SqlExpression DefaultExpr
			{
				get
				{
					return defaultExpr;
				}
				
				set
				{
					this.defaultExpr = value;
				}
				
			}
			virtual internal string DefaultExprString
			{
				get
				{
					return defaultExprString;
				}
				
				set
				{
					this.defaultExprString = value;
				}
				
			}
			virtual internal IColumn IColumn
			{
				get
				{
					return iColumn;
				}
				
				set
				{
					this.iColumn = value;
				}
				
			}
			/// <summary>
			/// Symbols this column depends on, rebuilt by
			/// Table.findDependencyBaseSymbolsForColumns.
			/// </summary>
			virtual internal System.Collections.ArrayList ColumnDependencyBaseSymbols
			{
				get
				{
					return bases;
				}
				
			}
			virtual internal Symbol.Table OwningTable
			{
				get
				{
					return (Symbol.Table) (object)Owner.SymbolTableOwner;
				}
				
			}
			
			private System.Collections.ArrayList bases;
			private SqlDataType dataType;
			/// <summary>
			/// When true, postColumnToModel marks the model column as an identity column.
			/// </summary>
			internal bool Identity;
			private System.String defaultExprString;
			private SqlExpression defaultExpr;
			private IColumn iColumn;
			
			internal TableColumn(SymbolTable.Regular table, Identifier id, int status):base(table, id, status)
			{
				dataType = null;
				defaultExpr = null;
				defaultExprString = null;
				bases = new System.Collections.ArrayList(10);
				iColumn = null;
			}
			
			internal override void findDependencyBaseSymbolsForSymbol()
			{
				return ;
			}
			
			/// <summary>
			/// Prints the column name, the count and each base's reference name, for example "C1
			/// (2): T1 T2".
			/// </summary>
			internal virtual string dumpColumnDependencyBaseSymbols()
			{
				System.String str = base.ToString() + " (" + ColumnDependencyBaseSymbols.Count + "):";
				if (ColumnDependencyBaseSymbols.Count > 0)
				{
					for (int j = 0; j < ColumnDependencyBaseSymbols.Count; j++)
						str = str + " " + ((Symbol) ColumnDependencyBaseSymbols[j]).RefdSymbolNameString;
				}
				return str;
			}
			
			/// <summary>
			/// Returns early if the table already has a column under this key, leaving this
			/// symbol's IColumn unset. A new column starts nullable; the table posts its column
			/// nullable constraints only after all columns. Default text maps case-insensitively:
			/// none gives 8, SYSDATE 0, USER 5, UID 1 and NULL 9. An empty string gives 7 and any
			/// other text gives 6, and for those two the text is also stored as DefaultValue.
			/// </summary>
			internal virtual void  postColumnToModel(ITable iTable, IDatabase iDatabase)
			{
				if (iTable.containsColumn(this.Identifier.IdentifierKey))
				{
					return ;
				}
				
				IColumn iColumn = iTable.addColumn(this.Identifier.IdentifierKeyForModel);
				
				IColumn = iColumn;
				iColumn.setAsNullable();
				
				iColumn.NativeDataType = DataType.getINativeDataType(iDatabase);
				if (Identity)
					iColumn.setAsIdentity();
				
				if (DefaultExprString == null)
				{
					iColumn.DefaultValueType = 8;
				}
				else if (DefaultExprString.ToUpper().Equals("SYSDATE".ToUpper()))
				{
					iColumn.DefaultValueType = 0;
				}
				else if (DefaultExprString.ToUpper().Equals("USER".ToUpper()))
				{
					iColumn.DefaultValueType = 5;
				}
				else if (DefaultExprString.ToUpper().Equals("UID".ToUpper()))
				{
					iColumn.DefaultValueType = 1;
				}
				else if (DefaultExprString.ToUpper().Equals("NULL".ToUpper()))
				{
					iColumn.DefaultValueType = 9;
				}
				else
				{
					if (DefaultExprString.ToUpper().Equals("".ToUpper()))
						iColumn.DefaultValueType = 7;
					else
						iColumn.DefaultValueType = 6;
					
					iColumn.DefaultValue = DefaultExprString;
				}
				
				if (Comment != null && !Comment.Equals(""))
					iColumn.setComment(ParserInfo.filterConsecutiveSingleQuotes(Comment));
			}
			
			/// <summary>
			/// Uses the same branch order as postColumnToModel, so the label printed matches the
			/// default type posted: "sysdate" prints CURRENT_DATE_VALUE and "'abc'" prints
			/// EXPRESSION_VALUE ('abc').
			/// </summary>
			public override System.String ToString()
			{
				System.String str = base.ToString() + " " + DataType.ToString() + " setAsNullable ";
				
				if (DefaultExprString == null)
				{
					str += "NO_DEFAULT_VALUE";
				}
				else if (DefaultExprString.ToUpper().Equals("SYSDATE".ToUpper()))
				{
					str += "CURRENT_DATE_VALUE";
				}
				else if (DefaultExprString.ToUpper().Equals("USER".ToUpper()))
				{
					str += "CURRENT_USER_VALUE";
				}
				else if (DefaultExprString.ToUpper().Equals("UID".ToUpper()))
				{
					str += "CURRENT_ID";
				}
				else if (DefaultExprString.ToUpper().Equals("NULL".ToUpper()))
				{
					str += "NULL_VALUE";
				}
				else
				{
					if (DefaultExprString.ToUpper().Equals("".ToUpper()))
						str += "LITERAL_VALUE";
					else
						str += "EXPRESSION_VALUE";
					str = str + " (" + DefaultExprString + ")";
				}
				
				if (Comment != null && !Comment.Equals(""))
					str = str + " Comment: " + ParserInfo.filterConsecutiveSingleQuotes(Comment);
				return str;
			}

			internal override void postToModel()
			{
			}
		}
		
		/// <summary> VIEW COLUMN: 
		/// </summary>
		internal class ViewColumn:SchemaCompositeObjectField, Column
		{
			/// <summary>
			/// Model view column set by postColumnToModel; view columns posted later read it when
			/// they depend on this column.
			/// </summary>
			virtual internal IViewColumn IViewColumn
			{
				get
				{
					return iViewColumn;
				}
				
				set
				{
					this.iViewColumn = value;
				}
				
			}
			virtual internal System.String ColumnExprString
			{
				get
				{
					return columnExprString;
				}
				
				set
				{
					this.columnExprString = value;
				}
				
			}
			virtual internal System.Collections.ArrayList ColumnDependencyBaseSymbols
			{
				get
				{
					return bases;
				}
				
			}
			/// <summary>
			/// Fixed at construction; nothing in this file changes it.
			/// </summary>
			virtual internal bool HasNoAlias
			{
				get
				{
					return hasNoAlias;
				}
				
			}
			virtual internal Symbol.View OwningView
			{
				get
				{
					return (Symbol.View) (object)Owner.SymbolTableOwner;
				}
				
			}
			
			private System.Collections.ArrayList bases;
			private IViewColumn iViewColumn;
			
			private System.String columnExprString;
			
			private bool hasNoAlias;
			
			internal ViewColumn(SymbolTable.Regular view, Identifier id, int status, bool hasNoAlias):base(view, id, status)
			{
				bases = new System.Collections.ArrayList(10);
				iViewColumn = null;
				columnExprString = null;
				this.hasNoAlias = hasNoAlias;
			}
			
			internal override void  findDependencyBaseSymbolsForSymbol()
			{
				return ;
			}
			
			internal virtual System.String dumpColumnDependencyBaseSymbols()
			{
				System.String str = base.ToString() + " (" + ColumnDependencyBaseSymbols.Count + "):";
				if (ColumnDependencyBaseSymbols.Count > 0)
				{
					for (int j = 0; j < ColumnDependencyBaseSymbols.Count; j++)
						str = str + " " + ((Symbol) ColumnDependencyBaseSymbols[j]).RefdSymbolNameString;
				}
				return str;
			}
			
			/// <summary>
			/// Reuses or adds the model column and marks it derived from select item text, or from
			/// "" when there is none. For each dependency, a TableSource is unwrapped and named by
			/// itself, a table column by its table's identifier and a view column by its view's. If
			/// column C depends on column A of table T, it adds depending columns under T's model
			/// key holding A's IColumn, which is null unless T was posted first.
			/// </summary>
			internal virtual void  postColumnToModel(IView iView, Subquery.SelectItem selectItemAtIndexI)
			{
				if (iView.containsColumn(this.Identifier.IdentifierKey))
					iViewColumn = (IViewColumn) iView.getColumn(this.Identifier.IdentifierKey);
				else
					iViewColumn = (IViewColumn) iView.addColumn(this.Identifier.IdentifierKeyForModel);
				
				if (selectItemAtIndexI != null)
					((IColumn) iViewColumn).setDerived(true, ParserInfo.handleCRandLF(selectItemAtIndexI.SelectItemExpressionString));
				else
					((IColumn) iViewColumn).setDerived(true, "");
				
				IViewColumn = iViewColumn;
				if (Comment != null && !Comment.Equals(""))
					iViewColumn.setComment(ParserInfo.filterConsecutiveSingleQuotes(Comment));
				
				for (int iViewDepCol = 0; iViewDepCol < ColumnDependencyBaseSymbols.Count; iViewDepCol++)
				{
					Identifier depBaseIdentifier = null;
					Symbol depBaseSymbol = (Symbol) ColumnDependencyBaseSymbols[iViewDepCol];
					if (depBaseSymbol is Symbol.TableSource)
					{
						depBaseIdentifier = depBaseSymbol.Identifier;
						depBaseSymbol = ((Symbol.TableSource) depBaseSymbol).TableSourceSymbol;
					}
					else if (depBaseSymbol is Symbol.TableColumn)
						depBaseIdentifier = ((Symbol.TableColumn) depBaseSymbol).OwningTable.Identifier;
					else if (depBaseSymbol is Symbol.ViewColumn)
						depBaseIdentifier = ((Symbol.ViewColumn) depBaseSymbol).OwningView.Identifier;
					
					if (depBaseSymbol is Symbol.TableColumn)
					{
						Symbol.TableColumn tableCol = (Symbol.TableColumn) depBaseSymbol;
						iViewColumn.addDependingColumns(depBaseIdentifier.IdentifierKeyForModel,
							new IColumn[]{tableCol.IColumn});
					}
					else if (depBaseSymbol is Symbol.ViewColumn)
					{
						Symbol.ViewColumn viewCol = (Symbol.ViewColumn) depBaseSymbol;
						iViewColumn.addDependingColumns(depBaseIdentifier.IdentifierKeyForModel,
							new IColumn[]{viewCol.IViewColumn});
					}
				}
			}
			
			/// <summary>
			/// Indents detail lines with numOfTabs + 1 tabs; numOfTabs 2 gives three tabs.
			/// </summary>
			public virtual System.String toString(Subquery.SelectItem selectItemAtIndexI, int numOfTabs)
			{
				System.String str = "View Column: " + base.ToString() + "\n";
				for (int iTab = 0; iTab <= numOfTabs; iTab++)
					str += "\t";
				if (selectItemAtIndexI != null)
					str = str + "Derived: true (" +
						ParserInfo.handleCRandLF(selectItemAtIndexI.SelectItemExpressionString) + ")" + "\n";
				else
					str += "Derived: true (selected item unknown)\n";
				
				if (Comment != null && !Comment.Equals(""))
				{
					for (int iTab = 0; iTab <= numOfTabs; iTab++)
						str += "\t";
					str = str + "Comment: " + ParserInfo.filterConsecutiveSingleQuotes(Comment) + "\n";
				}
				
				if (ColumnDependencyBaseSymbols.Count > 0)
				{
					for (int iTab = 0; iTab <= numOfTabs; iTab++)
						str += "\t";
					str += "DependingColumns:";
					
					for (int i = 0; i < ColumnDependencyBaseSymbols.Count; i++)
					{
						Symbol depBaseSym = (Symbol) ColumnDependencyBaseSymbols[i];
						if (depBaseSym is Symbol.TableColumn)
						{
							Symbol.TableColumn col = (Symbol.TableColumn) depBaseSym;
							str += " " + col.OwningTable.RefdSymbolNameString + "." + col.ToString();
						}
						else if (depBaseSym is Symbol.ViewColumn)
						{
							Symbol.ViewColumn col = (Symbol.ViewColumn) depBaseSym;
							str += " " + col.OwningView.RefdSymbolNameString + "." + col.ToString();
						}
					}
				}
				
				str += "\n";
				return str;
			}

			internal override void postToModel()
			{
			}
		}

		/// <summary> PACKAGE STORE PROCEDURE: member of an oracle package 
		/// </summary>
		internal class PackageStoreProcedure:SchemaCompositeObjectField, PackageMember
		{
			/// <summary>
			/// Next overload with the same name in the package, spliced in by
			/// Package.addPackageMembers and walked by findPackageMemberStoreProcedure.
			/// </summary>
			virtual internal Symbol.PackageStoreProcedure Next
			{
				get
				{
					return next;
				}
				
				set
				{
					this.next = value;
				}
				
			}
			virtual internal System.Collections.ArrayList Parameters
			{
				get
				{
					return parameters;
				}
				
				set
				{
					this.parameters = value;
				}
				
			}
			virtual internal PlSqlDataType ReturnType
			{
				get
				{
					return returnType;
				}
				
				set
				{
					this.returnType = value;
				}
				
			}
			virtual internal string Body
			{
				get
				{
					return body;
				}
				
				set
				{
					this.body = value;
				}
				
			}
			virtual internal string Language
			{
				get
				{
					return this.language;
				}
				
				set
				{
					this.language = value;
				}
				
			}
			virtual internal string OptionalExternalProcedureName
			{
				get
				{
					return optionalExternalProcedureName;
				}
				
				set
				{
					this.optionalExternalProcedureName = value;
				}
				
			}
			virtual internal string LibraryName
			{
				get
				{
					return libraryName;
				}
				
				set
				{
					this.libraryName = value;
				}
				
			}
			
			private System.String body;
			private System.Collections.ArrayList parameters;
			private PlSqlDataType returnType;
			private Symbol.PackageStoreProcedure next;
			private System.String language;
			private System.String optionalExternalProcedureName;
			private System.String libraryName;

			/// <summary>
			/// Language, library and external name are not initialized, so they stay null unless
			/// the parser sets them.
			/// </summary>
			internal PackageStoreProcedure(SymbolTable.Regular package_, Identifier id, int status):base(package_, id, status)
			{
				parameters = null;
				next = null;
				returnType = null;
				body = null;
			}
			
			internal override void findDependencyBaseSymbolsForSymbol()
			{
				return ;
			}
			
			/// <summary>
			/// Signature match used when walking the overload chain: both parameter lists null or
			/// both of equal count, both return types null or equal, and each parameter equal in
			/// position. f(a NUMBER) against f(a NUMBER, b NUMBER) fails on count alone.
			/// </summary>
			public virtual bool Equals(Symbol.PackageStoreProcedure pkgMemSp)
			{
				if (Parameters == null && pkgMemSp.Parameters != null || Parameters != null && pkgMemSp.Parameters == null)
					return false;
				if (Parameters != null && Parameters.Count != pkgMemSp.Parameters.Count)
					return false;
				if (ReturnType == null && pkgMemSp.ReturnType != null || (ReturnType != null && pkgMemSp.ReturnType == null || (ReturnType != null && !ReturnType.Equals((System.Object) pkgMemSp.ReturnType))))
					return false;
				if (Parameters != null)
				{
					for (int i = 0; i < Parameters.Count; i++)
					{
						Symbol.ProcedureParameter param = (Symbol.ProcedureParameter) Parameters[i];
						Symbol.ProcedureParameter pkgMemSpParam = (Symbol.ProcedureParameter) pkgMemSp.Parameters[i];
						if (!param.Equals(pkgMemSpParam))
							return false;
					}
				}
				return true;
			}
			
			internal override void postToModel()
			{
			}
			
			/// <summary>
			/// Type, parameters, body and comment are posted as for a standalone procedure.
			/// Language is copied whenever set, and an external name is built only when both
			/// library and external name are set; language "C" gives "NAME x LIBRARY y", and any
			/// other language stores just the name.
			/// </summary>
			internal virtual void populateToModel(IStoredProcedure iStoredProcedure, IDatabase iDatabase)
			{
				if (ReturnType != null)
				{
					iStoredProcedure.ProcType = "Function";
					iStoredProcedure.NativeDataType = ReturnType.getINativeDataType(iDatabase);
				}
				else
					iStoredProcedure.ProcType = "Procedure";
				
				if (Parameters != null)
				{
					for (int i = 0; i < Parameters.Count; i++)
						((Symbol.ProcedureParameter) Parameters[i]).populateToModel(iStoredProcedure, iDatabase);
				}
				
				if (Body != null)
					iStoredProcedure.ActionBody = ParserInfo.handleCRandLF(Body);
				
				if (Comment != null && !Comment.Equals(""))
					iStoredProcedure.setComment(ParserInfo.filterConsecutiveSingleQuotes(Comment));

				if (Language != null)
					iStoredProcedure.Language = Language;
				if (LibraryName != null && OptionalExternalProcedureName != null)
				{
					iStoredProcedure.Language = Language;
					if (iStoredProcedure.Language == "C")
						iStoredProcedure.ExternalName = "NAME " + OptionalExternalProcedureName + " LIBRARY " + LibraryName;
					else
						iStoredProcedure.ExternalName = OptionalExternalProcedureName;
				}
			}
			
			/// <summary>
			/// Header detail lines get numOfTabs tabs and each parameter line gets numOfTabs + 1.
			/// </summary>
			public virtual System.String toString(int numOfTabs)
			{
				System.String str = "Packaged Store Procedure: " + base.ToString() + "\n";
				if (ReturnType != null)
				{
					for (int i = 0; i < numOfTabs; i++)
						str += "\t";
					str = str + "function returning: " + ReturnType.ToString() + "\n";
				}
				
				if (Parameters != null && Parameters.Count > 0)
				{
					for (int i = 0; i < numOfTabs; i++)
						str += "\t";
					str = str + "Input Parameters : (" + Parameters.Count + ")\n";

					for (int i = 0; i < Parameters.Count; i++)
					{
						for (int j = 0; j <= numOfTabs; j++)
							str += "\t";
						str = str + ((Symbol.ProcedureParameter) Parameters[i]).ToString() + "\n";
					}
				}
				
				if (Body != null)
				{
					for (int i = 0; i < numOfTabs; i++)
						str += "\t";
					str = str + "Body: " + ParserInfo.handleCRandLF(Body) + "\n";
				}
				
				if (Comment != null && !Comment.Equals(""))
				{
					for (int i = 0; i < numOfTabs; i++)
						str += "\t";
					str = str + "Comment: " + ParserInfo.filterConsecutiveSingleQuotes(Comment) + "\n";
				}
				return str;
			}
		}
		
		/// <summary> PACKAGE DATA: which is a global variable 
		/// </summary>
		internal class PackageData:SchemaCompositeObjectField, PackageMember
		{
			/// <summary>
			/// Data type given at construction; package data has no dependencies and is never
			/// posted as a stored procedure.
			/// </summary>
			virtual internal SqlDataType ColumnDataType
			{
				get
				{
					return columnDataType;
				}
				
			}
			
			private SqlDataType columnDataType;
			
			internal PackageData(SymbolTable.Regular package_, Identifier id, int status, SqlDataType columnDataType):base(package_, id, status)
			{
				this.columnDataType = columnDataType;
			}
			
			internal override void findDependencyBaseSymbolsForSymbol()
			{
				return ;
			}

			internal override void postToModel()
			{
			}
		}
		
		/* ------------------------------------------------------------
		/ PROCEDURE PARAMETER 
		/ ------------------------------------------------------------
		/ ------------------------------------------------------------ */
		internal class ProcedureParameter:Symbol
		{
			/// <summary>
			/// Parameter type; Equals, populateToModel and ToString all dereference it, so it must
			/// not be null.
			/// </summary>
			virtual internal PlSqlDataType DataType
			{
				get
				{
					return dataType;
				}
				
			}
			virtual internal string ParameterDefaultValue
			{
				get
				{
					return parameterDefaultValue;
				}
				
			}
			
			override internal System.String RefdSymbolNameString
			{
				get
				{
					return base.ToString();
				}
				
			}
			
			private PlSqlDataType dataType;
			private Symbol.ProcedureParameter.Mode mode;
			private System.String parameterDefaultValue;
			
			internal ProcedureParameter(Identifier id, int status, PlSqlDataType dataType, Symbol.ProcedureParameter.Mode mode, System.String defaultValue):base(id, status)
			{
				this.mode = mode;
				this.dataType = dataType;
				this.parameterDefaultValue = defaultValue;
			}
			
			/// <summary>
			/// Each Mode class compares equal to any instance of its own class and posts its own
			/// direction code: IN 0, OUT 1, IN OUT 2.
			/// </summary>
			internal class In:Symbol.ProcedureParameter.Mode
			{
				public virtual bool Equals(Symbol.ProcedureParameter.Mode mode)
				{
					return mode is Symbol.ProcedureParameter.In;
				}
				
				public virtual void populateToModel(IStoredProcedureParameter iStoredProcedureParameter)
				{
					iStoredProcedureParameter.ParameterDirectionType = 0;
				}
				
				public virtual System.String ToString()
				{
					return "IN";
				}
			}
			
			internal class Out:Symbol.ProcedureParameter.Mode
			{
				public virtual bool Equals(Symbol.ProcedureParameter.Mode mode)
				{
					return mode is Symbol.ProcedureParameter.Out;
				}
				
				public virtual void populateToModel(IStoredProcedureParameter iStoredProcedureParameter)
				{
					iStoredProcedureParameter.ParameterDirectionType = 1;
				}
				
				public virtual System.String ToString()
				{
					return "OUT";
				}
			}
			
			internal class InOut:Symbol.ProcedureParameter.Mode
			{
				public virtual bool Equals(Symbol.ProcedureParameter.Mode mode)
				{
					return mode is Symbol.ProcedureParameter.InOut;
				}
				
				public virtual void populateToModel(IStoredProcedureParameter iStoredProcedureParameter)
				{
					iStoredProcedureParameter.ParameterDirectionType = 2;
				}
				
				public virtual System.String ToString()
				{
					return "IN OUT";
				}
			}
			
			/// <summary>
			/// Strategy for a parameter's direction: equality by kind, posting of the direction
			/// code and display text.
			/// </summary>
			internal interface Mode
			{
				void  populateToModel(IStoredProcedureParameter iStoredProcedureParameter);
				
				bool Equals(Symbol.ProcedureParameter.Mode mode);
				
				string ToString();
			}
			
			internal virtual Symbol.ProcedureParameter.Mode getMode()
			{
				return mode;
			}
			
			/// <summary>
			/// Identifier, data type and mode must all match; PackageStoreProcedure.Equals calls
			/// this for each parameter position.
			/// </summary>
			public virtual bool Equals(Symbol.ProcedureParameter parameter)
			{
				return this.Identifier.Equals(parameter.Identifier) && this.DataType.Equals(parameter.DataType) &&
					getMode().Equals(parameter.getMode());
			}
			

			internal override void findDependencyBaseSymbolsForSymbol()
			{
				return ;
			}

			internal override void postToModel()
			{
			}
			
			/// <summary>
			/// Adds the parameter under IdentifierKeyForModel, sets direction and native type, and
			/// when a default exists posts it as value type 7 with the text as InitValue.
			/// </summary>
			internal virtual void populateToModel(IStoredProcedure iStoredProcedure, IDatabase iDatabase)
			{
				IStoredProcedureParameter iStoredProcedureParameter =
					iStoredProcedure.addStoredProcedureParameter(this.Identifier.IdentifierKeyForModel);
				
				getMode().populateToModel(iStoredProcedureParameter);
				
				iStoredProcedureParameter.NativeDataType = DataType.getINativeDataType(iDatabase);
				
				if (ParameterDefaultValue != null)
				{
					iStoredProcedureParameter.DefaultValueType = 7;
					iStoredProcedureParameter.InitValue = ParameterDefaultValue;
				}
			}
			
			public override System.String ToString()
			{
				System.String str = base.ToString() + " " + getMode().ToString() + " " + DataType.ToString();
				
				if (ParameterDefaultValue != null)
					str = str + " " + ParameterDefaultValue + "(LITERAL_VALUE)";
				
				return str;
			}
		}
		
		/* *----------------------------------------------------------
		/* DEPENDENT FROM-ITEM
		/* *----------------------------------------------------------
		/* *---------------------------------------------------------- */
		internal class FromItem:Symbol
		{
			/// <summary>
			/// Expression this FROM item was built from, kept with the item.
			/// </summary>
			virtual internal SqlExpression FromItemExpression
			{
				get
				{
					return fromItemExpression;
				}
				
			}
			virtual internal SymbolTable.From FromItemOwner
			{
				get
				{
					return fromItemOwner;
				}
				
			}
			
			override internal System.String RefdSymbolNameString
			{
				get
				{
					return base.ToString();
				}
				
			}
			
			private SymbolTable.From fromItemOwner;
			private SqlExpression fromItemExpression;
			
			internal FromItem(SymbolTable.From fromSymbolTable, Identifier fromItemId, int status, SqlExpression e):base(fromItemId, status)
			{
				fromItemExpression = e;
				fromItemOwner = fromSymbolTable;
			}
			
			/// <summary>
			/// Uses the list count before adding as the index, so the first item gets 0 and the
			/// second 1; the item is appended to FromItems and entered by name in the same table.
			/// </summary>
			internal virtual void  addToFromSymbolTable(SymbolTable.From fromSymbolTable)
			{
				setIndex(fromSymbolTable.FromItems.Count);
				fromSymbolTable.FromItems.Add(this);
				fromSymbolTable.put(this.Identifier, this);
			}

			internal override void  findDependencyBaseSymbolsForSymbol()
			{
				return ;
			}

			internal override void postToModel()
			{
			}
		}
		
		/* *----------------------------------------------------------
		/* DEPENDENT SELECT-ITEM IDENTIFIERS:
		/* *----------------------------------------------------------
		/* *---------------------------------------------------------- */
		internal class SelectItem:Symbol
		{
			/// <summary>
			/// Name under which a select item can be referred to, pointing back at the parsed
			/// Subquery.SelectItem.
			/// </summary>
			override internal System.String RefdSymbolNameString
			{
				get
				{
					return base.ToString();
				}
				
			}
			
			private Subquery.SelectItem selectItem;
			
			internal SelectItem(Identifier selectItemId, int status, Subquery.SelectItem selectItem):base(selectItemId, status)
			{
				this.selectItem = selectItem;
			}
			
			internal virtual Subquery.SelectItem getSelectItem()
			{
				return selectItem;
			}

			internal override void  findDependencyBaseSymbolsForSymbol()
			{
				return ;
			}

			internal override void postToModel(){}
		}
		
		/// <summary> Tables and Views are schema-tabular objects
		/// </summary>
		internal interface SchemaTabular
		{
			/// <summary>
			/// Table and View both return their live column list here.
			/// </summary>
			System.Collections.ArrayList exportColumns();
		}
	}
}
