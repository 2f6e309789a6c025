/*
 * Generates DB2-flavoured DDL text for foreign keys, tables, tablespaces, indexes, triggers,
 * distinct types, stored procedures and comments by overriding the generic builder. Most builders
 * assemble a string from model properties and callback settings, wrap it in a DdlStatement tied to
 * the model element, and register it with the shared script before returning it. Builders that use
 * shortened names call startShortenNameMode before reading names and completeShortenNameMode after
 * registering the statement. Tablespace container lists come from a nested consumer that the
 * tablespace fills through enumerateContainers.
 */
namespace com.rational.rose.dm.core.feature.services.engineering.language.builders
{
	using DdlStatement = com.rational.rose.dm.core.feature.services.engineering.language.script.DdlStatement;
	using IColumn = com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.IColumn;
	using IContainer = com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.IContainer;
	using IContainerConsumer = com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.IContainerConsumer;
	using IDomain = com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.IDomain;
	using IIndexConstraint = com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.IIndexConstraint;
	using IRelationship = com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.IRelationship;
	using IStoredProcedure = com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.IStoredProcedure;
	using IStoredProcedureParameter = com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.IStoredProcedureParameter;
	using ITable = com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.ITable;
	using ITableSpace = com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.ITableSpace;
	using ITrigger = com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.ITrigger;
	using IView = com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.IView;

	public class Db2DdlScriptBuilder:DdlScriptBuilder
	{
		/// <summary>
		/// Collects the non-empty device names of a tablespace's containers into one
		/// comma-separated string, for the USING clause of CREATE TABLESPACE.
		/// </summary>
		private class ContainerConsumer:IContainerConsumer
		{
			public ContainerConsumer(Db2DdlScriptBuilder enclosingInstance)
			{
				InitBlock(enclosingInstance);
			}
			private void  InitBlock(Db2DdlScriptBuilder enclosingInstance)
			{
				this.enclosingInstance = enclosingInstance;
			}
			private Db2DdlScriptBuilder enclosingInstance;
			public Db2DdlScriptBuilder Enclosing_Instance
			{
				get
				{
					return enclosingInstance;
				}
				
			}
			/// <summary>
			/// Grows as "dev, " per accepted container, so it always ends with a trailing ", " once
			/// anything has been added.
			/// </summary>
			private System.String containers = "";
			
			public virtual void  consumeContainer(IContainer container)
			{
				System.String device = container.Device;
				// Null and empty devices are skipped, so they add no empty entries or stray
				// separators to the list.
				if (device != null && !device.Equals(""))
				{
					containers = containers + device + ", ";
				}
			}
			
			override public System.String ToString()
			{
				if (containers.Equals(""))
				{
					return "";
				}
				else
				{
					// Drops the trailing ", " left by the last append, e.g. devices "d1" and "d2"
					// build "d1, d2, " and this returns "d1, d2".
					return containers.Substring(0, (containers.Length - 2) - (0));
				}
			}
		}
		public Db2DdlScriptBuilder(IForwardEngineeringCallback callback):base(callback)
		{
		}
		public override DdlStatement buildAddForeignKeyStatement(IRelationship relationship)
		{
			// Placeholder with empty text, returned as is when the constraint comes from another
			// schema and the callback does not ask for such constraints.
			DdlStatement statement = new DdlStatement("", relationship);
			if ((relationship.IsFromOtherSchema && callback.generateConsFromOtherSchemas()) || (!relationship.IsFromOtherSchema))
			{
				// The base builder supplies the core statement; the DB2 delete and update rule
				// clauses are then appended to its text.
				statement = base.buildAddForeignKeyStatement(relationship);
				
				// Delete rule codes 0, 1, 2 and 4 each append one ON DELETE clause; any other code
				// appends nothing.
				switch (relationship.ReferentialIntegrityDeleteRuleType)
				{
					
					case 1: 
					{
						statement.statementString = statement.statementString + " ON DELETE NO ACTION";
						break;
					}
					
					case 2: 
					{
						statement.statementString = statement.statementString + " ON DELETE RESTRICT";
						break;
					}
					
					case 0: 
					{
						statement.statementString = statement.statementString + " ON DELETE CASCADE";
						break;
					}
					
					case 4: 
					{
						statement.statementString = statement.statementString + " ON DELETE SET NULL";
						break;
					}
					default: 
						break;
					
				}
				// Only update rule codes 1 and 2 append an ON UPDATE clause; other codes leave the
				// update rule out.
				switch (relationship.ReferentialIntegrityUpdateRuleType)
				{
					
					case 2: 
					{
						statement.statementString = statement.statementString + " ON UPDATE RESTRICT";
						break;
					}
					
					case 1: 
					{
						statement.statementString = statement.statementString + " ON UPDATE NO ACTION";
						break;
					}
					
					default: 
						break;
					
				}
			}
			return statement;
		}
		public override DdlStatement buildCreateTableStatement(ITable table)
		{
			DdlStatement statement = base.buildCreateTableStatement(table);
			// A null from the base builder means no table statement, so null is passed on without
			// a tablespace clause.
			if (statement == null)
			{
				return null;
			}
			System.String tablespace = getTablespaceString(table);
			// getTablespaceString returns null when the table has no tablespace or the name is
			// empty, in which case the IN clause is omitted.
			if (tablespace != null && !tablespace.Equals(""))
			{
				statement.statementString = statement.statementString + " " + tablespace;
			}
			return statement;
		}
		public override DdlStatement buildCreateTablespaceStatement(ITableSpace tablespace)
		{
			// A tablespace without containers yields no statement, and nothing is added to the
			// script.
			if (!tablespace.containsContainers())
			{
				return null;
			}
			System.String name = tablespace.ShortenName;
			warningDetectorOnName(tablespace);
			
			if (callback.generateQuotedIdentifiers())
			{
				name = getDoubleQuotedString(name);
			}
			System.String script_Renamed = "";
			// Type codes 1, 5 and 6 choose the REGULAR, TEMPORARY or LONG keyword.
			if (tablespace.TableSpaceType == 1)
			{
				script_Renamed = "CREATE REGULAR TABLESPACE " + name + "\r\n";
			}
			else if (tablespace.TableSpaceType == 5)
			{
				script_Renamed = "CREATE TEMPORARY TABLESPACE " + name + "\r\n";
			}
			else if (tablespace.TableSpaceType == 6)
			{
				script_Renamed = "CREATE LONG TABLESPACE " + name + "\r\n";
			}
			
			// Only page size code 1 writes a PAGESIZE clause; other codes leave it out.
			if (tablespace.PageSize == 1)
			{
				script_Renamed += "PAGESIZE 8 K\r\n";
			}
			// Code 0 selects database-managed space; every other value falls through to
			// system-managed.
			if (tablespace.ManagedBy == 0)
			{
				script_Renamed += "MANAGED BY DATABASE\r\n";
			}
			else
			{
				script_Renamed += "MANAGED BY SYSTEM\r\n";
			}
			
			// The container list sits on its own line between the parentheses, e.g. "USING
			// (\r\nd1, d2\r\n)".
			script_Renamed = script_Renamed + "USING (\r\n" + getContainers(tablespace) + "\r\n)";
			
			int extentSize = tablespace.ExtentSize;
			// Zero or negative extent and prefetch sizes are treated as unset and their clauses
			// are omitted.
			if (extentSize > 0)
			{
				script_Renamed = script_Renamed + " EXTENTSIZE " + extentSize;
			}
			
			int prefetchSize = tablespace.PrefetchSize;
			if (prefetchSize > 0)
			{
				script_Renamed = script_Renamed + " PREFETCHSIZE " + prefetchSize;
			}
			
			System.String bufferPool = tablespace.BufferPool;
			if (bufferPool != null && !bufferPool.Equals(""))
			{
				script_Renamed = script_Renamed + " BUFFERPOOL " + bufferPool;
			}
			DdlStatement statement = new DdlStatement(script_Renamed, tablespace);
			this.script.addCreateTablespaceStatement(statement);
			
			return statement;
		}
		public override DdlStatement buildCreateIndexStatement(IIndexConstraint index)
		{
			// Shortened names are read only while the mode is active; completeShortenNameMode
			// closes it after the statement is registered.
			startShortenNameMode();
			System.String tableName = index.OwningTable.ShortenName;
			System.String schemaName = index.OwningTable.getOwningSchema().ShortenName;
			System.String indexName = index.ShortenName;
			System.String script_Renamed = "CREATE ";
			// Quoting comes before qualification so each part is quoted separately, giving "S"."T"
			// rather than one quoted "S.T".
			if (callback.generateQuotedIdentifiers())
			{
				tableName = getDoubleQuotedString(tableName);
				schemaName = getDoubleQuotedString(schemaName);
				indexName = getDoubleQuotedString(indexName);
			}
			// The index name is qualified with the owning table's schema, the same schema as the
			// table.
			if (callback.generateFullyQualifiedNames())
			{
				tableName = schemaName + "." + tableName;
				indexName = schemaName + "." + indexName;
			}
			
			if (index.IndexUnique)
			{
				script_Renamed += "UNIQUE ";
			}
			script_Renamed = script_Renamed + "INDEX " + indexName + " ON " + tableName + " (" + getIndexKeyColumns(index) + ")";
			if (index.IndexClustered)
			{
				script_Renamed += " CLUSTER ";
			}
			
			// The fill factor is written as the PCTFREE value.
			script_Renamed = script_Renamed + "PCTFREE " + index.IndexFillFactor;
			DdlStatement statement = new DdlStatement(script_Renamed, index);
			this.script.addCreateIndexStatement(statement);
			completeShortenNameMode();
			return statement;
		}
		public override DdlStatement buildCreateTriggerStatement(ITrigger trigger)
		{
			System.String script_Renamed = "CREATE TRIGGER ";
			startShortenNameMode();
			System.String triggerName = trigger.ShortenName;
			System.String triggerString = trigger.ActionBody;
			System.String tableName = trigger.getOwningEntity().ShortenName;
			System.String schemaName = trigger.getOwningEntity().getOwningSchema().ShortenName;
			warningDetectorOnName(trigger);
			
			// As with indexes, names are quoted first and then schema-qualified, so table and
			// trigger names both carry the owning entity's schema.
			if (callback.generateQuotedIdentifiers())
			{
				triggerName = getDoubleQuotedString(triggerName);
				tableName = getDoubleQuotedString(tableName);
				schemaName = getDoubleQuotedString(schemaName);
			}
			if (callback.generateFullyQualifiedNames())
			{
				tableName = schemaName + "." + tableName;
				triggerName = schemaName + "." + triggerName;
			}
			System.String triggerType = "";
			// Trigger type 0 gives AFTER and 1 gives NO CASCADE BEFORE; any other type returns
			// null and no statement is built.
			switch (trigger.TriggerType)
			{
				
				case 0: 
				{
					triggerType = "AFTER";
					break;
				}
				
				case 1: 
				{
					triggerType = "NO CASCADE BEFORE";
					break;
				}
				
				default: 
					return null;
				
			}
			System.String dmlEvent = "";
			if (trigger.DeleteEvent)
			{
				dmlEvent = "DELETE ";
			}
			if (trigger.UpdateEvent)
			{
				dmlEvent = "UPDATE ";
				// With a non-zero key list count the updated columns are listed, e.g. columns A,
				// B, C produce "UPDATE OF A, B, C ".
				if (trigger.UpdateKeylistCount != 0)
				{
					dmlEvent += "OF ";
					IColumn[] columns = trigger.getColumns();
					int i;
					// All columns but the last are followed by ", "; the loop leaves i at the last
					// index, which the next line writes with a trailing space.
					for (i = 0; i < columns.Length - 1; i++)
					{
						dmlEvent = dmlEvent + columns[i].getName() + ", ";
					}
					dmlEvent = dmlEvent + columns[i].getName() + " ";
				}
			}
			if (trigger.InsertEvent)
			{
				dmlEvent = "INSERT ";
			}
			script_Renamed = script_Renamed + triggerName + " " + triggerType + " " + dmlEvent + "ON " + tableName + " ";
			
			System.String oldTuple = "";
			
			// The four reference values are compared with Equals, so each must be non-null; an
			// empty string means that alias is not given.
			System.String newTuple = trigger.ReferenceNewRow;
			
			System.String oldRow = trigger.ReferenceOldRow;
			
			System.String newTable = trigger.ReferenceNewTable;
			
			System.String oldTable = trigger.ReferenceOldTable;
			
			// The first non-empty alias opens the clause with "REFERENCING" and later ones are
			// appended to it, e.g. new row N and old table OT give "REFERENCING NEW AS N OLD_TABLE
			// AS OT ".
			if (!newTuple.Equals(""))
			{
				oldTuple = "REFERENCING NEW AS " + newTuple + " ";
			}
			if (!oldRow.Equals(""))
			{
				if (oldTuple.Equals(""))
				{
					oldTuple = "REFERENCING OLD AS " + oldRow + " ";
				}
				else
				{
					oldTuple = oldTuple + "OLD AS " + oldRow + " ";
				}
			}
			if (!newTable.Equals(""))
			{
				if (oldTuple.Equals(""))
				{
					oldTuple = "REFERENCING NEW_TABLE AS " + newTable + " ";
				}
				else
				{
					oldTuple = oldTuple + "NEW_TABLE AS " + newTable + " ";
				}
			}
			if (!oldTable.Equals(""))
			{
				if (oldTuple.Equals(""))
				{
					oldTuple = "REFERENCING OLD_TABLE AS " + oldTable + " ";
				}
				else
				{
					oldTuple = oldTuple + "OLD_TABLE AS " + oldTable + " ";
				}
			}
			script_Renamed += oldTuple;
			
			if (trigger.Row)
			{
				script_Renamed += "FOR EACH ROW ";
			}
			else
			{
				script_Renamed += "FOR EACH STATEMENT ";
			}
			
			// The WHEN clause and the action body each follow on their own line after the MODE
			// DB2SQL header.
			script_Renamed = script_Renamed + "MODE DB2SQL \r\n" + trigger.WhenClause + "\r\n" + triggerString;
			
			DdlStatement statement = new DdlStatement(script_Renamed, trigger);
			this.script.addCreateTriggerStatement(statement);
			completeShortenNameMode();
			return statement;
		}
		public override DdlStatement buildCreateDomainStatement(IDomain domain)
		{
			// The distinct type name is used as given, without shortening or quoting.
			System.String script_Renamed = "CREATE DISTINCT TYPE " + domain.getName() + " AS " + getDataTypeString(domain);
			// WITH COMPARISONS is added for every source type except the listed large-object, long
			// and DATALINK types.
			if (!domain.DataTypeName.Equals("BLOB") && !domain.DataTypeName.Equals("CLOB") && !domain.DataTypeName.Equals("DBCLOB") && !domain.DataTypeName.Equals("LONG VARCHAR") && !domain.DataTypeName.Equals("LONG VARGRAPHIC") && !domain.DataTypeName.Equals("DATALINK"))
			{
				script_Renamed += " WITH COMPARISONS";
			}
			DdlStatement statement = new DdlStatement(script_Renamed, domain);
			this.script.addCreateDomainStatement(statement);
			return statement;
		}
		public override DdlStatement buildDropDomainStatement(IDomain domain)
		{
			System.String script_Renamed = "DROP DISTINCT TYPE " + domain.getName();
			DdlStatement statement = new DdlStatement(script_Renamed, domain);
			this.script.addDropDomainStatement(statement);
			return statement;
		}
		public override DdlStatement buildDropTablespaceStatement(ITableSpace tablespace)
		{
			System.String script_Renamed = "DROP TABLESPACE " + tablespace.ShortenName;
			DdlStatement statement = new DdlStatement(script_Renamed, tablespace);
			this.script.addDropTablespaceStatement(statement);
			return statement;
		}
		public override DdlStatement buildCreateStoredProcedureStatement(IStoredProcedure storedProcedure)
		{
			startShortenNameMode();
			System.String name = storedProcedure.ShortenName;
			// The schema comes from the owning stored procedure package, not directly from the
			// procedure.
			System.String schemaName = storedProcedure.getOwningStoredProcedurePackage().OwingSchema.ShortenName;
			warningDetectorOnName(storedProcedure);
			
			if (callback.generateQuotedIdentifiers())
			{
				name = getDoubleQuotedString(name);
				schemaName = getDoubleQuotedString(schemaName);
			}
			if (callback.generateFullyQualifiedNames())
			{
				// Only the routine name is qualified here; the unqualified schema value is not
				// used after this.
				name = schemaName + "." + name;
			}
			// Parameter text is built through getStoredProcedureParameterString, so functions and
			// procedures get different parameter forms.
			System.String parameters = getParametersForCreateProcedureStatement(storedProcedure);
			System.String script_Renamed;
			if (storedProcedure.ProcType.Equals("Function"))
			{
				script_Renamed = "CREATE FUNCTION " + name + " (" + parameters + ") RETURNS " + storedProcedure.DataTypeName;
				// Precision takes priority over size: with precision defined the type is written
				// as (p) or (p, s), and size is used only when precision is not defined.
				if (storedProcedure.DataTypePrecisionDefined)
				{
					script_Renamed = script_Renamed + "(" + storedProcedure.DataTypePrecision;
					if (storedProcedure.DataTypeScaleDefined)
					{
						script_Renamed = script_Renamed + ", " + storedProcedure.DataTypeScale;
					}
					script_Renamed += ")";
				}
				else if (storedProcedure.DataTypeSizeDefined)
				{
					script_Renamed = script_Renamed + "(" + storedProcedure.DataTypeSize + ")";
				}
			}
			else
			{
				script_Renamed = "CREATE PROCEDURE " + name + " (" + parameters + ")";
			}
			script_Renamed += " EXTERNAL";
			System.String externalName = storedProcedure.ExternalName;
			if (externalName != null && !externalName.Equals(""))
			{
				script_Renamed = script_Renamed + " NAME " + externalName;
			}
			script_Renamed = script_Renamed + " LANGUAGE " + storedProcedure.Language;
			System.String parameterStyle = storedProcedure.ParameterStyle;
			// The stored style value DB2GENRL is rewritten as the full keyword DB2GENERAL; any
			// other style is written unchanged.
			if (parameterStyle.Equals("DB2GENRL"))
			{
				parameterStyle = "DB2GENERAL";
			}
			script_Renamed = script_Renamed + " PARAMETER STYLE " + parameterStyle;
			
			if (storedProcedure.Deterministic)
			{
				script_Renamed += " DETERMINISTIC";
			}
			else
			{
				script_Renamed += " NOT DETERMINISTIC";
			}
			// Functions also get a null-call clause chosen by ReturnedNull, followed by NO SQL;
			// procedures get neither.
			if (storedProcedure.ProcType.Equals("Function"))
			{
				if (storedProcedure.ReturnedNull)
				{
					script_Renamed += " NOT NULL CALL";
				}
				else
				{
					script_Renamed += " NULL CALL";
				}
				script_Renamed += " NO SQL";
			}
			DdlStatement statement = new DdlStatement(script_Renamed, storedProcedure);
			this.script.addCreateStoredProcedureStatement(statement);
			completeShortenNameMode();
			return statement;
		}
		public override DdlStatement buildCommentOnStatement(IIndexConstraint index)
		{
			System.String comment = index.getComment();
			// A null or empty comment produces no statement, and nothing is added to the script.
			if (comment == null || comment.Equals(""))
			{
				return null;
			}
			// The index name is quoted on request but never schema-qualified in this statement.
			System.String indexName = index.ShortenName;
			if (callback.generateQuotedIdentifiers())
			{
				indexName = getDoubleQuotedString(indexName);
			}
			System.String script_Renamed = "COMMENT ON INDEX " + indexName + " IS " + getSingleQuotedString(comment);
			DdlStatement statement = new DdlStatement(script_Renamed, index);
			this.script.addCommentOnStatement(statement);
			return statement;
		}
		public override DdlStatement buildCommentOnStatement(IDomain domain)
		{
			System.String comment = domain.getComment();
			if (comment == null || comment.Equals(""))
			{
				return null;
			}
			// The type name is used without quoting, matching the CREATE and DROP DISTINCT TYPE
			// statements above.
			System.String typeName = domain.getName();
			System.String script_Renamed = "COMMENT ON DISTINCT TYPE " + typeName + " IS " + getSingleQuotedString(comment);
			DdlStatement statement = new DdlStatement(script_Renamed, domain);
			this.script.addCommentOnStatement(statement);
			return statement;
		}
		public override DdlStatement buildCommentOnStatement(ITableSpace tablespace)
		{
			System.String comment = tablespace.getComment();
			if (comment == null || comment.Equals(""))
			{
				return null;
			}
			// The tablespace name is used without quoting here, unlike in the IN clause built by
			// getTablespaceString.
			System.String tableSpaceName = tablespace.ShortenName;
			System.String script_Renamed = "COMMENT ON TABLESPACE " + tableSpaceName + " IS " + getSingleQuotedString(comment);
			DdlStatement statement = new DdlStatement(script_Renamed, tablespace);
			this.script.addCommentOnStatement(statement);
			return statement;
		}
		protected internal override System.String getCheckOptionString(IView view)
		{
			// Code 2 gives CASCADED and 1 gives LOCAL; code 0 and any other value give an empty
			// string, so no check option is written.
			switch (view.CheckOption)
			{
				
				case 2: 
				{
					return " WITH CASCADED CHECK OPTION ";
				}
				
				case 0: 
				{
					break;
				}
				
				case 1: 
				{
					return " WITH LOCAL CHECK OPTION ";
				}
				
				default: 
					break;
				
			}
			return "";
		}
		protected internal override System.String getStoredProcedureParameterString(IStoredProcedureParameter parameter)
		{
			System.String modeString = "";
			// Function parameters are written as data type only, with no direction keyword or
			// name.
			if (parameter.OwningStoredProcedure.ProcType.Equals("Function"))
			{
				modeString = getDataTypeString(parameter);
				if (parameter.ForBitData)
				{
					modeString += " FOR BIT DATA";
				}
			}
			else
			{
				// Procedure parameters start with a direction keyword from code 0, 1 or 2; an
				// unknown code leaves it empty, so the text begins with a space.
				switch (parameter.ParameterDirectionType)
				{
					
					case 0: 
					{
						modeString = "IN";
						break;
					}
					
					case 1: 
					{
						modeString = "OUT";
						break;
					}
					
					case 2: 
					{
						modeString = "INOUT";
						break;
					}
					
					default: 
						break;
					
				}
				// Procedure form is "direction name type", e.g. "INOUT P1 INTEGER".
				modeString = modeString + " " + parameter.getName() + " " + getDataTypeString(parameter);
				
				if (parameter.ForBitData)
				{
					modeString += " FOR BIT DATA";
				}
			}
			return modeString;
		}
		protected internal virtual System.String getTablespaceString(ITable table)
		{
			ITableSpace tableSpace = table.AssociatedTableSpace;
			
			if (tableSpace == null)
			{
				return null;
			}
			
			System.String tableSpaceName = tableSpace.ShortenName;
			// A null or empty tablespace name is treated like no tablespace and returns null.
			if (tableSpaceName != null && !tableSpaceName.Equals(""))
			{
				if (callback.generateQuotedIdentifiers())
				{
					tableSpaceName = getDoubleQuotedString(tableSpaceName);
				}
				return "IN " + tableSpaceName;
			}
			else
			{
				return null;
			}
		}
		private System.String getContainers(ITableSpace tablespace)
		{
			// A new consumer is made for each call so devices from one tablespace never carry over
			// into the next.
			ContainerConsumer consumer = new ContainerConsumer(this);
			tablespace.enumerateContainers(consumer);
			System.String containers = consumer.ToString();
			return containers;
		}
	}
}
