/*
 * Reverse engineers a DB2 OS/390 (V5 or V6) database into the data-model graph, in two steps that
 * must run in order: initialize builds a DB2390V6DatabaseService from the connection string and
 * the wizard's target settings and loads the physical database, then addSchema copies what was
 * loaded into a model schema. addSchema adds the tables, then the views if requested, then the
 * foreign keys, then the stored procedures. Each table brings its columns, constraints, indexes
 * and triggers. Foreign keys found while tables are built are only pushed onto the inherited
 * foreignKeyStack, and batchAddForeignKeys resolves them once every parent table and its unique
 * keys exist. The methods share db2390V6DB, typeResolver, spp, SchemaNameReverseEngineered and the
 * inherited progress counter, all filled by initialize or addSchema before the helpers read them.
 */
using System;
using System.Collections;
using System.Data;
using System.Windows.Forms;

using com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data;
using com.rational.rose.dm.core.collaboration.model.core.data.types.definition;
using com.rational.rose.dm.core.collaboration.model.core.data.types;
using com.rational.rose.dm.core.collaboration.model.core.data.types.resolution.database;
using com.rational.rose.dm.core.feature.services.engineering.language.parser;
using com.rational.rose.dm.core.collaboration.model.store.transitory.graph.definition;
using com.rational.rose.dm.core.engine;
using com.rational.rose.dm.core.user.messageID;
using com.rational.rose.dm.util;

namespace com.rational.rose.dm.core.feature.services.engineering.database
{
	public class DB2390V6Graph: BaseGraphContainer
	{		
		/// <summary>
		/// Key searched for in the connection string to find the database alias; when the key is
		/// absent the catalog name is used instead.
		/// </summary>
		internal const string DBALIAS = "DBALIAS=";
		/// <summary>
		/// Space-separated type names that take precision and scale. Matching uses IndexOf, a
		/// substring test, so a type is accepted when its name appears anywhere in this string.
		/// </summary>
		const string TYPE_WITH_PS = "DECIMAL NUMERIC";
		/// <summary>
		/// Space-separated type names that take a length, also matched as substrings. For example
		/// "CHAR" is found inside "CHARACTER" and "LONG" inside "LONG VARCHAR", so both take the
		/// length form.
		/// </summary>
		const string TYPE_WITH_LENGTH = "CHARACTER VARCHAR LONG VARCHAR LONG VARGRAPHIC "+
			"BLOB CLOB DBCLOB GRAPHIC VARGRAPHIC DATALINK";
		/// <summary>
		/// Name of the single stored procedure package created in the schema, and only when at
		/// least one procedure exists.
		/// </summary>
		const string STORED_PROCEDURE_PK_NAME = "DB2 Stored Procedures";

		/// <summary>
		/// Null until initialize succeeds; every other method reads the loaded database from it, so
		/// initialize must be called first.
		/// </summary>
		protected internal DB2390V6DatabaseService db2390V6DB = null;

		/// <summary>
		/// Set by addSchema when the first stored procedure is seen; addSP does nothing while it is
		/// null.
		/// </summary>
		private IStoredProcedurePackage spp = null;
		
		public DB2390V6Graph(string connectString, string schemaName): base(connectString, schemaName)
		{
		}

		public override bool initialize()
		{
			bool goodConnection = true;
			// Without an error handler no service is created and initialize returns false; every
			// later step logs through errorHandler and reads db2390V6DB.
			if (errorHandler != null)
			{
                string[] args = new string[1];
                args[0] = catalogName;

				// Only target ID 5 is treated as V6. Any other ID logs the V5 message and is
				// passed to the service as 4.
				int target = ReverseEngineeringWizardInteraction.Target.ID;
				if (target == 5)
				{
					errorHandler.writeLogMessageWithParam(
						DatabaseMessageID_Fields.DB_REVERSE_ENG_DB_DB2OS390_V6,args);
					
					target = 5;
				}
				else
				{
					errorHandler.writeLogMessageWithParam(
						DatabaseMessageID_Fields.DB_REVERSE_ENG_DB_DB2OS390_V5,args);

					target = 4;
				}

				string dbAlias = null;
				// For example, a connection string containing "DBALIAS=X" gives the alias X; with
				// no such key the alias falls back to catalogName.
				dbAlias = util.parseConnectionString(connectionString,DBALIAS);
				if (dbAlias == null)
					dbAlias = catalogName;

				db2390V6DB = new DB2390V6DatabaseService(connectionString, dbAlias, target, errorHandler);
				// These wizard flags are copied once. addSchema later reads HasView, and
				// addConstraint reads HasIndices.
				db2390V6DB.HasTrigger = ReverseEngineeringWizardInteraction.Target.hasTrigger();
				db2390V6DB.HasStoredProcedure = ReverseEngineeringWizardInteraction.Target.hasStoredProcedure();
				db2390V6DB.HasView = ReverseEngineeringWizardInteraction.Target.hasView();
				db2390V6DB.HasIndices = ReverseEngineeringWizardInteraction.Target.hasIndicesIncluded();

				// The service receives the same progress callback and starting percentage that
				// addTable later advances.
				db2390V6DB.CallBack = callBack;
				db2390V6DB.PercentComplete = PercentComplete;

				// This resolver serves addColumn and addSP; domains use their own package's
				// resolver instead (see createDomainColumn).
				typeResolver = getGraphDatabase().getDatabaseDataTypeResolver();
			}
			else
				return false;
			// The DDL parser is set up before the database is populated; addView and addTable need
			// it to parse view definitions and trigger text.
			initializeDDLParser(getGraphDatabase());
			// The result of populating the physical database becomes initialize's result.
			goodConnection = db2390V6DB.populatePhysicalDatabase();

			return goodConnection;
		}

		public override void addSchema()
		{
			ISchema dm_schema = null;
			// If the graph already has a schema with the catalog name, a schema with a generated
			// name is added instead and a duplicate warning logs both names.
			if (getGraphDatabase().containsSchema(catalogName))
			{
				dm_schema = getGraphDatabase().addSchema();
                string[] args = new string[2];
                args[0] = catalogName;
                args[1] = dm_schema.getName();

                errorHandler.writeLogMessageWithParam(
					DatabaseMessageID_Fields.DB_REVERSE_ENG_DB_WARNING_DUP_SCHEMA, args);
			}
			else
			{
				// The same renaming happens when another database in the model already holds a
				// schema with that name.
				IDatabase db = findDatabaseWithSchema(catalogName);
				if (db != null)
				{
					dm_schema = getGraphDatabase().addSchema();
                    string[] args = new string[2];
                    args[0] = catalogName;
                    args[1] = dm_schema.getName();

                    errorHandler.writeLogMessageWithParam(
						DatabaseMessageID_Fields.DB_REVERSE_ENG_DB_WARNING_DUP_SCHEMA, args);
				}
				// Only when neither conflict was found does the schema keep the catalog name.
				if (dm_schema == null)
					dm_schema = getGraphDatabase().addSchema(catalogName);
			}
			// addForeignKeyConstraint later uses this name to find parent tables, so it must be
			// set before batchAddForeignKeys runs.
			SchemaNameReverseEngineered = dm_schema.getName();

			((IGraphFocusProvider)getGraphDatabase().getOwningDataModel()).focus((IGraphVertex)dm_schema);

			// All tables are added before any foreign key is resolved, because foreign keys look
			// up their parent table by name in this schema.
			IEnumerator tables = db2390V6DB.elements();
			
			while (tables.MoveNext())
			{
				DB261Table table = (DB261Table) tables.Current;
				addTable(dm_schema, table);
			}
			if (db2390V6DB.HasView)
			{
				IEnumerator views = db2390V6DB.elementsForViews();
				while (views.MoveNext())
				{
					DatabaseView dbView = (DatabaseView) views.Current;
					addView(dm_schema, dbView);
				}
			}
			// When DelayForeignKeyProcessing is set, the stacked foreign keys stay pending for a
			// later batchAddForeignKeys call.
			if (!DelayForeignKeyProcessing)
				batchAddForeignKeys();

			IEnumerator sps = db2390V6DB.elementsForStoreProcedures();
			// The first MoveNext both tests whether any procedure exists and consumes the first
			// one. The package is created only then, and the while loop below continues from the
			// second procedure.
			if (sps.MoveNext())
			{	
				spp = dm_schema.addStoredProcedurePackage(STORED_PROCEDURE_PK_NAME);
				DB2StoredProcedure dbSP = (DB2StoredProcedure) sps.Current;
				addSP(dm_schema, dbSP);
			}
			while (sps.MoveNext())
			{	
				DB2StoredProcedure dbSP = (DB2StoredProcedure) sps.Current;
				addSP(dm_schema, dbSP);
			}
		}

		private void addSP(ISchema dm_schema, DB2StoredProcedure sp)
		{
			string procName = null;
			// If no package was created by addSchema, procedures are skipped.
			if (spp == null)
				return;
			procName = sp.StoredProcedureName;
			IStoredProcedure spRose = 
				spp.addStoredProcedure(procName);
			// A null result from addStoredProcedure skips the procedure with no log message.
			if (spRose == null)
				return;
			// procedureTypeNames is indexed directly by the numeric procedure type.
			spRose.ProcType = procedureTypeNames [(int)sp.ProcType];
			spRose.setComment(sp.Comments);
			spRose.setAsReturnedNull(sp.ReturnNull);
			spRose.Language = sp.Language;
			spRose.setAsDeterministic(sp.Deterministic);
			spRose.ParameterStyle = sp.ParameterStyle;

			IEnumerator parameteres = sp.ParameterElements;
			while (parameteres.MoveNext()) 
			{
				Parameters param = (Parameters)parameteres.Current;
				IStoredProcedureParameter rosePara = 
					spRose.addStoredProcedureParameter();
				// Empty names are not set. A name clash raises ElementNamespaceConflictException,
				// which is swallowed, so the parameter keeps whatever name the model gave it.
				try
				{
					if (!param.Name.Equals(""))
						rosePara.setName(param.Name);
				}
				catch (ElementNamespaceConflictException ex) {}
				rosePara.OrdinalPosition = param.getOrdinal();
				INativeDataType dataType=null;

				// The length list is checked first, then the precision/scale list, otherwise the
				// type is created by name alone. For example VARCHAR becomes (VARCHAR, Length) and
				// DECIMAL becomes (DECIMAL, Length, Scale).
				if (TYPE_WITH_LENGTH.IndexOf(param.TypeName) != -1)
					dataType = typeResolver.createNativeDataType(param.TypeName,param.Length);
				else if (TYPE_WITH_PS.IndexOf(param.TypeName) != -1)
					dataType = typeResolver.createNativeDataType(param.TypeName,param.Length,param.Scale);
				else
					dataType = typeResolver.createNativeDataType(param.TypeName);
				
				rosePara.NativeDataType	= dataType;
				rosePara.InitValue = param.InitialValue;
				if (param.IsForBitData)
					rosePara.ForBitData = true;
				else
					rosePara.ForBitData = false;

				// InParam is checked first, so a parameter flagged both in and out becomes input.
				// A parameter with neither flag becomes FOR_BOTH.
				if (param.InParam) 
					rosePara.ParameterDirectionType = ParameterDirectionTypeEnum.FOR_INPUT;
				else if (param.OutParam)
					rosePara.ParameterDirectionType = ParameterDirectionTypeEnum.FOR_OUTPUT;
				else
					rosePara.ParameterDirectionType = ParameterDirectionTypeEnum.FOR_BOTH;
			}
			spRose.ExternalName = sp.ExternalName;

		}

		/// <summary>
		/// Creates a new table in the given schema based on the database description.
		/// </summary>
		/// <returns> ITable
		/// </returns>
		/// 
		private ITable addTable(ISchema dm_schema, DB261Table table)
		{
			ITable dm_table = null;
			string tableName = table.name;
			string comments = table.comments;
            string[] args = new string[1];
            args[0] = tableName;

            // An existing table is returned as is after a warning. Its columns, constraints and
            // triggers are not added again, and progress is not advanced.
            if (dm_schema.containsTable(tableName))
			{
				dm_table = (ITable) dm_schema.getTable(tableName);

				errorHandler.writeLogMessageWithParam(
					DatabaseMessageID_Fields.DB_REVERSE_ENG_DB_WARNING_TE,args);
                return dm_table;
			}
			else
			{
				//create table in GraphContainer
				dm_table = (ITable) dm_schema.addTable(tableName);
				// Tablespace handling runs only when the table names one. A missing tablespace is
				// created and linked unless its name equals the database's own name, in which case
				// no tablespace is linked. An existing tablespace is simply linked.
				if (table.TableSpaceName != null)
					if (!dm_schema.OwningDatabase.containsTableSpace(table.TableSpaceName))
					{
						if (!dm_schema.OwningDatabase.getName().Equals(table.TableSpaceName))
						{
							ITableSpace ts = dm_schema.OwningDatabase.addTableSpace(table.TableSpaceName);
							if (ts!=null)
								dm_table.AssociatedTableSpace = ts;
						}
					}
					else
					{
						ITableSpace ts = dm_schema.OwningDatabase.getTableSpace(table.TableSpaceName);
						if (ts!=null)
							dm_table.AssociatedTableSpace = ts;
					}

				errorHandler.writeLogMessageWithParam(
					DatabaseMessageID_Fields.DB_REVERSE_ENG_DB_ADDING_TBL,args);
				if (comments != null)
					dm_table.setComment(comments);

				//add each column to the table
				for (int j = 0; j < table.vColumnList.Count; j++)
				{
					// Columns are added before constraints because constraints look up their
					// columns on dm_table by name.
					DB261Column stCol = table.getColumn(j);
					addColumn(dm_table, stCol);
				}

				// add each constraint to the table
				IEnumerator en = table.elementsConstraintsList();
				while (en.MoveNext())
				{
					DB261Constraint dbConst = (DB261Constraint) en.Current;
					addConstraint(dm_table, dbConst);
				}			

				// add each index constraint to the table
				en = table.elementsIndexConstraintsList();
				// Index constraints use the same dispatch as other constraints, so addConstraint
				// drops them unless HasIndices was set.
				while (en.MoveNext())
				{
					DB261Constraint dbConstIndex = (DB261Constraint) en.Current;
					addConstraint(dm_table, dbConstIndex);
				}			

				// Each trigger is rebuilt by parsing its text against the schema.
				if (table.hasTrigger)
				{
					Hashtable triggerArray = table.TriggerList;
					IEnumerator en2 = triggerArray.Values.GetEnumerator();
					while (en2.MoveNext())
					{
						BaseTrigger stTrig = (BaseTrigger) en2.Current;
						try
						{
							// A parse failure is logged with trigger name, table name, text and
							// message, and the loop goes on to the next trigger.
							ITrigger trigger = DDLParser.parseTrigger(stTrig.TriggerText, dm_schema);
							if (stTrig.existComments())
								trigger.setComment(stTrig.Comments);
						}
						catch (ParseException pe)
						{
							string[] args2 = new string[3];
							args2[0] = stTrig.TriggerName;
							args2[1] = tableName;
                            args2[2] = stTrig.TriggerText + " " + pe.Message;

                            errorHandler.writeLogMessageWithParam(
								DatabaseMessageID_Fields.DB_ERR_TRIGGER_PARSE_ERROR,args2);							
						}
					}
				}
                string[] args3 = new string[1];
                args3[0] = table.name;

                if (callBack != null)
				{
					// Progress grows by increment once per newly added table.
					percentComplete = percentComplete + increment;
					callBack.updateWithMessage(percentComplete, DatabaseMessageID_Fields.DB_REVERSE_ENG_DB_ADDTABLE, args3);
				}
			}
			return dm_table;
		}


		/// <summary>
		/// Adds a column to a Domain Model database table.
		/// </summary>
		private IColumn addColumn(ITable dm_table, DB261Column column)
		{
			string columnName = column.name;
			IColumn dm_column = dm_table.addColumn(columnName);
            
			// add column comment
			string colComment = column.comments;
			if (colComment != null)
				dm_column.setComment(colComment);

			// A derived column keeps only its name, comment, computed expression and nullability.
			// Type, identity, default and bit-data handling below are skipped.
			if (column.is_derived)
			{
				dm_column.setAsDerived(column.ComputedExpression);
				dm_column.Nullable = true;
				return dm_column;
			}


			// add the NativeDataType
			INativeDataType ndt = null;

            // A column with a user-defined type is linked to a domain of that name in the
            // catalog's domain package, and it gets no native type, nullability or default of its
            // own here.
            if (column.UserDefinedTypeName != null)
            {
                string packageName = catalogName + DOMAINPACKAGE_SURFIX;
				IDomainPackage dmDomainPackage = getGraphDatabase().getOwningDataModel().getDomainPackage(packageName);

				if (dmDomainPackage == null)
				{
					dmDomainPackage = getGraphDatabase().getOwningDataModel().addDomainPackage(packageName);
					try
					{
						// The package is created on first use. If it is already bound to another
						// domain, the exception is turned into an InvalidOperationException that
						// leaves addColumn.
						dmDomainPackage.DBMS =  3;
					}
					catch (DomainPackageAlreadyAssociatedWithDomainException ex)
					{
						throw new com.rational.rose.dm.util.InvalidOperationException(FeatureID_Fields.databaseFeature, EditingMessageID_Fields.DOMAINPACKAGE_ALREADY_ASSOCIATED_WITH_DOMAIN);
					}
				}
				
					//Look for domain:
                IDomain domain = dmDomainPackage.getDomain(column.UserDefinedTypeName);
				// The domain is created once, from the first column that uses the type; later
				// columns with the same type reuse it as is.
				if (domain == null)
				{
					domain = createDomainColumn(dmDomainPackage, column);
				}
				dm_column.DependingOnDomain = (domain);
            }
			else
			{
				// A nonzero precision picks the numeric path. For example DECIMAL with precision 9
				// and scale 2 becomes (DECIMAL, 9, 2), and TIMESTMP is renamed TIMESTAMP. With
				// precision 0 and MaxCharLen 30, VARCHAR becomes (VARCHAR, 30). Any other case is
				// created by name.
				if (column.Precision != 0)
					if (TYPE_WITH_PS.IndexOf(column.NativeDBTypeString) != -1)
						ndt = typeResolver.createNativeDataType(column.NativeDBTypeString, column.Precision, column.Scale);
					else if (column.NativeDBTypeString.Equals("FLOAT"))
					{
						// For FLOAT, precision 4 maps to REAL and 8 to DOUBLE; any other precision
						// leaves ndt null.
						if (column.Precision == 4)
							ndt = typeResolver.createNativeDataType("REAL");
						if (column.Precision == 8)
							ndt = typeResolver.createNativeDataType("DOUBLE");
					}
					else if (column.NativeDBTypeString.Equals("TIMESTMP"))
						ndt = typeResolver.createNativeDataType("TIMESTAMP");
					else
						ndt = typeResolver.createNativeDataType(column.NativeDBTypeString);
				else if (column.MaxCharLen > 0 && TYPE_WITH_LENGTH.IndexOf(column.NativeDBTypeString) != -1)
					ndt = typeResolver.createNativeDataType(column.NativeDBTypeString, column.MaxCharLen);
				else
					ndt = typeResolver.createNativeDataType(column.NativeDBTypeString);

				dm_column.NativeDataType = ndt;

				// Only the first identity column in a table is marked; the exception on a second
				// one is swallowed. Identity columns skip the nullability and default settings
				// below.
				if (column.isIdentity())
				{
					try
					{
						dm_column.setAsIdentity();
					} 
					catch (IdentityColumnAlreadyExistsException ex)
					{
						// We do not set 2nd identity column
					}
				}
				else
				{
					if (column.isNullable)
						dm_column.setAsNullable();
					else
						dm_column.setAsNotNullable();

					// add default value
					int defType = column.DefaultType;
					// Each default kind maps to the model's default value type and copies the
					// value text. Kinds not listed leave the column's default untouched.
					switch(defType)
					{
                        // A blank default is recorded as a user default.
                        case DefaultTypeEnum.AS_BLANK:
                            dm_column.DefaultValueType = DefaultValueTypeEnum.OF_USER;
                            dm_column.DefaultValue = column.DefaultValue;
                            break;
						case DefaultTypeEnum.AS_CURRENT_DATE:
                            dm_column.DefaultValueType = DefaultValueTypeEnum.OF_CURRENT_DATE;
							dm_column.DefaultValue = column.DefaultValue;
							break;
						case DefaultTypeEnum.AS_CURRENT_TIME:
                            dm_column.DefaultValueType = DefaultValueTypeEnum.OF_CURRENT_TIME;
                            dm_column.DefaultValue = column.DefaultValue;
							break;
						case DefaultTypeEnum.AS_CURRENT_TIMESTAMP:
                            dm_column.DefaultValueType = DefaultValueTypeEnum.OF_CURRENT_TIMESTAMP;
                            dm_column.DefaultValue = column.DefaultValue;
							break;
						case DefaultTypeEnum.AS_DATETIME:
                            dm_column.DefaultValueType = DefaultValueTypeEnum.OF_DATETIME;
                            dm_column.DefaultValue = column.DefaultValue;
							break;
						// These two kinds set neither type nor value, whereas AS_SQL_NULL below
						// sets OF_NULL without a value.
						case DefaultTypeEnum.AS_INFORMIX_CURRENT_TIME:
						case DefaultTypeEnum.AS_NULL:
							// No Value;
							break;
						case DefaultTypeEnum.AS_NUMERIC:
                            dm_column.DefaultValueType = DefaultValueTypeEnum.OF_NUMERIC;
                            dm_column.DefaultValue = column.DefaultValue;
                            break;
						case DefaultTypeEnum.AS_SQL_NULL:
                            dm_column.DefaultValueType = DefaultValueTypeEnum.OF_NULL;
							break;
						case DefaultTypeEnum.AS_STRING:
                            dm_column.DefaultValueType = DefaultValueTypeEnum.OF_STRING;
                            dm_column.DefaultValue = column.DefaultValue;
							break;
						case DefaultTypeEnum.AS_SYSDATE:
                            dm_column.DefaultValueType = DefaultValueTypeEnum.OF_SYSDATE;
                            dm_column.DefaultValue = column.DefaultValue;
							break;
                        case DefaultTypeEnum.AS_USER:
                            dm_column.DefaultValueType = DefaultValueTypeEnum.OF_USER;
                            dm_column.DefaultValue = column.DefaultValue;
                            break;
                        case DefaultTypeEnum.AS_USER_DATASTORE:
                            dm_column.DefaultValueType = DefaultValueTypeEnum.OF_USER_DATASTORE;
                            dm_column.DefaultValue = column.DefaultValue;
                            break;
					}
				}

				// Bit data is only ever switched on here, never cleared; this applies to identity
				// columns too.
				if (column.isForBitData)
					dm_column.setAsForBitData();	
			}			
			return dm_column;
		}
	
		private IDomain createDomainColumn(IDomainPackage dp, DB261Column column)
		{
			IDomain result = null;
			
			// A null column yields a null domain, with nothing added to the package.
			if (column == null)
				return result;

			result = dp.addDomain(column.UserDefinedTypeName);
				
			// The type is resolved through the owning package's resolver, not the graph's
			// typeResolver, with the same mapping as addColumn.
			IDatabaseDataTypeResolver ddtr = result.OwingDomainPackage.DatabaseDataTypeResolver;
			//add the NativeDataType
			INativeDataType ndt = null;

			if (column.Precision != 0)
				if (TYPE_WITH_PS.IndexOf(column.NativeDBTypeString) != -1)
					ndt = ddtr.createNativeDataType(column.NativeDBTypeString, column.Precision, column.Scale);
				else if (column.NativeDBTypeString.Equals("FLOAT"))
				{
					// As in addColumn, FLOAT with a precision other than 4 or 8 leaves the
					// domain's type null.
					if (column.Precision == 4)
						ndt = ddtr.createNativeDataType("REAL");
					if (column.Precision == 8)
						ndt = ddtr.createNativeDataType("DOUBLE");
				}
				else if (column.NativeDBTypeString.Equals("TIMESTMP"))
					ndt = ddtr.createNativeDataType("TIMESTAMP");
				else	
					ndt = ddtr.createNativeDataType(column.NativeDBTypeString);
			else if (column.MaxCharLen > 0 && TYPE_WITH_LENGTH.IndexOf(column.NativeDBTypeString) != -1)
				ndt = ddtr.createNativeDataType(column.NativeDBTypeString, column.MaxCharLen);
			else
				ndt = ddtr.createNativeDataType(column.NativeDBTypeString);

			result.NativeDataType = ndt;

			// Unlike addColumn, there is no identity check here, so nullability and default are
			// always copied to the domain.
			if (column.isNullable)
				result.Nullable = true;
			else
				result.Nullable = false;

			//add default value to the column
			int defType = column.DefaultType;
			// The same default mapping as addColumn, applied to the domain.
			switch(defType)
			{
                case DefaultTypeEnum.AS_BLANK:
                    result.DefaultValueType = DefaultValueTypeEnum.OF_USER;
                    result.DefaultValue = column.DefaultValue;
                    break;
				case DefaultTypeEnum.AS_CURRENT_DATE:
                    result.DefaultValueType = DefaultValueTypeEnum.OF_CURRENT_DATE;
                    result.DefaultValue = column.DefaultValue;
					break;
				case DefaultTypeEnum.AS_CURRENT_TIME:
                    result.DefaultValueType = DefaultValueTypeEnum.OF_CURRENT_TIME;
                    result.DefaultValue = column.DefaultValue;
					break;
				case DefaultTypeEnum.AS_CURRENT_TIMESTAMP:
                    result.DefaultValueType = DefaultValueTypeEnum.OF_CURRENT_TIMESTAMP;
                    result.DefaultValue = column.DefaultValue;
					break;
				case DefaultTypeEnum.AS_DATETIME:
                    result.DefaultValueType = DefaultValueTypeEnum.OF_DATETIME;
                    result.DefaultValue = column.DefaultValue;
					break;
				case DefaultTypeEnum.AS_INFORMIX_CURRENT_TIME:
				case DefaultTypeEnum.AS_NULL:
					// No Value;
					break;
				case DefaultTypeEnum.AS_NUMERIC:
                    result.DefaultValueType = DefaultValueTypeEnum.OF_NUMERIC;
                    result.DefaultValue = column.DefaultValue;
                    break;
				case DefaultTypeEnum.AS_SQL_NULL:
                    result.DefaultValueType = DefaultValueTypeEnum.OF_NULL;
                    break;
				case DefaultTypeEnum.AS_STRING:
                    result.DefaultValueType = DefaultValueTypeEnum.OF_STRING;
                    result.DefaultValue = column.DefaultValue;
					break;
				case DefaultTypeEnum.AS_SYSDATE:
                    result.DefaultValueType = DefaultValueTypeEnum.OF_SYSDATE;
                    result.DefaultValue = column.DefaultValue;
					break;
                case DefaultTypeEnum.AS_USER:
                    result.DefaultValueType = DefaultValueTypeEnum.OF_USER;
                    result.DefaultValue = column.DefaultValue;
                    break;
                case DefaultTypeEnum.AS_USER_DATASTORE:
                    result.DefaultValueType = DefaultValueTypeEnum.OF_USER_DATASTORE;
                    result.DefaultValue = column.DefaultValue;
                    break;
			}

			if (column.isForBitData)
				result.ForBitData = true;
			return result;
		}

		private IView addView(ISchema dm_schema, DatabaseView dbView)
		{
			IView dm_view = null;
			string dm_ViewSQLDefinition = dbView.ViewSQLDefinition;
			try
			{
				dm_view = dm_schema.addView(dbView.ViewName);
				// A null view returns at once, so no "adding view" message is logged for it.
				if (dm_view == null) 
					return dm_view;
				// On a parse error the view stays in the schema, the error is logged, and the
				// "adding view" message below is still written.
				DDLParser.loadView(dm_view, dm_ViewSQLDefinition);
			}
			catch (ParseException pe)
			{
                string[] args = new string[2];
                args[0] = dbView.ViewName;
                args[1] = dm_ViewSQLDefinition + " " + pe.Message;

                errorHandler.writeLogMessageWithParam(
					DatabaseMessageID_Fields.DB_ERR_VIEW_PARSE_ERROR,args);							
			}
            string[] args2 = new string[1];
            args2[0] = dbView.ViewName;

            errorHandler.writeLogMessageWithParam(
				DatabaseMessageID_Fields.DB_REVERSE_ENG_DB_ADDING_VIEW,args2);
			return dm_view;
		}

		/// <summary>
		/// This method created the constraint/index for a table.
		/// </summary>
		private IConstraint addConstraint(ITable dm_table, DB261Constraint constraint)
		{
			switch(constraint.Type)
			{
				// Foreign keys are not created here. They wait on the stack until
				// batchAddForeignKeys, when all parent tables exist.
				case DBConstraint.FOREIGNKEY:
					foreignKeyStack.Push(new ForeignKeyStackElement(dm_table, constraint));
					return null;
				case DBConstraint.PRIMARYKEY:
					return addPrimaryKeyConstraint(dm_table, constraint);
				case DBConstraint.UNIQUE:
					return addUniqueConstraint(dm_table, constraint);
				case DBConstraint.CHECK:
					return addCheckConstraint(dm_table, constraint);
				case DBConstraint.INDEX:
					// Index constraints are dropped when the wizard excluded indices.
					if (db2390V6DB.HasIndices)
						return addIndexConstraint(dm_table, constraint);
					else 
						return null;
				// Any other constraint type is ignored, and null is returned.
				default :
					// some other constraint i.e. anything else
					return null;
			}
		}
		
		/// <summary>
		///create a primary key constraint in the table object
		/// </summary>
		private IPrimaryKeyConstraint addPrimaryKeyConstraint(ITable dm_table, DB261Constraint constraint)
		{
			string constraintName = constraint.Name;
			string comment = constraint.Comment;
			int fillFactor = 0;
			bool clustered = false;

			int vectorSize = constraint.vColumnList.Count;
			IColumn[] columnArray = new IColumn[vectorSize];
			for (int i = 0; i < vectorSize; i++)
			{
				DB261Column stColumn = constraint.getConstraintColumn(i);
				// Fill factor and clustering are overwritten on each pass, so the values of the
				// last column win.
				fillFactor = stColumn.PCTFree;
				clustered = stColumn.IsClustered;
				columnArray[i] = dm_table.getColumn(stColumn.Name);
			}
			// Without a name, or if any column is missing from the table, no primary key is
			// created and null is returned.
			if (constraintName == null)
				return null;

			for(int i=0; i < columnArray.Length; i++)
				if (columnArray[i] == null)
					return null;

			//create the primary key constraint object
			IPrimaryKeyConstraint primKeyConst = dm_table.addPrimaryKeyConstraint(constraintName, columnArray);
			// A fill factor of 0 or less leaves the model's fill factor unchanged.
			if (fillFactor > 0)
				primKeyConst.IndexFillFactor = fillFactor;
			try
			{
				// If the table already has a clustered index the exception is ignored, and the key
				// is still returned.
				primKeyConst.IndexClustered = clustered;
			}
			catch (ClusteredIndexConstraintAlreadyExistsException aee)
			{
				//Do Nothing
			}
			if (comment != null)
				primKeyConst.setComment(comment);

			return primKeyConst;
		}

		/// <summary>
		///create a unique key constraint in the table object
		/// </summary>
		private IUniqueKeyConstraint addUniqueConstraint(ITable dm_table, DB261Constraint constraint)
		{
			string constraintName = constraint.Name;
			string comment = constraint.Comment;
			int fillFactor = 0;
			bool clustered = false;

			// Unlike the primary key and index paths, no name or missing-column check happens
			// here; the array goes to addUniqueKeyConstraint as built.
			int vectorSize = constraint.vColumnList.Count;
			IColumn[] columnArray = new IColumn[vectorSize];
			for (int i = 0; i < vectorSize; i++)
			{
				DB261Column stColumn = constraint.getConstraintColumn(i);
				fillFactor = stColumn.PCTFree;
				clustered = stColumn.IsClustered;
				columnArray[i] = dm_table.getColumn(stColumn.Name);
			}

			//create the unique key constraint object
			IUniqueKeyConstraint uKeyConst = dm_table.addUniqueKeyConstraint(constraintName, columnArray);
			if (fillFactor > 0)
				uKeyConst.IndexFillFactor = fillFactor;
			try
			{
				uKeyConst.IndexClustered = clustered;
			}
			catch (ClusteredIndexConstraintAlreadyExistsException aee)
			{
				//Do Nothing
			}
			if (comment != null)
				uKeyConst.setComment(comment);

			return uKeyConst;
		}

		/// <summary>
		///create a index constraint in the table object
		/// </summary>
		private IIndexConstraint addIndexConstraint(ITable dm_table, DB261Constraint constraint)
		{
			string constraintName = constraint.Name;
			string comment = constraint.Comment;
			bool unique = false;
			int fillFactor = 0;
			bool clustered = false;

			int vectorSize = constraint.vColumnList.Count;
			IColumn[] columnArray = new IColumn[vectorSize];
			for (int i = 0; i < vectorSize; i++)
			{
				DB261Column stColumn = constraint.getConstraintColumn(i);
				fillFactor = stColumn.PCTFree;
				clustered = stColumn.IsClustered;
				columnArray[i] = dm_table.getColumn(stColumn.Name);
				// The index is unique if any of its columns is flagged unique.
				if (stColumn.IsUnique)
					unique = true;
			}

			if (constraintName == null)
				return null;

			for(int i=0; i < columnArray.Length; i++)
				if (columnArray[i] == null)
					return null;

			//create the index constraint object
			IIndexConstraint idxConst = dm_table.addIndexConstraint(constraintName, columnArray);
			// Uniqueness is always assigned, including false; fill factor and clustering follow
			// the same rules as the primary key.
			idxConst.IndexUnique = unique;
			if (fillFactor > 0)
				idxConst.IndexFillFactor = fillFactor;
			try
			{
				idxConst.IndexClustered = clustered;
			}
			catch (ClusteredIndexConstraintAlreadyExistsException aee)
			{
				//Do Nothing
			}
			if (comment != null)
				idxConst.setComment(comment);
			return idxConst;
		}

		/// <summary>
		///create a check constraint in the table based on eer object
		/// </summary>
		private ICheckConstraint addCheckConstraint(ITable dm_table, DB261Constraint constraint)
		{
			string constraintName = constraint.Name;
			string comment = constraint.Comment;
			// The check constraint is created before its condition is set, so a condition that
			// fails to parse leaves a constraint with its name and comment but no condition.
			ICheckConstraint checkConst = dm_table.addCheckConstraint(constraintName);
			if (comment != null)
				checkConst.setComment(comment);
			try
			{
				if (constraint.expression != null)
					checkConst.InvariantCondition = constraint.expression;
			}
			catch (InvariantConditionParseException ce) 
			{ 
				//throw away the check condition
			}
			return checkConst;
		}

		public override void batchAddForeignKeys()
		{
			// Stack order means foreign keys are added in reverse of the order they were found.
			while (this.foreignKeyStack.Count != 0)
			{
				ForeignKeyStackElement element = (ForeignKeyStackElement) foreignKeyStack.Pop();
				addForeignKeyConstraint(element.table, element.constraint);
			}
		}

		private IConstraint addForeignKeyConstraint(ITable dm_table, DB261Constraint constraint)
		{
			string fkName = constraint.Name;
			string comment= constraint.Comment;
			string referencedTableName = constraint.ParentTableName;
			string conTbName = null;

			// The child columns are looked up by name on the child table, and the first column's
			// table name identifies the child side of the relationship.
			int vectorSize = constraint.vColumnList.Count;
			IColumn[] fKcols = new IColumn[vectorSize];
			for (int i = 0; i < vectorSize; i++)
			{
				DB261Column stColumn = constraint.getConstraintColumn(i);
				fKcols[i] = dm_table.getColumn(stColumn.Name);
				if (i == 0) conTbName = stColumn.TableName;
			}
			// One foreign key definition can map to several catalog relationships between the same
			// parent and child; each gets its own model foreign key with the same name and
			// columns.
			string [] relNames = db2390V6DB.db2390V6Schema.getRelationshipNames(referencedTableName, conTbName);
			// The parent table is looked up in the schema saved by addSchema, not in dm_table's
			// own schema object.
			ITable tbl = dm_table.getOwningSchema().OwningDatabase.getSchema(SchemaNameReverseEngineered).getTable(referencedTableName);
			 
			// For each Relationship we will create an FK Constraint
			for ( int i = 0;  i< relNames.Length; i++)
			{		
				int referentialIntegrityUpdateRuleType = ReferentialIntegrityRuleTypeEnum.NOT_APPLICABLE;				
				int referentialIntegrityDeleteRuleType = ReferentialIntegrityRuleTypeEnum.NOT_APPLICABLE;
				string [] pk_cols = db2390V6DB.db2390V6Schema.getPrimaryKeyColumnsForRelationship(relNames[i]);
				ITable parentTable = tbl;
	//			 find the primary key constraint
				IColumn [] pkCols = new IColumn[pk_cols.Length];
				// If any parent key column is missing, the method returns at once and later
				// relationships in relNames are skipped.
				for (int z=0; z<pk_cols.Length; z++)
				{
					// get the column
					pkCols[z] = parentTable.getColumn(pk_cols[z]);
					if (pkCols[z] == null)
						return null;
				}
				// The foreign key needs a unique constraint on the parent columns. A unique index
				// on them is turned into a unique key with the same name, and the index is removed
				// only if that succeeded. Without either, the method returns null.
				IUniqueConstraint uKeyConst = parentTable.getUniqueConstraint(pkCols);
				if (uKeyConst == null)
				{
					IIndexConstraint idxConst = parentTable.getIndexConstraint(pkCols);
					if (idxConst != null && idxConst.IndexUnique)
					{	
						uKeyConst = parentTable.addUniqueKeyConstraint(idxConst.getName(),pkCols);
						if (uKeyConst != null)
							idxConst.removeFromTable();
					}
					else
						return null;
				}	
				//create the FK constraint object
                IForeignKeyConstraint fkConst = dm_table.addForeignKeyConstraint(fkName, uKeyConst, fKcols);

				//look up update rule and delete rule			
				Relationship rel = (Relationship) db2390V6DB.db2390V6Schema.RelationShipTable[relNames[i]];
				// Update and delete rules come from the relationship table keyed by relationship
				// name; the mapping is described above the switches.
				referentialIntegrityUpdateRuleType = rel.UpdateRule;
				referentialIntegrityDeleteRuleType = rel.DeleteRule;

				IRelationship fkRelationship = fkConst.getRelationship();
				string relationshipComment = fkRelationship.getComment();
				// The comment goes on the foreign key constraint when it is not null.
				if(comment != null)
					fkConst.setComment(comment);

				// The rule codes are findRule's: 0 is CASCADE, 1 SET_NULL, 2 SET_DEFAULT, 3 NO ACTION
				// (NONE) and 4 RESTRICT. Any other code keeps the relationship's default rule.
				switch (referentialIntegrityUpdateRuleType)
				{
					case 3:
						fkRelationship.ReferentialIntegrityUpdateRuleType = ReferentialIntegrityRuleTypeEnum.NONE;
						break;
					case 2:
						fkRelationship.ReferentialIntegrityUpdateRuleType = ReferentialIntegrityRuleTypeEnum.SET_DEFAULT;
						break;
					case 1:
						fkRelationship.ReferentialIntegrityUpdateRuleType = ReferentialIntegrityRuleTypeEnum.SET_NULLABLE_COLUMNS;
						break;
					case 4:
						fkRelationship.ReferentialIntegrityUpdateRuleType = ReferentialIntegrityRuleTypeEnum.RESTRICTED;
						break;
					case 0:
						fkRelationship.ReferentialIntegrityUpdateRuleType = ReferentialIntegrityRuleTypeEnum.CASCADE;
						break;
				}

				// The delete rule uses the same code mapping as the update rule.
				switch (referentialIntegrityDeleteRuleType)
				{
					case 3:
						fkRelationship.ReferentialIntegrityDeleteRuleType = ReferentialIntegrityRuleTypeEnum.NONE;
						break;
					case 2:
						fkRelationship.ReferentialIntegrityDeleteRuleType = ReferentialIntegrityRuleTypeEnum.SET_DEFAULT;
						break;
					case 1:
						fkRelationship.ReferentialIntegrityDeleteRuleType = ReferentialIntegrityRuleTypeEnum.SET_NULLABLE_COLUMNS;
						break;
					case 4:
						fkRelationship.ReferentialIntegrityDeleteRuleType = ReferentialIntegrityRuleTypeEnum.RESTRICTED;
						break;
					case 0:
						fkRelationship.ReferentialIntegrityDeleteRuleType = ReferentialIntegrityRuleTypeEnum.CASCADE;
						break;
				}
			}
			// The result is always null, whether or not constraints were created; callers see the
			// outcome only in the model.
			return null;
		}

		/// <summary>
		/// Holds a child table and its pending foreign key constraint between addConstraint and
		/// batchAddForeignKeys.
		/// </summary>
		private class ForeignKeyStackElement
		{
			internal ITable table;
			internal DB261Constraint constraint;

			internal ForeignKeyStackElement(ITable t, DB261Constraint c)
			{
				table = t;
				constraint = c;
			}
		}
	}	
}
