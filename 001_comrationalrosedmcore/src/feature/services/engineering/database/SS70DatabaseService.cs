/*
 * Reads a SQL Server database's schema into SSTable objects with their columns, constraints, index
 * constraints, triggers and rule constraints, and records the database's relationships, views and
 * stored procedures. The database type picks one of two readers: codes 7, 12 and 14 use
 * ss70Schema, and any other code uses ss65Schema. populatePhysicalDatabase drives the work. It
 * calls schemaInit lazily, lets the chosen reader populate and preprocess, then builds one SSTable
 * per table name through populateTable or populateTableForSS65 and stores each with putTable.
 * Progress goes to the callback, and the connection is cleaned up only after success. dumpSSTables
 * later writes the stored tables and relationships as text to a .pds file.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using com.rational.rose.dm.core.user.messageID;
using com.rational.rose.dm.core.feature.services.engineering.database.datatype;
using com.rational.rose.dm.core.feature.services.engineering.database.util;
using ADODB;
namespace com.rational.rose.dm.core.feature.services.engineering.database
{
	public class SS70DatabaseService : DatabaseServices
	{
		
		/// <summary>
		/// Set by schemaInit only when dbType is 7, 12 or 14; the code elsewhere chooses between
		/// this reader and ss65Schema either by testing dbType or by taking whichever one is
		/// non-null.
		/// </summary>
		protected internal SS70Schema ss70Schema = null;
		/// <summary>
		/// Set by schemaInit for every database type other than 7, 12 and 14, and read by the SS6.5
		/// path and by the SS65Schema property.
		/// </summary>
		protected internal SS65Schema ss65Schema = null;
		/// <summary>
		/// Starts as an empty list with capacity 10 from InitBlock; populateTable replaces it with
		/// the 7.0 reader's AllFileGroups.
		/// </summary>
		protected internal System.Collections.ArrayList vTableSpaces;
		
		/// <summary>
		/// Only the first constructor sets this. schemaInit hands it to the reader it creates, and
		/// the populate methods use it for the no-table error and the rule warnings.
		/// </summary>
		protected internal ErrorHandler errH = null;
		
		/// <summary>
		/// The table id is appended to this prefix; populateTable reads the returned rows' "number"
		/// and "text" fields to find a computed column's definition.
		/// </summary>
		private const System.String SQL_SELECT_FOR_SYSCOMMENTS = "select * from syscomments c where c.id=";
		
		/// <summary>
		/// These three codes select the SS70Schema path in schemaInit, populatePhysicalDatabase,
		/// dumpSSTables and closeDB; any other code takes the SS65Schema path.
		/// </summary>
		private const int DB_SS_70 = 7;
		private const int DB_SS_70_LOCAL_MSDE = 12;
		private const int DB_SS_70_LOGIN_MSDE = 14;
		
		/// <summary>
		/// These are compared with SSConstraint.cType in dumpSSTables. Rule constraints built in
		/// the populate methods carry code 0, so they print as check constraints.
		/// </summary>
		internal const int CONSTRAINT_CHECK = 0;
		private const int CONSTRAINT_PRIMARY = 1;
		private const int CONSTRAINT_FOREIGN = 2;
		internal const int CONSTRAINT_UNIQUE = 3;
		/// <summary>
		/// The same codes as SS70Graph names them, with index constraints (4), and the relationship
		/// rule codes ExtendedSchema.findRule gives (4, restrict, has no model rule and maps to none).
		/// </summary>
		internal const int CONSTRAINT_PRIMARY_KEY = CONSTRAINT_PRIMARY;
		internal const int CONSTRAINT_FOREIGN_KEY = CONSTRAINT_FOREIGN;
		internal const int CONSTRAINT_INDEX = 4;
		internal const int CASCADE = 0;
		internal const int SET_NULL = 1;
		internal const int SET_DEFAULT = 2;
		internal const int NO_ACTION = 3;
		internal const int NONE = 4;
		
		public virtual System.Collections.ArrayList TableSpaces
		{
			get
			{
				return vTableSpaces;
			}
			
			set
			{
				vTableSpaces = value;
			}
			
		}
		/// <summary>
		/// Before reading, it builds the reader if none exists yet. ss70Schema takes precedence
		/// when both happen to be set.
		/// </summary>
		public override System.String[] AllCatalogs
		{
			get
			{
				if (!schemaInitialized)
					schemaInitialized = schemaInit();
				allCatalogs = (ss70Schema != null ? ss70Schema : ss65Schema).AllCatalogs;
				return allCatalogs;
			}
		}
		public override System.String CatalogName
		{
			set
			{
				// Before initialisation the value is only stored. schemaInit passes it to the new
				// reader later; after it, the reader that schemaInit made takes it.
				catalogName = value;
				if (schemaInitialized)
				{
					// The conditional gives an SS70Schema-typed reference for either reader, so
					// one path updates both the reader's catalog and its connection's catalog.
					SS70Schema schema = ss70Schema != null ? ss70Schema : ss65Schema;
					schema.catalogName = value;
					schema.con.CatalogName = value;
				}
			}
			
		}
		protected internal virtual ErrorHandler ErrorHandler
		{
			get
			{
				return errH;
			}
			
			set
			{
				this.errH = value;
			}
			
		}
		/// <summary>
		/// Stays null unless schemaInit took the non-7.0 branch.
		/// </summary>
		public virtual SS65Schema SS65Schema
		{
			get
			{
				return ss65Schema;
			}
		}
		/// <summary>
		/// InitBlock runs before the handler is assigned; the two constructors below leave errH
		/// null.
		/// </summary>
		public SS70DatabaseService(System.String connectionString, System.String catalogName, int databaseType, ErrorHandler errHandler):base(connectionString, catalogName, databaseType)
		{
			InitBlock();
			this.ErrorHandler = errHandler;
		}
		
		public SS70DatabaseService(System.String connectionString, System.String catalogName, int databaseType):base(connectionString, catalogName, databaseType)
		{
			InitBlock();
		}
		public SS70DatabaseService(System.String connectionString, int databaseType):base(connectionString, databaseType)
		{
			InitBlock();
		}
		
		private void  InitBlock()
		{
			vTableSpaces = new System.Collections.ArrayList(10);
		}
		/// <summary>
		/// The order of steps matters here. populateSchema must succeed before preProcessing, and
		/// the relationship table is read only after preProcessing. Stored procedures and views are
		/// fetched only when HasStoredProcedure and HasView are set. A COMException anywhere sets
		/// the result to false. closeDB runs only when the whole population returned true.
		/// </summary>
		public override bool populatePhysicalDatabase()
		{
			bool ret = true;
			
			try
			{
				if (!schemaInitialized) schemaInitialized = schemaInit();
				if (dbType == DB_SS_70 || dbType == DB_SS_70_LOCAL_MSDE || dbType == DB_SS_70_LOGIN_MSDE)
				{
					if (!ss70Schema.populateSchema()) return false;
					ss70Schema.preProcessing();
					this.Relationship = ss70Schema.RelationShipTable;
					if (HasStoredProcedure) StoredProcedures = ss70Schema.processStoredProcedure();
					if (HasView) Views = ss70Schema.processView();
					ret = populateTable();
				}
				else
				{
					if (!ss65Schema.populateSchema()) return false;
					// On the 6.5 path, a false result from setSS65TableNames is reported as the
					// no-table connection error, and a false result from setSS65TableIDs returns
					// false without a message.
					if (!ss65Schema.setSS65TableNames(ss65Schema.TableNames))
					{
						errH.dbConnectionError(DatabaseMessageID_Fields.DB_ERR_CONNECTION_DB_NO_TABLE);
						return false;
					}
					if (!ss65Schema.setSS65TableIDs(ss65Schema.TableID)) return false;
					ss65Schema.preProcessing();
					this.Relationship = ss65Schema.RelationShipTable;
					if (HasStoredProcedure) StoredProcedures = ss65Schema.processStoredProcedure();
					if (HasView) Views = ss65Schema.processView();
					ret = populateTableForSS65();
				}
			}
			catch (System.Runtime.InteropServices.COMException exc)
			{
				System.Console.Error.WriteLine(exc.Message);
				ret = false;
			}
			if (ret)
				closeDB();
			return ret;
		}
		/// <summary>
		/// Each call creates a new BaseSchema and a new reader, replacing earlier ones, and always
		/// returns true. The reader gets the current catalogName, so a CatalogName set before
		/// initialisation takes effect here.
		/// </summary>
		public override bool schemaInit()
		{
			bool ret = true;
			if (dbType == DB_SS_70 || dbType == DB_SS_70_LOCAL_MSDE || dbType == DB_SS_70_LOGIN_MSDE)
			{
				baseSchema = new BaseSchema(dbType);
				ss70Schema = new SS70Schema(connectionString, catalogName, dbType, this.ErrorHandler);
				ss70Schema.BaseSchema = baseSchema;
			}
			else
			{
				baseSchema = new BaseSchema(dbType);
				ss65Schema = new SS65Schema(connectionString, catalogName, dbType, this.ErrorHandler);
				ss65Schema.BaseSchema = baseSchema;
			}
			return ret;
		}
		/// <summary>
		/// Builds one SSTable per table of the 7.0 reader. It returns false when ss70Schema is
		/// null, when there are no tables (after reporting the no-table error) or on a
		/// COMException. The arrays read below are indexed in parallel with tableNames by i.
		/// </summary>
		public override bool populateTable()
		{
			bool ret = true;
			try
			{
				if (ss70Schema == null)
				{
					ret = false;
					return ret;
				}
				IReverseEngineeringFromDBCallBack callback = CallBack;
				int percent = PercentComplete;
				System.String[] tableDescriptions = null;
				System.String[] tableSchemas = null;
				System.String[] tableNames = null;
				tableNames = ss70Schema.TableNames;
				if (tableNames.Length == 0)
				{
					errH.dbConnectionError(DatabaseMessageID_Fields.DB_ERR_CONNECTION_DB_NO_TABLE);
					return false;
				}
				tableDescriptions = ss70Schema.TableDescriptions;
				tableSchemas = ss70Schema.TableSchemas;
				
				TableSpaces = ss70Schema.AllFileGroups;
				
				int[] types = ss70Schema.getTableTypes();
				
				// Progress runs from the current PercentComplete up to 70, spread over (70 - 20) /
				// count per table. Example: at 20 with 5 tables the increment is 10, so the
				// reports are 30, 40, 50, 60 and 70. Because the empty case returned above, count
				// is never 0 here.
				float end = (float) 70.0;
				float step = (float) 20.0;
				float count = tableNames.Length;
				float increment = (float) ((end - step) / count);
				float newPercent = (float) percent;
				
				for (int i = 0; i < tableNames.Length; i++)
				{
					// Each list holds per-column arrays indexed in parallel by column position j,
					// at fixed slots. arrColl holds default, type string, name and domain;
					// arrColl2 holds scale, precision, length, nullable and has-default; arrColl3
					// holds the identity and computed flags.
					System.Collections.ArrayList arrColl = ss70Schema.getColumnDefaultValueAndTypeStringFieldNameAndDomainName(tableNames[i]);
					System.Collections.ArrayList arrColl2 = ss70Schema.getColumnScalePrecisionMaxCharacterLengthIsNullableHasDefault(tableNames[i]);
					System.Collections.ArrayList arrColl3 = ss70Schema.getIdentityAndComputedColumn(tableNames[i]);
					System.Collections.ArrayList rsColl = null;
					int rsCollLength = 0;
					System.String[] rs = null;
					// rule info
					System.String[] rsDomain = null;
					// domain info
					if (ss70Schema.hasRule())
					{
						rsColl = ss70Schema.getDomainForRule(tableNames[i]);
						rs = (System.String[]) rsColl[0];
						rsCollLength = rs.Length;
						rsDomain = (System.String[]) rsColl[1];
					}
					
					System.String[] defaultValue = (System.String[]) arrColl[0];
					System.String[] columnDataTypeString = (System.String[]) arrColl[1];
					System.String[] columnName = (System.String[]) arrColl[2];
					System.String[] domainName = (System.String[]) arrColl[3];
					
					int[] scale = (int[]) arrColl2[0];
					int[] precision = (int[]) arrColl2[1];
					int[] length = (int[]) arrColl2[2];
					int[] isColumnNullable = (int[]) arrColl2[3];
					int[] hasColumnDefault = (int[]) arrColl2[4];
					
					int[] isColumnIdentity = (int[]) arrColl3[0];
					int[] isColumnComputed = (int[]) arrColl3[1];
					
					SSTable table = new SSTable(tableNames[i]);
					table.numberOfColumn = columnName.Length;
					table.name = tableNames[i];
					table.comments = tableDescriptions[i];
					table.schema_name = tableSchemas[i];
					// The table keeps its TableSpace unchanged when the reader finds no filegroup
					// for it.
					TableSpace space = ss70Schema.getFileGroup(table.name);
					if (space != null)
						table.TableSpace = space;
					table.type = types[i];
					
					table.assignConstraintList(ss70Schema.buildConstraintListForTable(table.name));
					
					for (int j = 0; j < rsCollLength; j++)
					{
						System.String[] params_Renamed = new System.String[2];
						params_Renamed[0] = table.name;
						params_Renamed[1] = rsDomain[j];
						table.putConstraints(rsDomain[j], new SSConstraint(rsDomain[j], rs[j], 0));
						errH.writeLogMessageWithParam(DatabaseMessageID_Fields.DB_REVERSE_ENG_DB_WARNING_RULE, params_Renamed);
					}
					
					// Index constraints go to a list separate from the ordinary constraints;
					// dumpSSTables prints them in their own section.
					table.assignIndexConstraintList(ss70Schema.fillIndexConstraintInfo(this.dbType, table.name));
					
					if (HasTrigger)
						table.assignTriggerList(ss70Schema.populateTriggerForTable(table.name));
					
					for (int j = 0; j < columnName.Length; j++)
					{
						SSColumn column = new SSColumn(columnName[j]);
						column.MaxCharLen = length[j];
						column.Precision = precision[j];
						column.Scale = scale[j];
						column.IsNullable = isColumnNullable[j];
						column.HasDefaultValue = hasColumnDefault[j];
						column.NativeDBTypeString = columnDataTypeString[j];
						column.TableName = (table.name);
						if (domainName[j] != null)
							column.DomainName = domainName[j];
						// A flag value of 1 marks an identity column, and setIdentity is called
						// with an empty string.
						if (isColumnIdentity[j] == 1)
							column.setIdentity("");
						
						if (isColumnComputed[j] == 1)
						{
							// The query runs once per computed column and reads all of the table's
							// syscomments rows. The row whose "number" equals j + 1, the 1-based
							// column position, holds that column's definition.
							ADODB.Recordset rs_Renamed = (ADODB.Recordset) ss70Schema.con.executeSQL(SQL_SELECT_FOR_SYSCOMMENTS + ss70Schema.getTableIDForSS70(table.name));
							if (rs_Renamed != null)
							{
								try
								{
									// An exception from MoveFirst is ignored, and the EOF test
									// below then decides whether any row is read.
									rs_Renamed.MoveFirst();
								}
								catch (System.Exception)
								{
								}
								while (!rs_Renamed.EOF)
								{
									ADODB.Field f = rs_Renamed.Fields["number"];
									// A field with ActualSize 0 counts as number 0, so it never
									// matches a column position, which starts at 1.
									int seqNumberForColumnDefinition = (f.ActualSize != 0) ? System.Int32.Parse(f.Value.ToString()) : 0;
									if (seqNumberForColumnDefinition == j + 1)
									{
										f = rs_Renamed.Fields["text"];
										System.String columnDefinition = f.Value.ToString();
										System.String parenString = null;
										// These two Substring calls drop the first and last
										// characters. Example: "(a*2)" becomes "a*2".
										columnDefinition = columnDefinition.Substring(1);
										columnDefinition = columnDefinition.Substring(0, (columnDefinition.Length - 1) - (0));
										if (columnDefinition.IndexOf((System.Char) '[') != - 1)
										{
											Utilities utils = new Utilities();
											parenString = utils.stripOffPairChar("[", columnDefinition);
											// After stripOffPairChar, a further outer pair is
											// removed only when the string's only '(' is its first
											// character. Example: "(x)" becomes "x", while
											// "(a)+(b)" is kept as it is.
											if (parenString.LastIndexOf((System.Char) '(') != - 1 && parenString.LastIndexOf((System.Char) '(') != 0)
											{
											}
											else if (parenString.IndexOf((System.Char) '(') == 0)
											{
												parenString = parenString.Substring(1);
												parenString = parenString.Substring(0, (parenString.Length - 1) - (0));
											}
											columnDefinition = parenString;
										}
										column.ComputeExpression = columnDefinition;
										break;
									}
									rs_Renamed.MoveNext();
								}
							}
							if (rs_Renamed != null)
								rs_Renamed.Close();
						}
						// Defaults equal to the three IDataType_Fields constants become
						// current-user, current-date or null defaults. Any other default is an
						// expression when the type is not char, nchar, ntext, varchar, nvarchar or
						// bigint (bigint matched in any case) and the text has + - * / or the
						// column is computed. Otherwise it is a literal. Example: int "(1+2)" is
						// an expression, varchar "'a-b'" is a literal, int "(5)" is a literal.
						if (hasColumnDefault[j] == 1)
						{
							if (defaultValue[j].Equals(IDataType_Fields.SS70_SYS_USER_NAME))
								column.DefaultAsCurrentUser = defaultValue[j];
							else if (defaultValue[j].Equals(IDataType_Fields.SS70_SYS_GETDATE))
								column.DefaultAsCurrentDate = defaultValue[j];
							else if (defaultValue[j].Equals(IDataType_Fields.SS70_SYS_NULL))
								column.DefaultAsNull = IDataType_Fields.SS70_SYS_NULL;
							else
							{
								if (!(columnDataTypeString[j].Equals("char") || columnDataTypeString[j].Equals("nchar") || columnDataTypeString[j].Equals("ntext") || columnDataTypeString[j].Equals("varchar") || columnDataTypeString[j].Equals("nvarchar") || columnDataTypeString[j].ToUpper().Equals(("BIGINT").ToUpper()))
									&& (defaultValue[j].IndexOf((System.Char) '+') != - 1 || defaultValue[j].IndexOf((System.Char) '-') != - 1 || defaultValue[j].IndexOf((System.Char) '*') != - 1 || defaultValue[j].IndexOf((System.Char) '/') != - 1 || isColumnComputed[j] == 1))
									column.DefaultAsExpression = defaultValue[j];
								else
									column.DefaultAsLiteral = defaultValue[j];
							}
						}
						table.addColumn(column);
					}
					// getTable later reads the table under this name.
					putTable(tableNames[i], table); //adds table to our hashtable
					newPercent += increment;
					
					System.String[] params2 = new System.String[1];
					params2[0] = tableNames[i];
					
					// Once the starting percent is above 70, every per-table report is held at 70.
					if (percent > end)
					{
						if (callback != null) callback.updateWithMessage((int) end, DatabaseMessageID_Fields.DB_REVERSE_ENG_DB_GET_TABLE, params2);
					}
					else if (callback != null) callback.updateWithMessage((int) newPercent, DatabaseMessageID_Fields.DB_REVERSE_ENG_DB_GET_TABLE, params2);
				}
				
				// A table list whose schema array is empty also yields false, even after the
				// tables were stored.
				if (tableNames.Length == 0 || tableSchemas.Length == 0)
					ret = false;
				
				// The final update at 70 is sent only on success.
				if (ret && callback != null) callback.update((int) end);
			}
			catch (System.Runtime.InteropServices.COMException exc)
			{
				System.Console.Error.WriteLine(exc.Message);
				ret = false;
				return ret;
			}
			return ret;
		}
		/// <summary>
		/// Builds tables from the 6.5 reader the same way as populateTable, with these differences.
		/// Column names come from a separate call, arrColl has three slots and identity is slot 5
		/// of arrColl2. There are no descriptions, filegroups, index constraints or computed
		/// columns, and type is always 0.
		/// </summary>
		public virtual bool populateTableForSS65()
		{
			bool ret = true;
			try
			{
				// The null case is thrown and caught right here, so it only prints the message and
				// returns false.
				if (ss65Schema == null)
					throw new OpenSchemaException("[populateTable] Extended Schema is null!");
			}
			catch (OpenSchemaException exc)
			{
				System.Console.Error.WriteLine(exc.Message);
				ret = false;
				return ret;
			}
			IReverseEngineeringFromDBCallBack callback = CallBack;
			int percent = PercentComplete;
			System.String[] tableNames = null;
			System.String[] tableSchemas = null;
			tableNames = ss65Schema.TableNames;
			tableSchemas = ss65Schema.TableSchemas;
			
			float end = 70;
			float step = 20;
			float count = tableNames.Length;
			// With no tables, count is 0 and the float division gives infinity rather than
			// throwing. The loop then does not run, and the Length check below returns false.
			float increment = (end - step) / count;
			float newPercent = (float) percent;
			
			for (int i = 0; i < tableNames.Length; i++)
			{
				System.String[] columnName = ss65Schema.getColumnNames(tableNames[i]);
				System.Collections.ArrayList arrColl = ss65Schema.getColumnDefaultValueAndTypeString(tableNames[i]);
				System.Collections.ArrayList arrColl2 = ss65Schema.getColumnScalePrecisionMaxCharacterLengthIsNullableHasDefault(tableNames[i]);
				System.Collections.ArrayList rsColl = null;
				int rsCollLength = 0;
				System.String[] rs = null;
				// rule info
				System.String[] rsDomain = null;
				// domain info
				if (ss65Schema.hasRule())
				{
					rsColl = ss65Schema.getDomainForRule(tableNames[i]);
					rs = (System.String[]) rsColl[0];
					rsCollLength = rs.Length;
					rsDomain = (System.String[]) rsColl[1];
				}
				
				System.String[] defaultValue = (System.String[]) arrColl[0];
				System.String[] columnDataTypeString = (System.String[]) arrColl[1];
				System.String[] domainName = (System.String[]) arrColl[2];
				
				int[] scale = (int[]) arrColl2[0];
				int[] precision = (int[]) arrColl2[1];
				int[] length = (int[]) arrColl2[2];
				int[] isColumnNullable = (int[]) arrColl2[3];
				int[] hasColumnDefault = (int[]) arrColl2[4];
				int[] isColumnIdentity = (int[]) arrColl2[5];
				
				SSTable table = new SSTable(tableNames[i]);
				
				table.numberOfColumn = columnName.Length;
				table.name = tableNames[i];
				table.schema_name = tableSchemas[i];
				table.type = 0;
				
				table.assignConstraintList(ss65Schema.buildConstraintListForTable(table.name));
				// first create new rule constraints
				
				for (int j = 0; j < rsCollLength; j++)
				{
					System.String[] params_Renamed = new System.String[2];
					params_Renamed[0] = table.name;
					params_Renamed[1] = rsDomain[j];
					table.putConstraints(rsDomain[j], new SSConstraint(rsDomain[j], rs[j], 0));
					errH.writeLogMessageWithParam(DatabaseMessageID_Fields.DB_REVERSE_ENG_DB_WARNING_RULE, params_Renamed);
				}
				
				if (HasTrigger)
					table.assignTriggerList(ss65Schema.populateTriggerForTable(table.name));
				
				for (int j = 0; j < columnName.Length; j++)
				{
					SSColumn column = new SSColumn(columnName[j]);
					
					column.MaxCharLen = length[j];
					column.Precision = precision[j];
					column.Scale = scale[j];
					column.IsNullable = isColumnNullable[j];
					column.HasDefaultValue = hasColumnDefault[j];
					column.NativeDBTypeString = columnDataTypeString[j];
					column.TableName = table.name;
					// Here a missing domain is tested as an empty string, while populateTable
					// tests for null.
					if (!domainName[j].Equals(""))
						column.DomainName = domainName[j];
					if (isColumnIdentity[j] == 1)
						column.setIdentity("");
					
					if (hasColumnDefault[j] == 1)
					{
						if (defaultValue[j].Equals(IDataType_Fields.SS70_SYS_USER_NAME))
							column.DefaultAsCurrentUser = defaultValue[j];
						else if (defaultValue[j].Equals(IDataType_Fields.SS70_SYS_GETDATE))
							column.DefaultAsCurrentDate = defaultValue[j];
						else if (defaultValue[j].Equals(IDataType_Fields.SS70_SYS_NULL))
							column.DefaultAsNull = IDataType_Fields.SS70_SYS_NULL;
						else
						{
							// Same classification as in populateTable, except that bigint is not
							// excluded here and the computed flag plays no part, since this path
							// reads none.
							if (!(columnDataTypeString[j].Equals("char") || columnDataTypeString[j].Equals("nchar") || columnDataTypeString[j].Equals("ntext") || columnDataTypeString[j].Equals("varchar") || columnDataTypeString[j].Equals("nvarchar"))
								&& (defaultValue[j].IndexOf((System.Char) '+') != - 1 || defaultValue[j].IndexOf((System.Char) '-') != - 1 || defaultValue[j].IndexOf((System.Char) '*') != - 1 || defaultValue[j].IndexOf((System.Char) '/') != - 1))
								column.DefaultAsExpression = defaultValue[j];
							else
								column.DefaultAsLiteral = defaultValue[j];
						}
					}
					table.addColumn(column);
				}
				putTable(tableNames[i], table); //adds table to our hashtable
				newPercent += increment;
				System.String[] params2 = new System.String[1];
				params2[0] = tableNames[i];
				if (percent > end)
				{
					if (callback != null) callback.updateWithMessage((int) end, DatabaseMessageID_Fields.DB_REVERSE_ENG_DB_GET_TABLE, params2);
				}
				else if (callback != null) callback.updateWithMessage((int) newPercent, DatabaseMessageID_Fields.DB_REVERSE_ENG_DB_GET_TABLE, params2);
			}
			
			if (tableNames.Length == 0 || tableSchemas.Length == 0)
				ret = false;
			if (ret && callback != null) callback.update((int) end);
			
			return ret;
		}
		/// <summary>
		/// Writes nothing; dumpSSTables below does the writing.
		/// </summary>
		public override void dumpTables()
		{
		}
		public virtual void  dumpSSTables(int dbType)
		{
			try
			{
				// Nothing is written when createPDSFile returns false. Otherwise the previous
				// destination file or directory is deleted before the new path is built.
				if (!opt.createPDSFile()) return ;
				System.Collections.IEnumerator enum_Renamed = elements();
				if (System.IO.File.Exists(destination_file.FullName) || System.IO.Directory.Exists(destination_file.FullName))
				{
					if (destination_file != null)
					{
						if (System.IO.File.Exists(destination_file.FullName))
							System.IO.File.Delete(destination_file.FullName);
						else if (System.IO.Directory.Exists(destination_file.FullName))
							System.IO.Directory.Delete(destination_file.FullName);
					}
				}
				// Example: PDSFilePath "out" and catalog "sales" give "out\sales.pds".
				// FileMode.Create truncates an existing file at that path.
				System.String destinationFileAbsolutePath = opt.PDSFilePath + "\\" + catalogName + ".pds";
				destination_file = new System.IO.FileInfo(destinationFileAbsolutePath);
				destination = new System.IO.FileStream(destination_file.FullName, System.IO.FileMode.Create);
				
				// For each stored table this writes its name, then each column's type, default,
				// nullability, and scale, precision and character length, with N/A shown for zero.
				// Constraints with codes 0 to 3 follow, and any other code is skipped. Index
				// constraints come last, listing their column names.
				while (enum_Renamed.MoveNext())
				{
					SSTable table = (SSTable) enum_Renamed.Current;
					
					System.String str = "TABLE:  " + table.name + "\r\n";
					SupportClass.WriteOutput(destination, SupportClass.ToSByteArray(SupportClass.ToByteArray(str)));
					
					for (int i = 0; i < table.vColumnList.Count; i++)
					{
						SSColumn tableColumn = table.getColumn(i);
						System.String[] tempArray_arr;
						tempArray_arr = new System.String[15];
						tempArray_arr[0] = "        COLUMN: ";
						tempArray_arr[1] = tableColumn.name;
						tempArray_arr[2] = "\r\n                ";
						tempArray_arr[3] = tableColumn.nativeDBTypeString;
						tempArray_arr[4] = "\r\n                ";
						tempArray_arr[5] = tableColumn.hasDefaultValue == true?"Has Default: " + tableColumn.DefaultValue:"No Default";
						tempArray_arr[6] = "\r\n                ";
						tempArray_arr[7] = tableColumn.isNullable == true?"NULLABLE":"NOT NULL";
						tempArray_arr[8] = "\r\n                ";
						tempArray_arr[9] = tableColumn.scale != 0?"Scale: " + tableColumn.scale:"Scale : N/A";
						tempArray_arr[10] = "\r\n                ";
						tempArray_arr[11] = tableColumn.precision != 0?"Precision: " + tableColumn.precision:"Precision: N/A";
						tempArray_arr[12] = "\r\n                ";
						tempArray_arr[13] = tableColumn.char_max_length != 0?"Char Max Length: " + tableColumn.char_max_length:"Char Max Length: N/A";
						tempArray_arr[14] = "\r\n";
						str = System.String.Concat(tempArray_arr);
						SupportClass.WriteOutput(destination, SupportClass.ToSByteArray(SupportClass.ToByteArray(str)));
					}
					
					System.Collections.IEnumerator e = table.elementsConstraintsList();
					while (e.MoveNext())
					{
						SSConstraint tableConstraint = (SSConstraint) e.Current;
						str = "";
						if (tableConstraint.cType == CONSTRAINT_CHECK)
						{
							System.String[] tempArray_arr1;
							tempArray_arr1 = new System.String[5];
							tempArray_arr1[0] = "        CHECK CONSTRAINT: ";
							tempArray_arr1[1] = tableConstraint.name;
							tempArray_arr1[2] = "\r\n                ";
							tempArray_arr1[3] = tableConstraint.expression;
							tempArray_arr1[4] = "\r\n";
							str = System.String.Concat(tempArray_arr1);
							SupportClass.WriteOutput(destination, SupportClass.ToSByteArray(SupportClass.ToByteArray(str)));
						}
						
						else if (tableConstraint.cType == CONSTRAINT_PRIMARY)
						{
							str = "        PRIMARY KEY CONSTRAINT: " + tableConstraint.name + "\r\n                ";
							SupportClass.WriteOutput(destination, SupportClass.ToSByteArray(SupportClass.ToByteArray(str)));
							for (int i = 0; i < tableConstraint.vColumnList.Count; i++)
							{
								SSColumn column = tableConstraint.getConstraintColumn(i);
								str = column.name + " ";
								SupportClass.WriteOutput(destination, SupportClass.ToSByteArray(SupportClass.ToByteArray(str)));
							}
							
							str = "\r\n";
							SupportClass.WriteOutput(destination, SupportClass.ToSByteArray(SupportClass.ToByteArray(str)));
                        }
						
						else if (tableConstraint.cType == CONSTRAINT_FOREIGN)
						{
							str = "        FOREIGN KEY CONSTRAINT: " + tableConstraint.name + "\r\n                ";
							SupportClass.WriteOutput(destination, SupportClass.ToSByteArray(SupportClass.ToByteArray(str)));
							for (int i = 0; i < tableConstraint.vColumnList.Count; i++)
							{
								SSColumn column = tableConstraint.getConstraintColumn(i);
								str = column.name + " ";
								SupportClass.WriteOutput(destination, SupportClass.ToSByteArray(SupportClass.ToByteArray(str)));
							}
							
							str = "\r\n";
							SupportClass.WriteOutput(destination, SupportClass.ToSByteArray(SupportClass.ToByteArray(str)));
						}
						
						else if (tableConstraint.cType == CONSTRAINT_UNIQUE)
						{
							str = "        UNIQUE CONSTRAINT: " + tableConstraint.name + "\r\n                ";
							SupportClass.WriteOutput(destination, SupportClass.ToSByteArray(SupportClass.ToByteArray(str)));
							for (int i = 0; i < tableConstraint.vColumnList.Count; i++)
							{
								SSColumn column = tableConstraint.getConstraintColumn(i);
								str = column.name + " ";
								SupportClass.WriteOutput(destination, SupportClass.ToSByteArray(SupportClass.ToByteArray(str)));
							}
							
							str = "\r\n";
							SupportClass.WriteOutput(destination, SupportClass.ToSByteArray(SupportClass.ToByteArray(str)));
						}
					}
					
					System.Collections.IEnumerator ienum = table.elementsIndexConstraintsList();
					while (ienum.MoveNext())
					{
						SSConstraint tableConstraint = (SSConstraint) ienum.Current;
						System.String stren = "";
						stren = "        INDEX CONSTRAINT: " + tableConstraint.name + "\r\n                ";
						SupportClass.WriteOutput(destination, SupportClass.ToSByteArray(SupportClass.ToByteArray(stren)));
						for (int i = 0; i < tableConstraint.vColumnList.Count; i++)
						{
							SSColumn column = tableConstraint.getConstraintColumn(i);
							stren = column.name + " ";
							SupportClass.WriteOutput(destination, SupportClass.ToSByteArray(SupportClass.ToByteArray(stren)));
						}
						
						stren = "\r\n";
						SupportClass.WriteOutput(destination, SupportClass.ToSByteArray(SupportClass.ToByteArray(stren)));
                    }
                }
				
				System.String strName = null;
				// With no relationship table, a single notice is written and the stream is closed
				// before returning.
				if (dbRelationshipHashtable == null)
				{
					strName = "NO RELATIONSHIP INFORMATIONS.\r\n";
					SupportClass.WriteOutput(destination, SupportClass.ToSByteArray(SupportClass.ToByteArray(strName)));
					destination.Close();
					return ;
				}
				System.Collections.IEnumerator thisRelationships = dbRelationshipHashtable.Values.GetEnumerator();
				strName = "RELATIONSHIP INFORMATIONS:\r\n";
				SupportClass.WriteOutput(destination, SupportClass.ToSByteArray(SupportClass.ToByteArray(strName)));
				// Each relationship writes its name, parent and child tables, and its
				// comma-separated key lists. Its update and delete rule codes are turned into text
				// by the reader that matches the database type.
				while (thisRelationships.MoveNext())
				{
					Relationship element = (Relationship) thisRelationships.Current;
					strName = "NAME:\t\t" + element.theRelationshipName + "\r\n";
					SupportClass.WriteOutput(destination, SupportClass.ToSByteArray(SupportClass.ToByteArray(strName)));
					strName = "Parent Table:\t\t" + element.thePrimaryTable + "\r\n";
					SupportClass.WriteOutput(destination, SupportClass.ToSByteArray(SupportClass.ToByteArray(strName)));
					strName = "Child Table:\t\t" + element.theForeignTable + "\r\n";
					SupportClass.WriteOutput(destination, SupportClass.ToSByteArray(SupportClass.ToByteArray(strName)));
					
					strName = "Parent Key:\t\t";
					SupportClass.WriteOutput(destination, SupportClass.ToSByteArray(SupportClass.ToByteArray(strName)));
					for (int i = 0; i < element.vPrimaryKeys.Count; i++)
					{
						strName = (System.String) element.vPrimaryKeys[i];
						SupportClass.WriteOutput(destination, SupportClass.ToSByteArray(SupportClass.ToByteArray(strName)));
						if (i < element.vPrimaryKeys.Count - 1)
						{
							strName = ", ";
							SupportClass.WriteOutput(destination, SupportClass.ToSByteArray(SupportClass.ToByteArray(strName)));
                        }
                    }
					
					strName = "\r\n";
					SupportClass.WriteOutput(destination, SupportClass.ToSByteArray(SupportClass.ToByteArray(strName)));
					
					strName = "Child Key:\t\t";
					SupportClass.WriteOutput(destination, SupportClass.ToSByteArray(SupportClass.ToByteArray(strName)));
					for (int i = 0; i < element.vForeignKeys.Count; i++)
					{
						strName = (System.String) element.vForeignKeys[i];
						SupportClass.WriteOutput(destination, SupportClass.ToSByteArray(SupportClass.ToByteArray(strName)));
						if (i < element.vForeignKeys.Count - 1)
						{
							strName = ", ";
							SupportClass.WriteOutput(destination, SupportClass.ToSByteArray(SupportClass.ToByteArray(strName)));
                        }
                    }
					
					strName = "\r\n";
					SupportClass.WriteOutput(destination, SupportClass.ToSByteArray(SupportClass.ToByteArray(strName)));
					
					if (dbType == DB_SS_70 || this.dbType == DB_SS_70_LOCAL_MSDE || this.dbType == DB_SS_70_LOGIN_MSDE)
						strName = "RIUpdate:\t\t" + ss70Schema.fromRuleFindString(element.updateRule) + "\r\n";
					else
						strName = "RIUpdate:\t\t" + ss65Schema.fromRuleFindString(element.updateRule) + "\r\n";
					SupportClass.WriteOutput(destination, SupportClass.ToSByteArray(SupportClass.ToByteArray(strName)));
					
					if (dbType == DB_SS_70 || this.dbType == DB_SS_70_LOCAL_MSDE || this.dbType == DB_SS_70_LOGIN_MSDE)
						strName = "RIDelete:\t\t" + ss70Schema.fromRuleFindString(element.deleteRule) + "\r\n";
					else
						strName = "RIDelete:\t\t" + ss65Schema.fromRuleFindString(element.deleteRule) + "\r\n";
					SupportClass.WriteOutput(destination, SupportClass.ToSByteArray(SupportClass.ToByteArray(strName)));
				}
				destination.Close();
            }
			catch (System.IO.IOException err)
			{
				System.Console.Error.WriteLine(err);
			}
        }
		/// <summary>
		/// Cleans up the connection of the reader that matches dbType; populatePhysicalDatabase
		/// calls this only after a successful population.
		/// </summary>
		public override void closeDB()
		{
			if (dbType == DB_SS_70 || dbType == DB_SS_70_LOCAL_MSDE || dbType == DB_SS_70_LOGIN_MSDE)
				ss70Schema.con.cleanUp();
			else
				ss65Schema.con.cleanUp();
		}
		/// <summary>
		/// Returns the table that putTable stored under this name, cast to SSTable.
		/// </summary>
		public virtual SSTable getTable(System.String tableName)
		{
			return (SSTable) dbTableHashtable[tableName];
		}
		public virtual void  putTable(System.String tableName, SSTable tableToInsert)
		{
			SupportClass.PutElement(dbTableHashtable, tableName, tableToInsert);
		}
	}
}
