namespace com.rational.rose.dm.core.feature.services.engineering.language.builders
{
	using DdlStatement = com.rational.rose.dm.core.feature.services.engineering.language.script.DdlStatement;
	using IColumn = com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.IColumn;
	using IContainer = com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.IContainer;
	using IContainerConsumer = com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.IContainerConsumer;
	using IRelationship = com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.IRelationship;
	using ReferentialIntegrityRuleTypeEnumeration_Fields = com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.ReferentialIntegrityRuleTypeEnumeration_Fields;
	using IStoredProcedure = com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.IStoredProcedure;
	using IStoredProcedureConsumer = com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.IStoredProcedureConsumer;
	using IStoredProcedurePackage = com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.IStoredProcedurePackage;
	using IStoredProcedureParameter = com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.IStoredProcedureParameter;
	using ITable = com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.ITable;
	using ITableSpace = com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.ITableSpace;
	using TablespaceType_Fields = com.rational.rose.dm.core.collaboration.interaction.modelElements.TablespaceType_Fields;
	using ITrigger = com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.ITrigger;
	using IView = com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.IView;

	/// <summary>
	/// Builds Oracle DDL; the general builder already words the statements for Oracle where it
	/// differs (clustered primary keys). A PL/SQL unit (trigger, procedure, function, package)
	/// ends with its own END ...; and, like every statement, is followed by the script's delimiter,
	/// a line "/" when the wizard asks for it.
	/// </summary>
	public class OracleDdlScriptBuilder : DdlScriptBuilder
	{
		/// <summary> Collects the data files (containers) of a tablespace as Oracle file specs. </summary>
		private class DataFileConsumer : IContainerConsumer
		{
			private OracleDdlScriptBuilder builder;
			private System.String files = "";

			internal DataFileConsumer(OracleDdlScriptBuilder builder)
			{
				this.builder = builder;
			}

			/// <summary>
			/// Sizes are kept in kilobytes; an extent size of 0 is auto-extend off, a maximum size
			/// of -1 unlimited.
			/// </summary>
			public virtual void consumeContainer(IContainer container)
			{
				System.String device = container.Device;
				if (device == null || device.Equals(""))
					return;
				System.String file = builder.getSingleQuotedString(device);
				if (container.InitSize > 0)
					file += " SIZE " + container.InitSize + "K";
				if (container.ExtentSize > 0)
				{
					file += " AUTOEXTEND ON NEXT " + container.ExtentSize + "K";
					if (container.MaxSize == -1)
						file += " MAXSIZE UNLIMITED";
					else if (container.MaxSize > 0)
						file += " MAXSIZE " + container.MaxSize + "K";
				}
				files += (files.Equals("") ? "" : ",\r\n\t") + file;
			}

			public override System.String ToString()
			{
				return files;
			}
		}

		/// <summary> Collects the procedures and functions of a package. </summary>
		private class ProcedureConsumer : IStoredProcedureConsumer
		{
			internal System.Collections.ArrayList procedures = new System.Collections.ArrayList();

			public virtual void consumeStoredProcedure(IStoredProcedure storedProcedure)
			{
				procedures.Add(storedProcedure);
			}
		}

		public OracleDdlScriptBuilder(IForwardEngineeringCallback callback):base(callback)
		{
		}

		/// <summary>
		/// A relationship from another schema gets a foreign key only when constraints from other
		/// schemas are generated. The delete rules Oracle offers: CASCADE and SET NULL add
		/// their clause; NO ACTION is Oracle's default and adds none.
		/// </summary>
		public override DdlStatement buildAddForeignKeyStatement(IRelationship relationship)
		{
			DdlStatement statement = new DdlStatement("", relationship);
			if ((relationship.IsFromOtherSchema && callback.generateConsFromOtherSchemas()) || (!relationship.IsFromOtherSchema))
			{
				statement = base.buildAddForeignKeyStatement(relationship);
				if (relationship.ReferentialIntegrityDeleteRuleType == ReferentialIntegrityRuleTypeEnumeration_Fields.CASCADE)
					statement.statementString += "ON DELETE CASCADE";
				else if (relationship.ReferentialIntegrityDeleteRuleType == ReferentialIntegrityRuleTypeEnumeration_Fields.SET_NULL)
					statement.statementString += "ON DELETE SET NULL";
			}
			return statement;
		}

		/// <summary> Where tablespaces are generated, the table names its tablespace. </summary>
		public override DdlStatement buildCreateTableStatement(ITable table)
		{
			DdlStatement statement = base.buildCreateTableStatement(table);
			ITableSpace tableSpace = table.AssociatedTableSpace;
			if (statement != null && tableSpace != null && callback.generateTablespaces() && tableSpace.ShortenName != null && !tableSpace.ShortenName.Equals(""))
				statement.statementString += "\r\n\tTABLESPACE " + getQualifiedName(tableSpace.ShortenName, null);
			return statement;
		}

		/// <summary>
		/// CREATE [TEMPORARY] TABLESPACE name DATAFILE | TEMPFILE files: a tablespace of the
		/// temporary type is temporary, any other permanent. A tablespace without data files gives
		/// no statement.
		/// </summary>
		public override DdlStatement buildCreateTablespaceStatement(ITableSpace tablespace)
		{
			DataFileConsumer consumer = new DataFileConsumer(this);
			tablespace.enumerateContainers(consumer);
			if (consumer.ToString().Equals(""))
				return null;
			warningDetectorOnName(tablespace);
			System.String name = getQualifiedName(tablespace.ShortenName, null);
			System.String scriptStatement;
			if (tablespace.TableSpaceType == TablespaceType_Fields.temporaryType)
				scriptStatement = "CREATE TEMPORARY TABLESPACE " + name + "\r\n\tTEMPFILE ";
			else
				scriptStatement = "CREATE TABLESPACE " + name + "\r\n\tDATAFILE ";
			DdlStatement statement = new DdlStatement(scriptStatement + consumer, tablespace);
			script.addCreateTablespaceStatement(statement);
			return statement;
		}

		/// <summary>
		/// CREATE TRIGGER name BEFORE | AFTER | INSTEAD OF (trigger types 1, 0, 2) events ON table
		/// [REFERENCING OLD AS old NEW AS new] [FOR EACH ROW] [WHEN (condition)] body; the events
		/// are joined with OR, UPDATE with OF and its columns. Correlation names that are Oracle's
		/// own (OLD, NEW) are left out. Another trigger type gives no statement.
		/// </summary>
		public override DdlStatement buildCreateTriggerStatement(ITrigger trigger)
		{
			System.String timing;
			switch (trigger.TriggerType)
			{
				case 0:
					timing = "AFTER";
					break;
				case 1:
					timing = "BEFORE";
					break;
				case 2:
					timing = "INSTEAD OF";
					break;
				default:
					return null;
			}
			startShortenNameMode();
			System.String schemaName = trigger.getOwningEntity().getOwningSchema().ShortenName;
			System.String triggerName = getQualifiedName(trigger.ShortenName, schemaName);
			System.String tableName = getQualifiedName(trigger.getOwningEntity().ShortenName, schemaName);
			warningDetectorOnName(trigger);

			System.String events = "";
			if (trigger.InsertEvent)
				events = "INSERT";
			if (trigger.UpdateEvent)
			{
				events += (events.Equals("") ? "" : " OR ") + "UPDATE";
				IColumn[] columns = trigger.getColumns();
				for (int i = 0; columns != null && i < columns.Length; i++)
					events += (i == 0 ? " OF " : ", ") + getQualifiedName(columns[i].ShortenName, null);
			}
			if (trigger.DeleteEvent)
				events += (events.Equals("") ? "" : " OR ") + "DELETE";

			System.String scriptStatement = "CREATE TRIGGER " + triggerName + " " + timing + " " + events + " ON " + tableName;
			System.String references = "";
			if (trigger.ReferenceOldRow != null && !trigger.ReferenceOldRow.Equals("") && !trigger.ReferenceOldRow.ToUpper().Equals("OLD"))
				references += " OLD AS " + trigger.ReferenceOldRow;
			if (trigger.ReferenceNewRow != null && !trigger.ReferenceNewRow.Equals("") && !trigger.ReferenceNewRow.ToUpper().Equals("NEW"))
				references += " NEW AS " + trigger.ReferenceNewRow;
			if (!references.Equals(""))
				scriptStatement += " REFERENCING" + references;
			if (trigger.Row)
				scriptStatement += " FOR EACH ROW";
			if (trigger.WhenClause != null && !trigger.WhenClause.Equals(""))
				scriptStatement += " " + trigger.WhenClause;
			scriptStatement += "\r\n" + trigger.ActionBody;

			DdlStatement statement = new DdlStatement(scriptStatement, trigger);
			script.addCreateTriggerStatement(statement);
			completeShortenNameMode();
			return statement;
		}

		/// <summary>
		/// CREATE PROCEDURE name [(parameters)] IS body, or CREATE FUNCTION name [(parameters)]
		/// RETURN type IS body for ProcType "Function". A procedure with an external name (as the
		/// parser keeps a C or Java one) is AS LANGUAGE language and that name in place of a body.
		/// A wrapped procedure keeps its whole text, as the database reader stores it, in its body.
		/// </summary>
		public override DdlStatement buildCreateStoredProcedureStatement(IStoredProcedure storedProcedure)
		{
			startShortenNameMode();
			System.String scriptStatement;
			warningDetectorOnName(storedProcedure);
			if (storedProcedure.IsWrapped)
				scriptStatement = "CREATE " + storedProcedure.ActionBody;
			else
			{
				System.String schemaName = storedProcedure.getOwningStoredProcedurePackage().OwingSchema.ShortenName;
				scriptStatement = "CREATE " + getProcedureHeading(storedProcedure, getQualifiedName(storedProcedure.ShortenName, schemaName)) + getProcedureBody(storedProcedure);
			}
			DdlStatement statement = new DdlStatement(scriptStatement, storedProcedure);
			script.addCreateStoredProcedureStatement(statement);
			completeShortenNameMode();
			return statement;
		}

		/// <summary>
		/// CREATE PACKAGE name AS, each procedure's and function's heading, END name; then, when a
		/// procedure has a body, CREATE PACKAGE BODY name AS, each with its body, END name; as a
		/// second statement. A wrapped package gives no statement, a package with a wrapped body
		/// only its specification. The package statement is returned.
		/// </summary>
		public override DdlStatement buildCreateStoredProcedurePackageStatement(IStoredProcedurePackage storedProcedurePackage)
		{
			if (storedProcedurePackage.IsPackageWrapped)
				return null;
			startShortenNameMode();
			warningDetectorOnName(storedProcedurePackage);
			System.String packageName = getQualifiedName(storedProcedurePackage.ShortenName, storedProcedurePackage.OwingSchema.ShortenName);
			// END takes the package's own name, never qualified.
			System.String end = "END " + getQualifiedName(storedProcedurePackage.ShortenName, null) + ";";
			ProcedureConsumer consumer = new ProcedureConsumer();
			storedProcedurePackage.enumerateStoredProcedures(consumer);
			System.String specification = "CREATE PACKAGE " + packageName + " AS\r\n";
			System.String body = "";
			for (int i = 0; i < consumer.procedures.Count; i++)
			{
				IStoredProcedure storedProcedure = (IStoredProcedure) consumer.procedures[i];
				warningDetectorOnName(storedProcedure);
				System.String heading = getProcedureHeading(storedProcedure, getQualifiedName(storedProcedure.ShortenName, null));
				specification += "\t" + heading + ";\r\n";
				if (!storedProcedurePackage.IsPackageBodyWrapped && storedProcedure.ActionBody != null && !storedProcedure.ActionBody.Equals(""))
					body += "\t" + heading + getProcedureBody(storedProcedure) + "\r\n";
			}
			DdlStatement statement = new DdlStatement(specification + end, storedProcedurePackage);
			script.addCreateStoredProcedureStatement(statement);
			if (!body.Equals(""))
				script.addCreateStoredProcedureStatement(new DdlStatement("CREATE PACKAGE BODY " + packageName + " AS\r\n" + body + end, storedProcedurePackage));
			completeShortenNameMode();
			return statement;
		}

		public override DdlStatement buildDropStoredProcedurePackageStatement(IStoredProcedurePackage storedProcedurePackage)
		{
			DdlStatement statement = new DdlStatement("DROP PACKAGE " + getQualifiedName(storedProcedurePackage.ShortenName, storedProcedurePackage.OwingSchema.ShortenName), storedProcedurePackage);
			script.addDropStoredProcedureStatement(statement);
			return statement;
		}

		protected internal override System.String getCheckOptionString(IView view)
		{
			// The parser stores Oracle's WITH CHECK OPTION as check option 1.
			if (view.CheckOption == 1)
				return " WITH CHECK OPTION";
			return "";
		}

		/// <summary>
		/// name IN | OUT | IN OUT type [DEFAULT value]; Oracle's parameters take a type without
		/// size.
		/// </summary>
		protected internal override System.String getStoredProcedureParameterString(IStoredProcedureParameter parameter)
		{
			System.String mode = "IN";
			if (parameter.ParameterDirectionType == 1)
				mode = "OUT";
			else if (parameter.ParameterDirectionType == 2)
				mode = "IN OUT";
			System.String parameterString = parameter.getName() + " " + mode + " " + parameter.DataTypeName;
			System.String defaultValue = getDefaultString(parameter);
			if (defaultValue != null && !defaultValue.Equals(""))
				parameterString += " DEFAULT " + defaultValue;
			return parameterString;
		}

		/// <summary> PROCEDURE name [(parameters)] or FUNCTION name [(parameters)] RETURN type. </summary>
		private System.String getProcedureHeading(IStoredProcedure storedProcedure, System.String name)
		{
			bool function = "Function".Equals(storedProcedure.ProcType);
			System.String parameters = getParametersForCreateProcedureStatement(storedProcedure);
			System.String heading = (function ? "FUNCTION " : "PROCEDURE ") + name;
			if (!parameters.Equals(""))
				heading += " (" + parameters + ")";
			if (function)
				heading += " RETURN " + storedProcedure.DataTypeName;
			return heading;
		}

		/// <summary> IS and the body, or AS LANGUAGE and the external name. </summary>
		private System.String getProcedureBody(IStoredProcedure storedProcedure)
		{
			System.String externalName = storedProcedure.ExternalName;
			if (externalName == null || externalName.Equals(""))
				return " IS\r\n" + storedProcedure.ActionBody;
			System.String language = storedProcedure.Language == null ? "" : storedProcedure.Language.ToUpper();
			// The parser keeps a C routine's name as "NAME x LIBRARY y" and a Java one as the name.
			if (language.Equals("C"))
				return " AS LANGUAGE C " + externalName;
			return " AS LANGUAGE " + language + " NAME " + externalName;
		}
	}
}
