using com.rational.rose.dm.core.collaboration.model.core.data.definition;
using com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data;
using DdlStatement = com.rational.rose.dm.core.feature.services.engineering.language.script.DdlStatement;

namespace com.rational.rose.dm.core.feature.services.engineering.language.builders
{
	/// <summary>
	/// Builds SQL Server DDL; the director has it write table and procedure comments into the
	/// CREATE statement, and it writes no COMMENT ON statement. What a clause needs of the target
	/// (identity and computed columns, the delete and update rules, INSTEAD OF triggers, functions,
	/// parameter initial values, filegroups) is asked of the database's definition, so a target
	/// that does not offer it gets no clause.
	/// </summary>
	public class SqlServerDdlScriptBuilder : DdlScriptBuilder
	{
		/// <summary>
		/// ALTER DATABASE ... ADD FILE for each container of a filegroup: its name, device and
		/// sizes in KB; a maximum size below 1 is unlimited.
		/// </summary>
		private class FileConsumer : IContainerConsumer
		{
			private readonly System.String database, filegroup;
			internal System.String files = "";
			internal FileConsumer(System.String database, System.String filegroup)
			{
				this.database = database;
				this.filegroup = filegroup;
			}
			public virtual void consumeContainer(IContainer container)
			{
				System.String maxSize = container.MaxSize > 0 ? container.MaxSize + "KB" : "UNLIMITED";
				files += "\r\nALTER DATABASE " + database + " ADD FILE (NAME = " + container.getName() + ", FILENAME = '" + container.Device + "', SIZE = " + container.InitSize + "KB, MAXSIZE = " + maxSize + ", FILEGROWTH = " + container.ExtentSize + "KB) TO FILEGROUP " + filegroup;
			}
		}

		public SqlServerDdlScriptBuilder(IForwardEngineeringCallback callback):base(callback)
		{
		}

		private static IDatabaseDefinition definitionOf(ISchema schema)
		{
			return schema.OwningDatabase.getDatabaseDefinition();
		}

		/// <summary>
		/// The table's ON filegroup, where tablespaces are generated and the table has one.
		/// </summary>
		public override DdlStatement buildCreateTableStatement(ITable table)
		{
			DdlStatement statement = base.buildCreateTableStatement(table);
			if (statement != null && callback.generateTablespaces() && table.AssociatedTableSpace != null && definitionOf(table.getOwningSchema()).supportsTablespaces())
				statement.statementString += " ON " + getQualifiedName(table.AssociatedTableSpace.ShortenName, null);
			return statement;
		}

		/// <summary>
		/// ALTER DATABASE ... ADD FILEGROUP, then each of its files.
		/// </summary>
		public override DdlStatement buildCreateTablespaceStatement(ITableSpace tablespace)
		{
			if (!tablespace.OwningDatabase.getDatabaseDefinition().supportsTablespaces())
				return null;
			warningDetectorOnName(tablespace);
			System.String database = getQualifiedName(tablespace.OwningDatabase.ShortenName, null);
			System.String filegroup = getQualifiedName(tablespace.ShortenName, null);
			FileConsumer consumer = new FileConsumer(database, filegroup);
			tablespace.enumerateContainers(consumer);
			DdlStatement statement = new DdlStatement("ALTER DATABASE " + database + " ADD FILEGROUP " + filegroup + consumer.files, tablespace);
			script.addCreateTablespaceStatement(statement);
			return statement;
		}

		/// <summary>
		/// A computed column is name AS expression; an identity column takes its clause after
		/// its type.
		/// </summary>
		protected internal override System.String getColumnString(IColumn column)
		{
			IDatabaseDefinition definition = definitionOf(column.getOwningEntity().getOwningSchema());
			System.String name = ShortenNameMode ? column.ShortenName : column.getName();
			if (column.isDerived() && definition.supportsComputedColumns())
			{
				if (ShortenNameMode)
					warningDetectorOnName(column);
				return getQualifiedName(name, null) + " AS " + column.DerivationExpression;
			}
			System.String columnString = base.getColumnString(column);
			if (column.Identity && definition.supportsIdentityColumns())
				columnString = columnString.Insert(getQualifiedName(name, null).Length + 1 + getDataTypeString(column).Length, getIdentityString(column));
			return columnString;
		}

		/// <summary>
		/// IDENTITY(start, increment); each is 1 where the column has none.
		/// </summary>
		protected internal virtual System.String getIdentityString(IColumn column)
		{
			return " IDENTITY(" + (column.hasStartWith() ? column.StartWith : 1) + ", " + (column.hasIncrement() ? column.Increment : 1) + ")";
		}

		/// <summary>
		/// As the DB2 builder, a relationship from another schema gets a foreign key only when
		/// constraints from other schemas are generated. NO ACTION is SQL Server's default and
		/// needs no clause; CASCADE is written where the definition offers it.
		/// </summary>
		public override DdlStatement buildAddForeignKeyStatement(IRelationship relationship)
		{
			if (relationship.IsFromOtherSchema && !callback.generateConsFromOtherSchemas())
				return new DdlStatement("", relationship);
			DdlStatement statement = base.buildAddForeignKeyStatement(relationship);
			IDatabaseDefinition definition = definitionOf(relationship.getReferenceConstraintOwningTable().getOwningSchema());
			statement.statementString += getRuleString(" ON DELETE", relationship.ReferentialIntegrityDeleteRuleType, definition.enumerateParentDeleteDRIRules());
			statement.statementString += getRuleString(" ON UPDATE", relationship.ReferentialIntegrityUpdateRuleType, definition.enumerateParentUpdateDRIRules());
			return statement;
		}

		private static System.String getRuleString(System.String clause, sbyte rule, sbyte[] offered)
		{
			return rule == ReferentialIntegrityRuleTypeEnumeration_Fields.CASCADE && System.Array.IndexOf(offered, rule) >= 0 ? clause + " CASCADE" : "";
		}

		/// <summary>
		/// CREATE TRIGGER name ON table FOR | INSTEAD OF INSERT, UPDATE, DELETE AS body; INSTEAD
		/// OF for trigger type 2 where the definition offers it.
		/// </summary>
		public override DdlStatement buildCreateTriggerStatement(ITrigger trigger)
		{
			startShortenNameMode();
			System.String schemaName = trigger.getOwningEntity().getOwningSchema().ShortenName;
			System.String triggerName = getQualifiedName(trigger.ShortenName, schemaName);
			System.String tableName = getQualifiedName(trigger.getOwningEntity().ShortenName, schemaName);
			warningDetectorOnName(trigger);
			bool insteadOf = trigger.TriggerType == 2 && definitionOf(trigger.getOwningEntity().getOwningSchema()).supportsInsteadOfTrigger();
			System.String events = (trigger.InsertEvent ? ", INSERT" : "") + (trigger.UpdateEvent ? ", UPDATE" : "") + (trigger.DeleteEvent ? ", DELETE" : "");
			DdlStatement statement = new DdlStatement("CREATE TRIGGER " + triggerName + " ON " + tableName + (insteadOf ? " INSTEAD OF " : " FOR ") + events.TrimStart(',', ' ') + " AS\r\n" + trigger.ActionBody, trigger);
			script.addCreateTriggerStatement(statement);
			completeShortenNameMode();
			return statement;
		}

		/// <summary>
		/// CREATE PROCEDURE name @p type [= default] [OUTPUT], ... AS body, or for ProcType
		/// "Function", where the definition offers return types, CREATE FUNCTION name (@p type,
		/// ...) RETURNS type AS body; the comment goes in front when the director marks it.
		/// </summary>
		public override DdlStatement buildCreateStoredProcedureStatement(IStoredProcedure storedProcedure)
		{
			ISchema schema = storedProcedure.getOwningStoredProcedurePackage().OwingSchema;
			bool function = storedProcedure.ProcType.Equals("Function");
			if (function && !definitionOf(schema).supportsStoredProcedureReturnType())
				return null;
			startShortenNameMode();
			System.String name = getQualifiedName(storedProcedure.ShortenName, schema.ShortenName);
			warningDetectorOnName(storedProcedure);
			System.String scriptStatement = "";
			if (MarkedToEmitComment && storedProcedure.getComment() != null && storedProcedure.getComment().Length != 0)
				scriptStatement += "\n" + parseComment(storedProcedure.getComment()) + "\n";
			System.String parameters = getParametersForCreateProcedureStatement(storedProcedure);
			if (function)
			{
				scriptStatement += "CREATE FUNCTION " + name + " (" + parameters + ") RETURNS " + storedProcedure.DataTypeName;
				if (storedProcedure.DataTypePrecisionDefined)
					scriptStatement += "(" + storedProcedure.DataTypePrecision + (storedProcedure.DataTypeScaleDefined ? ", " + storedProcedure.DataTypeScale : "") + ")";
				else if (storedProcedure.DataTypeSizeDefined)
					scriptStatement += "(" + storedProcedure.DataTypeSize + ")";
			}
			else
				scriptStatement += "CREATE PROCEDURE " + name + (parameters.Length != 0 ? " " + parameters : "");
			DdlStatement statement = new DdlStatement(scriptStatement + " AS\r\n" + storedProcedure.ActionBody, storedProcedure);
			script.addCreateStoredProcedureStatement(statement);
			completeShortenNameMode();
			return statement;
		}

		/// <summary>
		/// @name type [= default] [OUTPUT]: the default where the definition offers initial
		/// values, OUTPUT for a procedure's OUT and INOUT parameters.
		/// </summary>
		protected internal override System.String getStoredProcedureParameterString(IStoredProcedureParameter parameter)
		{
			System.String name = parameter.getName();
			System.String parameterString = (name.StartsWith("@") ? name : "@" + name) + " " + getDataTypeString(parameter);
			System.String initValue = getDefaultString(parameter);
			if (initValue != null && definitionOf(parameter.OwningStoredProcedure.getOwningStoredProcedurePackage().OwingSchema).supportsStoredProcedureParameterInitValue())
				parameterString += " = " + initValue;
			if (parameter.ParameterDirectionType != 0 && !parameter.OwningStoredProcedure.ProcType.Equals("Function"))
				parameterString += " OUTPUT";
			return parameterString;
		}

		/// <summary>
		/// SQL Server has the one WITH CHECK OPTION; the parser reads it as code 1, the
		/// definition offers 2, so any code but 0 gives it.
		/// </summary>
		protected internal override System.String getCheckOptionString(IView view)
		{
			return view.CheckOption != 0 ? " WITH CHECK OPTION" : "";
		}

		public override DdlStatement buildCommentOnStatement(ITable table)
		{
			return null;
		}

		public override DdlStatement buildCommentOnStatement(IView view)
		{
			return null;
		}

		public override DdlStatement buildCommentOnStatement(IColumn column)
		{
			return null;
		}

		public override DdlStatement buildCommentOnStatement(IConstraint constraint)
		{
			return null;
		}

		public override DdlStatement buildCommentOnStatement(ITrigger trigger)
		{
			return null;
		}

		public override DdlStatement buildCommentOnStatement(IStoredProcedure procedure)
		{
			return null;
		}
	}
}
