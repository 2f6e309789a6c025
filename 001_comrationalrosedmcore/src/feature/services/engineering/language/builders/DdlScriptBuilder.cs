/*
 * Builds SQL DDL text from data-model elements and files each statement into the attached
 * IDdlScript under its statement group. Most build methods return the DdlStatement they added, and
 * the base versions that return null emit nothing, leaving that element type to subclasses. Names
 * are quoted and schema-qualified according to the callback's options. Create and add methods wrap
 * their work in startShortenNameMode and completeShortenNameMode, and that shared flag tells the
 * getters and nested consumers to use short names and call warningDetectorOnName, which collects
 * warning text. The consumers are passed to the model's enumerate methods and join one fragment
 * per element. setDdlScript must be called before any method that adds to the script.
 */
using LocalizedResourcesConsts_Fields = com.rational.rose.dm.util.LocalizedResourcesConsts_Fields;
using System;
using com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data;
using com.rational.rose.dm.core.feature.services.engineering.database.util;
using com.rational.rose.dm.core.feature.services.engineering.language.parser;
using com.rational.rose.dm.core.feature.services.engineering.language.parser.ddl;
using com.rational.rose.dm.core.feature.services.engineering.language.parser.template;
using com.rational.rose.dm.core.feature.services.engineering.language.parser.template.macro;
using com.rational.rose.dm.core.feature.services.engineering.language.script;
using com.rational.rose.dm.core.user;
using com.rational.rose.dm.core.user.messageID;

namespace com.rational.rose.dm.core.feature.services.engineering.language.builders
{
	
	public abstract class DdlScriptBuilder:IDdlScriptBuilder
	{
		/// <summary>
		/// True after markToEmitComment(true). Only buildCreateTableStatement reads it, to put a
		/// non-empty table comment, passed through parseComment, ahead of the CREATE TABLE text.
		/// </summary>
		virtual internal bool MarkedToEmitComment
		{
			get
			{
				return markerToEmitComment;
			}
			
		}
		/// <summary>
		/// Reads the shortenNameMode flag. getColumnString, getPrimaryKeyString and the key getters
		/// use it to choose between ShortenName and getName.
		/// </summary>
		virtual protected internal bool ShortenNameMode
		{
			get
			{
				return shortenNameMode;
			}
			
		}
		/// <summary>
		/// Set once any warning has been recorded, by warningDetectorOnName or by the ROWID checks.
		/// Nothing in this class sets it back to false, so it stays true for the rest of the
		/// builder's life.
		/// </summary>
		virtual public bool WarningInScript
		{
			get
			{
				return warnInScript;
			}
			
		}
		/// <summary>
		/// All warning text appended so far, each shortened-name or conflict message ending in a
		/// newline. It starts empty and only grows.
		/// </summary>
		virtual public System.String WarningMessage
		{
			get
			{
				return warningMessage;
			}
			
		}
		/// <summary>
		/// A plain flag, not a nesting count: completeShortenNameMode clears it even when an outer
		/// build method set it. The nested consumer classes read it directly.
		/// </summary>
		private bool shortenNameMode = false;
		private bool warnInScript = false;
		private System.String warningMessage = "";
		/// <summary>
		/// Lets warningDetectorOnName report a shortened schema name once per builder instance
		/// rather than once for each element of that schema.
		/// </summary>
		private bool hasSchemaShortenNameInWarning = false;
        /// <summary>
        /// Every add call goes here. It is null until setDdlScript is called, so build methods that
        /// add statements throw NullReferenceException before then.
        /// </summary>
        protected internal IDdlScript script;
        /// <summary>
        /// Supplies the generation options (quoted identifiers, fully qualified names, drop
        /// statements, constraints from other schemas), the database version and the log sink used
        /// throughout.
        /// </summary>
        protected internal IForwardEngineeringCallback callback;
        protected internal bool markerToEmitComment = false;
		
		public DdlScriptBuilder(IForwardEngineeringCallback callback)
		{
			this.callback = callback;
		}
		
		public virtual void  setDdlScript(IDdlScript script)
		{
			this.script = script;
		}
		
		public virtual IDdlScript getDdlScript()
		{
			return script;
		}
		
		/// <summary>
		/// The base builder emits no tablespace drop. Returning null adds nothing to the script,
		/// and subclasses may override it.
		/// </summary>
		public virtual DdlStatement buildDropTablespaceStatement(ITableSpace tablespace)
		{
			return null;
		}
		
		public virtual void  markToEmitComment(bool marker)
		{
			markerToEmitComment = marker;
		}
		
		/// <summary>
		/// Uses the short table and schema names whatever the shorten-name flag says. Each part is
		/// quoted before they are joined, so with both options on, table T1 in schema APP gives
		/// DROP TABLE "APP"."T1".
		/// </summary>
		public virtual DdlStatement buildDropTableStatement(ITable table)
		{
			System.String tableName = table.ShortenName;
			System.String schemaName = table.getOwningSchema().ShortenName;
			if (callback.generateQuotedIdentifiers())
			{
				tableName = getDoubleQuotedString(tableName);
				schemaName = getDoubleQuotedString(schemaName);
			}
			if (callback.generateFullyQualifiedNames())
				tableName = schemaName + "." + tableName;
			System.String scriptStatement = "DROP TABLE " + tableName;
			DdlStatement dropStatement = new DdlStatement(scriptStatement, table);
			script.addDropTableStatement(dropStatement);
			return dropStatement;
		}
		
		/// <summary>
		/// Same naming steps as buildDropTableStatement. For example, with qualification on and
		/// quoting off the result is DROP VIEW APP.V1.
		/// </summary>
		public virtual DdlStatement buildDropViewStatement(IView view)
		{
			System.String viewName = view.ShortenName;
			System.String schemaName = view.getOwningSchema().ShortenName;
			if (callback.generateQuotedIdentifiers())
			{
				viewName = getDoubleQuotedString(viewName);
				schemaName = getDoubleQuotedString(schemaName);
			}
			if (callback.generateFullyQualifiedNames())
				viewName = schemaName + "." + viewName;
			System.String scriptStatement = "DROP VIEW " + viewName;
			DdlStatement dropStatement = new DdlStatement(scriptStatement, view);
			script.addDropViewStatement(dropStatement);
			return dropStatement;
		}
		
		public virtual DdlStatement buildDropDomainStatement(IDomain domain)
		{
			return null;
		}
		
		/// <summary>
		/// The ProcType text is inserted verbatim after DROP. The schema is reached through the
		/// owning package's OwingSchema.
		/// </summary>
		public virtual DdlStatement buildDropStoredProcedureStatement(IStoredProcedure storedProcedure)
		{
			System.String procedureName = storedProcedure.ShortenName;
			System.String schemaName = storedProcedure.getOwningStoredProcedurePackage().OwingSchema.ShortenName;
			if (callback.generateQuotedIdentifiers())
			{
				procedureName = getDoubleQuotedString(procedureName);
				schemaName = getDoubleQuotedString(schemaName);
			}
			if (callback.generateFullyQualifiedNames())
				procedureName = schemaName + "." + procedureName;
			System.String procType = storedProcedure.ProcType;
			System.String scriptStatement = "DROP " + procType + " " + procedureName;
			DdlStatement dropStatement = new DdlStatement(scriptStatement, storedProcedure);
			script.addDropStoredProcedureStatement(dropStatement);
			return dropStatement;
		}
		
		/// <summary>
		/// The index name is qualified with the schema of its owning table.
		/// </summary>
		public virtual DdlStatement buildDropIndexStatement(IIndexConstraint index)
		{
			System.String indexName = index.ShortenName;
			System.String schemaName = index.OwningTable.getOwningSchema().ShortenName;
			if (callback.generateQuotedIdentifiers())
			{
				indexName = getDoubleQuotedString(indexName);
				schemaName = getDoubleQuotedString(schemaName);
			}
			if (callback.generateFullyQualifiedNames())
				indexName = schemaName + "." + indexName;
			System.String scriptStatement = "DROP INDEX " + indexName;
			DdlStatement dropStatement = new DdlStatement(scriptStatement, index);
			script.addDropStoredProcedureStatement(dropStatement);
			return dropStatement;
		}
		
		/// <summary>
		/// Runs in shorten-name mode so getCheckConstraintString picks the constraint's short name.
		/// For table T1 in APP with qualification on and quoting off, the result is ALTER TABLE
		/// APP.T1 ADD CONSTRAINT CK1 CHECK (QTY &gt; 0).
		/// </summary>
		public virtual DdlStatement buildAddCheckConstraintStatement(ICheckConstraint constraint)
		{
			ITable table = constraint.OwningTable;
			startShortenNameMode();
			System.String tableName = table.ShortenName;
			System.String schemaName = table.getOwningSchema().ShortenName;
			
			warningDetectorOnName(constraint);
			
			if (callback.generateQuotedIdentifiers())
			{
				tableName = getDoubleQuotedString(tableName);
				schemaName = getDoubleQuotedString(schemaName);
			}
			if (callback.generateFullyQualifiedNames())
				tableName = schemaName + "." + tableName;
			System.String scriptStatement = "ALTER TABLE " + tableName + " ADD ";
			// The extra constraint-name prefix is added only when this builder is a
			// Db2Os390DdlScriptBuilder and the callback reports database version 7. The name is
			// inserted unquoted.
			if (this is Db2Os390DdlScriptBuilder && callback.DatabaseVersion == 7)
			{
				System.String constraintName = constraint.ShortenName;
				scriptStatement += "CONSTRAINT " + constraintName + " ";
			}
			scriptStatement += getCheckConstraintString(constraint);
			DdlStatement addStatement = new DdlStatement(scriptStatement, constraint);
			script.addAlterTableAddConstraintStatement(addStatement);
			// Clears the shared flag, so getters called afterwards from outside a build method use
			// getName again.
			completeShortenNameMode();
			return addStatement;
		}
		
		/// <summary>
		/// Same shape as buildAddCheckConstraintStatement, but the body comes from
		/// getUniqueKeyString or getPrimaryKeyString.
		/// </summary>
		public virtual DdlStatement buildAddUniqueConstraintStatement(IUniqueConstraint constraint)
		{
			ITable table = constraint.OwningTable;
			System.String tableName = null;
			System.String schemaName = null;
            System.String scriptStatement;

            startShortenNameMode();

			tableName = table.ShortenName;
			schemaName = table.getOwningSchema().ShortenName;
			warningDetectorOnName(constraint);
			
			if (callback.generateQuotedIdentifiers())
			{
				tableName = getDoubleQuotedString(tableName);
				schemaName = getDoubleQuotedString(schemaName);
			}
			if (callback.generateFullyQualifiedNames())
				tableName = schemaName + "." + tableName;
			scriptStatement = "ALTER TABLE " + tableName + " ADD ";
			if (this is Db2Os390DdlScriptBuilder && callback.DatabaseVersion == 7)
			{
				System.String constraintName = constraint.ShortenName;
				scriptStatement += "CONSTRAINT " + constraintName + " ";
			}
			// Anything that is not an IUniqueKeyConstraint is cast to IPrimaryKeyConstraint. The
			// constraint must therefore be one of the two kinds, or the cast throws
			// InvalidCastException.
			if (constraint is IUniqueKeyConstraint)
				scriptStatement += getUniqueKeyString((IUniqueKeyConstraint) constraint);
			else
				scriptStatement += getPrimaryKeyString((IPrimaryKeyConstraint) constraint);
			DdlStatement addStatement = new DdlStatement(scriptStatement, constraint);
			script.addAlterTableAddConstraintStatement(addStatement);

			completeShortenNameMode();
			return addStatement;
		}
		
		/// <summary>
		/// Turns a LIKE table's own columns into a single statement made of ALTER TABLE ... ADD
		/// lines. It is not added to the script here; buildCreateTableStatement adds it. A table
		/// with no columns gives null.
		/// </summary>
		public virtual DdlStatement buildAddColumnStatement(ITable table)
		{
			System.String columnsString = getColumnsForCreateLikeTableStatement(table);
			DdlStatement addStatement = null;
			if (columnsString != null && columnsString.Length > 0)
				addStatement = new DdlStatement(columnsString, table);
			return addStatement;
		}
		
		/// <summary>
		/// Unlike the add path, the constraint name is quoted here together with the table and
		/// schema names. With both options on the result is ALTER TABLE "APP"."T1" DROP CONSTRAINT
		/// "CK1".
		/// </summary>
		public virtual DdlStatement buildDropCheckConstraintStatement(ICheckConstraint constraint)
		{
			ITable table = constraint.OwningTable;
			System.String tableName = table.ShortenName;
			System.String schemaName = table.getOwningSchema().ShortenName;
			System.String constraintName = constraint.ShortenName;
			if (callback.generateQuotedIdentifiers())
			{
				tableName = getDoubleQuotedString(tableName);
				schemaName = getDoubleQuotedString(schemaName);
				constraintName = getDoubleQuotedString(constraintName);
			}
			if (callback.generateFullyQualifiedNames())
				tableName = schemaName + "." + tableName;
			System.String dropStatement = "ALTER TABLE " + tableName + " DROP CONSTRAINT " + constraintName;
			DdlStatement statement = new DdlStatement(dropStatement, constraint);
			script.addAlterTableDropForeignKeyStatement(statement);
			return statement;
		}
		
		/// <summary>
		/// Same text as buildDropCheckConstraintStatement: primary and unique keys alike are
		/// dropped by constraint name.
		/// </summary>
		public virtual DdlStatement buildDropUniqueConstraintStatement(IUniqueConstraint constraint)
		{
			ITable table = constraint.OwningTable;
			System.String tableName = table.ShortenName;
			System.String schemaName = table.getOwningSchema().ShortenName;
			System.String constraintName = constraint.ShortenName;
			if (callback.generateQuotedIdentifiers())
			{
				tableName = getDoubleQuotedString(tableName);
				schemaName = getDoubleQuotedString(schemaName);
				constraintName = getDoubleQuotedString(constraintName);
			}
			if (callback.generateFullyQualifiedNames())
				tableName = schemaName + "." + tableName;
			System.String dropStatement = "ALTER TABLE " + tableName + " DROP CONSTRAINT " + constraintName;
			DdlStatement statement = new DdlStatement(dropStatement, constraint);
			script.addAlterTableDropForeignKeyStatement(statement);
			return statement;
		}
		
		/// <summary>
		/// The schema comes from the trigger's owning entity, so the trigger name is prefixed with
		/// its table's schema, not with the table name.
		/// </summary>
		public virtual DdlStatement buildDropTriggerStatement(ITrigger trigger)
		{
			System.String triggerName = trigger.ShortenName;
			System.String schemaName = trigger.getOwningEntity().getOwningSchema().ShortenName;
			
			if (callback.generateQuotedIdentifiers())
			{
				triggerName = getDoubleQuotedString(triggerName);
				schemaName = getDoubleQuotedString(schemaName);
			}
			
			if (callback.generateFullyQualifiedNames())
				triggerName = schemaName + "." + triggerName;
			
			System.String scriptStatement = "DROP TRIGGER " + triggerName;
			DdlStatement dropStatement = new DdlStatement(scriptStatement, trigger);
			
			script.addDropStoredProcedureStatement(dropStatement);
			return dropStatement;
		}
		
		/// <summary>
		/// Assembles CREATE TABLE text in shorten-name mode. A plain table gets a parenthesised
		/// column list, then inline unique and check constraints unless the builder is a
		/// Db2Os390DdlScriptBuilder, then the closing parenthesis. A LIKE table gets CREATE TABLE
		/// ... LIKE plus a separate statement of ALTER TABLE ADD lines for its own columns.
		/// </summary>
		public virtual DdlStatement buildCreateTableStatement(ITable table)
		{
            
            System.String scriptStatement = "";
			DdlStatement addStatement = null;

            startShortenNameMode();
			
			// The comment text goes before the statement on lines of its own. getComment must
			// return non-null here, because its Length is read.
			if (this.MarkedToEmitComment)
				if (table.getComment().Length != 0)
					scriptStatement += "\n" + parseComment(table.getComment()) + "\n";
			System.String tableName = table.ShortenName;
			System.String schemaName = table.getOwningSchema().ShortenName;
			
			warningDetectorOnName(table);
			
			if (callback.generateQuotedIdentifiers())
			{
				tableName = getDoubleQuotedString(tableName);
				schemaName = getDoubleQuotedString(schemaName);
			}
			if (callback.generateFullyQualifiedNames())
				tableName = schemaName + "." + tableName;
			
			System.String columnsString;
			System.String uniqueConstraintsString;
			System.String checkConstraintsString;
			
			if (table.HasLikeStatement())
			{
				if (table.LikeTableName.Length != 0)
				{
					System.String likeTableName = table.LikeTableName;
					
					// Any qualifier on the LIKE source is dropped. With qualification on, it is
					// replaced by this table's own schema, so a LikeTableName of OTHER.BASE for a
					// table in schema APP becomes APP.BASE.
					if (likeTableName.LastIndexOf(".") > - 1)
						likeTableName = likeTableName.Substring(likeTableName.LastIndexOf(".") + 1, (likeTableName.Length) - (likeTableName.LastIndexOf(".") + 1));
					if (callback.generateQuotedIdentifiers())
						likeTableName = getDoubleQuotedString(likeTableName, ".");
					if (callback.generateFullyQualifiedNames())
						likeTableName = schemaName + "." + likeTableName;
					
					// With both flags set the result is, for example, CREATE TABLE APP.T2, a line
					// break and tab, then LIKE APP.BASE INCLUDING IDENTITY COLUMN ATTRIBUTES.
					scriptStatement += "CREATE TABLE " + tableName + "\r\n\tLIKE " + likeTableName;
					
					if (table.LikeIncludeIndentity)
						scriptStatement += " INCLUDING IDENTITY";
					if (table.LikeColumnAttr)
						scriptStatement += " COLUMN ATTRIBUTES";
				}
				// Built here, but added right after the CREATE TABLE statement further down.
				addStatement = buildAddColumnStatement(table);
			}
			else
			{
				// A null result means the table has no columns and no LIKE clause.
				// getColumnsForCreateTableStatement has already logged LTS_FE_NO_COLUMN, and
				// nothing is added to the script.
				columnsString = getColumnsForCreateTableStatement(table);
				if (columnsString == null || columnsString.Equals(""))
					return null;
				scriptStatement += "CREATE TABLE " + tableName + " (\r\n\t" + columnsString;
			}
			
			// For builders other than Db2Os390DdlScriptBuilder, primary, unique and check
			// constraints are written inline, each after a comma and a new tabbed line.
			if (!(this is Db2Os390DdlScriptBuilder))
			{
				uniqueConstraintsString = getUniqueConstraintsForCreateTableStatement(table);
				if (uniqueConstraintsString != null && !uniqueConstraintsString.Equals(""))
					scriptStatement += ",\r\n\t" + uniqueConstraintsString;
				
				checkConstraintsString = getCheckConstraintsForCreateTableStatement(table);
				if (checkConstraintsString != null && !checkConstraintsString.Equals(""))
					scriptStatement += ",\r\n\t" + checkConstraintsString;
			}
			
			// Only the plain form opened a parenthesis, so only it is closed. A typical result is
			// CREATE TABLE T1 ( then ID INTEGER NOT NULL, then CONSTRAINT PK1 PRIMARY KEY (ID),
			// then ), each on its own tabbed line.
			if (!table.HasLikeStatement())
				scriptStatement += "\r\n\t)";
			
			// The CREATE statement and then the LIKE column statement are both added to the
			// create-table group, in that order.
			DdlStatement createStatement = new DdlStatement(scriptStatement, table);
			script.addCreateTableStatement(createStatement);
			if (addStatement != null)
				script.addCreateTableStatement(addStatement);
			
			// For a Db2Os390DdlScriptBuilder the getters are called only for their side effects.
			// Their consumers add separate ALTER TABLE statements, and optional check-constraint
			// drops, after the CREATE statement is already in the script, and the
			// missing-primary-key log still runs. The returned strings are discarded.
			if (this is Db2Os390DdlScriptBuilder)
			{
				getUniqueConstraintsForCreateTableStatement(table);
				getCheckConstraintsForCreateTableStatement(table);
			}
			completeShortenNameMode();
			return createStatement;
		}
		
		public virtual DdlStatement buildCreateAuxTableStatement(IAUXTable auxtable)	
		{				
			return null;
		}
		
		public virtual DdlStatement buildCreateTablespaceStatement(ITableSpace tablespace)
		{
			return null;
		}
		
		/// <summary>
		/// Returns null for a view with no SQL text. Otherwise constructCreateViewStatement may
		/// rebuild the SQL from the model, writing the new text back into view.SQLStatement, and
		/// that text is then added as the statement.
		/// </summary>
		public virtual DdlStatement buildCreateViewStatement(IView view)
		{
			view.isSQLStatementValid(view.SQLStatement);
			if (view.SQLStatement.Equals(""))
			{
				return null;
			}
			else
			{
				startShortenNameMode();
				// With quoted identifiers, the stored SQL is reparsed so the statement can be
				// rebuilt from the model. SQL the parser cannot read is marked not decomposeable, as
				// View.parseSQLStatement does, so it is emitted as it stands.
				if(callback.generateQuotedIdentifiers())
				{
					IDdlParser parser = DdlParserFactory.createDdlParser(view.getOwningSchema().OwningDatabase);
					try
					{
						parser.loadView(view, view.SQLStatement);
					}
					catch (ParseException)
					{
						view.setSqlStatementDecomposeable(false);
					}
					if(view.isSqlStatementDecomposeable())
						constructCreateViewStatement(view);
				}
				else if (view.getOwningSchema().ShortenNameEngine)
				{
					if (view.isSqlStatementDecomposeable())
						constructCreateViewStatement(view);
				}
				
				warningDetectorOnName(view);
				// Whatever view.SQLStatement now holds, rebuilt or original, becomes the statement
				// text.
				DdlStatement createStatement = new DdlStatement(view.SQLStatement, view);
				script.addCreateViewStatement(createStatement);
				completeShortenNameMode();
				return createStatement;
			}
		}
		
		/// <summary>
		/// Rebuilds the view's SQL from its columns, select-list derivations and dependencies, and
		/// stores it in view.SQLStatement instead of returning it. In shorten-name mode the view,
		/// schema, column and select-list names are short names. An empty select list or empty
		/// table sources set SQLStatement to an empty string.
		/// </summary>
		public virtual void  constructCreateViewStatement(IView view)
		{
			System.String viewName, schemaName;
			
			if (shortenNameMode)
			{
				viewName = view.ShortenName;
				schemaName = view.getOwningSchema().ShortenName;
			}
			else
			{
				viewName = view.getName();
				schemaName = view.getOwningSchema().getName();
			}
			
			if (callback.generateQuotedIdentifiers())
			{
				viewName = getDoubleQuotedString(viewName);
				schemaName = getDoubleQuotedString(schemaName);
			}
			if (callback.generateFullyQualifiedNames())
				viewName = schemaName + "." + viewName;
			
			System.String columnsString;
			System.String selectedListString;
			System.String tableSourcesString;
			System.String scriptStatement;
			
			// The column list comes back as "(A, B) ", or as an empty string when the view has no
			// columns.
			columnsString = getColumnsForCreateViewStatement(view);
			if (shortenNameMode)
				selectedListString = getShortenSelectedList(view);
			else
				selectedListString = getSelectedList(view);

			if (selectedListString.Equals(""))
			{
				view.SQLStatement = "";
			}
			else
			{
				tableSourcesString = getTableSources(view);
				if (tableSourcesString.Equals(""))
				{
					view.SQLStatement = "";
				}
				else
				{
					System.String distintString = "";
					if(view.Distinct)
						distintString = "DISTINCT ";
					// Reads the registry setting on every call. The plain form is, for example,
					// CREATE VIEW V1(A, B) AS, a line break, then SELECT DISTINCT T1.A, T1.B FROM
					// T1 WHERE T1.A > 0. The pretty-print path passes the same parts to
					// View.getFormattedSQL and needs the view to be that concrete View class.
					if(!DdlScriptBuilder.saveViewPrettyPrintFormat())
						scriptStatement = "CREATE VIEW " + viewName + columnsString + "AS\r\n" + "SELECT " + distintString + selectedListString + " FROM " + tableSourcesString + " " + view.WhereClause + getCheckOptionString(view);
					else
						scriptStatement = ((com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.View) view).getFormattedSQL(viewName, columnsString, distintString, selectedListString, tableSourcesString, view.WhereClause, getCheckOptionString(view));
					
					view.SQLStatement = scriptStatement;
				}
			}
		}
		
		/// <summary>
		/// Writes ALTER TABLE child ADD CONSTRAINT fk FOREIGN KEY (child columns) REFERENCES parent
		/// (parent columns), with a trailing space, in shorten-name mode. The child columns come
		/// from the reference constraint and the parent columns from the unique constraint, so they
		/// pair by position in the text.
		/// </summary>
		public virtual DdlStatement buildAddForeignKeyStatement(IRelationship relationship)
		{
			ITable childTable = relationship.getReferenceConstraintOwningTable();
			ITable parentTable = relationship.getUniqueConstraintOwningTable();
			IReferenceConstraint referenceConstraint = relationship.getReferenceConstraint();
			IUniqueConstraint uniqueConstraint = relationship.getUniqueConstraint();
			
			startShortenNameMode();
			
			System.String childTableName = childTable.ShortenName;
			System.String childSchemaName = childTable.getOwningSchema().ShortenName;
			System.String parentTableName = parentTable.ShortenName;
			System.String parentSchemaName = parentTable.getOwningSchema().ShortenName;
			System.String foreignKeyName = referenceConstraint.ShortenName;
			
			warningDetectorOnName(referenceConstraint);
			
			if (callback.generateQuotedIdentifiers())
			{
				childTableName = getDoubleQuotedString(childTableName);
				childSchemaName = getDoubleQuotedString(childSchemaName);
				parentTableName = getDoubleQuotedString(parentTableName);
				parentSchemaName = getDoubleQuotedString(parentSchemaName);
				foreignKeyName = getDoubleQuotedString(foreignKeyName);
			}
			if (callback.generateFullyQualifiedNames())
			{
				childTableName = childSchemaName + "." + childTableName;
				parentTableName = parentSchemaName + "." + parentTableName;
			}
			
			// A parent in another schema is still schema-qualified when full qualification is off,
			// provided the callback allows constraints from other schemas. Child ORDERS with
			// parent REF.CUST then gives ... REFERENCES REF.CUST (ID).
			if (relationship.IsFromOtherSchema && callback.generateConsFromOtherSchemas() && !callback.generateFullyQualifiedNames())
			{
				parentTableName = parentSchemaName + "." + parentTableName;
			}
			
			System.String scriptStatement = "ALTER TABLE " + childTableName + " ADD CONSTRAINT " + foreignKeyName + " FOREIGN KEY (" + getKeyColumns(referenceConstraint) + ") REFERENCES " + parentTableName + " (" + getKeyColumns(uniqueConstraint) + ") ";
			DdlStatement addStatement = new DdlStatement(scriptStatement, relationship);
			script.addAlterTableAddForeignKeyStatement(addStatement);
			completeShortenNameMode();
			return addStatement;
		}
		
		/// <summary>
		/// Drops by foreign key name on the child table. It uses short names, but without
		/// shorten-name mode and without warnings.
		/// </summary>
		public virtual DdlStatement buildDropForeignKeyStatement(IRelationship relationship)
		{
			ITable childTable = relationship.getReferenceConstraintOwningTable();
			IReferenceConstraint referenceConstraint = relationship.getReferenceConstraint();
			
			System.String childTableName = childTable.ShortenName;
			System.String childSchemaName = childTable.getOwningSchema().ShortenName;
			System.String foreignKeyName = referenceConstraint.ShortenName;
			if (callback.generateQuotedIdentifiers())
			{
				childTableName = getDoubleQuotedString(childTableName);
				childSchemaName = getDoubleQuotedString(childSchemaName);
				foreignKeyName = getDoubleQuotedString(foreignKeyName);
			}
			if (callback.generateFullyQualifiedNames())
				childTableName = childSchemaName + "." + childTableName;
			
			System.String scriptStatement = "ALTER TABLE " + childTableName + " DROP CONSTRAINT " + foreignKeyName;
			DdlStatement dropStatement = new DdlStatement(scriptStatement, relationship);
			script.addAlterTableDropForeignKeyStatement(dropStatement);
			return dropStatement;
		}
		
		/// <summary>
		/// Domains, procedure packages, procedures and triggers get no create or drop text in the
		/// base class. These methods return null and add nothing.
		/// </summary>
		public virtual DdlStatement buildCreateDomainStatement(IDomain domain)
		{
			return null;
		}
		
		public virtual DdlStatement buildCreateStoredProcedurePackageStatement(IStoredProcedurePackage storedProcedurePackage)
		{
			return null;
		}
		
		public virtual DdlStatement buildDropStoredProcedurePackageStatement(IStoredProcedurePackage storedProcedurePackage)
		{
			return null;
		}
		
		public virtual DdlStatement buildCreateStoredProcedureStatement(IStoredProcedure storedProcedure)
		{
			return null;
		}
		
		/// <summary>
		/// With qualification on, both the index and the table are prefixed with the table's
		/// schema, and UNIQUE always comes before CLUSTERED. For example: CREATE UNIQUE CLUSTERED
		/// INDEX APP.IX1 ON APP.T1 (A ASC, B DESC) when ColumnOrder holds ASC and DESC.
		/// </summary>
		public virtual DdlStatement buildCreateIndexStatement(IIndexConstraint index)
		{
			startShortenNameMode();
			System.String tableName = index.OwningTable.ShortenName;
			System.String schemaName = index.OwningTable.getOwningSchema().ShortenName;
			System.String indexName = index.ShortenName;
			
			warningDetectorOnName(index);
			
			System.String scriptStatement = "CREATE ";
			if (callback.generateQuotedIdentifiers())
			{
				tableName = getDoubleQuotedString(tableName);
				schemaName = getDoubleQuotedString(schemaName);
				indexName = getDoubleQuotedString(indexName);
			}
			if (callback.generateFullyQualifiedNames())
			{
				tableName = schemaName + "." + tableName;
				indexName = schemaName + "." + indexName;
			}
			if (index.IndexUnique)
				scriptStatement += "UNIQUE ";
			if (index.IndexClustered)
				scriptStatement += "CLUSTERED ";
			
			scriptStatement += "INDEX " + indexName + " ON " + tableName + " (" + getIndexKeyColumns(index) + ")";
			DdlStatement addStatement = new DdlStatement(scriptStatement, index);
			script.addCreateIndexStatement(addStatement);
			completeShortenNameMode();
			return addStatement;
		}
		
		public virtual DdlStatement buildCreateTriggerStatement(ITrigger trigger)
		{
			return null;
		}
		
		public virtual DdlStatement buildCommentOnStatement(ITableSpace tablespace)
		{
			return null;
		}
		
		/// <summary>
		/// A null or empty comment gives null and adds nothing. The comment is wrapped in single
		/// quotes, with embedded quotes doubled by getSingleQuotedString.
		/// </summary>
		public virtual DdlStatement buildCommentOnStatement(ITable table)
		{
			System.String comment = table.getComment();
			if (comment == null || comment.Equals(""))
				return null;
			
			System.String tableName = table.ShortenName;
			System.String schemaName = table.getOwningSchema().ShortenName;
			if (callback.generateQuotedIdentifiers())
			{
				tableName = getDoubleQuotedString(tableName);
				schemaName = getDoubleQuotedString(schemaName);
			}
			if (callback.generateFullyQualifiedNames())
				tableName = schemaName + "." + tableName;
			
			System.String scriptStatement = "COMMENT ON TABLE " + tableName + " IS " + getSingleQuotedString(comment);
			DdlStatement commentStatement = new DdlStatement(scriptStatement, table);
			script.addCommentOnStatement(commentStatement);
			return commentStatement;
		}
		
		/// <summary>
		/// Views are commented with COMMENT ON TABLE, using the view's own short name and schema.
		/// </summary>
		public virtual DdlStatement buildCommentOnStatement(IView view)
		{
			System.String comment = view.getComment();
			if (comment == null || comment.Equals(""))
				return null;
			
			System.String viewName = view.ShortenName;
			System.String schemaName = view.getOwningSchema().ShortenName;
			if (callback.generateQuotedIdentifiers())
			{
				viewName = getDoubleQuotedString(viewName);
				schemaName = getDoubleQuotedString(schemaName);
			}
			if (callback.generateFullyQualifiedNames())
				viewName = schemaName + "." + viewName;
			System.String scriptStatement = "COMMENT ON TABLE " + viewName + " IS " + getSingleQuotedString(comment);
			DdlStatement commentStatement = new DdlStatement(scriptStatement, view);
			script.addCommentOnStatement(commentStatement);
			return commentStatement;
		}
		
		/// <summary>
		/// The column is always prefixed with its table, and also with the schema when full
		/// qualification is on, giving APP.T1.QTY or T1.QTY.
		/// </summary>
		public virtual DdlStatement buildCommentOnStatement(IColumn column)
		{
			System.String comment = column.getComment();
			if (comment == null || comment.Equals(""))
				return null;
			
			System.String columnName = column.ShortenName;
			System.String tableName = column.getOwningEntity().ShortenName;
			System.String schemaName = column.getOwningEntity().getOwningSchema().ShortenName;
			if (callback.generateQuotedIdentifiers())
			{
				tableName = getDoubleQuotedString(tableName);
				schemaName = getDoubleQuotedString(schemaName);
				columnName = getDoubleQuotedString(columnName);
			}
			if (callback.generateFullyQualifiedNames())
				columnName = schemaName + "." + tableName + "." + columnName;
			else
				columnName = tableName + "." + columnName;
			System.String scriptStatement = "COMMENT ON COLUMN " + columnName + " IS " + getSingleQuotedString(comment);
			DdlStatement commentStatement = new DdlStatement(scriptStatement, column);
			script.addCommentOnStatement(commentStatement);
			return commentStatement;
		}
		
		public virtual DdlStatement buildCommentOnStatement(IIndexConstraint index)
		{
			return null;
		}
		
		public virtual DdlStatement buildCommentOnStatement(IDomain domain)
		{
			return null;
		}
		
		/// <summary>
		/// The constraint name is always prefixed with its table name and never with the schema,
		/// whatever the qualification option, as in COMMENT ON CONSTRAINT T1.CK1 IS 'text'.
		/// </summary>
		public virtual DdlStatement buildCommentOnStatement(IConstraint constraint)
		{
			System.String comment = constraint.getComment();
			if (comment == null || comment.Equals(""))
				return null;
			
			System.String constraintName = constraint.ShortenName;
			System.String tableName = constraint.OwningTable.ShortenName;
			System.String schemaName = constraint.OwningTable.getOwningSchema().ShortenName;
			if (callback.generateQuotedIdentifiers())
			{
				tableName = getDoubleQuotedString(tableName);
				schemaName = getDoubleQuotedString(schemaName);
				constraintName = getDoubleQuotedString(constraintName);
			}
			constraintName = tableName + "." + constraintName;
			System.String scriptStatement = "COMMENT ON CONSTRAINT " + constraintName + " IS " + getSingleQuotedString(comment);
			DdlStatement commentStatement = new DdlStatement(scriptStatement, constraint);
			script.addCommentOnStatement(commentStatement);
			return commentStatement;
		}
		
		/// <summary>
		/// The trigger is written as schema.table.trigger only when full qualification is on.
		/// Otherwise the bare trigger name is used.
		/// </summary>
		public virtual DdlStatement buildCommentOnStatement(ITrigger trigger)
		{
			System.String comment = trigger.getComment();
			if (comment == null || comment.Equals(""))
				return null;
			
			System.String triggerName = trigger.ShortenName;
			System.String tableName = trigger.getOwningEntity().ShortenName;
			System.String schemaName = trigger.getOwningEntity().getOwningSchema().ShortenName;
			if (callback.generateQuotedIdentifiers())
			{
				tableName = getDoubleQuotedString(tableName);
				schemaName = getDoubleQuotedString(schemaName);
				triggerName = getDoubleQuotedString(triggerName);
			}
			if (callback.generateFullyQualifiedNames())
				triggerName = schemaName + "." + tableName + "." + triggerName;
			
			System.String scriptStatement = "COMMENT ON TRIGGER " + triggerName + " IS " + getSingleQuotedString(comment);
			DdlStatement commentStatement = new DdlStatement(scriptStatement, trigger);
			script.addCommentOnStatement(commentStatement);
			return commentStatement;
		}
		
		/// <summary>
		/// The ProcType text supplies the object keyword after COMMENT ON, as in the drop
		/// statement.
		/// </summary>
		public virtual DdlStatement buildCommentOnStatement(IStoredProcedure procedure)
		{
			System.String comment = procedure.getComment();
			if (comment == null || comment.Equals(""))
				return null;
				
			System.String procedureName = procedure.ShortenName;
			System.String schemaName = procedure.getOwningStoredProcedurePackage().OwingSchema.ShortenName;
			if (callback.generateQuotedIdentifiers())
			{
				schemaName = getDoubleQuotedString(schemaName);
				procedureName = getDoubleQuotedString(procedureName);
			}
			if (callback.generateFullyQualifiedNames())
				procedureName = schemaName + "." + procedureName;
			
			System.String scriptStatement = "COMMENT ON " + procedure.ProcType + " " + procedureName + " IS " + getSingleQuotedString(comment);
			DdlStatement procedureCommentStatement = new DdlStatement(scriptStatement, procedure);
			script.addCommentOnStatement(procedureCommentStatement);
			return procedureCommentStatement;
		}
		
		/// <summary>
		/// Generates trigger statements for a relationship from template files. When
		/// ReferentialIntegrityEnforcementMethod is 1, parent delete and parent update triggers are
		/// built, plus a child insert trigger if the relationship has an insert restriction.
		/// Separately, when the reference role's upper bound is both enforced and set, the three
		/// multiplicity triggers are built. A null or empty template name skips that trigger, and
		/// one parser with one macro store serves every trigger of the call.
		/// </summary>
		public virtual void  buildRITriggers(IRelationship relationship)
		{
			TemplateParser parser = new TemplateParser();
			
			IMacroStore store = MacroStoreFactory.createRITriggerMacroStore(relationship, callback);
			parser.MacroStore = store;
			
			System.String fileName;
			
			if (relationship.ReferentialIntegrityEnforcementMethod == 1)
			{
				//create parent delete trigger
				fileName = getParentDeleteTemplateFileName(relationship);
				if (fileName != null && !fileName.Equals(""))
					buildRITriggerFromTemplate(fileName, parser, relationship);
				
				//create parent update trigger
				fileName = getParentUpdateTemplateFileName(relationship);
				if (fileName != null && !fileName.Equals(""))
					buildRITriggerFromTemplate(fileName, parser, relationship);
				
				if (relationship.hasReferentialIntegrityInsertRestriction())
				{
					//create child insert trigger
					fileName = getChildInsertTemplateFileName(relationship);
					if (fileName != null && !fileName.Equals(""))
						buildRITriggerFromTemplate(fileName, parser, relationship);
				}
			}
			
			if (relationship.hasReferenceConstraintRoleMultiplicityUpperBoundEnforcement() && relationship.isReferenceConstraintRoleMultiplicityUpperBound())
			{
				//create multiplicity trigger
				fileName = getMultiplicityTemplateFileName(relationship);
				if (fileName != null && !fileName.Equals(""))
					buildRITriggerFromTemplate(fileName, parser, relationship);
				
				//create insert multiplicity trigger
				fileName = getInsertMultiplicityTemplateFileName(relationship);
				if (fileName != null && !fileName.Equals(""))
					buildRITriggerFromTemplate(fileName, parser, relationship);
				
				//create update multiplicity trigger
				fileName = getUpdateMultiplicityTemplateFileName(relationship);
				if (fileName != null && !fileName.Equals(""))
					buildRITriggerFromTemplate(fileName, parser, relationship);
			}
		}
		
		/// <summary>
		/// createTriggerName adds a TriggerName macro holding a freshly created name before
		/// expansion, so the template can insert it. A ParseException or FileNotFoundException
		/// returns null and adds nothing; other exceptions propagate to the caller.
		/// </summary>
		virtual protected internal DdlStatement buildRITriggerFromTemplate(System.String templateFileName, TemplateParser parser, IRelationship relationship)
		{
			try
			{
				createTriggerName(relationship, parser.MacroStore);
				System.String statement = parser.getRITriggerFromTemplate(templateFileName);
				DdlStatement createTriggerStatement = new DdlStatement(statement, relationship);
				script.addCreateTriggerStatement(createTriggerStatement);
				return createTriggerStatement;
			}
			catch (ParseException)
			{
				return null;
			}
			catch (System.IO.FileNotFoundException)
			{
				return null;
			}
		}
		
		/// <summary>
		/// constructCreateViewStatement appends the result directly after the where clause, with no
		/// separator.
		/// </summary>
		virtual protected internal System.String getCheckOptionString(IView view)
		{
			//subclass that supports check option must override this method
			return "";
		}
		
		/// <summary>
		/// Joins all column definitions for CREATE TABLE. A table with no columns and no LIKE
		/// clause is logged with LTS_FE_NO_COLUMN and gives null. A LIKE table with no columns
		/// gives an empty string.
		/// </summary>
		virtual protected internal System.String getColumnsForCreateTableStatement(ITable table)
		{
			CreateTableColumnConsumer consumer = new CreateTableColumnConsumer(this);
			table.enumerateColumns(consumer);
			if (consumer.count == 0)
			{
				if (!table.HasLikeStatement())
				{
					callback.writeLogMessage(LanguageMessageID_Fields.LTS_FE_NO_COLUMN, new System.String[]{table.getName()});
					
					return null;
				}
			}
			// More than one ROWID column marks the script as carrying a warning.
			if (consumer.numberOfROWIDColumn > 1)
			{
				System.String warnMsg = "";
				warnMsg = System.String.Format(warnMsg, new System.Text.StringBuilder(table.getName()).ToString());
				addWarningMessage(warnMsg);
				warnInScript = true;
			}
			
			return consumer.ToString();
		}
		
		/// <summary>
		/// Builds the per-column ALTER TABLE ADD lines for a LIKE table. Shorten-name mode is on
		/// only while the table and schema names are read, so getColumnString inside the consumer
		/// finds the flag cleared and uses full column names. Returns null when the table has no
		/// columns.
		/// </summary>
		virtual protected internal System.String getColumnsForCreateLikeTableStatement(ITable table)
		{
			System.String tableName = "";
			startShortenNameMode();
			tableName = table.ShortenName;
			System.String schemaName = table.getOwningSchema().ShortenName;
			warningDetectorOnName(table);
			completeShortenNameMode();
			if (callback.generateQuotedIdentifiers())
			{
				tableName = getDoubleQuotedString(tableName);
				schemaName = getDoubleQuotedString(schemaName);
			}
			if (callback.generateFullyQualifiedNames())
				tableName = schemaName + "." + tableName;
			
			CreateLikeTableColumnConsumer consumer = new CreateLikeTableColumnConsumer(this, tableName);
			table.enumerateColumns(consumer);
			
			if (consumer.count == 0)
				return null;
			
			return consumer.ToString();
		}
		
		/// <summary>
		/// Gives the view's parenthesised column list, using short names and checking warnings in
		/// shorten-name mode.
		/// </summary>
		private System.String getColumnsForCreateViewStatement(IView view)
		{
			CreateViewColumnConsumer consumer = new CreateViewColumnConsumer(this);
			view.enumerateColumns(consumer);
			return consumer.ToString();
		}
		
		/// <summary>
		/// Joins each column's DerivationExpression, such as T1.A, with ", ".
		/// </summary>
		private System.String getSelectedList(IView view)
		{
			SelectedListColumnConsumer consumer = new SelectedListColumnConsumer(this);
			view.enumerateColumns(consumer);
			return consumer.ToString();
		}
		
		/// <summary>
		/// Rewrites each comma-separated select item of the form qualifier.column into the short
		/// names of the matching entity and column. With table ORDERS shortened to ORD and column
		/// CUSTOMER_ID shortened to CUST_ID, the list ORDERS.CUSTOMER_ID, ORDERS.QTY becomes
		/// ORD.CUST_ID,ORD.QTY: qualified items are trimmed and rejoined with a bare comma.
		/// </summary>
		private System.String getShortenSelectedList(IView view)
		{
			System.String selectedString = getSelectedList(view);
			System.String tempString = selectedString;
			System.String result = "";
			
			while (tempString.Length > 0)
			{
				// Each pass splits at the first comma. The last item is taken whole, which empties
				// tempString and ends the loop.
				int n = tempString.IndexOf((System.Char) ',');
				System.String colString;
				if (n > - 1)
				{
					colString = tempString.Substring(0, (n) - (0));
					tempString = tempString.Substring(n + 1, (tempString.Length) - (n + 1));
				}
				else
				{
					colString = tempString;
					tempString = "";
				}
				// Only the first dot separates qualifier and column. An item with no dot is copied
				// as it stands.
				n = colString.IndexOf((System.Char) '.');
				if (n > - 1)
				{
					System.String entityName = colString.Substring(0, (n) - (0)).Trim();
					System.String columnName = colString.Substring(n + 1, (colString.Length) - (n + 1)).Trim();
					// Looks the qualifier up first as a table, then as a view, and finally as an
					// implicit view dependency, for example an alias. If none of these match, the
					// item is copied unchanged.
					IEntity entity = view.getOwningSchema().getTable(entityName);
					if (entity == null)
						entity = view.getOwningSchema().getView(entityName);
					if (entity != null)
					{
						IColumn column = entity.getColumn(columnName);
						System.String entityShortName = entity.ShortenName;
						// A column that is not found keeps the name as written. An empty entity
						// short name falls back to the qualifier as written.
						if (column != null)
							columnName = column.ShortenName;
						if (!entityShortName.Equals(""))
							result = result + entityShortName + "." + columnName;
						else
							result = result + entityName + "." + columnName;
					}
					else
					{
						IImplicitViewDependency implViewDependency = view.getImplicitViewDependency(entityName);
						if (implViewDependency != null)
						{
							System.String viewShortName = implViewDependency.ShortenName;
							IColumn viewColumn = implViewDependency.getSupplier().getColumn(columnName);
							if (viewColumn != null)
								columnName = viewColumn.ShortenName;
							if (!viewShortName.Equals(""))
								result = result + viewShortName + "." + columnName;
							else
								result = result + entityName + "." + columnName;
						}
						else
							result += colString;
					}
				}
				else
					result += colString;
				// A comma is added only while items remain, so the result has no trailing comma.
				if (!tempString.Equals(""))
					result += ",";
			}
			
			// If the list was empty, the unshortened list is returned so the view still gets a
			// select list.
			if (result.Length > 0)
				return result;
			else
				return selectedString;
		}
		
		/// <summary>
		/// Explicit dependencies are listed before implicit ones, all in one comma-separated FROM
		/// list.
		/// </summary>
		private System.String getTableSources(IView view)
		{
			ViewDependencyConsumer consumer = new ViewDependencyConsumer(this);
			view.enumerateExplicitViewDependencies(consumer);
			view.enumerateImplicitViewDependencies(consumer);
			return consumer.ToString();
		}
		
		/// <summary>
		/// Builds one column definition: the name, the data type, then DEFAULT, NOT NULL and, for a
		/// domain-typed column whose domain is unique, UNIQUE. A non-nullable decimal with a stored
		/// default text of 0 gives AMOUNT DECIMAL ( 10, 2 ) DEFAULT 0 NOT NULL.
		/// </summary>
		virtual protected internal System.String getColumnString(IColumn column)
		{
			System.String columnString;
			if (ShortenNameMode)
			{
				columnString = column.ShortenName;
				warningDetectorOnName(column);
			}
			else
			{
				columnString = column.getName();
			}
			if (callback.generateQuotedIdentifiers())
				columnString = getDoubleQuotedString(columnString);
			
			columnString = columnString + " " + getDataTypeString(column);
			System.String columnDefault = getDefaultString(column);
			// getDefaultString returns null for default types it does not map, and then no DEFAULT
			// clause is written.
			if (columnDefault != null)
				columnString = columnString + " DEFAULT " + columnDefault;
            if (!column.Nullable)
                columnString = columnString + " NOT NULL";
			
			if (column.DomainDataType && column.DependingOnDomain.Unique)
				columnString = columnString + " UNIQUE";
			
			return columnString;
		}
		
		/// <summary>
		/// The base version returns null. getParametersForCreateProcedureStatement joins whatever
		/// an override returns.
		/// </summary>
		virtual protected internal System.String getStoredProcedureParameterString(IStoredProcedureParameter parameter)
		{
			return null;
		}
		
		/// <summary>
		/// Gives CONSTRAINT name PRIMARY KEY (columns), then DEFERRABLE when set, then INITIALLY
		/// DEFERRED only if the key is also deferrable. In shorten-name mode the short name is used
		/// and checked for warnings.
		/// </summary>
		virtual protected internal System.String getPrimaryKeyString(IPrimaryKeyConstraint constraint)
		{
			System.String constraintName;
			if (ShortenNameMode)
			{
				constraintName = constraint.ShortenName;
				warningDetectorOnName(constraint);
			}
			else
			{
				constraintName = constraint.getName();
			}
			if (callback.generateQuotedIdentifiers())
				constraintName = getDoubleQuotedString(constraintName);
			System.String constraintString = "CONSTRAINT " + constraintName + " PRIMARY KEY (" + getKeyColumns(constraint) + ")";
			if (constraint.Deferrable)
			{
				constraintString = constraintString + " DEFERRABLE";
				if (constraint.InitiallyDeferred)
					constraintString = constraintString + " INITIALLY DEFERRED";
			}
			return constraintString;
		}
		
		/// <summary>
		/// Same form as getPrimaryKeyString but with UNIQUE. In shorten-name mode the short name is
		/// used, but no warning check runs here.
		/// </summary>
		virtual protected internal System.String getUniqueKeyString(IUniqueKeyConstraint constraint)
		{
			System.String constraintName;
			if (ShortenNameMode)
				constraintName = constraint.ShortenName;
			else
				constraintName = constraint.getName();
			if (callback.generateQuotedIdentifiers())
				constraintName = getDoubleQuotedString(constraintName);
			System.String constraintString = "CONSTRAINT " + constraintName + " UNIQUE (" + getKeyColumns(constraint) + ")";
			if (constraint.Deferrable)
			{
				constraintString = constraintString + " DEFERRABLE";
				if (constraint.InitiallyDeferred)
					constraintString = constraintString + " INITIALLY DEFERRED";
			}
			return constraintString;
		}
		
		/// <summary>
		/// The InvariantCondition text is inserted verbatim inside CHECK ( ). No name warning check
		/// runs here.
		/// </summary>
		virtual protected internal System.String getCheckConstraintString(ICheckConstraint constraint)
		{
			System.String constraintName;
			if (ShortenNameMode)
				constraintName = constraint.ShortenName;
			else
				constraintName = constraint.getName();
			if (callback.generateQuotedIdentifiers())
				constraintName = getDoubleQuotedString(constraintName);
			System.String constraintString = "CONSTRAINT " + constraintName + " CHECK (" + constraint.InvariantCondition + ")";
			if (constraint.Deferrable)
			{
				constraintString = constraintString + " DEFERRABLE";
				if (constraint.InitiallyDeferred)
					constraintString = constraintString + " INITIALLY DEFERRED";
			}
			return constraintString;
		}

        /// <summary>
        /// Collects inline primary and unique key text for builders other than
        /// Db2Os390DdlScriptBuilder. For that builder the consumer adds separate statements and the
        /// text stays empty. Either way, a table without a primary key is logged with
        /// LTS_FE_NO_PRIMARY_KEY.
        /// </summary>
        virtual protected internal System.String getUniqueConstraintsForCreateTableStatement(ITable table)
        {
            CreateTableUniqueConstraintConsumer consumer = new CreateTableUniqueConstraintConsumer(this, table);
            table.enumerateUniqueConstraints(consumer);

            if (!consumer.containsPrimaryKey())
            {
                System.String tableName = table.getName();
                callback.writeLogMessage(LanguageMessageID_Fields.LTS_FE_NO_PRIMARY_KEY, new System.String[] { tableName });
            }

            return consumer.ToString();
        }
		
		/// <summary>
		/// Gives inline CHECK clauses for the table's value constraints. The consumer skips value
		/// constraints that are not check constraints.
		/// </summary>
		virtual protected internal System.String getCheckConstraintsForCreateTableStatement(ITable table)
		{
			CreateTableValueConstraintConsumer consumer = new CreateTableValueConstraintConsumer(this);
			table.enumerateValueConstraints(consumer);
			return consumer.ToString();
		}
		
		/// <summary>
		/// Gives comma-separated key column names, short in shorten-name mode and quoted when that
		/// option is on, such as "A", "B".
		/// </summary>
		virtual protected internal System.String getKeyColumns(IKeyConstraint constraint)
		{
			KeyColumnConsumer consumer = new KeyColumnConsumer(this);
			constraint.enumerateKey(consumer);
			return consumer.ToString();
		}
		
		virtual protected internal void  buildDomainTypedColumnCheckConstraint(IColumn column, ICheckConstraint constraint)
		{
			ITable table = (ITable) column.getOwningEntity();
			ISchema schema = table.getOwningSchema();
			System.String columnName = column.getName();
			System.String tableName = table.getName();
			System.String schemaName = schema.getName();
			if (callback.generateQuotedIdentifiers())
			{
				tableName = getDoubleQuotedString(tableName);
				schemaName = getDoubleQuotedString(schemaName);
			}
			if (callback.generateFullyQualifiedNames())
				tableName = schemaName + "." + tableName;
			System.String constraintCheckExpression = "";
			System.String invariant = constraint.InvariantCondition;
			for (int i = 0; i < invariant.Length; i++)
			{
				char c = invariant[i];
				if (c == '@')
				{
					constraintCheckExpression += columnName;
					// Skips the rest of the token. The i-- that follows lets the loop's increment
					// land on the whitespace character, so it is still copied; at the end of the
					// text it makes the loop stop.
					while (c != ' ' && c != '\t' && c != '\r' && c != '\n')
					{
						i++;
						if (i >= invariant.Length)
							break;
						c = invariant[i];
					}
					i--;
				}
				else
					constraintCheckExpression = constraintCheckExpression + c;
			}
			System.String scriptStatement = "ALTER TABLE " + tableName + " ADD CHECK (" + constraintCheckExpression + ")";
			DdlStatement addStatement = new DdlStatement(scriptStatement, column);
			script.addAlterTableAddForeignKeyStatement(addStatement);
		}
		
		/// <summary>
		/// Like getKeyColumns, but each name is followed by the column's ColumnOrder text.
		/// </summary>
		virtual protected internal System.String getIndexKeyColumns(IKeyConstraint constraint)
		{
			IndexColumnConsumer consumer = new IndexColumnConsumer(this);
			constraint.enumerateKey(consumer);
			
			return consumer.ToString();
		}
		
		/// <summary>
		/// Joins the per-parameter text from getStoredProcedureParameterString with ", ".
		/// </summary>
		virtual protected internal System.String getParametersForCreateProcedureStatement(IStoredProcedure storedProcedure)
		{
			StoredProcedureParameterConsumer consumer = new StoredProcedureParameterConsumer(this);
			storedProcedure.enumerateStoredProcedureParameters(consumer);
			return consumer.ToString();
		}
		
		/// <summary>
		/// A domain-typed column uses the domain name when the domain persists to the server, and
		/// otherwise the domain's expanded type. Precision wins over size: precision 10 with scale
		/// 2 gives DECIMAL ( 10, 2 ), precision 10 with scale 0 gives DECIMAL ( 10 ), and precision
		/// 0 with size 20 gives VARCHAR ( 20 ). FOR BIT DATA is read only for CHARACTER and
		/// VARCHAR.
		/// </summary>
		protected internal System.String getDataTypeString(IColumn column)
		{
			int precision = 0, size = 0, scale = 0;
			System.String columnDataTypeString = "";
			bool forBitData = false;
			
			if (column.DomainDataType)
			{
				IDomain domain = column.DependingOnDomain;
				if (domain.PersistToServer())
					return domain.getName();
				else
					return getDataTypeString(column.DependingOnDomain);
			}
			else
			{
				columnDataTypeString = column.DataTypeName;
				precision = column.DataTypePrecision;
				size = column.DataTypeSize;
				scale = column.DataTypeScale;
				
				if (columnDataTypeString.Equals("CHARACTER") || columnDataTypeString.Equals("VARCHAR"))
					forBitData = column.ForBitData;
				
				if (precision > 0)
				{
					columnDataTypeString += " ( " + precision;
					if (scale != 0)
						columnDataTypeString += ", " + scale;
					columnDataTypeString += " )";
				}
				else if (size > 0)
				{
					columnDataTypeString += " ( " + size + " )";
				}
				
				if (forBitData)
					columnDataTypeString += " FOR BIT DATA";
				
				return columnDataTypeString;
			}
		}
		
		/// <summary>
		/// A data type that is not among the domain's available types is prefixed with the domain
		/// package name, when that name is non-empty, as in PKG.MONEY. FOR BIT DATA follows the
		/// domain's flag whatever the type.
		/// </summary>
		protected internal System.String getDataTypeString(IDomain domain)
		{
			int precision = 0, size = 0, scale = 0;
			System.String columnDataTypeString = "";
			bool forBitData = false;
			
			columnDataTypeString = domain.DataTypeName;
			
			System.String[] constraintTypes = domain.queryAvailableDataTypes();
			System.Boolean foundString = false;
			for (int i = 0; i < constraintTypes.Length && !foundString; i++)
			{
				if (constraintTypes[i].Equals(columnDataTypeString))
					foundString = true;
			}
			if (!foundString)
			{
				System.String domainPackageName = domain.OwingDomainPackage.getName();
				if (domainPackageName.Length > 0)
				{
					columnDataTypeString = domainPackageName + "." + domain.DataTypeName;
				}
			}
			
			precision = domain.DataTypePrecision;
			size = domain.DataTypeSize;
			scale = domain.DataTypeScale;
			forBitData = domain.ForBitData;
			
			
			if (precision > 0)
			{
				columnDataTypeString += " ( " + precision;
				if (scale != 0)
					columnDataTypeString += ", " + scale;
				columnDataTypeString += " )";
			}
			else if (size > 0)
			{
				columnDataTypeString += " ( " + size + " )";
			}
			
			if (forBitData)
				columnDataTypeString += " FOR BIT DATA";
			
			return columnDataTypeString;
		}
		
		/// <summary>
		/// Same precision, scale and size rules as the column overload, but never adds FOR BIT
		/// DATA.
		/// </summary>
		protected internal System.String getDataTypeString(IStoredProcedureParameter parameter)
		{
			int precision = 0, size = 0, scale = 0;
			System.String columnDataTypeString = "";
			columnDataTypeString = parameter.DataTypeName;
			precision = parameter.DataTypePrecision;
			size = parameter.DataTypeSize;
			scale = parameter.DataTypeScale;
			if (precision > 0)
			{
				columnDataTypeString += " ( " + precision;
				if (scale != 0)
					columnDataTypeString += ", " + scale;
				columnDataTypeString += " )";
			}
			else if (size > 0)
			{
				columnDataTypeString += " ( " + size + " )";
			}

			return columnDataTypeString;
		}
		
		/// <summary>
		/// Doubles each single quote and wraps the whole in single quotes, so O'Neil becomes
		/// 'O''Neil'. The input must not be null.
		/// </summary>
		virtual protected internal System.String getSingleQuotedString(System.String orignal)
		{
			System.String inString = orignal;
			System.String resultString = "";
			System.Char quote = '\'';
			int currentPosition = inString.IndexOf(quote);
			while (currentPosition > - 1)
			{
				resultString = resultString + inString.Substring(0, (currentPosition) - (0)) + "''";
				inString = inString.Substring(currentPosition + 1, (inString.Length) - (currentPosition + 1));
				currentPosition = inString.IndexOf(quote);
			}
			resultString += inString;
			return "'" + resultString + "'";
		}
		
		/// <summary>
		/// The name, quoted and qualified by the schema (when one is given) as the options ask.
		/// </summary>
		virtual protected internal System.String getQualifiedName(System.String name, System.String schemaName)
		{
			if (callback.generateQuotedIdentifiers())
			{
				name = getDoubleQuotedString(name);
				if (schemaName != null)
					schemaName = getDoubleQuotedString(schemaName);
			}
			// A null schema leaves the name unqualified. With both options on, T1 and APP give
			// "APP"."T1".
			if (schemaName != null && callback.generateFullyQualifiedNames())
				name = schemaName + "." + name;
			return name;
		}
		
		/// <summary>
		/// Splits at double quotes, rejoins the pieces with a doubled quote and wraps the whole in
		/// double quotes. So a"b becomes "a""b" and T1 becomes "T1".
		/// </summary>
		virtual protected internal System.String getDoubleQuotedString(System.String orignal)
		{
			SupportClass.Tokenizer tokenizer = new SupportClass.Tokenizer(orignal, "\"");
			System.String resultString = "";
			if (tokenizer.Count > 1)
			{
				if (tokenizer.HasMoreTokens())
					resultString = tokenizer.NextToken();
				while (tokenizer.HasMoreTokens())
					resultString = resultString + "\"\"" + tokenizer.NextToken();
			}
			else
			{
				if (tokenizer.HasMoreTokens())
					resultString = tokenizer.NextToken();
			}
			return "\"" + resultString + "\"";
		}
		
		/// <summary>
		/// Quotes each delim-separated part on its own and rejoins them with delim, so S.T with "."
		/// gives "S"."T".
		/// </summary>
		virtual protected internal System.String getDoubleQuotedString(System.String orignal, System.String delim)
		{
			SupportClass.Tokenizer tokenizer = new SupportClass.Tokenizer(orignal, delim);
			System.String resultString = "";
			if (tokenizer.Count > 1)
			{	
				if (tokenizer.HasMoreTokens())
					resultString = getDoubleQuotedString(tokenizer.NextToken());
				while (tokenizer.HasMoreTokens())
					resultString = resultString + delim + getDoubleQuotedString(tokenizer.NextToken());
			}
			else
			{
				if (tokenizer.HasMoreTokens())
					resultString = getDoubleQuotedString(tokenizer.NextToken());
			}
			return resultString;
		}
		
		/// <summary>
		/// A domain-typed column takes the domain's default. Types 6 and 7 return DefaultValue as
		/// stored, without quoting, and types 9, 0, 5, 4 and 3 map to the fixed SQL words below.
		/// Any other type returns null, which means no DEFAULT clause.
		/// </summary>
		virtual protected internal System.String getDefaultString(IColumn column)
		{
			if (column.DomainDataType)
				return getDefaultString(column.DependingOnDomain);
			else
			{
				System.String result = null;
				
				switch (column.DefaultValueType)
				{
					
					case 9: 
						result = "NULL";
						break;
					
					case 6: 
					case 7: 
						result = column.DefaultValue;
						break;
					
					case 0: 
						result = "CURRENT DATE";
						break;
					
					case 5: 
						result = "USER";
						break;
					
					case 4: 
						result = "CURRENT TIME";
						break;
					
					case 3: 
						result = "CURRENT TIMESTAMP";
						break;
					}
				return result;
			}
		}
		
		/// <summary>
		/// Same mapping as the column overload, read from the domain.
		/// </summary>
		virtual protected internal System.String getDefaultString(IDomain domain)
		{
			System.String result = null;
			
			switch (domain.DefaultValueType)
			{
				
				case 9: 
					result = "NULL";
					break;
				
				case 6: 
				case 7: 
					result = domain.DefaultValue;
					break;
				
				case 0: 
					result = "CURRENT DATE";
					break;
				
				case 5: 
					result = "USER";
					break;
				
				case 4: 
					result = "CURRENT TIME";
					break;
				
				case 3: 
					result = "CURRENT TIMESTAMP";
					break;
				}
			return result;
		}

        /// <summary>
        /// Same mapping, except that types 6 and 7 return the parameter's InitValue.
        /// </summary>
        virtual protected internal System.String getDefaultString(IStoredProcedureParameter parameter)
        {
            System.String result = null;

            switch (parameter.DefaultValueType)
            {

                case 9:
                    result = "NULL";
                    break;

                case 6:
                case 7:
                    result = parameter.InitValue;
                    break;

                case 0:
                    result = "CURRENT DATE";
                    break;

                case 5:
                    result = "USER";
                    break;

                case 4:
                    result = "CURRENT TIME";
                    break;

                case 3:
                    result = "CURRENT TIMESTAMP";
                    break;
            }
            return result;
        }
		
		/// <summary>
		/// Maps delete rule types 0, 2, 3 and 4 to template IDs 3, 1, 4 and 2 for the registry
		/// lookup by database type. Any other rule type returns an empty name, so buildRITriggers
		/// skips that trigger.
		/// </summary>
		private System.String getParentDeleteTemplateFileName(IRelationship relationship)
		{
			int triggerID;
			switch (relationship.ReferentialIntegrityDeleteRuleType)
			{
				case 0: triggerID = 3; break;
				case 2: triggerID = 1; break;
				case 3: triggerID = 4; break;
				case 4: triggerID = 2; break;
				default: return "";
			}
			
			ITriggerTemplateRegistry registry = TriggerTemplateRegistry.getTriggerTemplateRegistry();
			return registry.getTriggerTemplateFileName(relationship.getReferenceConstraintOwningTable().getOwningSchema().OwningDatabase.DatabaseType, triggerID);
		}
		
		/// <summary>
		/// Same lookup for update rules, mapping 0, 2, 3 and 4 to template IDs 7, 5, 8 and 6.
		/// </summary>
		private System.String getParentUpdateTemplateFileName(IRelationship relationship)
		{
			int triggerID;
			switch (relationship.ReferentialIntegrityUpdateRuleType)
			{
				case 0: triggerID = 7; break;
				case 2: triggerID = 5; break;
				case 3: triggerID = 8; break;
				case 4: triggerID = 6; break;
				default: return "";
			}
			
			ITriggerTemplateRegistry registry = TriggerTemplateRegistry.getTriggerTemplateRegistry();
			return registry.getTriggerTemplateFileName(relationship.getReferenceConstraintOwningTable().getOwningSchema().OwningDatabase.DatabaseType, triggerID);
		}
		
		/// <summary>
		/// A fixed template ID, looked up for the database type of the child table's schema. The
		/// multiplicity lookups below work the same way with IDs 18, 17 and 16.
		/// </summary>
		private System.String getChildInsertTemplateFileName(IRelationship relationship)
		{
			int triggerID = 13;
			ITriggerTemplateRegistry registry = TriggerTemplateRegistry.getTriggerTemplateRegistry();
			return registry.getTriggerTemplateFileName(relationship.getReferenceConstraintOwningTable().getOwningSchema().OwningDatabase.DatabaseType, triggerID);
		}
		
		private System.String getMultiplicityTemplateFileName(IRelationship relationship)
		{
			int triggerID = 18;
			ITriggerTemplateRegistry registry = TriggerTemplateRegistry.getTriggerTemplateRegistry();
			return registry.getTriggerTemplateFileName(relationship.getReferenceConstraintOwningTable().getOwningSchema().OwningDatabase.DatabaseType, triggerID);
		}
		
		private System.String getInsertMultiplicityTemplateFileName(IRelationship relationship)
		{
			int triggerID = 17;
			ITriggerTemplateRegistry registry = TriggerTemplateRegistry.getTriggerTemplateRegistry();
			return registry.getTriggerTemplateFileName(relationship.getReferenceConstraintOwningTable().getOwningSchema().OwningDatabase.DatabaseType, triggerID);
		}
		
		private System.String getUpdateMultiplicityTemplateFileName(IRelationship relationship)
		{
			int triggerID = 16;
			ITriggerTemplateRegistry registry = TriggerTemplateRegistry.getTriggerTemplateRegistry();
			return registry.getTriggerTemplateFileName(relationship.getReferenceConstraintOwningTable().getOwningSchema().OwningDatabase.DatabaseType, triggerID);
		}
		
		/// <summary>
		/// Takes a new name from the child table's createTriggerName, wraps it in double quotes
		/// when quoting is on, and registers it in the store as the TriggerName macro.
		/// </summary>
		private void  createTriggerName(IRelationship relationship, IMacroStore store)
		{
			System.String name = relationship.getReferenceConstraintOwningTable().createTriggerName();
			if (callback.generateQuotedIdentifiers())
				name = ("\"" + name + "\"");
			
			System.String val = name;
			store.addMacro(new AnonymousClassITemplateMacro(val, this));
		}
		
		/// <summary>
		/// Called at the start of create and add builds. The paired completeShortenNameMode resets
		/// the same single flag.
		/// </summary>
		virtual protected internal void  startShortenNameMode()
		{
			shortenNameMode = true;
		}
		
		virtual protected internal void  completeShortenNameMode()
		{
			shortenNameMode = false;
		}
		
		/// <summary>
		/// Messages only accumulate here; callers set warnInScript themselves.
		/// </summary>
		private void  addWarningMessage(System.String warnMsg)
		{
			warningMessage += warnMsg;
		}
		
		/// <summary>
		/// Builds the conflict message, used when an element's code name differs from its short
		/// name. It ends in a newline.
		/// </summary>
		private System.String formatNameConflictWarningString(System.String initialName, System.String finalName)
		{
			System.String str = "The SQL Name of \"" + initialName + "\" has a name conflict,";
			str += "and is modified to\"" + finalName + "\" in the generated script\n";
			return str;
		}
		
		/// <summary>
		/// Builds the shortened-name message, such as "ORDERS_HISTORY" is shorten to "ORD_HIST",
		/// followed by a newline.
		/// </summary>
		private System.String formatShortNameWarningString(System.String initialName, System.String shortName)
		{
			System.String str;
			str = "\"" + initialName + "\" is shorten to \"" + shortName + "\"\n";
			return str;
		}
		
		/// <summary>
		/// Does nothing and returns false unless the element is marked ShortNameElement. Otherwise
		/// it gathers the element's name, short name and code name, plus forms of the names
		/// qualified by their owner, which depends on the element type. Element types not listed
		/// leave all of these empty and so return false. It returns true whenever the qualified
		/// full and short names differ, whether or not a message was added.
		/// </summary>
		virtual protected internal bool warningDetectorOnName(IAbstractDataModelElement element)
		{
			System.String currentName = "";
			System.String currentShortName = "";
			System.String currentFullName = "";
			System.String currentFullShortName = "";
			System.String currentCodeName = "";
			
			System.String warningName = "";
			System.String warningShortName = "";
			bool hasSchema = false;
			System.String schemaCodeName = "", schemaName = "", schemaShortName = "";
			
			if (element.ShortNameElement)
			{
				if (element is IEntity)
				{
					IEntity entity = (IEntity) element;
					currentCodeName = entity.getCodeName();
					currentName = entity.getName();
					currentShortName = entity.ShortenName;
					currentFullName = entity.getOwningSchema().getName() + "." + currentName;
					currentFullShortName = entity.getOwningSchema().ShortenName + "." + currentShortName;
					hasSchema = true;
					schemaCodeName = entity.getOwningSchema().getCodeName();
					schemaName = entity.getOwningSchema().getName();
					schemaShortName = entity.getOwningSchema().ShortenName;
				}
				else if (element is ITableSpace)
				{
					ITableSpace tablespace = (ITableSpace) element;
					currentCodeName = tablespace.getCodeName();
					currentName = tablespace.getName();
					currentShortName = tablespace.ShortenName;
					currentFullName = tablespace.OwningDatabase.getName() + "." + currentName;
					currentFullShortName = tablespace.OwningDatabase.ShortenName + "." + currentShortName;
				}
				else if (element is IStoredProcedurePackage)
				{
					IStoredProcedurePackage procPackage = (IStoredProcedurePackage) element;
					currentCodeName = procPackage.getCodeName();
					currentName = procPackage.getName();
					currentShortName = procPackage.ShortenName;
					currentFullName = procPackage.OwingSchema.getName() + "." + currentName;
					currentFullShortName = procPackage.OwingSchema.ShortenName + "." + currentShortName;
					hasSchema = true;
					schemaCodeName = procPackage.OwingSchema.getCodeName();
					schemaName = procPackage.OwingSchema.getName();
					schemaShortName = procPackage.OwingSchema.ShortenName;
				}
				else if (element is IStoredProcedure)
				{
					IStoredProcedure procedure = (IStoredProcedure) element;
					currentCodeName = procedure.getCodeName();
					currentName = procedure.getOwningStoredProcedurePackage().getName() + "." + procedure.getName();
					currentShortName = procedure.getOwningStoredProcedurePackage().ShortenName + "." + procedure.ShortenName;
					currentFullName = procedure.getOwningStoredProcedurePackage().OwingSchema.getName() + "." + currentName;
					currentFullShortName = procedure.getOwningStoredProcedurePackage().OwingSchema.ShortenName + "." + currentShortName;
				}
				else if (element is IColumn)
				{
					IColumn column = (IColumn) element;
					currentName = column.getOwningEntity().getName() + "." + column.getName();
					currentShortName = column.getOwningEntity().ShortenName + "." + column.ShortenName;
					currentCodeName = column.getCodeName();
					currentFullName = currentName;
					currentFullShortName = currentShortName;
				}
				else if (element is IConstraint)
				{
					IConstraint constraint = (IConstraint) element;
					currentName = constraint.OwningTable.getName() + "." + constraint.getName();
					currentShortName = constraint.OwningTable.ShortenName + "." + constraint.ShortenName;
					currentCodeName = constraint.getCodeName();
					currentFullName = currentName;
					currentFullShortName = currentShortName;
				}
				else if (element is ITrigger)
				{
					ITrigger trigger = (ITrigger) element;
					currentName = trigger.getOwningEntity().getName() + "." + trigger.getName();
					currentShortName = trigger.getOwningEntity().ShortenName + "." + trigger.ShortenName;
					currentCodeName = trigger.getCodeName();
					currentFullName = currentName;
					currentFullShortName = currentShortName;
				}
				else if (element is IViewDependency)
				{
					IViewDependency view = (IViewDependency) element;
					currentName = view.Client.getName() + "." + view.getName();
					currentShortName = view.Client.ShortenName + "." + view.ShortenName;
					currentCodeName = view.getCodeName();
					currentFullName = currentName;
					currentFullShortName = currentShortName;
				}
				else if (element is IDatabase)
				{
					IDatabase database = (IDatabase) element;
					currentName = database.getName();
					currentShortName = database.ShortenName;
					currentCodeName = database.getCodeName();
					currentFullName = currentName;
					currentFullShortName = currentShortName;
				}
				
				// With full qualification, a shortened schema is reported once per builder. It is
				// reported as shortened when the schema has no code name, and as a conflict when
				// its code name differs from its short name. Only IEntity and
				// IStoredProcedurePackage elements set hasSchema.
				if (callback.generateFullyQualifiedNames())
				{
					if (hasSchema && !schemaName.Equals(schemaShortName))
					{
						System.String warnMsgForSchema = "";
						if (schemaCodeName.Equals("") && !hasSchemaShortenNameInWarning)
						{
							warnMsgForSchema = formatShortNameWarningString(schemaName, schemaShortName);
							warnInScript = true;
							hasSchemaShortenNameInWarning = true;
						}
						else if (!schemaCodeName.Equals(schemaShortName) && !hasSchemaShortenNameInWarning)
						{
							warnMsgForSchema = formatNameConflictWarningString(schemaName, schemaShortName);
							warnInScript = true;
							hasSchemaShortenNameInWarning = true;
						}
						addWarningMessage(warnMsgForSchema);
					}
					warningName = currentFullName;
					warningShortName = currentFullShortName;
				}
				else
				{
					warningName = currentName;
					warningShortName = currentShortName;
				}
				
				// Without qualification, table ORDERS_HISTORY shortened to ORD_HIST with no code
				// name gives the shortened message. With code name ORD_H instead, the mismatch
				// with ORD_HIST gives a conflict message. An empty message may still be appended,
				// which adds nothing.
				if (!currentFullName.Equals(currentFullShortName))
				{
					System.String warnMsgForElement = "";
					if (currentCodeName.Equals(""))
					{
						if (!element.getName().Equals(element.ShortenName))
						{
							warnMsgForElement = formatShortNameWarningString(warningName, warningShortName);
							warnInScript = true;
						}
					}
					else if (!currentCodeName.Equals(element.ShortenName))
					{
						warnMsgForElement = formatNameConflictWarningString(warningName, warningShortName);
						warnInScript = true;
					}

					addWarningMessage(warnMsgForElement);
					return true;
				}
			}
			
			return false;
		}

        // static method to load the registry setting for pretty printing of view statements.
        public static bool saveViewPrettyPrintFormat()
        {
            //registry key
            System.String valueName = "Custom Settings";
            System.String subkey = "SOFTWARE\\Rational Software\\Rose\\AddIns\\Data Modeler\\" + valueName;
            System.String key = "SaveViewPrettyPrintFormat";
            System.String value = "Yes";
            // getRegistryKeyValue receives the subkey, the value name and the expected text Yes.
            // constructCreateViewStatement calls this on every view rebuild.
            bool registryValue = com.rational.rose.dm.core.feature.services.engineering.database.util.Utilities.getRegistryKeyValue(subkey, key, value);

            return registryValue;
        }

        public System.String parseComment(System.String comment)
        {
            System.String parsedComment = comment;

            parsedComment = parsedComment.Trim();

            if (parsedComment.StartsWith("/*") && parsedComment.EndsWith("*/"))
                return parsedComment;
            else if (parsedComment.StartsWith("--"))
                return parsedComment;
            else
                return "/*" + comment + "*/";
        }

        /// <summary>
        /// A template macro named TriggerName. Its eval ignores its parameters and returns a
        /// Parameter holding the one name captured when the macro was created.
        /// </summary>
        private class AnonymousClassITemplateMacro : ITemplateMacro
		{
			private void  InitBlock(System.String triggerName, DdlScriptBuilder enclosingInstance)
			{
				this.triggerName = triggerName;
				this.enclosingInstance = enclosingInstance;
			}
			
			public System.String Name
			{
				get
				{
					return "TriggerName";
				}
				
			}
			private System.String triggerName;
			private DdlScriptBuilder enclosingInstance;
			
			public DdlScriptBuilder Enclosing_Instance
			{
				get
				{
					return enclosingInstance;
				}
				
			}
			public AnonymousClassITemplateMacro(System.String triggerName, DdlScriptBuilder enclosingInstance)
			{
				InitBlock(triggerName, enclosingInstance);
			}
			public virtual Parameter eval(ParameterCollection parameters)
			{
				Parameter result = new Parameter();
				result.add(triggerName);
				
				return result;
			}
		}

        /// <summary>
        /// Appends each column definition plus ",\r\n\t" and counts columns and ROWID columns. For
        /// a domain-typed column it adds the domain's check constraints to the script at once, as
        /// separate ALTER statements. A ROWID column in the primary key adds a localized warning.
        /// </summary>
        private class CreateTableColumnConsumer:IColumnConsumer
		{
			public CreateTableColumnConsumer(DdlScriptBuilder enclosingInstance)
			{
				InitBlock(enclosingInstance);
			}
			private void  InitBlock(DdlScriptBuilder enclosingInstance)
			{
				this.enclosingInstance = enclosingInstance;
			}
			private System.String columnsString = "";
			internal int count = 0;
			internal int numberOfROWIDColumn = 0;
			private DdlScriptBuilder enclosingInstance;
			public DdlScriptBuilder Enclosing_Instance
			{
				get
				{
					return enclosingInstance;
				}
				
			}
			public virtual void  consumeColumn(IColumn column)
			{
				columnsString = columnsString + Enclosing_Instance.getColumnString(column) + ",\r\n\t";
				if (column.DomainDataType)
				{
					IDomain domain = column.DependingOnDomain;
					CreateTableDomainValueConstraintConsumer consumer = new CreateTableDomainValueConstraintConsumer(Enclosing_Instance, column);
					domain.enumerateValueConstraints(consumer);
				}
				count = count + 1;
				
				if (column.PartOfPrimaryKey && column.DataType.Equals("ROWID"))
				{
					System.String warnMsg = "";
					warnMsg = System.String.Format(com.rational.rose.dm.core.user.GUIResources.queryGUIResources().queryResourceLoader().queryString(LocalizedResourcesConsts_Fields.ROWID_COL_PK_WARNING), new System.Text.StringBuilder(column.getName()).ToString());
					Enclosing_Instance.addWarningMessage(warnMsg);
					Enclosing_Instance.warnInScript = true;
				}
				if (column.DataType.Equals("ROWID"))
					numberOfROWIDColumn++;
			}
			
			/// <summary>
			/// Removes the last four-character separator ",\r\n\t", so columns A and B give A's
			/// definition, the separator, then B's definition.
			/// </summary>
			public override System.String ToString()
			{
				if (columnsString.Equals(""))
					return "";
				else
					return columnsString.Substring(0, (columnsString.Length - 4) - (0));
			}
		}
		
		/// <summary>
		/// Writes one ALTER TABLE name ADD column line per column, each ending in ";\r\n". ToString
		/// drops the last three characters, so the final line has no semicolon or line break.
		/// </summary>
		private class CreateLikeTableColumnConsumer:IColumnConsumer
		{
			private void  InitBlock(DdlScriptBuilder enclosingInstance)
			{
				this.enclosingInstance = enclosingInstance;
			}
			public DdlScriptBuilder Enclosing_Instance
			{
				get
				{
					return enclosingInstance;
				}
				
			}
			private System.String columnsString = "";
			internal int count = 0;
			internal System.String tableName = "";
			private DdlScriptBuilder enclosingInstance;
			public CreateLikeTableColumnConsumer(DdlScriptBuilder enclosingInstance, System.String tableNameStr)
			{
				InitBlock(enclosingInstance);
				tableName = tableNameStr;
			}
			
			public virtual void  consumeColumn(IColumn column)
			{
				columnsString = columnsString + "ALTER TABLE " + tableName + " ADD " + Enclosing_Instance.getColumnString(column) + ";\r\n";
				if (column.DomainDataType)
				{
					IDomain domain = column.DependingOnDomain;
					CreateTableDomainValueConstraintConsumer consumer = new CreateTableDomainValueConstraintConsumer(Enclosing_Instance, column);
					domain.enumerateValueConstraints(consumer);
				}
				count = count + 1;
				
			}
			
			public override System.String ToString()
			{
				if (columnsString.Equals(""))
					return "";
				else
					return columnsString.Substring(0, (columnsString.Length - 3) - (0));
			}
		}
		
		/// <summary>
		/// ToString removes the trailing ", " and wraps the list in parentheses with a trailing
		/// space, so A and B give "(A, B) ".
		/// </summary>
		private class CreateViewColumnConsumer:IColumnConsumer
		{
			public CreateViewColumnConsumer(DdlScriptBuilder enclosingInstance)
			{
				InitBlock(enclosingInstance);
			}
			private void  InitBlock(DdlScriptBuilder enclosingInstance)
			{
				this.enclosingInstance = enclosingInstance;
			}
			private System.String columnsString = "";
			internal int count = 0;
			private DdlScriptBuilder enclosingInstance;
			public DdlScriptBuilder Enclosing_Instance
			{
				get
				{
					return enclosingInstance;
				}
				
			}
			public virtual void  consumeColumn(IColumn column)
			{
				if (Enclosing_Instance.shortenNameMode)
				{
					columnsString = columnsString + column.ShortenName + ", ";
					Enclosing_Instance.warningDetectorOnName(column);
				}
				else
				{
					columnsString = columnsString + column.getName() + ", ";
				}
				count = count + 1;
			}
			
			public override System.String ToString()
			{
				if (columnsString.Equals(""))
					return "";
				else
					return "(" + columnsString.Substring(0, (columnsString.Length - 2) - (0)) + ") ";
			}
		}
		
		private class SelectedListColumnConsumer:IColumnConsumer
		{
			public SelectedListColumnConsumer(DdlScriptBuilder enclosingInstance)
			{
				InitBlock(enclosingInstance);
			}
			private void  InitBlock(DdlScriptBuilder enclosingInstance)
			{
				this.enclosingInstance = enclosingInstance;
			}
			private System.String columnsString = "";
			internal int count = 0;
			private DdlScriptBuilder enclosingInstance;
			public DdlScriptBuilder Enclosing_Instance
			{
				get
				{
					return enclosingInstance;
				}
				
			}
			public virtual void  consumeColumn(IColumn column)
			{
				columnsString = columnsString + column.DerivationExpression + ", ";
				count = count + 1;
			}
			
			public override System.String ToString()
			{
				if (columnsString.Equals(""))
					return "";
				else
					return columnsString.Substring(0, (columnsString.Length - 2) - (0));
			}
		}
		
		/// <summary>
		/// A dependency with the same name as its supplier is listed by the supplier name alone.
		/// Otherwise the name is an alias, written as supplier alias for an OracleDdlScriptBuilder
		/// and as supplier AS alias for any other builder, e.g. ORDERS AS O. Short names apply in
		/// shorten-name mode, and only the alias case runs the warning check.
		/// </summary>
		private class ViewDependencyConsumer:IViewDependencyConsumer
		{
			public ViewDependencyConsumer(DdlScriptBuilder enclosingInstance)
			{
				InitBlock(enclosingInstance);
			}
			private void  InitBlock(DdlScriptBuilder enclosingInstance)
			{
				this.enclosingInstance = enclosingInstance;
			}
			private System.String sourceString = "";
			private DdlScriptBuilder enclosingInstance;
			public DdlScriptBuilder Enclosing_Instance
			{
				get
				{
					return enclosingInstance;
				}
				
			}
			public virtual void  consumeViewDependency(IViewDependency dependency)
			{
				System.String name = dependency.getName();
				System.String supplierName = dependency.getSupplier().getName();
				if (name.Equals(supplierName))
				{
					if (Enclosing_Instance.shortenNameMode)
						supplierName = dependency.getSupplier().ShortenName;
					sourceString = sourceString + supplierName + ", ";
				}
				else
				{
					if (Enclosing_Instance.shortenNameMode)
					{
						name = dependency.ShortenName;
						supplierName = dependency.getSupplier().ShortenName;
						Enclosing_Instance.warningDetectorOnName(dependency);
					}
					if (Enclosing_Instance is OracleDdlScriptBuilder)
					{
						sourceString = sourceString + supplierName + " " + name + ", ";
					}
					else
					{
						sourceString = sourceString + supplierName + " AS " + name + ", ";
					}
				}
			}
			
			public override System.String ToString()
			{
				if (sourceString.Equals(""))
					return "";
				else
					return sourceString.Substring(0, (sourceString.Length - 2) - (0));
			}
		}
		
		private class KeyColumnConsumer:IColumnConsumer
		{
			public KeyColumnConsumer(DdlScriptBuilder enclosingInstance)
			{
				InitBlock(enclosingInstance);
			}
			private void  InitBlock(DdlScriptBuilder enclosingInstance)
			{
				this.enclosingInstance = enclosingInstance;
			}
			private System.String keysString = "";
			private DdlScriptBuilder enclosingInstance;
			public DdlScriptBuilder Enclosing_Instance
			{
				get
				{
					return enclosingInstance;
				}
				
			}
			public virtual void  consumeColumn(IColumn column)
			{
				System.String columnName;
				if (Enclosing_Instance.shortenNameMode)
					columnName = column.ShortenName;
				else
					columnName = column.getName();
				
				if (Enclosing_Instance.callback.generateQuotedIdentifiers())
					columnName = Enclosing_Instance.getDoubleQuotedString(columnName);
				
				keysString = keysString + columnName + ", ";
			}
			
			public override System.String ToString()
			{
				if (keysString.Equals(""))
					return "";
				else
					return keysString.Substring(0, (keysString.Length - 2) - (0));
			}
		}

        /// <summary>
        /// Works like KeyColumnConsumer, but adds ColumnOrder after each name. numOfColumns reports
        /// how many key columns were consumed.
        /// </summary>
        private class IndexColumnConsumer:IColumnConsumer
		{
			public IndexColumnConsumer(DdlScriptBuilder enclosingInstance)
			{
				InitBlock(enclosingInstance);
			}
			private void  InitBlock(DdlScriptBuilder enclosingInstance)
			{
				this.enclosingInstance = enclosingInstance;
			}
			private int count = 0;
			private System.String keysString = "";
			private DdlScriptBuilder enclosingInstance;
			public DdlScriptBuilder Enclosing_Instance
			{
				get
				{
					return enclosingInstance;
				}
				
			}
			public virtual int numOfColumns()
			{
				return count;
			}
			public virtual void  consumeColumn(IColumn column)
			{
				System.String columnName;
				if (Enclosing_Instance.shortenNameMode)
					columnName = column.ShortenName;
				else
					columnName = column.getName();
				
				System.String columnOrder = column.ColumnOrder;
				
				if (Enclosing_Instance.callback.generateQuotedIdentifiers())
					columnName = Enclosing_Instance.getDoubleQuotedString(columnName);
				
				keysString = keysString + columnName + " " + columnOrder + ", ";
				count++;
			}
			
			public override System.String ToString()
			{
				if (keysString.Equals(""))
					return "";
				else
					return keysString.Substring(0, (keysString.Length - 2) - (0));
			}
		}
		
		/// <summary>
		/// For a Db2Os390DdlScriptBuilder, each constraint becomes its own ALTER TABLE ADD
		/// statement through buildAddUniqueConstraintStatement and no text is kept. For other
		/// builders it becomes inline text. Both paths set primaryKeyFlag on a primary key, which
		/// drives the missing-key log.
		/// </summary>
		private class CreateTableUniqueConstraintConsumer:IUniqueConstraintConsumer
		{
			private void  InitBlock(DdlScriptBuilder enclosingInstance)
			{
				this.enclosingInstance = enclosingInstance;
			}
			public DdlScriptBuilder Enclosing_Instance
			{
				get
				{
					return enclosingInstance;
				}
				
			}
			private System.String text = "";
			internal bool primaryKeyFlag = false;
			private ITable table = null;
			private DdlScriptBuilder enclosingInstance;
			internal CreateTableUniqueConstraintConsumer(DdlScriptBuilder enclosingInstance, ITable table)
			{
				InitBlock(enclosingInstance);
				this.table = table;
			}
			
			public virtual void  consumeUniqueConstraint(IUniqueConstraint constraint)
			{
				if (Enclosing_Instance is Db2Os390DdlScriptBuilder)
				{
					if (constraint.isPrimaryKeyConstraint())
						primaryKeyFlag = true;
					if (constraint.isPrimaryKeyConstraint())
					{
						if (!(Enclosing_Instance is OracleDdlScriptBuilder) || !table.containsPrimaryKeyConstraint() || !table.PrimaryKeyConstraint.IndexClustered)
							Enclosing_Instance.buildAddUniqueConstraintStatement(constraint);
					}
					else
						Enclosing_Instance.buildAddUniqueConstraintStatement(constraint);
				}
				else
				{
					if (constraint.isPrimaryKeyConstraint())
					{
						primaryKeyFlag = true;
						text = text + Enclosing_Instance.getPrimaryKeyString((IPrimaryKeyConstraint) constraint) + ",\r\n\t";
					}
					else
						text = text + Enclosing_Instance.getUniqueKeyString((IUniqueKeyConstraint) constraint) + ",\r\n\t";
				}
			}
			
			public virtual bool containsPrimaryKey()
			{
				return primaryKeyFlag;
			}
			
			public override System.String ToString()
			{
				if (text.Equals(""))
					return "";
				else
					return text.Substring(0, (text.Length - 4) - (0));
			}
		}
		
		/// <summary>
		/// For a Db2Os390DdlScriptBuilder, each check constraint is emitted as its own statement,
		/// preceded by a drop when the callback asks for drop statements. Other builders get inline
		/// CONSTRAINT ... CHECK text, and ToString removes the last ",\r\n\t".
		/// </summary>
		private class CreateTableValueConstraintConsumer:IValueConstraintConsumer
		{
			public CreateTableValueConstraintConsumer(DdlScriptBuilder enclosingInstance)
			{
				InitBlock(enclosingInstance);
			}
			private void  InitBlock(DdlScriptBuilder enclosingInstance)
			{
				this.enclosingInstance = enclosingInstance;
			}
			private System.String text = "";
			private DdlScriptBuilder enclosingInstance;
			public DdlScriptBuilder Enclosing_Instance
			{
				get
				{
					return enclosingInstance;
				}
				
			}
			public virtual void  consumeValueConstraint(IValueConstraint constraint)
			{
				if (Enclosing_Instance is Db2Os390DdlScriptBuilder)
				{
					if (constraint is ICheckConstraint)
					{
						if (Enclosing_Instance.callback.generateDropStatements())
							Enclosing_Instance.buildDropCheckConstraintStatement((ICheckConstraint) constraint);
						Enclosing_Instance.buildAddCheckConstraintStatement((ICheckConstraint) constraint);
					}
				}
				else
				{
					if (constraint is ICheckConstraint)
						text = text + Enclosing_Instance.getCheckConstraintString((ICheckConstraint) constraint) + ",\r\n\t";
				}
			}
			
			public override System.String ToString()
			{
				if (text.Equals(""))
					return "";
				else
					return text.Substring(0, (text.Length - 4) - (0));
			}
		}
		
		/// <summary>
		/// Each check constraint of the column's domain becomes an ALTER TABLE ... ADD CHECK for
		/// that column through buildDomainTypedColumnCheckConstraint. Nothing is returned as text.
		/// </summary>
		private class CreateTableDomainValueConstraintConsumer:IValueConstraintConsumer
		{
			private void  InitBlock(DdlScriptBuilder enclosingInstance)
			{
				this.enclosingInstance = enclosingInstance;
			}
			public DdlScriptBuilder Enclosing_Instance
			{
				get
				{
					return enclosingInstance;
				}
				
			}
			private IColumn column;
			private DdlScriptBuilder enclosingInstance;
			internal CreateTableDomainValueConstraintConsumer(DdlScriptBuilder enclosingInstance, IColumn column)
			{
				InitBlock(enclosingInstance);
				this.column = column;
			}
			
			public virtual void  consumeValueConstraint(IValueConstraint constraint)
			{
				if (constraint is ICheckConstraint)
				{
					ICheckConstraint icc = (ICheckConstraint) constraint;
					Enclosing_Instance.buildDomainTypedColumnCheckConstraint(column, icc);
				}
			}
		}
		
		/// <summary>
		/// Joins each parameter's text with ", ", and ToString drops the final two characters.
		/// </summary>
		private class StoredProcedureParameterConsumer:IStoredProcedureParameterConsumer
		{
			public StoredProcedureParameterConsumer(DdlScriptBuilder enclosingInstance)
			{
				InitBlock(enclosingInstance);
			}
			private void  InitBlock(DdlScriptBuilder enclosingInstance)
			{
				this.enclosingInstance = enclosingInstance;
			}
			private System.String text = "";
			private DdlScriptBuilder enclosingInstance;
			public DdlScriptBuilder Enclosing_Instance
			{
				get
				{
					return enclosingInstance;
				}
				
			}
			public virtual void  consumeStoredProcedureParameter(IStoredProcedureParameter parameter)
			{
				text = text + Enclosing_Instance.getStoredProcedureParameterString(parameter) + ", ";
			}
			
			public override System.String ToString()
			{
				if (text.Equals(""))
					return "";
				else
					return text.Substring(0, (text.Length - 2) - (0));
			}
		}
	}
}
