using System;
using System.Collections;
using System.IO;
using IDatabase = com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.IDatabase;
using ISchema = com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.ISchema;
using ITable = com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.ITable;
using IView = com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.IView;
using IDomain = com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.IDomain;
using IColumn = com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.IColumn;
using ITrigger = com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.ITrigger;
using IStoredProcedure = com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.IStoredProcedure;
using IStoredProcedurePackage = com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.IStoredProcedurePackage;
using INativeDataType = com.rational.rose.dm.core.collaboration.model.core.data.types.definition.INativeDataType;
using LanguageMessageID_Fields = com.rational.rose.dm.core.user.messageID.LanguageMessageID_Fields;

namespace com.rational.rose.dm.core.feature.services.engineering.language.parser.ddl.oracle
{
	/// <summary>
	/// The Oracle DDL parser. A script's CREATE TABLE, CREATE INDEX, ALTER TABLE ... ADD, COMMENT ON,
	/// CREATE VIEW, TRIGGER, PROCEDURE, FUNCTION and PACKAGE [BODY] statements are read into the
	/// symbol tables; the tables with their columns, keys, checks, indexes and triggers, the
	/// procedures and the packages are then posted to a new database of the data model, the views
	/// after them and the foreign keys last, so a key may name a table declared further down. Other
	/// statements are skipped. A syntax error goes to DdlParserInteraction.parseError; if that
	/// returns true the parser goes on with the next statement, otherwise the error is thrown.
	/// </summary>
	internal class DdlParser : IDdlParserOracle
	{
		private const int EOF = 0;
		private const int IDENTIFIER = 1;
		private const int QUOTED_IDENTIFIER = 2;
		private const int NUMBER = 3;
		private const int STRING = 4;
		private const int SYMBOL = 5;

		/// <summary> A token of the script with its kind and its place in the text. </summary>
		private class ScriptToken
		{
			internal Token token;
			internal int kind;
			internal int start;
			internal int end;
		}

		private IDdlParserInteraction ddlParserInteraction;
		private IDatabase database;
		private string text;
		private ArrayList tokens;
		private int pos;
		private ArrayList tables;
		private ArrayList views;

		internal DdlParser()
		{
		}

		/// <summary> A parser for the statements stored with an existing database. </summary>
		internal DdlParser(IDatabase database)
		{
			this.database = database;
		}

		public virtual IDdlParserInteraction DdlParserInteraction
		{
			get
			{
				return ddlParserInteraction;
			}
			set
			{
				ddlParserInteraction = value;
			}
		}

		public virtual IDatabase parseDdlScriptFile(string fileName)
		{
			StreamReader reader = new StreamReader(fileName);
			string script = reader.ReadToEnd();
			reader.Close();

			IDatabase iDatabase = DdlParserInteraction.DataModel.addDatabase();
			iDatabase.DatabaseType = DdlParserInteraction.DatabaseType;
			Errors.DdlParserInteraction = DdlParserInteraction;
			Errors.IdentifyingString = fileName;
			Errors.clearNumOfParseErrorMessage();
			ParserInfo.setParser(this, new Stack(), true);
			try
			{
				string defaultSchemaName = DdlParserInteraction.DefaultSchemaName;
				ParserInfo.makeDefaultDb(iDatabase.getName(), defaultSchemaName != null ? defaultSchemaName : ParserInfo.tempString());
				ParserInfo.DefaultDb.IDatabase = iDatabase;
				tables = new ArrayList(10);
				views = new ArrayList(10);
				tokenize(script);
				while (peek().kind != EOF)
				{
					int statementStart = pos;
					try
					{
						parseStatement();
					}
					catch (ParseException exception)
					{
						if (!DdlParserInteraction.parseError(exception))
							throw;
						pos = statementStart;
						skipStatement();
					}
					DdlParserInteraction.updateStatus(pos * 100 / tokens.Count);
				}
				postToModel(iDatabase);
			}
			finally
			{
				ParserInfo.removeParser();
			}
			return iDatabase;
		}

		/// <summary>
		/// Posts every table, procedure and package, then every view, then every table's foreign
		/// keys. Those of the default schema go into a schema of the database named as
		/// DdlParserInteraction.DefaultSchemaName, or else a new one, made only if there are such.
		/// </summary>
		private void postToModel(IDatabase iDatabase)
		{
			ArrayList schemaObjects = new ArrayList(tables);
			schemaObjects.AddRange(views);
			for (int i = 0; i < schemaObjects.Count; i++)
			{
				Symbol.SchemaObject schemaObject = (Symbol.SchemaObject) schemaObjects[i];
				if (schemaObject.OwningSchema.ISchema == null)
					schemaObject.OwningSchema.ISchema = DdlParserInteraction.DefaultSchemaName != null ? iDatabase.addSchema(DdlParserInteraction.DefaultSchemaName) : iDatabase.addSchema();
				schemaObject.postToModel();
			}
			for (int i = 0; i < tables.Count; i++)
				if (tables[i] is Symbol.Table)
					((Symbol.Table) tables[i]).postTableForeignKeyConstraintToModel();
		}

		private void parseStatement()
		{
			if (isKeyword("CREATE") && isKeyword("TABLE", 1))
			{
				pos += 2;
				parseCreateTable();
			}
			else if (isKeyword("CREATE") && (isKeyword("INDEX", 1) || (isKeyword("UNIQUE", 1) || isKeyword("BITMAP", 1)) && isKeyword("INDEX", 2)))
			{
				pos++;
				bool unique = acceptKeyword("UNIQUE");
				if (!unique)
					acceptKeyword("BITMAP");
				expectKeyword("INDEX");
				parseCreateIndex(unique);
			}
			else if (isKeyword("ALTER") && isKeyword("TABLE", 1))
			{
				pos += 2;
				parseAlterTable();
			}
			else if (isKeyword("COMMENT") && isKeyword("ON", 1))
			{
				pos += 2;
				parseCommentOn();
			}
			else if (isKeyword("CREATE") && isStoredUnit(afterCreate()))
				parseCreateStoredUnit();
			else if (isCreateView())
			{
				Symbol.View view = parseCreateView(null);
				if (view != null)
					views.Add(view);
			}
			else if (isSymbol(";") || isSymbol("/"))
				pos++;
			else
				skipStatement();
		}

		/// <summary>
		/// CREATE TABLE name ( column or table constraint, ... ) [options] ;
		/// </summary>
		private void parseCreateTable()
		{
			int stmtStart = peek().start;
			QualifiedIdentifier.SingleOrTwins tableQid = parseQualifiedIdentifier();
			if (tableQid.findSymbolTable() != null)
			{
				Errors.symbolHasBeenDefinedNLine(tableQid);
				skipStatement();
				return;
			}
			expectSymbol("(");
			int end = findStatementEnd();
			Symbol.Table table = tableQid.createSymbolTable(text.Substring(stmtStart, end - stmtStart));
			do
			{
				if (isKeyword("CONSTRAINT") || isKeyword("PRIMARY") || isKeyword("UNIQUE") || isKeyword("FOREIGN") || isKeyword("CHECK"))
					parseTableConstraint(table);
				else
					parseColumn(table);
			}
			while (acceptSymbol(","));
			expectSymbol(")");
			parseTableOptions(table);
			tables.Add(table);
		}

		/// <summary>
		/// name datatype [DEFAULT expr] [IDENTITY [(seed, increment)]] [column constraints]
		/// </summary>
		private void parseColumn(Symbol.Table table)
		{
			QualifiedIdentifier.Single columnQid = new QualifiedIdentifier.Single(parseIdentifier());
			if (table.SymbolTable.containsKey(columnQid.get1stIdentifier()))
				throw new ParseException(columnQid.get1stIdentifier().getIdentifier(), LanguageMessageID_Fields.LTS_COLUMN_ALREADY_EXISTS, new string[]{columnQid.get1stIdentifier().IdentifierImage, table.Identifier.IdentifierImage});
			Symbol.TableColumn column = columnQid.createSymbolTableColumn(table);
			column.DataType = parseDataType();
			while (true)
			{
				if (acceptKeyword("DEFAULT"))
					column.DefaultExprString = parseExpressionText();
				else if (acceptKeyword("IDENTITY"))
				{
					column.Identity = true;
					if (isSymbol("("))
						parseParenthesizedText();
				}
				else if (isKeyword("CONSTRAINT") || isKeyword("NOT") || isKeyword("NULL") || isKeyword("PRIMARY") || isKeyword("UNIQUE") || isKeyword("REFERENCES") || isKeyword("CHECK"))
					parseColumnConstraint(table, column);
				else
					break;
			}
		}

		private void parseColumnConstraint(Symbol.Table table, Symbol.TableColumn column)
		{
			Identifier id = parseConstraintName();
			ArrayList columns = new ArrayList();
			columns.Add(column);
			Constraint_ constraint;
			if (acceptKeyword("NOT"))
			{
				expectKeyword("NULL");
				constraint = new Constraint_.TableColumn.Nullable(id, column, false);
				table.ConstraintTableColumnNullables.Add(constraint);
			}
			else if (acceptKeyword("NULL"))
			{
				constraint = new Constraint_.TableColumn.Nullable(id, column, true);
				table.ConstraintTableColumnNullables.Add(constraint);
			}
			else if (acceptKeyword("PRIMARY"))
			{
				expectKeyword("KEY");
				constraint = new Constraint_.Table.PrimaryKey(id, columns);
				table.ConstraintPrimaryKey = (Constraint_.Table.PrimaryKey) constraint;
			}
			else if (acceptKeyword("UNIQUE"))
			{
				constraint = new Constraint_.Table.Unique(id, columns);
				table.ConstraintUniqueKeys.Add(constraint);
			}
			else if (isKeyword("REFERENCES"))
			{
				constraint = parseReferences(id, columns);
				table.ConstraintForeignKeys.Add(constraint);
			}
			else
			{
				expectKeyword("CHECK");
				constraint = new Constraint_.Table.Check.Column(id, column, parseParenthesizedText());
				table.ConstraintCheckConditions.Add(constraint);
			}
			parseConstraintState(constraint);
		}

		/// <summary>
		/// [CONSTRAINT name] PRIMARY KEY (cols) | UNIQUE (cols) | FOREIGN KEY (cols) REFERENCES ...
		/// | CHECK (condition)
		/// </summary>
		private void parseTableConstraint(Symbol.Table table)
		{
			Identifier id = parseConstraintName();
			Constraint_ constraint;
			if (acceptKeyword("PRIMARY"))
			{
				expectKeyword("KEY");
				constraint = new Constraint_.Table.PrimaryKey(id, parseColumnList(table));
				table.ConstraintPrimaryKey = (Constraint_.Table.PrimaryKey) constraint;
			}
			else if (acceptKeyword("UNIQUE"))
			{
				constraint = new Constraint_.Table.Unique(id, parseColumnList(table));
				table.ConstraintUniqueKeys.Add(constraint);
			}
			else if (acceptKeyword("FOREIGN"))
			{
				expectKeyword("KEY");
				constraint = parseReferences(id, parseColumnList(table));
				table.ConstraintForeignKeys.Add(constraint);
			}
			else
			{
				expectKeyword("CHECK");
				constraint = new Constraint_.Table.Check(id, parseParenthesizedText());
				table.ConstraintCheckConditions.Add(constraint);
			}
			parseConstraintState(constraint);
		}

		/// <summary>
		/// REFERENCES table [(cols)] [ON DELETE CASCADE | ON DELETE SET NULL]; without a column
		/// list the key refers to the primary key of the parent table.
		/// </summary>
		private Constraint_.Table.ForeignKey parseReferences(Identifier id, ArrayList columns)
		{
			expectKeyword("REFERENCES");
			QualifiedIdentifier.SingleOrTwins refdTableQid = parseQualifiedIdentifier();
			ArrayList refdColumnIds = new ArrayList();
			if (acceptSymbol("("))
			{
				do
					refdColumnIds.Add(new QualifiedIdentifier.Single(parseIdentifier()));
				while (acceptSymbol(","));
				expectSymbol(")");
			}
			else
			{
				Symbol.Table refdTable = refdTableQid.findSymbolTable();
				if (refdTable != null && refdTable.ConstraintPrimaryKey != null)
					for (int i = 0; i < refdTable.ConstraintPrimaryKey.Columns.Count; i++)
						refdColumnIds.Add(new QualifiedIdentifier.Single(((Symbol.TableColumn) refdTable.ConstraintPrimaryKey.Columns[i]).Identifier));
			}
			bool onDeleteCascade = false;
			if (acceptKeyword("ON"))
			{
				expectKeyword("DELETE");
				if (acceptKeyword("SET"))
					expectKeyword("NULL");
				else
				{
					expectKeyword("CASCADE");
					onDeleteCascade = true;
				}
			}
			return new Constraint_.Table.ForeignKey(id, columns, refdTableQid, refdColumnIds, onDeleteCascade);
		}

		/// <summary>
		/// [NOT] DEFERRABLE, INITIALLY IMMEDIATE|DEFERRED, and the states the model keeps no trace
		/// of (ENABLE, DISABLE, VALIDATE, NOVALIDATE, RELY, NORELY, USING INDEX ...).
		/// </summary>
		private void parseConstraintState(Constraint_ constraint)
		{
			while (true)
			{
				if (isKeyword("NOT") && isKeyword("DEFERRABLE", 1))
				{
					pos += 2;
					constraint.Deferrable = false;
				}
				else if (acceptKeyword("DEFERRABLE"))
					constraint.Deferrable = true;
				else if (acceptKeyword("INITIALLY"))
				{
					if (acceptKeyword("DEFERRED"))
						constraint.InitiallyImmediate = false;
					else
					{
						expectKeyword("IMMEDIATE");
						constraint.InitiallyImmediate = true;
					}
				}
				else if (acceptKeyword("ENABLE") || acceptKeyword("DISABLE") || acceptKeyword("VALIDATE") || acceptKeyword("NOVALIDATE") || acceptKeyword("RELY") || acceptKeyword("NORELY"))
				{
				}
				else if (acceptKeyword("USING"))
				{
					expectKeyword("INDEX");
					skipClause();
				}
				else
					break;
			}
		}

		private Identifier parseConstraintName()
		{
			if (acceptKeyword("CONSTRAINT"))
				return parseIdentifier();
			return new Identifier(ParserInfo.makeToken(ParserInfo.generateSysCnQid()));
		}

		private ArrayList parseColumnList(Symbol.Table table)
		{
			ArrayList columns = new ArrayList();
			expectSymbol("(");
			do
			{
				Identifier id = parseIdentifier();
				Symbol.TableColumn column = table.SymbolTable.get_Renamed(id) as Symbol.TableColumn;
				if (column == null)
					throw new ParseException(id.getIdentifier(), LanguageMessageID_Fields.LTS_RE_INVALID_COLUMNS_INDEX, new string[]{id.IdentifierImage, table.Identifier.IdentifierImage});
				columns.Add(column);
			}
			while (acceptSymbol(","));
			expectSymbol(")");
			return columns;
		}

		/// <summary>
		/// TABLESPACE name is kept; other physical attributes are passed over.
		/// </summary>
		private void parseTableOptions(Symbol.Table table)
		{
			while (!isStatementEnd(peek()) && !isSymbol("/"))
			{
				if (acceptKeyword("TABLESPACE"))
					table.TableSpaceQid = new QualifiedIdentifier.Single(parseIdentifier());
				else if (isSymbol("("))
					parseParenthesizedText();
				else
					pos++;
			}
		}

		/// <summary>
		/// CREATE [UNIQUE | BITMAP] INDEX name ON table (column [ASC | DESC], ...) [options] ; the
		/// index is handed to its table, which posts it with itself.
		/// </summary>
		private void parseCreateIndex(bool unique)
		{
			int stmtStart = ((ScriptToken) tokens[pos - 2]).start;
			QualifiedIdentifier.SingleOrTwins indexQid = parseQualifiedIdentifier();
			if (indexQid.findSymbolIndex() != null)
			{
				Errors.symbolHasBeenDefinedNLine(indexQid);
				skipStatement();
				return;
			}
			expectKeyword("ON");
			QualifiedIdentifier.SingleOrTwins tableQid = parseQualifiedIdentifier();
			if (tableQid.findSymbolTable() == null)
				throw new UnresolvedTableReferenceException(tableQid.get1stIdentifier().getIdentifier(), tableQid.ToString());
			Symbol.Index index = indexQid.createSymbolIndex(text.Substring(stmtStart, findStatementEnd() - stmtStart));
			index.Uniqueness = unique;
			index.IndexTable = tableQid;
			expectSymbol("(");
			do
			{
				index.addIndexColumn(new QualifiedIdentifier.Single(parseIdentifier()));
				if (!acceptKeyword("ASC"))
					acceptKeyword("DESC");
			}
			while (acceptSymbol(","));
			expectSymbol(")");
			while (!isStatementEnd(peek()) && !isSymbol("/"))
			{
				if (acceptKeyword("TABLESPACE"))
					index.IndexTableSpace = new QualifiedIdentifier.Single(parseIdentifier());
				else if (isSymbol("("))
					parseParenthesizedText();
				else
					pos++;
			}
			index.Status = Symbol.SYMBOL_VALID;
			index.postToModel();
		}

		/// <summary>
		/// ALTER TABLE name ADD [(] constraint [, constraint ...] [)] ; other alterations are
		/// skipped.
		/// </summary>
		private void parseAlterTable()
		{
			QualifiedIdentifier.SingleOrTwins tableQid = parseQualifiedIdentifier();
			if (!isKeyword("ADD"))
			{
				skipStatement();
				return;
			}
			Symbol.Table table = tableQid.findSymbolTable();
			if (table == null)
				throw new UnresolvedTableReferenceException(tableQid.get1stIdentifier().getIdentifier(), tableQid.ToString());
			pos++;
			bool parenthesized = acceptSymbol("(");
			do
			{
				if (isKeyword("CONSTRAINT") || isKeyword("PRIMARY") || isKeyword("UNIQUE") || isKeyword("FOREIGN") || isKeyword("CHECK"))
					parseTableConstraint(table);
				else
					parseColumn(table);
			}
			while (parenthesized && acceptSymbol(","));
			if (parenthesized)
				expectSymbol(")");
			skipStatement();
		}

		/// <summary>
		/// COMMENT ON TABLE name IS 'text' | COMMENT ON COLUMN table.column IS 'text'
		/// </summary>
		private void parseCommentOn()
		{
			if (acceptKeyword("TABLE"))
			{
				QualifiedIdentifier.SingleOrTwins tableQid = parseQualifiedIdentifier();
				expectKeyword("IS");
				Token comment = expect(STRING);
				Symbol.Table table = tableQid.findSymbolTable();
				if (table == null)
					throw new UnresolvedTableReferenceException(tableQid.get1stIdentifier().getIdentifier(), tableQid.ToString());
				table.Comment = comment.image;
			}
			else if (acceptKeyword("COLUMN"))
			{
				Identifier id0 = parseIdentifier();
				expectSymbol(".");
				Identifier id1 = parseIdentifier();
				QualifiedIdentifier.SingleOrTwins tableQid = new QualifiedIdentifier.Single(id0);
				Identifier columnId = id1;
				if (acceptSymbol("."))
				{
					tableQid = new QualifiedIdentifier.Twins(id0, id1);
					columnId = parseIdentifier();
				}
				expectKeyword("IS");
				Token comment = expect(STRING);
				Symbol.Table table = tableQid.findSymbolTable();
				if (table == null)
					throw new UnresolvedTableReferenceException(tableQid.get1stIdentifier().getIdentifier(), tableQid.ToString());
				Symbol.TableColumn column = table.SymbolTable.get_Renamed(columnId) as Symbol.TableColumn;
				if (column == null)
					throw new ParseException(columnId.getIdentifier(), LanguageMessageID_Fields.LTS_RE_INVALID_COLUMNS_INDEX, new string[]{columnId.IdentifierImage, table.Identifier.IdentifierImage});
				column.Comment = comment.image;
			}
			else
				skipStatement();
		}

		/// <summary>
		/// An Oracle data type, kept with its text as written; a name that is not one is a
		/// user-defined type.
		/// </summary>
		private SqlDataType parseDataType()
		{
			ScriptToken first = peek();
			if (first.kind != IDENTIFIER && first.kind != QUOTED_IDENTIFIER)
				throw syntaxError(first);
			string name = first.kind == IDENTIFIER ? first.token.image.ToUpper() : "";
			InternalDataType type = null;
			switch (name)
			{
				case "CHAR":
				case "CHARACTER":
					pos++;
					if (isKeyword("VARYING"))
					{
						pos++;
						type = new InternalDataType.VarCharExpliciteSized(parseSize());
					}
					else
						type = isSymbol("(") ? (InternalDataType) new InternalDataType.CharExplicitSized(parseSize()) : new InternalDataType.xChar();
					break;
				case "NCHAR":
					pos++;
					type = isSymbol("(") ? new InternalDataType.NCharExplicitSized(parseSize()) : new InternalDataType.NChar();
					break;
				case "VARCHAR":
					pos++;
					type = isSymbol("(") ? new InternalDataType.VarCharExpliciteSized(parseSize()) : new InternalDataType.VarChar();
					break;
				case "NVARCHAR":
					pos++;
					type = isSymbol("(") ? new InternalDataType.NVarCharExplicitSized(parseSize()) : new InternalDataType.NVarChar();
					break;
				case "VARCHAR2":
					pos++;
					type = isSymbol("(") ? new InternalDataType.VarChar2ExplicitSized(parseSize()) : new InternalDataType.VarChar2();
					break;
				case "NVARCHAR2":
					pos++;
					type = isSymbol("(") ? new InternalDataType.NVarChar2ExplicitSized(parseSize()) : new InternalDataType.NVarChar2();
					break;
				case "NUMBER":
				case "NUMERIC":
				case "DECIMAL":
				case "DEC":
					pos++;
					if (acceptSymbol("("))
					{
						LiteralNumber precision = new LiteralNumber(expect(NUMBER));
						if (acceptSymbol(","))
						{
							bool negative = acceptSymbol("-");
							LiteralNumber scale = new LiteralNumber(expect(NUMBER));
							if (negative)
								scale.setAsNegative();
							type = new InternalDataType.NumberExplicitPrecisionedAndScaled(precision, scale);
						}
						else
							type = new InternalDataType.NumberExplicitPrecisioned(precision);
						expectSymbol(")");
					}
					else
						type = new InternalDataType.Number();
					break;
				case "INTEGER":
				case "INT":
					pos++;
					type = new InternalDataType.xInteger();
					break;
				case "SMALLINT":
					pos++;
					type = new InternalDataType.SmallInt();
					break;
				case "FLOAT":
					pos++;
					type = isSymbol("(") ? new InternalDataType.FloatExplicitSized(parseSize()) : new InternalDataType.xFloat();
					break;
				case "REAL":
					pos++;
					type = new InternalDataType.xReal();
					break;
				case "DOUBLE":
					pos++;
					expectKeyword("PRECISION");
					type = new InternalDataType.DoublePrecision();
					break;
				case "LONG":
					pos++;
					if (acceptKeyword("RAW"))
						type = new InternalDataType.LongRaw();
					else if (acceptKeyword("VARCHAR"))
						type = isSymbol("(") ? new InternalDataType.LongVarCharExplicitSized(parseSize()) : new InternalDataType.LongVarChar();
					else
						type = new InternalDataType.xLong();
					break;
				case "DATE":
					pos++;
					type = new InternalDataType.xDate();
					break;
				case "RAW":
					pos++;
					type = isSymbol("(") ? new InternalDataType.RawExplicitSized(parseSize()) : new InternalDataType.Raw();
					break;
				case "BLOB":
					pos++;
					type = new InternalDataType.Blob();
					break;
				case "CLOB":
					pos++;
					type = new InternalDataType.Clob();
					break;
				case "NCLOB":
					pos++;
					type = new InternalDataType.Nclob();
					break;
				case "BFILE":
					pos++;
					type = new InternalDataType.Bfile();
					break;
				case "ROWID":
					pos++;
					type = new InternalDataType.RowId();
					break;
				case "MLSLABEL":
					pos++;
					type = new InternalDataType.MlsLabel();
					break;
			}
			if (type != null)
				return new SqlDataType.LanguageDefined(type, text.Substring(first.start, ((ScriptToken) tokens[pos - 1]).end - first.start));
			return new SqlDataType.UserDefined(parseQualifiedIdentifier());
		}

		/// <summary>
		/// ( n [BYTE | CHAR] )
		/// </summary>
		private LiteralNumber parseSize()
		{
			expectSymbol("(");
			LiteralNumber size = new LiteralNumber(expect(NUMBER));
			if (!acceptKeyword("BYTE"))
				acceptKeyword("CHAR");
			expectSymbol(")");
			return size;
		}

		/// <summary>
		/// The text of an expression, up to the next comma, closing parenthesis or column
		/// constraint at the same nesting depth.
		/// </summary>
		private string parseExpressionText()
		{
			int start = peek().start;
			int end = start;
			int depth = 0;
			while (peek().kind != EOF)
			{
				if (depth == 0 && (isSymbol(",") || isSymbol(")") || isSymbol(";") || isKeyword("CONSTRAINT") || isKeyword("NOT") || isKeyword("NULL") && end > start || isKeyword("PRIMARY") || isKeyword("UNIQUE") || isKeyword("REFERENCES") || isKeyword("CHECK")))
					break;
				if (isSymbol("("))
					depth++;
				else if (isSymbol(")"))
					depth--;
				end = peek().end;
				pos++;
			}
			if (end == start)
				throw syntaxError(peek());
			return text.Substring(start, end - start);
		}

		/// <summary>
		/// The text inside a pair of parentheses.
		/// </summary>
		private string parseParenthesizedText()
		{
			expectSymbol("(");
			int start = peek().start;
			int depth = 1;
			while (true)
			{
				ScriptToken t = peek();
				if (t.kind == EOF)
					throw new UnexpectedEOFException(t.token);
				if (isSymbol("("))
					depth++;
				else if (isSymbol(")") && --depth == 0)
				{
					pos++;
					return text.Substring(start, t.start - start).Trim();
				}
				pos++;
			}
		}

		private void skipClause()
		{
			if (isSymbol("("))
				parseParenthesizedText();
			else if (peek().kind == IDENTIFIER || peek().kind == QUOTED_IDENTIFIER)
				parseQualifiedIdentifier();
		}

		private QualifiedIdentifier.SingleOrTwins parseQualifiedIdentifier()
		{
			Identifier id0 = parseIdentifier();
			if (acceptSymbol("."))
				return new QualifiedIdentifier.Twins(id0, parseIdentifier());
			return new QualifiedIdentifier.Single(id0);
		}

		private Identifier parseIdentifier()
		{
			ScriptToken t = peek();
			if (t.kind == IDENTIFIER)
			{
				pos++;
				return new Identifier(t.token);
			}
			if (t.kind == QUOTED_IDENTIFIER)
			{
				pos++;
				return new Identifier.Quoted(t.token);
			}
			throw syntaxError(t);
		}

		/// <summary>
		/// The index of the end of the current statement in the text.
		/// </summary>
		private int findStatementEnd()
		{
			for (int i = pos; i < tokens.Count; i++)
			{
				ScriptToken t = (ScriptToken) tokens[i];
				if (isStatementEnd(t))
					return t.start;
			}
			return text.Length;
		}

		/// <summary>
		/// A semicolon, a line holding only a slash or GO, or the end of the text.
		/// </summary>
		private bool isStatementEnd(ScriptToken t)
		{
			return t.kind == EOF || t.kind == SYMBOL && t.token.image == ";" || isSlashLine(t);
		}

		/// <summary>
		/// Skips to the token after the end of the statement: a semicolon, or for a PL/SQL unit
		/// (procedure, function, package, trigger, type) a line holding only a slash; a line
		/// holding only GO (SQL Server, Sybase) ends either.
		/// </summary>
		private void skipStatement()
		{
			bool plsql = isKeyword("CREATE") && (isStoredUnit(afterCreate()) || isKeywordAt(afterCreate(), "TYPE"));
			while (peek().kind != EOF)
			{
				ScriptToken t = peek();
				pos++;
				if (isSlashLine(t) || !plsql && t.kind == SYMBOL && t.token.image == ";")
					return;
			}
		}

		private bool isSlashLine(ScriptToken t)
		{
			if (!(t.kind == SYMBOL && t.token.image == "/" || t.kind == IDENTIFIER && String.Compare(t.token.image, "GO", true) == 0))
				return false;
			int lineStart = text.LastIndexOf('\n', Math.Max(t.start - 1, 0)) + 1;
			int lineEnd = text.IndexOf('\n', t.end);
			if (lineEnd < 0)
				lineEnd = text.Length;
			return String.Compare(text.Substring(lineStart, lineEnd - lineStart).Trim(), t.token.image, true) == 0;
		}

		private bool isClosingGo(int i)
		{
			ScriptToken t = (ScriptToken) tokens[i];
			return t.kind == IDENTIFIER && String.Compare(t.token.image, "GO", true) == 0 && t.start > 0
				&& Char.IsWhiteSpace(text[t.start - 1]) && text.Substring(t.end).Trim().TrimEnd(';').Trim().Length == 0;
		}

		private ScriptToken peek()
		{
			return (ScriptToken) tokens[Math.Min(pos, tokens.Count - 1)];
		}

		private bool isKeywordAt(int i, string keyword)
		{
			if (i >= tokens.Count)
				return false;
			ScriptToken t = (ScriptToken) tokens[i];
			return t.kind == IDENTIFIER && String.Compare(t.token.image, keyword, true) == 0;
		}

		private bool isKeyword(string keyword)
		{
			return isKeywordAt(pos, keyword);
		}

		private bool isKeyword(string keyword, int ahead)
		{
			return isKeywordAt(pos + ahead, keyword);
		}

		private bool isSymbol(string symbol)
		{
			ScriptToken t = peek();
			return t.kind == SYMBOL && t.token.image == symbol;
		}

		private bool acceptKeyword(string keyword)
		{
			if (!isKeyword(keyword))
				return false;
			pos++;
			return true;
		}

		private bool acceptSymbol(string symbol)
		{
			if (!isSymbol(symbol))
				return false;
			pos++;
			return true;
		}

		private void expectKeyword(string keyword)
		{
			if (!acceptKeyword(keyword))
				throw syntaxError(peek());
		}

		private void expectSymbol(string symbol)
		{
			if (!acceptSymbol(symbol))
				throw syntaxError(peek());
		}

		private Token expect(int kind)
		{
			ScriptToken t = peek();
			if (t.kind != kind)
				throw syntaxError(t);
			pos++;
			return t.token;
		}

		private ParseException syntaxError(ScriptToken t)
		{
			if (t.kind == EOF)
				return new UnexpectedEOFException(t.token);
			return new ParseException(t.token, LanguageMessageID_Fields.LTS_RE_SYNTAX_ERROR, new string[]{t.token.image, t.token.beginLine.ToString(), t.token.beginColumn.ToString()});
		}

		/// <summary>
		/// Splits the script into identifiers (plain or "quoted"), numbers, 'strings' (kept with
		/// their quotes) and symbols; comments (-- and /* */) and white space are dropped. Lines
		/// and columns count from 1.
		/// </summary>
		private void tokenize(string script)
		{
			text = script;
			tokens = new ArrayList();
			pos = 0;
			int i = 0;
			int line = 1;
			int lineStart = 0;
			while (true)
			{
				while (i < text.Length)
				{
					if (text[i] == '\n')
					{
						line++;
						lineStart = i + 1;
						i++;
					}
					else if (Char.IsWhiteSpace(text[i]))
						i++;
					else if (text[i] == '-' && i + 1 < text.Length && text[i + 1] == '-')
					{
						while (i < text.Length && text[i] != '\n')
							i++;
					}
					else if (text[i] == '/' && i + 1 < text.Length && text[i + 1] == '*')
					{
						int close = text.IndexOf("*/", i + 2);
						int stop = close < 0 ? text.Length : close + 2;
						for (; i < stop; i++)
							if (text[i] == '\n')
							{
								line++;
								lineStart = i + 1;
							}
					}
					else
						break;
				}
				ScriptToken t = new ScriptToken();
				t.start = i;
				t.token = new Token();
				t.token.beginLine = line;
				t.token.beginColumn = i - lineStart + 1;
				if (i >= text.Length)
				{
					t.kind = EOF;
					t.end = i;
					t.token.image = "";
					tokens.Add(t);
					return;
				}
				char c = text[i];
				if (Char.IsLetter(c) || c == '_')
				{
					while (i < text.Length && (Char.IsLetterOrDigit(text[i]) || text[i] == '_' || text[i] == '$' || text[i] == '#'))
						i++;
					t.kind = IDENTIFIER;
					t.token.image = text.Substring(t.start, i - t.start);
				}
				else if (c == '"')
				{
					int close = text.IndexOf('"', i + 1);
					i = close < 0 ? text.Length : close + 1;
					t.kind = QUOTED_IDENTIFIER;
					t.token.image = text.Substring(t.start + 1, Math.Max(i - t.start - 2, 0));
				}
				else if (Char.IsDigit(c) || c == '.' && i + 1 < text.Length && Char.IsDigit(text[i + 1]))
				{
					while (i < text.Length && (Char.IsDigit(text[i]) || text[i] == '.'))
						i++;
					if (i < text.Length && (text[i] == 'E' || text[i] == 'e'))
					{
						i++;
						if (i < text.Length && (text[i] == '+' || text[i] == '-'))
							i++;
						while (i < text.Length && Char.IsDigit(text[i]))
							i++;
					}
					t.kind = NUMBER;
					t.token.image = text.Substring(t.start, i - t.start);
				}
				else if (c == '\'')
				{
					i++;
					while (i < text.Length)
					{
						if (text[i] == '\'' && i + 1 < text.Length && text[i + 1] == '\'')
							i += 2;
						else if (text[i] == '\'')
						{
							i++;
							break;
						}
						else
						{
							if (text[i] == '\n')
							{
								line++;
								lineStart = i + 1;
							}
							i++;
						}
					}
					t.kind = STRING;
					t.token.image = text.Substring(t.start, i - t.start);
				}
				else
				{
					string two = i + 1 < text.Length ? text.Substring(i, 2) : "";
					i += (two == "||" || two == "<=" || two == ">=" || two == "<>" || two == "!=" || two == ":=" || two == "=>") ? 2 : 1;
					t.kind = SYMBOL;
					t.token.image = text.Substring(t.start, i - t.start);
				}
				t.end = i;
				tokens.Add(t);
			}
		}

		/// <summary>
		/// A native data type of the given database from its Oracle text, such as "NUMBER(10,2)".
		/// </summary>
		public virtual INativeDataType parseNativeDataType(string type, IDatabase database)
		{
			tokenize(type);
			return parseDataType().getINativeDataType(database);
		}

		/// <summary>
		/// The columns of the table the predicate names; a predicate "column IN (values)" also
		/// gives its values.
		/// </summary>
		public virtual IInvariantCondition parseInvariantConditionForTable(ITable table, string predicate)
		{
			InvariantCondition condition = parseInPredicate(predicate);
			for (int i = 0; i < tokens.Count; i++)
			{
				ScriptToken t = (ScriptToken) tokens[i];
				if (t.kind == IDENTIFIER || t.kind == QUOTED_IDENTIFIER)
				{
					IColumn column = table.getColumn(t.token.image);
					if (column != null)
						condition.addColumn(column);
				}
			}
			return condition;
		}

		public virtual IInvariantCondition parseInvariantConditionForDomain(IDomain domain, string predicate)
		{
			return parseInPredicate(predicate);
		}

		private InvariantCondition parseInPredicate(string predicate)
		{
			tokenize(predicate);
			if ((peek().kind == IDENTIFIER || peek().kind == QUOTED_IDENTIFIER) && isKeyword("IN", 1) && ((ScriptToken) tokens[2]).token.image == "(")
			{
				InPredicate inPredicate = new InPredicate();
				pos = 3;
				do
				{
					ScriptToken t = peek();
					if (t.kind == EOF)
						throw new UnexpectedEOFException(t.token);
					inPredicate.addValue(t.token.image);
					pos++;
				}
				while (acceptSymbol(","));
				expectSymbol(")");
				if (peek().kind == EOF)
					return inPredicate;
			}
			return new InvariantCondition();
		}

		private static readonly string[] QUERY_CLAUSES = {"FROM", "WHERE", "GROUP", "HAVING", "ORDER", "UNION", "INTERSECT", "MINUS", "CONNECT", "START", "WITH"};

		/// <summary>
		/// The query of the view's SQL statement: what follows CREATE VIEW ... AS, or the whole
		/// statement when it is a query.
		/// </summary>
		public virtual string getQuery(IView view)
		{
			tokenize(view.SQLStatement == null ? "" : view.SQLStatement);
			parseViewHead(view.getName(), new ArrayList());
			bool decomposible;
			return parseSubquery(out decomposible).SubQueryString;
		}

		public virtual void loadView(IView view, string sql)
		{
			readView(sql, view.getOwningSchema(), view);
		}

		public virtual IView parseView(string viewText, ISchema schema)
		{
			return readView(viewText, schema, null);
		}

		/// <summary>
		/// Reads a view's statement against the tables and views of the model and posts it to the
		/// given view, in place of its columns and dependencies, or without one to a new view of
		/// the schema.
		/// </summary>
		private IView readView(string sql, ISchema schema, IView view)
		{
			beginDatabaseRun(sql, schema);
			ParserInfo.IViewExistsInModel = view != null;
			try
			{
				Symbol.View symbol = parseCreateView(view == null ? null : view.getName());
				if (view == null)
					return symbol == null ? null : symbol.postViewToModel(true);
				view.removeAllTheColumnsAndImplicitViewDependencies();
				return symbol.postViewToModel(view, true);
			}
			finally
			{
				ParserInfo.IViewExistsInModel = false;
				ParserInfo.removeParser();
			}
		}

		private bool isCreateView()
		{
			int i = afterCreate();
			if (isKeywordAt(i, "NO"))
				i++;
			if (isKeywordAt(i, "FORCE"))
				i++;
			return isKeyword("CREATE") && isKeywordAt(i, "VIEW");
		}

		/// <summary>
		/// [CREATE VIEW ... AS] subquery [WITH CHECK OPTION [CONSTRAINT name] | WITH READ ONLY]: the
		/// view with a column for each select item (or alias), each tied to what it selects. A
		/// statement that is only a query is the query of the named view. A view already defined
		/// is reported and skipped, unless it is the view of the model being read.
		/// </summary>
		private Symbol.View parseCreateView(string viewName)
		{
			int stmtStart = peek().start;
			ArrayList aliases = new ArrayList();
			QualifiedIdentifier.SingleOrTwins viewQid = parseViewHead(viewName, aliases);
			if (!ParserInfo.IViewExistsInModel && viewQid.findSymbolRegular() != null)
			{
				Errors.symbolHasBeenDefinedNLine(viewQid);
				skipStatement();
				return null;
			}
			bool decomposible;
			Subquery subquery = parseSubquery(out decomposible);
			CheckOption checkOption = new CheckOption();
			if (acceptKeyword("WITH"))
			{
				if (acceptKeyword("READ"))
				{
					expectKeyword("ONLY");
					checkOption.setReadOnly();
				}
				else
				{
					expectKeyword("CHECK");
					expectKeyword("OPTION");
					checkOption.setSawCheckOption();
					if (acceptKeyword("CONSTRAINT"))
						checkOption.CheckConstraintQid = new QualifiedIdentifier.Single(parseIdentifier());
				}
			}
			if (!isStatementEnd(peek()))
				throw syntaxError(peek());
			string stmt = text.Substring(stmtStart, ((ScriptToken) tokens[pos - 1]).end - stmtStart);
			Symbol.View view = viewQid.createSymbolView(stmt);
			view.Subquery = subquery;
			view.SubqueryString = stmt;
			view.Distinct = !(subquery is Subquery.All);
			view.Decomposible = decomposible;
			view.SawCheckOption = checkOption.getSawCheckOption();
			view.CheckConstraintQid = checkOption.CheckConstraintQid;
			if (checkOption.isReadOnly())
				view.setCheckOptionReadOnly();
			subquery.expandSelectItemExpressionStar();
			for (int i = 0; i < aliases.Count; i++)
				new QualifiedIdentifier.Single((Identifier) aliases[i]).createSymbolViewColumn(view, false);
			for (int i = 0; aliases.Count == 0 && i < subquery.SelectItems.Count; i++)
				((Subquery.SelectItem) subquery.SelectItems[i]).createSymbolColumns(view);
			view.findDependencyBaseSymbolsForColumns();
			return view;
		}

		/// <summary>
		/// CREATE [OR REPLACE] [[NO] FORCE] VIEW name [(alias, ...)] AS; a statement that starts
		/// otherwise is taken for the query of the view named viewName.
		/// </summary>
		private QualifiedIdentifier.SingleOrTwins parseViewHead(string viewName, ArrayList aliases)
		{
			if (viewName != null && !isKeyword("CREATE"))
				return new QualifiedIdentifier.Single(new Identifier(ParserInfo.makeToken(viewName)));
			parseCreate();
			if (acceptKeyword("NO"))
				expectKeyword("FORCE");
			else
				acceptKeyword("FORCE");
			expectKeyword("VIEW");
			QualifiedIdentifier.SingleOrTwins viewQid = parseQualifiedIdentifier();
			if (acceptSymbol("("))
			{
				do
					aliases.Add(parseIdentifier());
				while (acceptSymbol(","));
				expectSymbol(")");
			}
			expectKeyword("AS");
			return viewQid;
		}

		/// <summary>
		/// SELECT [ALL | DISTINCT | UNIQUE] select item, ... FROM from item, ... [WHERE condition],
		/// and what follows up to the end of the statement or a WITH: GROUP BY, HAVING, ORDER BY and
		/// set operators stay only in the query's text, and leave it not decomposible. A name.*
		/// names a from item by its alias, so it expands to that item's table or view.
		/// </summary>
		private Subquery parseSubquery(out bool decomposible)
		{
			int start = peek().start;
			expectKeyword("SELECT");
			Subquery subquery;
			if (acceptKeyword("DISTINCT"))
				subquery = new Subquery.Distinct();
			else if (acceptKeyword("UNIQUE"))
				subquery = new Subquery.Unique();
			else
			{
				acceptKeyword("ALL");
				subquery = new Subquery.All();
			}
			do
				parseSelectItem(subquery);
			while (acceptSymbol(","));
			expectKeyword("FROM");
			do
				parseFromItem(subquery);
			while (acceptSymbol(","));
			subquery.SearchConditionString = "";
			if (acceptKeyword("WHERE"))
				subquery.SearchConditionString = "WHERE " + parseExpression(findItemEnd(QUERY_CLAUSES)).ExpressionString;
			decomposible = true;
			for (; !isStatementEnd(peek()) && !isKeyword("WITH"); pos++)
				decomposible = false;
			subquery.SubQueryString = text.Substring(start, ((ScriptToken) tokens[pos - 1]).end - start);
			for (int i = 0; i < subquery.SelectItems.Count; i++)
			{
				SqlExpression.SchemaObjectStar star = ((Subquery.SelectItem) subquery.SelectItems[i]).SelectItemExpression as SqlExpression.SchemaObjectStar;
				Symbol.FromItem fromItem = star != null && star.Qid is QualifiedIdentifier.Single ? (Symbol.FromItem) subquery.FromSymbolTable.get_Renamed(star.Qid.get1stIdentifier()) : null;
				if (fromItem != null)
					star.qId = (QualifiedIdentifier.SingleOrTwins) ((SqlExprEntry.Identifier_) fromItem.FromItemExpression.ExpressionEntries[0]).getQid();
			}
			return subquery;
		}

		/// <summary>
		/// *, name.*, or an expression with or without an alias ([AS] name); a column keeps its own
		/// name, another expression without an alias is named by its text.
		/// </summary>
		private void parseSelectItem(Subquery subquery)
		{
			int start = pos;
			if (acceptSymbol("*"))
			{
				SqlExpression.Star.addSqlExpressionStar(subquery.SelectItems);
				return;
			}
			int end = findItemEnd(QUERY_CLAUSES);
			Identifier id = null;
			if (peek().kind == IDENTIFIER || peek().kind == QUOTED_IDENTIFIER)
			{
				QualifiedIdentifier qid = parseName();
				if (acceptSymbol("."))
				{
					expectSymbol("*");
					if (!(qid is QualifiedIdentifier.SingleOrTwins))
						throw syntaxError((ScriptToken) tokens[start]);
					int textStart = ((ScriptToken) tokens[start]).start;
					SqlExpression.SchemaObjectStar.addSqlExpressionStar(subquery.SelectItems, (QualifiedIdentifier.SingleOrTwins) qid, text.Substring(textStart, ((ScriptToken) tokens[pos - 1]).end - textStart));
					return;
				}
				if (pos == end)
					id = qid.AliasIdentifier;
				pos = start;
			}
			ScriptToken last = (ScriptToken) tokens[end - 1];
			ScriptToken before = (ScriptToken) tokens[Math.Max(end - 2, 0)];
			bool aliased = end - start > 1 && (last.kind == QUOTED_IDENTIFIER || last.kind == IDENTIFIER && !isKeywordAt(end - 1, "END")) && (before.kind != SYMBOL || before.token.image == ")");
			SqlExpression expression = parseExpression(aliased ? (isKeywordAt(end - 2, "AS") ? end - 2 : end - 1) : end);
			if (aliased)
			{
				pos = end - 1;
				id = parseIdentifier();
			}
			else if (id == null)
				id = new Identifier(ParserInfo.makeToken(expression.ExpressionString));
			subquery.SelectItems.Add(new Subquery.SelectItem(id, expression, !aliased));
		}

		/// <summary>
		/// A table or view [alias]; without an alias the item is named by the table or view.
		/// </summary>
		private void parseFromItem(Subquery subquery)
		{
			QualifiedIdentifier.SingleOrTwins qid = parseQualifiedIdentifier();
			Identifier id = qid.AliasIdentifier;
			if (peek().kind == QUOTED_IDENTIFIER || peek().kind == IDENTIFIER && Array.IndexOf(QUERY_CLAUSES, peek().token.image.ToUpper()) < 0 && !isSlashLine(peek()))
				id = parseIdentifier();
			SqlExpression expression = new SqlExpression();
			expression.addExpressionEntry(new SqlExprEntry.SchemaTabular(qid));
			expression.ExpressionString = qid.ToString();
			new Symbol.FromItem(subquery.FromSymbolTable, id, Symbol.SYMBOL_VALID, expression).addToFromSymbolTable(subquery.FromSymbolTable);
		}

		/// <summary>
		/// The expression of the tokens up to end, with an entry for each name it refers to and
		/// each function it calls.
		/// </summary>
		private SqlExpression parseExpression(int end)
		{
			if (pos >= end)
				throw syntaxError(peek());
			SqlExpression expression = new SqlExpression();
			expression.ExpressionString = text.Substring(peek().start, ((ScriptToken) tokens[end - 1]).end - peek().start);
			while (pos < end)
			{
				if (peek().kind != IDENTIFIER && peek().kind != QUOTED_IDENTIFIER)
					pos++;
				else
				{
					QualifiedIdentifier qid = parseName();
					expression.addExpressionEntry(isSymbol("(") ? parseFunctionCall(qid) : new SqlExprEntry.Identifier_(qid));
				}
			}
			return expression;
		}

		/// <summary>
		/// ( [DISTINCT | ALL] argument, ... ) after the name of a group function (AVG, COUNT, ...),
		/// or ( [argument, ...] ) after the name of another function.
		/// </summary>
		private SqlExprEntry.FuncCall parseFunctionCall(QualifiedIdentifier qid)
		{
			Symbol.Procedure procedure = qid is QualifiedIdentifier.Single ? ((QualifiedIdentifier.Single) qid).findSymbolLanguageDefinedProcedureByDirect() : null;
			SqlExprEntry.FuncCall call = new SqlExprEntry.Scalar(qid);
			expectSymbol("(");
			if (procedure != null && procedure.getIsGroupFunction())
			{
				SqlExprEntry.Group group = new SqlExprEntry.Group((QualifiedIdentifier.Single) qid);
				group.FlagDistinct = acceptKeyword("DISTINCT");
				if (!group.FlagDistinct)
					acceptKeyword("ALL");
				call = group;
			}
			if (acceptSymbol(")"))
				return call;
			do
				call.Arguments.Add(parseExpression(findItemEnd()));
			while (acceptSymbol(","));
			expectSymbol(")");
			return call;
		}

		/// <summary>
		/// name [. name [. name]], short of a following .*
		/// </summary>
		private QualifiedIdentifier parseName()
		{
			Identifier id0 = parseIdentifier();
			if (!isSymbol(".") || ((ScriptToken) tokens[pos + 1]).token.image == "*")
				return new QualifiedIdentifier.Single(id0);
			pos++;
			Identifier id1 = parseIdentifier();
			if (!isSymbol(".") || ((ScriptToken) tokens[pos + 1]).token.image == "*")
				return new QualifiedIdentifier.Twins(id0, id1);
			pos++;
			return new QualifiedIdentifier.Tripplets(id0, id1, parseIdentifier());
		}

		/// <summary>
		/// The index of the first token from the current one, outside parentheses, that is a comma,
		/// an unmatched closing parenthesis, one of the keywords or the end of the statement.
		/// </summary>
		private int findItemEnd(params string[] keywords)
		{
			int depth = 0;
			for (int i = pos; ; i++)
			{
				ScriptToken t = (ScriptToken) tokens[i];
				if (isStatementEnd(t) || depth == 0 && (t.kind == SYMBOL && (t.token.image == "," || t.token.image == ")") || t.kind == IDENTIFIER && Array.IndexOf(keywords, t.token.image.ToUpper()) >= 0))
					return i;
				if (t.kind == SYMBOL && t.token.image == "(")
					depth++;
				else if (t.kind == SYMBOL && t.token.image == ")")
					depth--;
			}
		}

		/// <summary>
		/// A trigger as the database readers hand it over (Oracle's is "Create Trigger " with its
		/// description, WHEN clause and body), added to its table or view in the schema.
		/// </summary>
		public virtual ITrigger parseTrigger(string triggerText, ISchema schema)
		{
			beginDatabaseRun(triggerText, schema);
			try
			{
				int stmtStart = parseCreate();
				expectKeyword("TRIGGER");
				Symbol.Trigger trigger = parseCreateTrigger(stmtStart);
				Symbol.SchemaObject target = trigger.TableQid.findSymbolRegular();
				if (target == null)
					throw new UnresolvedTableReferenceException(trigger.TableQid.get1stIdentifier().getIdentifier(), trigger.TableQid.ToString());
				trigger.setIsTable(target is Symbol.Table);
				return trigger.postDatabaseTriggerToModel(target.OwningSchema.ISchema, true);
			}
			finally
			{
				ParserInfo.removeParser();
			}
		}

		/// <summary>
		/// A procedure or function ("create " and its source), added to the package given.
		/// </summary>
		public virtual IStoredProcedure parseStoredProcedure(string storedProcedureText, IStoredProcedurePackage storedProcedurePackage)
		{
			beginDatabaseRun(storedProcedureText, storedProcedurePackage.OwingSchema);
			try
			{
				return parseCreateProcedure(parseCreate()).populateToModel(storedProcedurePackage, true);
			}
			finally
			{
				ParserInfo.removeParser();
			}
		}

		/// <summary>
		/// A package's specification, followed by its body if it has one, each "CREATE " and its
		/// source; their procedures and functions are added to the package given.
		/// </summary>
		public virtual IStoredProcedurePackage parsePackage(string pkgDdlText, IStoredProcedurePackage storedProcedurePackage)
		{
			beginDatabaseRun(pkgDdlText, storedProcedurePackage.OwingSchema);
			try
			{
				Symbol.Package package_ = null;
				while (peek().kind != EOF)
					package_ = parseCreatePackage(parseCreate());
				if (package_ == null)
					throw syntaxError(peek());
				return package_.populateToModel(storedProcedurePackage);
			}
			finally
			{
				ParserInfo.removeParser();
			}
		}

		/// <summary>
		/// Opens a parser run over a text of the given schema, whose objects the symbols then find
		/// in the model.
		/// </summary>
		private void beginDatabaseRun(string text, ISchema schema)
		{
			ParserInfo.setParser(this, new Stack(), false);
			ParserInfo.makeDefaultDb(schema.OwningDatabase.getName(), schema.getName());
			ParserInfo.DefaultDb.IDatabase = schema.OwningDatabase;
			ParserInfo.DefaultDb.DefaultDbSchema.ISchema = schema;
			tokenize(text == null ? "" : text);
		}

		/// <summary>
		/// CREATE [OR REPLACE] TRIGGER, PROCEDURE, FUNCTION or PACKAGE [BODY] of a script: a trigger
		/// is handed to its table, which posts it with itself; procedures and packages are posted
		/// with the tables.
		/// </summary>
		private void parseCreateStoredUnit()
		{
			int stmtStart = parseCreate();
			if (acceptKeyword("TRIGGER"))
			{
				Symbol.Trigger trigger = parseCreateTrigger(stmtStart);
				trigger.Status = Symbol.SYMBOL_VALID;
				trigger.TriggerNeedToBeRegistered = true;
				trigger.postToModel();
			}
			else if (isKeyword("PACKAGE"))
				parseCreatePackage(stmtStart);
			else
				tables.Add(parseCreateProcedure(stmtStart));
		}

		private bool isStoredUnit(int i)
		{
			return isKeywordAt(i, "TRIGGER") || isKeywordAt(i, "PROCEDURE") || isKeywordAt(i, "FUNCTION") || isKeywordAt(i, "PACKAGE");
		}

		/// <summary>
		/// The index of the token after CREATE [OR REPLACE] at the current token.
		/// </summary>
		private int afterCreate()
		{
			return isKeyword("OR", 1) && isKeyword("REPLACE", 2) ? pos + 3 : pos + 1;
		}

		/// <summary>
		/// CREATE [OR REPLACE]; gives the start of the statement in the text.
		/// </summary>
		private int parseCreate()
		{
			int stmtStart = peek().start;
			expectKeyword("CREATE");
			if (acceptKeyword("OR"))
				expectKeyword("REPLACE");
			return stmtStart;
		}

		/// <summary>
		/// After TRIGGER: name [NO CASCADE] BEFORE | AFTER | INSTEAD OF event [OR event ...] ON table
		/// [REFERENCING OLD [AS] name NEW [AS] name] [FOR EACH ROW | STATEMENT] [MODE DB2SQL]
		/// [WHEN (condition)] body, an event being INSERT, DELETE or UPDATE [OF columns]; or, as
		/// SQL Server and Sybase keep it, name ON table [WITH ENCRYPTION] FOR | AFTER | INSTEAD OF
		/// event, ... [WITH APPEND] [NOT FOR REPLICATION] AS body.
		/// </summary>
		private Symbol.Trigger parseCreateTrigger(int stmtStart)
		{
			Symbol.Trigger trigger = parseQualifiedIdentifier().createSymbolTrigger(text.Substring(stmtStart, findUnitEnd() - stmtStart));
			trigger.TriggeringStatements = new ArrayList();
			trigger.OldRow = new QualifiedIdentifier.Single(new Identifier(ParserInfo.makeToken("OLD")));
			trigger.NewRow = new QualifiedIdentifier.Single(new Identifier(ParserInfo.makeToken("NEW")));
			bool onFirst = acceptKeyword("ON");
			if (onFirst)
			{
				trigger.TableQid = parseQualifiedIdentifier();
				if (acceptKeyword("WITH"))
					expectKeyword("ENCRYPTION");
			}
			if (acceptKeyword("NO"))
				expectKeyword("CASCADE");
			if (acceptKeyword("BEFORE"))
				trigger.TriggerEvent = Symbol.Trigger.TRIGGER_EVENT_BEFORE;
			else if (acceptKeyword("INSTEAD"))
			{
				expectKeyword("OF");
				trigger.TriggerEvent = Symbol.Trigger.TRIGGER_EVENT_INSTEADOF;
			}
			else
			{
				if (!acceptKeyword("AFTER"))
					expectKeyword("FOR");
				trigger.TriggerEvent = Symbol.Trigger.TRIGGER_EVENT_AFTER;
			}
			do
			{
				if (acceptKeyword("INSERT"))
					trigger.TriggeringStatements.Add(new TriggerStatement.Insert());
				else if (acceptKeyword("DELETE"))
					trigger.TriggeringStatements.Add(new TriggerStatement.Delete());
				else
				{
					expectKeyword("UPDATE");
					ArrayList columns = new ArrayList();
					if (acceptKeyword("OF"))
						do
							columns.Add(parseIdentifier());
						while (acceptSymbol(","));
					trigger.TriggeringStatements.Add(new TriggerStatement.UpdateColumn(columns));
				}
			}
			while (acceptKeyword("OR") || acceptSymbol(","));
			if (onFirst)
				expectBody();
			else
			{
				expectKeyword("ON");
				trigger.TableQid = parseQualifiedIdentifier();
				if (acceptKeyword("REFERENCING"))
					while (isKeyword("OLD") || isKeyword("NEW") || isKeyword("OLD_TABLE") || isKeyword("NEW_TABLE") || isKeyword("PARENT"))
					{
						bool oldRow = isKeyword("OLD") && !isKeyword("TABLE", 1);
						bool newRow = isKeyword("NEW") && !isKeyword("TABLE", 1);
						pos++;
						acceptKeyword("TABLE");
						acceptKeyword("ROW");
						acceptKeyword("AS");
						QualifiedIdentifier.Single row = new QualifiedIdentifier.Single(parseIdentifier());
						if (oldRow)
							trigger.OldRow = row;
						else if (newRow)
							trigger.NewRow = row;
					}
				if (acceptKeyword("FOR"))
				{
					expectKeyword("EACH");
					if (acceptKeyword("ROW"))
						trigger.TriggerType = Symbol.Trigger.TRIGGER_TYPE_FOREACHROW;
					else
					{
						expectKeyword("STATEMENT");
						trigger.TriggerType = Symbol.Trigger.TRIGGER_TYPE_FOREACHSTATEMENT;
					}
				}
				if (acceptKeyword("MODE"))
					parseIdentifier();
				if (acceptKeyword("WHEN"))
					trigger.TriggerRestrictionCondition = parseParenthesizedText();
			}
			trigger.TriggerPlSqlBlock = parseUnitText();
			return trigger;
		}

		/// <summary>
		/// After CREATE [OR REPLACE]: PROCEDURE name [(parameters)] or FUNCTION name [(parameters)]
		/// RETURN type, [options] IS | AS and the body.
		/// </summary>
		private Symbol.StoreProcedure parseCreateProcedure(int stmtStart)
		{
			bool function = acceptKeyword("FUNCTION");
			if (!function)
				expectKeyword("PROCEDURE");
			Symbol.StoreProcedure procedure = parseQualifiedIdentifier().createSymbolStoreProcedure(text.Substring(stmtStart, findUnitEnd() - stmtStart));
			procedure.ReturnType = parseParameters(procedure.Parameters, function);
			expectBody();
			procedure.Body = parseUnitText();
			return procedure;
		}

		/// <summary>
		/// After CREATE [OR REPLACE]: PACKAGE [BODY] name [options] IS | AS, its procedures,
		/// functions and data, and END [name] ; a body may end in an initialization block instead.
		/// A body goes to the package of its name, made (and in a script kept for posting) if there
		/// is none; its procedures get their bodies. Other declarations (TYPE, SUBTYPE, CURSOR, PRAGMA) are passed over.
		/// </summary>
		private Symbol.Package parseCreatePackage(int stmtStart)
		{
			expectKeyword("PACKAGE");
			acceptKeyword("BODY");
			QualifiedIdentifier.SingleOrTwins packageQid = parseQualifiedIdentifier();
			Symbol.Package package_ = packageQid.findSymbolPackage();
			if (package_ == null)
			{
				package_ = packageQid.createSymbolPackage(text.Substring(stmtStart, findUnitEnd() - stmtStart));
				if (ParserInfo.ReFromScript)
					tables.Add(package_);
			}
			expectBody();
			while (!acceptKeyword("END"))
			{
				if (isKeyword("BEGIN"))
				{
					parseBlockText();
					return package_;
				}
				if (isKeyword("PROCEDURE") || isKeyword("FUNCTION"))
					parsePackageProcedure(package_);
				else if (isKeyword("TYPE") || isKeyword("SUBTYPE") || isKeyword("CURSOR") || isKeyword("PRAGMA"))
					skipStatement();
				else
				{
					QualifiedIdentifier.Single dataQid = new QualifiedIdentifier.Single(parseIdentifier());
					acceptKeyword("CONSTANT");
					dataQid.createSymbolPackageData(package_, parseDataType());
					skipStatement();
				}
			}
			parseEndName();
			return package_;
		}

		/// <summary>
		/// PROCEDURE name [(parameters)] or FUNCTION name [(parameters)] RETURN type, then ; or
		/// IS | AS and its block. A procedure declared before keeps its parameters and gets the
		/// block as its body.
		/// </summary>
		private void parsePackageProcedure(Symbol.Package package_)
		{
			bool function = acceptKeyword("FUNCTION");
			if (!function)
				expectKeyword("PROCEDURE");
			QualifiedIdentifier.Single procedureQid = new QualifiedIdentifier.Single(parseIdentifier());
			ArrayList parameters = new ArrayList();
			PlSqlDataType returnType = parseParameters(parameters, function);
			Symbol.PackageStoreProcedure procedure = package_.findPackageMemberStoreProcedure(procedureQid.get1stIdentifier());
			if (procedure == null)
			{
				procedure = procedureQid.createSymbolPackageStoreProcedure(package_);
				procedure.Parameters = parameters;
				procedure.ReturnType = returnType;
			}
			if (skipToBody())
				procedure.Body = parseBlockText();
		}

		/// <summary>
		/// [( name [IN | OUT | IN OUT] [NOCOPY] type [DEFAULT | := value], ... )], or as SQL Server
		/// and Sybase keep them, [(] @name type [= value] [OUTPUT], ... [)]; and for a function
		/// RETURN type, which is given back.
		/// </summary>
		private PlSqlDataType parseParameters(ArrayList parameters, bool function)
		{
			bool parenthesized = acceptSymbol("(");
			if (parenthesized || isSymbol("@"))
			{
				do
				{
					Identifier id = acceptSymbol("@") ? new Identifier(ParserInfo.makeToken("@" + parseIdentifier().IdentifierImage)) : parseIdentifier();
					Symbol.ProcedureParameter.Mode mode = new Symbol.ProcedureParameter.In();
					if (acceptKeyword("IN"))
					{
						if (acceptKeyword("OUT"))
							mode = new Symbol.ProcedureParameter.InOut();
					}
					else if (acceptKeyword("OUT"))
						mode = new Symbol.ProcedureParameter.Out();
					acceptKeyword("NOCOPY");
					PlSqlDataType type = parsePlSqlDataType();
					string value = acceptKeyword("DEFAULT") || acceptSymbol(":=") || acceptSymbol("=") ? parseExpressionText() : null;
					if (acceptKeyword("OUTPUT"))
						mode = new Symbol.ProcedureParameter.Out();
					parameters.Add(new Symbol.ProcedureParameter(id, Symbol.SYMBOL_VALID, type, mode, value));
				}
				while (acceptSymbol(","));
				if (parenthesized)
					expectSymbol(")");
			}
			if (!function)
				return null;
			expectKeyword("RETURN");
			return parsePlSqlDataType();
		}

		/// <summary>
		/// A PL/SQL type: BOOLEAN, PLS_INTEGER, BINARY_INTEGER, NATURAL[N], POSITIVE[N], SIGNTYPE,
		/// STRING(n), REF CURSOR, REF type, name%TYPE, name%ROWTYPE, or an Oracle data type.
		/// </summary>
		private PlSqlDataType parsePlSqlDataType()
		{
			string name = peek().kind == IDENTIFIER ? peek().token.image.ToUpper() : "";
			pos++;
			switch (name)
			{
				case "BOOLEAN":
					return new PlSqlDataType.xBoolean();
				case "PLS_INTEGER":
					return new PlSqlDataType.PlsInteger();
				case "BINARY_INTEGER":
					return new PlSqlDataType.BinaryInteger();
				case "NATURAL":
					return new PlSqlDataType.Natural();
				case "NATURALN":
					return new PlSqlDataType.NaturalN();
				case "POSITIVE":
					return new PlSqlDataType.Positive();
				case "POSITIVEN":
					return new PlSqlDataType.PositiveN();
				case "SIGNTYPE":
					return new PlSqlDataType.SignType();
				case "STRING":
					return new PlSqlDataType.StringExplicitSized(parseSize());
				case "REF":
					if (acceptKeyword("CURSOR"))
						return new PlSqlDataType.RefCursorType();
					return new PlSqlDataType.RefObjectType(new QualifiedIdentifier.Single(parseIdentifier()));
			}
			pos--;
			SqlDataType type = parseDataType();
			if (type is SqlDataType.LanguageDefined)
				return new PlSqlDataType.LanguageDefined(((SqlDataType.LanguageDefined) type).LanguageDefinedDataType, type);
			QualifiedIdentifier typeQid = ((SqlDataType.UserDefined) type).UserDefinedTypeId;
			if (!acceptSymbol("%"))
				return new PlSqlDataType.UserDefined(typeQid);
			if (acceptKeyword("ROWTYPE"))
				return new PlSqlDataType.RowType(typeQid);
			expectKeyword("TYPE");
			return new PlSqlDataType.AssociatedObjectType(typeQid);
		}

		/// <summary>
		/// Passes over the options of a subprogram or package (AUTHID, DETERMINISTIC, ...) up to IS
		/// or AS, which start its body (true), or the semicolon that ends a declaration (false).
		/// </summary>
		private bool skipToBody()
		{
			while (!acceptSymbol(";"))
			{
				if (acceptKeyword("IS") || acceptKeyword("AS"))
					return true;
				if (peek().kind == EOF)
					throw syntaxError(peek());
				pos++;
			}
			return false;
		}

		private void expectBody()
		{
			if (!skipToBody())
				throw syntaxError((ScriptToken) tokens[pos - 1]);
		}

		/// <summary>
		/// The text of a block through its END [name] ;, with the BEGIN ... END and CASE ... END
		/// nested in it; END IF and END LOOP close no block.
		/// </summary>
		private string parseBlockText()
		{
			int start = peek().start;
			int depth = 0;
			while (true)
			{
				ScriptToken t = peek();
				if (t.kind == EOF)
					throw syntaxError(t);
				pos++;
				if (t.kind != IDENTIFIER)
					continue;
				string word = t.token.image.ToUpper();
				if (word == "BEGIN" || word == "CASE")
					depth++;
				else if (word == "END" && !acceptKeyword("IF") && !acceptKeyword("LOOP"))
				{
					acceptKeyword("CASE");
					if (--depth <= 0)
					{
						parseEndName();
						return text.Substring(start, ((ScriptToken) tokens[pos - 1]).end - start);
					}
				}
			}
		}

		/// <summary>
		/// After END: [name] ;
		/// </summary>
		private void parseEndName()
		{
			if (!isSymbol(";"))
				parseIdentifier();
			expectSymbol(";");
		}

		/// <summary>
		/// The text from the current token to the end of the PL/SQL unit.
		/// </summary>
		private string parseUnitText()
		{
			int start = peek().start;
			int end = findUnitEnd();
			while (peek().start < end)
				pos++;
			return text.Substring(start, end - start).Trim();
		}

		/// <summary>
		/// The index in the text of the end of the current PL/SQL unit: a line holding only a
		/// slash or GO, a GO after white space that ends the text, with or without a semicolon (as
		/// the SQL Server and Sybase readers end what they read), or the end of the text.
		/// </summary>
		private int findUnitEnd()
		{
			int i = pos;
			while (((ScriptToken) tokens[i]).kind != EOF && !isSlashLine((ScriptToken) tokens[i]) && !isClosingGo(i))
				i++;
			return ((ScriptToken) tokens[i]).start;
		}

		public virtual void cleanUpParser()
		{
			ParserInfo.removeParser();
		}

		public virtual void removeParser()
		{
			ParserInfo.removeParser();
		}
	}
}
