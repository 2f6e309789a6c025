/*
 * Reads an Oracle schema's data dictionary through ConnectivityFacade.executeSQL and turns the
 * returned ADODB recordsets into objects for tablespaces, columns, constraints, indexes,
 * relationships, triggers, views, procedures, functions and packages. populateSchema must run
 * first. It creates the connection when none exists, runs the batch schema load and stores a set
 * of catalog recordsets in theBaseSchema through the set... methods. The process..., find... and
 * preProcessing methods later rewind those stored recordsets and scan them again, while other
 * lookups query dictionary views directly, most of them filtered on OWNER = catalogName with
 * values passed through escapeLiteral. dbType chooses between query variants: 8 reads reduced
 * column sets and fills empty PCT threshold/IOT data, other values read extra columns such as
 * CHAR_COL_DECL_LENGTH, DEFERRABLE and DEFERRED.
 */
using System;
using System.Collections;
using IDataBaseView = com.rational.rose.dm.core.feature.services.engineering.database.IDataBaseView;
namespace com.rational.rose.dm.core.feature.services.engineering.database
{
	/// <summary>
	/// Oracle-specific ExtendedSchema. The upper-cased catalogName is the OWNER filter for most
	/// queries, and COM errors are generally logged to the console, the open recordset closed and
	/// the exception rethrown.
	/// </summary>
	public class Oracle80Schema:ExtendedSchema
	{
		
		#region Constants
		
		/// <summary>
		/// Matches the column list written out in the ALL_TAB_COLUMNS query that populateSchema
		/// runs for dbType 9 or 10; CHAR_COL_DECL_LENGTH is the extra column that
		/// getColumnScalePrecision... reads for character lengths outside dbType 8.
		/// </summary>
		private const string filterForColumn = "OWNER, TABLE_NAME,COLUMN_NAME,DATA_TYPE,DATA_LENGTH,DATA_PRECISION,DATA_SCALE,NULLABLE,COLUMN_ID,DEFAULT_LENGTH,DATA_DEFAULT,CHAR_COL_DECL_LENGTH";
		/// <summary>
		/// Same list without CHAR_COL_DECL_LENGTH, matching the column query populateSchema runs
		/// when dbType is neither 9 nor 10.
		/// </summary>
		private const string filterForColumnOra7x = "OWNER, TABLE_NAME,COLUMN_NAME,DATA_TYPE,DATA_LENGTH,DATA_PRECISION,DATA_SCALE,NULLABLE,COLUMN_ID,DEFAULT_LENGTH,DATA_DEFAULT";
		
		/// <summary>
		/// Query fragments that the methods below also write out inline rather than build from
		/// these constants.
		/// </summary>
		private const string orderByTableNameClause = " Order by TABLE_NAME";
		private const string selectFromAll_triggers_table = "select TRIGGER_BODY, TRIGGER_NAME, WHEN_CLAUSE, DESCRIPTION from all_triggers";
		private const string selectForAll_cons_columns = "SELECT * FROM all_cons_columns";
		private const string whereOwnerClause = " where OWNER = ";
		private const string andClauseForConstName = " and CONSTRAINT_NAME = ";
		
		private const string selectForStoredProcedureName = "Select NAME from all_source where type='PROCEDURE' AND INSTR(text, 'wrapped')=0 AND line=1 ";
		
		private const string selectForWrappedStoredProcedureName = "Select NAME from all_source where type='PROCEDURE' AND INSTR(text, 'wrapped')<>0 AND line=1 ";
		
		private const string selectForStoredProcedure = "Select NAME, TEXT from all_source where type='PROCEDURE'";
		
		private const string selectForFunctionName = "Select NAME from all_source where type='FUNCTION' AND INSTR(text, 'wrapped')=0 AND line=1 ";
		
		private const string selectForWrappedFunctionName = "Select NAME from all_source where type='FUNCTION' AND INSTR(text, 'wrapped')<>0 AND line=1 ";
		
		private const string selectForFunction = "Select NAME, TEXT from all_source where type='FUNCTION'";
		
		/// <summary>
		/// AllTableSpaces reports a MAXBYTES value equal to this constant as -1 instead of
		/// converting it to kilobytes.
		/// </summary>
		private const long ORACLE_MAX_FILESIZE_IN_BYTE = 8589930496;
		
		#endregion
		
		#region Member Variables
		/// <summary>
		/// Selects query variants throughout the class: 8 takes the reduced column sets, while 9
		/// and 10 take the extended ones.
		/// </summary>
		private int dbType;
		/// <summary>
		/// Kept so the ConnectivityFacade can be created lazily by AllCatalogs or populateSchema.
		/// </summary>
		private System.String connectionString;
		
		/// <summary>
		/// Created on first use by AllCatalogs or populateSchema and dropped by
		/// cleanUpConnectivity; the other methods that run SQL use it directly, so one of those two
		/// must have run first or a NullReferenceException follows.
		/// </summary>
		public com.rational.rose.dm.core.collaboration.connectivity.ConnectivityFacade con = null;
		#endregion
		
		#region Properties
		public override System.String ComponentVersion
		{
			get
			{
				return "1.0";
			}
			
		}
		public override System.String DatabaseName
		{
			get
			{
				return "Oracle";
			}
			
		}
		public override System.String DatabaseVersion
		{
			get
			{
				return "(OLEDB)";
			}
			
		}
		public override System.String ProviderName
		{
			get
			{
				return "OraOLEDB";
			}
			
		}
		/// <summary>
		/// Builds one OracleTableSpace per tablespace row, then fills its data-file arrays from
		/// DBA_DATA_FILES with sizes in kilobytes. Each tablespace's file recordset is closed
		/// before moving on to the next row.
		/// </summary>
		public virtual System.Collections.ArrayList AllTableSpaces
		{
			get
			{
				ADODB.Recordset rs = null;
				System.Collections.ArrayList vTableSpaces = new System.Collections.ArrayList(10);
				try
				{
					
					rs = (ADODB.Recordset)con.executeSQL("SELECT * FROM USER_TABLESPACES WHERE STATUS <> 'INVALID'");
					if (rs != null)
					{
						try
						{
							
							// Any exception from MoveFirst is swallowed; the EOF test below alone
							// decides whether rows are read, so an empty recordset yields an empty
							// list. The same pattern recurs throughout the class.
							rs.MoveFirst();
						}
						catch (System.Exception e)
						{
						}
						while (!rs.EOF)
						{
							System.String tablespaceName = rs.Fields["TABLESPACE_NAME"].Value.ToString();
							OracleTableSpace tSpace = new OracleTableSpace(tablespaceName);
							tSpace.TableSpaceDataType = 4;
							
							int[] iSizes = new int[1];
							int[] mSizes = new int[1];
							int[] nSizes = new int[1];
							// A field with ActualSize 0 (no value) becomes 0 instead of being
							// parsed. INITIAL_EXTENT feeds IniSizes, NEXT_EXTENT feeds ExtentSizes
							// and MAX_EXTENTS feeds MaxSizes.
							nSizes[0] = (rs.Fields["INITIAL_EXTENT"].ActualSize != 0)?System.Int32.Parse(rs.Fields["INITIAL_EXTENT"].Value.ToString()):0;
							iSizes[0] = (rs.Fields["NEXT_EXTENT"].ActualSize != 0)?System.Int32.Parse(rs.Fields["NEXT_EXTENT"].Value.ToString()):0;
							mSizes[0] = (rs.Fields["MAX_EXTENTS"].ActualSize != 0)?System.Int32.Parse(rs.Fields["MAX_EXTENTS"].Value.ToString()):0;
							tSpace.IniSizes = nSizes;
							tSpace.ExtentSizes = iSizes;
							// The MaxSizes value set here from MAX_EXTENTS is replaced by the
							// per-file maximum sizes further down whenever at least one data file
							// is read.
							tSpace.MaxSizes = mSizes;
							
							// CONTENTS equal to PERMANENT keeps TableSpaceDataType 4; any other
							// value, including TEMPORARY, switches it to 5.
							System.String[] contentsType = new System.String[1];
							contentsType[0] = rs.Fields["CONTENTS"].Value.ToString();
							//has the value "PERMANENT" or "TEMPORARY"
							
							if (contentsType[0].Equals("PERMANENT"))
								tSpace.TableSpaceDataType = 4;
							else
								tSpace.TableSpaceDataType = 5;
							
							ADODB.Recordset fileRs = null;
							// For dbType 8 the query selects only FILE_NAME and BYTES, so the
							// autoextend columns are never read and every file is treated as
							// non-extensible.
							if (dbType == 8)
								fileRs = (ADODB.Recordset) con.executeSQL("select FILE_NAME, BYTES from DBA_DATA_FILES where TABLESPACE_NAME ='" + escapeLiteral(tablespaceName) + "' AND STATUS <> 'INVALID'");
							else
								fileRs = (ADODB.Recordset) con.executeSQL("select FILE_NAME, BYTES, BLOCKS, AUTOEXTENSIBLE, MAXBYTES, INCREMENT_BY from DBA_DATA_FILES where TABLESPACE_NAME ='" + escapeLiteral(tablespaceName) + "' AND STATUS <> 'INVALID'");
							
							if (fileRs != null)
							{
								System.Collections.ArrayList fileName = new System.Collections.ArrayList(10);
								System.Collections.ArrayList fileSize = new System.Collections.ArrayList(10);
								System.Collections.ArrayList nextSize = new System.Collections.ArrayList(10);
								System.Collections.ArrayList maxSize = new System.Collections.ArrayList(10);
								try
								{
									
									fileRs.MoveFirst();
								}
								catch (System.Exception e)
								{
								}
								while (!fileRs.EOF)
								{
									System.String tempStr = fileRs.Fields["FILE_NAME"].Value.ToString().Trim();
									fileName.Add(tempStr);
									System.String autoExtendOn;
									if (dbType == 8)
										autoExtendOn = "NO";
									else
										autoExtendOn = fileRs.Fields["AUTOEXTENSIBLE"].Value.ToString();
									
									long fSize = (fileRs.Fields["BYTES"].ActualSize != 0)?System.Int64.Parse(fileRs.Fields["BYTES"].Value.ToString()):0;
									// BYTES is converted to whole kilobytes by integer division,
									// e.g. 10485760 bytes becomes 10240.
									fileSize.Add((int) (fSize / 1024));
									
									if (autoExtendOn.Equals("YES"))
									{
										long tnSize = (fileRs.Fields["INCREMENT_BY"].ActualSize != 0)?System.Int64.Parse(fileRs.Fields["INCREMENT_BY"].Value.ToString()):0;
										long blockSize = (fileRs.Fields["BLOCKS"].ActualSize != 0)?System.Int64.Parse(fileRs.Fields["BLOCKS"].Value.ToString()):0;
										// Bytes per block (BYTES / BLOCKS) times INCREMENT_BY
										// blocks, in kilobytes: BYTES 10485760 and BLOCKS 1280
										// give 8192 bytes per block, and INCREMENT_BY 128 then
										// gives 1048576 bytes, stored as 1024.
										nextSize.Add((int) ((fSize / blockSize) * tnSize / 1024));
										long mSize = (fileRs.Fields["MAXBYTES"].ActualSize != 0)?System.Int64.Parse(fileRs.Fields["MAXBYTES"].Value.ToString()):0;
										
										// MAXBYTES equal to ORACLE_MAX_FILESIZE_IN_BYTE is stored
										// as -1; any other value is stored in kilobytes.
										if (mSize != ORACLE_MAX_FILESIZE_IN_BYTE)
											maxSize.Add((int) (mSize / 1024));
										else
											maxSize.Add(-1);
									}
									else
									{
										// Files that do not autoextend get 0 for both next and
										// maximum size, which keeps all four lists the same
										// length.
										nextSize.Add(0);
										maxSize.Add(0);
									}
									
									fileRs.MoveNext();
								}
								
								// The arrays replace the tablespace's file properties only when at
								// least one file was read. Each loop pass adds exactly one entry
								// to each of the four lists, so the equal-count check below holds.
								if (fileName.Count > 0)
								{
									System.String[] vfileName = new System.String[fileName.Count];
									int[] vfileSize = new int[fileSize.Count];
									int[] vnextSize = new int[fileSize.Count];
									int[] vmaxSize = new int[fileSize.Count];
									
									if ((fileName.Count == fileSize.Count) && (fileName.Count == nextSize.Count) && (fileName.Count == maxSize.Count))
									{
										for (int k = 0; k < fileName.Count; k++)
										{
											vfileName[k] = (System.String) fileName[k];
											vfileSize[k] = (System.Int32) fileSize[k];
											vnextSize[k] = (System.Int32) nextSize[k];
											vmaxSize[k] = (System.Int32) maxSize[k];
										}
										tSpace.Containers = vfileName;
										tSpace.FileSizes = vfileSize;
										tSpace.NextSizes = vnextSize;
										tSpace.MaxSizes = vmaxSize;
									}
								}
							}
							
							vTableSpaces.Add(tSpace);
							if (fileRs != null)
								fileRs.Close();
							rs.MoveNext();
						}
					}
				}
				catch (System.Runtime.InteropServices.COMException ce)
				{
					System.Console.Error.WriteLine(ce.Message);
					if (rs != null)
						rs.Close();
					// The COM error is logged, the outer recordset closed and the exception
					// rethrown to the caller.
					throw ce;
				}
				if (rs != null)
					rs.Close();
				return vTableSpaces;
			}
			
		}
		/// <summary>
		/// Creates the connection on demand, so it can be called before populateSchema, and returns
		/// the facade's list of database names.
		/// </summary>
		public virtual System.String[] AllCatalogs
		{
			get
			{
				if (con == null)
					con = new com.rational.rose.dm.core.collaboration.connectivity.ConnectivityFacade(connectionString, catalogName, dbType, (IErrorHandler) this.ErrorHandler);
				try
				{
					return con.enumerateDatabaseNames();
				}
				catch (System.Runtime.InteropServices.COMException ce)
				{
					System.Console.Error.WriteLine(ce.Message);
					throw ce;
				}
			}
			
		}
		
		/// <summary>
		/// Reads package names from the recordset stored by populateSchema (valid PACKAGE objects
		/// of the owner) and trims each one. Returns null, not an empty array, when that recordset
		/// is missing or has no rows; processPackage tests for this.
		/// </summary>
		protected internal virtual System.String[] AllPackageNames
		{
			get
			{
				ADODB.Recordset rs = null;
				System.String[] vPackageName = null;
				System.Collections.ArrayList vPackageNameStr = new System.Collections.ArrayList(10);
				try
				{
					rs = getPackageTableForOracle();
					if (rs == null)
						return vPackageName;
					try
					{
						// The stored recordset may already have been read, so it is rewound before
						// scanning.
						rs.MoveFirst();
					}
					catch (System.Exception e)
					{
					}
					
					while (!rs.EOF)
					{
						vPackageNameStr.Add(rs.Fields["OBJECT_NAME"].Value.ToString().Trim());
						rs.MoveNext();
					}
				}
				catch (System.Runtime.InteropServices.COMException ce)
				{
					System.Console.Error.WriteLine(ce.Message);
					throw ce;
				}
				if (vPackageNameStr.Count > 0)
					vPackageName = new System.String[vPackageNameStr.Count];
				for (int i = 0; i < vPackageNameStr.Count; i++)
				{
					vPackageName[i] = (System.String) vPackageNameStr[i];
				}
				
				return vPackageName;
			}
			
		}
		#endregion
		
		/// <summary>
		/// catalogName is upper-cased because the OWNER filters built from it are exact string
		/// comparisons, e.g. scott becomes SCOTT.
		/// </summary>
		public Oracle80Schema(System.String connectStr, System.String catName, int databaseType, ErrorHandler errHandler)
		{
			catalogName = catName.ToUpper();
			connectionString = connectStr;
			this.dbType = databaseType;
			this.ErrorHandler = errHandler;
		}
		
		/// <summary>
		/// Same as the other constructor but leaves ErrorHandler unset, so the value later passed
		/// to the facade is whatever ErrorHandler already holds.
		/// </summary>
		public Oracle80Schema(System.String connectStr, System.String catName, int databaseType)
		{
			catalogName = catName.ToUpper();
			connectionString = connectStr;
			dbType = databaseType;
		}
		
		/// <summary>
		/// Doubles each single quote so a value can sit between the quotes of a SQL literal, e.g.
		/// O'NEIL becomes O''NEIL; null stays null.
		/// </summary>
		private static System.String escapeLiteral(System.String value)
		{
			return (value == null) ? null : value.Replace("'", "''");
		}
		
		/// <summary>
		/// Returns the table's column names in COLUMN_ID order, or an empty array when the query
		/// returns no recordset.
		/// </summary>
		public override System.String[] getColumnNames(System.String tableName)
		{
			ADODB.Recordset rs = null;
			rs = (ADODB.Recordset) con.executeSQL("SELECT COLUMN_NAME FROM ALL_TAB_COLUMNS where OWNER='" + escapeLiteral(catalogName) + "' AND TABLE_NAME='" + escapeLiteral(tableName) + "' ORDER BY COLUMN_ID");
			
			if (rs == null)
				return new System.String[0];
			System.Collections.ArrayList vColumnName = new System.Collections.ArrayList(10);
			int count = 0;
			try
			{
				rs.MoveFirst();
			}
			catch (System.Exception e)
			{
				
			}
			while (!rs.EOF)
			{
				ADODB.Field tempField = rs.Fields["COLUMN_NAME"];
				vColumnName.Add(tempField.Value.ToString());
				count++;
				rs.MoveNext();
			}
			
			if (rs != null)
				rs.Close();
			return (System.String[]) vColumnName.ToArray(typeof(string));
		}
		
		/// <summary>
		/// Returns five parallel int arrays in this order: scale, precision, character length,
		/// nullable flag and has-default flag, one entry per column in COLUMN_ID order. Returns an
		/// empty list when the query yields no recordset.
		/// </summary>
		public virtual System.Collections.ArrayList getColumnScalePrecisionMaxCharacterLengthIsNullableHasDefault(System.String tableName)
		{
			ADODB.Recordset rs = null;
			// The dbType 8 query omits CHAR_COL_DECL_LENGTH, which is why the length logic below
			// reads DATA_LENGTH in that case.
			if (dbType == 8)
				rs = (ADODB.Recordset) con.executeSQL("SELECT OWNER, TABLE_NAME,COLUMN_NAME,DATA_TYPE,DATA_LENGTH,DATA_PRECISION,DATA_SCALE,NULLABLE,COLUMN_ID,DEFAULT_LENGTH,DATA_DEFAULT FROM ALL_TAB_COLUMNS where OWNER='" + escapeLiteral(catalogName) + "' AND TABLE_NAME='" + escapeLiteral(tableName) + "' ORDER BY COLUMN_ID");
			else
				rs = (ADODB.Recordset) con.executeSQL("SELECT OWNER, TABLE_NAME,COLUMN_NAME,DATA_TYPE,DATA_LENGTH,DATA_PRECISION,DATA_SCALE,NULLABLE,COLUMN_ID,DEFAULT_LENGTH,DATA_DEFAULT,CHAR_COL_DECL_LENGTH FROM ALL_TAB_COLUMNS where OWNER='" + escapeLiteral(catalogName) + "' AND TABLE_NAME='" + escapeLiteral(tableName) + "' ORDER BY COLUMN_ID");
			
			if (rs == null)
				return new System.Collections.ArrayList();
			
			System.Collections.ArrayList vScale = new System.Collections.ArrayList(10);
			System.Collections.ArrayList vPrecision = new System.Collections.ArrayList(10);
			System.Collections.ArrayList vCharMaxLength = new System.Collections.ArrayList(10);
			System.Collections.ArrayList vHasDefault = new System.Collections.ArrayList(10);
			System.Collections.ArrayList vNullable = new System.Collections.ArrayList(10);
			int count = 0;
			try
			{
				rs.MoveFirst();
			}
			catch (System.Exception e)
			{
				
			}
			while (!rs.EOF)
			{
				ADODB.Field tempField = rs.Fields["DATA_SCALE"];
				// A null scale or precision (ActualSize 0) is stored as 0.
				vScale.Add((tempField.ActualSize != 0)?System.Int32.Parse(tempField.Value.ToString()):0);
				
				tempField = rs.Fields["DATA_PRECISION"];
				vPrecision.Add((tempField.ActualSize != 0)?System.Int32.Parse(tempField.Value.ToString()):0);
				
				int charLength = 0;
				
				tempField = rs.Fields["DATA_TYPE"];
				System.String dataType = tempField.Value.ToString();
				// For dbType 8 the length is DATA_LENGTH for CHAR, VARCHAR2, CLOB, NCLOB and
				// NVARCHAR2 and 0 otherwise. For other dbType values RAW uses DATA_LENGTH and
				// everything else uses CHAR_COL_DECL_LENGTH, so a NUMBER column with a null
				// CHAR_COL_DECL_LENGTH gives 0.
				if (dbType == 8)
				{
					if (dataType.Equals("CHAR") || dataType.Equals("VARCHAR2") || dataType.Equals("CLOB") || dataType.Equals("NCLOB") || dataType.Equals("NVARCHAR2"))
						charLength = System.Int32.Parse(rs.Fields["DATA_LENGTH"].Value.ToString());
					else
						charLength = 0;
				}
				else if (dataType.Equals("RAW"))
				{
					charLength = System.Int32.Parse(rs.Fields["DATA_LENGTH"].Value.ToString());
				}
				else
					charLength = (rs.Fields["CHAR_COL_DECL_LENGTH"].ActualSize != 0)?System.Int32.Parse(rs.Fields["CHAR_COL_DECL_LENGTH"].Value.ToString()):0;
				vCharMaxLength.Add(charLength);
				
				tempField = rs.Fields["NULLABLE"];
				// NULLABLE 'Y' becomes 1; any other value becomes 0.
				if (tempField.Value.ToString().Equals("Y"))
					vNullable.Add(1);
				else
					vNullable.Add(0);
				
				tempField = rs.Fields["DATA_DEFAULT"];
				// Any non-empty DATA_DEFAULT counts as having a default (1); the default text
				// itself is returned by getColumnDefaultValueAndTypeString.
				if (tempField.ActualSize != 0)
					vHasDefault.Add(1);
				else
					vHasDefault.Add(0);
				
				count++;
				rs.MoveNext();
			}
			
			if (rs != null)
				rs.Close();
			
			// The list carries no labels, so the meaning of each array rests entirely on the order
			// of these Add calls.
			System.Collections.ArrayList returnVec = new System.Collections.ArrayList();
			returnVec.Add((int[]) vScale.ToArray(typeof(int)));
			returnVec.Add((int[]) vPrecision.ToArray(typeof(int)));
			returnVec.Add((int[]) vCharMaxLength.ToArray(typeof(int)));
			returnVec.Add((int[]) vNullable.ToArray(typeof(int)));
			returnVec.Add((int[]) vHasDefault.ToArray(typeof(int)));
			
			return returnVec;
		}
		
		/// <summary>
		/// Returns two parallel string arrays in COLUMN_ID order: the trimmed DATA_DEFAULT text (""
		/// when null) and the DATA_TYPE name.
		/// </summary>
		public virtual System.Collections.ArrayList getColumnDefaultValueAndTypeString(System.String tableName)
		{
			ADODB.Recordset rs = null;
			System.Collections.ArrayList vDefaultVal = new System.Collections.ArrayList(10);
			System.Collections.ArrayList vTypeStr = new System.Collections.ArrayList(10);
			int count = 0;
			
			try
			{
				rs = (ADODB.Recordset) con.executeSQL("SELECT DATA_TYPE, DATA_DEFAULT FROM ALL_TAB_COLUMNS where OWNER='" + escapeLiteral(catalogName) + "' AND TABLE_NAME='" + escapeLiteral(tableName) + "' ORDER BY COLUMN_ID");
				
				if (rs == null)
					return new System.Collections.ArrayList();
				
				try
				{
					rs.MoveFirst();
				}
				catch (System.Exception e)
				{
					
				}
				while (!rs.EOF)
				{
					ADODB.Field tempField = rs.Fields["DATA_DEFAULT"];
					if (tempField.ActualSize == 0)
						vDefaultVal.Add("");
					else
						vDefaultVal.Add(tempField.Value.ToString().Trim());
					
					tempField = rs.Fields["DATA_TYPE"];
					vTypeStr.Add(tempField.Value.ToString());
					
					count++;
					rs.MoveNext();
				}
			}
			catch (System.Runtime.InteropServices.COMException ce)
			{
				System.Console.Error.WriteLine(ce.Message);
				if (rs != null)
					rs.Close();
				throw ce;
			}
			if (rs != null)
				rs.Close();
			System.Collections.ArrayList returnVec = new System.Collections.ArrayList();
			returnVec.Add((string[])vDefaultVal.ToArray(typeof(string)));
			returnVec.Add((string[])vTypeStr.ToArray(typeof(string)));
			return returnVec;
		}
		
		/// <summary>
		/// Returns the TABLESPACE_NAME of the first matching row, or "" when the table is not found
		/// or no recordset comes back; the loop with break reads at most one row.
		/// </summary>
		public virtual System.String getTableSpaceNames(System.String tableName)
		{
			ADODB.Recordset rs = null;
			System.String tableSpaceName = "";
			try
			{
				rs = (ADODB.Recordset) con.executeSQL("SELECT TABLE_NAME, TABLESPACE_NAME FROM ALL_TABLES WHERE OWNER='" + escapeLiteral(catalogName) + "' AND TABLE_NAME='" + escapeLiteral(tableName) + "'");
				
				if (rs != null)
				{
					try
					{
						rs.MoveFirst();
					}
					catch (System.Exception e)
					{
					}
					while (!rs.EOF)
					{
						ADODB.Field tempField = rs.Fields["TABLESPACE_NAME"];
						tableSpaceName = tempField.Value.ToString();
						break;
					}
				}
			}
			catch (System.Runtime.InteropServices.COMException ce)
			{
				System.Console.Error.WriteLine(ce.Message);
				if (rs != null)
					rs.Close();
				throw ce;
			}
			if (rs != null)
				rs.Close();
			return tableSpaceName;
		}
		
		/// <summary>
		/// Loads the catalog in a fixed order: the batch schema recordsets first, then constraints,
		/// columns, tables, foreign keys, procedures, functions, view dependencies and packages,
		/// each stored in theBaseSchema for later methods. Returns false if the facade is not
		/// initialized, the batch load fails, or the column or table query gives no recordset; the
		/// other setters' results are ignored.
		/// </summary>
		public override bool populateSchema()
		{
			bool succeed = true;
			if (con == null)
				con = new com.rational.rose.dm.core.collaboration.connectivity.ConnectivityFacade(connectionString, catalogName, dbType, (IErrorHandler) this.ErrorHandler);
			// The && chain stops at the first false, so executeBatchSchema runs only on a fully
			// initialized facade.
			if (con.IsInitialized && con.IsInitializedDataServiceConsumer && con.executeBatchSchema())
			{
				theBaseSchema.schemaRecordset = con.SchemaRecordset;
				theBaseSchema.schemaColumnsRecordset = con.SchemaColumnsRecordset;
			}
			else
				return false;
			
			setConstraintTableForOra80((ADODB.Recordset) con.executeSQL("SELECT * FROM ALL_CONSTRAINTS WHERE OWNER='" + escapeLiteral(catalogName) + "'"));
			
			// Any dbType other than 9 or 10 takes the reduced column query and also sets
			// theBaseSchema.dbType to 8.
			if (dbType == 9 || dbType == 10)
			{
				if (!setColumnForOra80((ADODB.Recordset) con.executeSQL("SELECT OWNER, TABLE_NAME,COLUMN_NAME,DATA_TYPE,DATA_LENGTH,DATA_PRECISION,DATA_SCALE,NULLABLE,COLUMN_ID,DEFAULT_LENGTH,DATA_DEFAULT,CHAR_COL_DECL_LENGTH FROM ALL_TAB_COLUMNS WHERE OWNER='" + escapeLiteral(catalogName) + "'  Order by TABLE_NAME")))
					return false;
			}
			else
			{
				theBaseSchema.dbType = 8;
				if (!setColumnForOra80((ADODB.Recordset) con.executeSQL("SELECT OWNER, TABLE_NAME,COLUMN_NAME,DATA_TYPE,DATA_LENGTH,DATA_PRECISION,DATA_SCALE,NULLABLE,COLUMN_ID,DEFAULT_LENGTH,DATA_DEFAULT FROM ALL_TAB_COLUMNS WHERE OWNER='" + escapeLiteral(catalogName) + "'  Order by TABLE_NAME")))
					return false;
			}
			
			// Only checks that a recordset came back; an owner with no tables still passes.
			if (! existsUserTableForOra80((ADODB.Recordset) con.executeSQL("SELECT TABLE_NAME FROM ALL_TABLES WHERE OWNER='" + escapeLiteral(catalogName) + "'")))
				return false;
			
			setForeignKeyTableForOra80((ADODB.Recordset) con.executeSQL("SELECT * FROM ALL_CONSTRAINTS where OWNER='" + escapeLiteral(catalogName) + "' AND constraint_type='R'"));
			
			// These all_source queries sort by NAME so each object's source rows sit together,
			// which findStoredProcedureText and findFunctionText rely on to stop scanning early.
			setStoredProcedureNameTable((ADODB.Recordset) con.executeSQL("Select NAME from all_source where type='PROCEDURE' AND INSTR(text, 'wrapped')=0 AND line=1 " + " AND OWNER='" + escapeLiteral(catalogName) + "' order by NAME"));
			
			setWrappedStoredProcedureNameTable((ADODB.Recordset) con.executeSQL("Select NAME from all_source where type='PROCEDURE' AND INSTR(text, 'wrapped')<>0 AND line=1 " + " AND OWNER='" + escapeLiteral(catalogName) + "' order by NAME"));
			
			// Runs after the name query: setStoredProcedureTable also sets HasStoredProcedure, so
			// a null text recordset here turns the flag back off.
			setStoredProcedureTable((ADODB.Recordset) con.executeSQL("Select NAME, TEXT from all_source where type='PROCEDURE'" + " AND OWNER='" + escapeLiteral(catalogName) + "' order by NAME"));
			
			setFunctionNameTable((ADODB.Recordset) con.executeSQL("Select NAME from all_source where type='FUNCTION' AND INSTR(text, 'wrapped')=0 AND line=1 " + " AND OWNER='" + escapeLiteral(catalogName) + "' order by NAME"));
			
			setWrappedFunctionNameTable((ADODB.Recordset) con.executeSQL("Select NAME from all_source where type='FUNCTION' AND INSTR(text, 'wrapped')<>0 AND line=1 " + " AND OWNER='" + escapeLiteral(catalogName) + "' order by NAME"));
			
			// As with procedures, this runs after the function name query, so its result decides
			// the final HasFunction value.
			setFunctionTable((ADODB.Recordset) con.executeSQL("Select NAME, TEXT from all_source where type='FUNCTION'" + " AND OWNER='" + escapeLiteral(catalogName) + "' order by NAME"));
			
			// Only views that reference another view are recorded; processView uses these rows to
			// place such views after the others.
			setViewDepTableForOracle((ADODB.Recordset) con.executeSQL("Select NAME, REFERENCED_NAME from ALL_DEPENDENCIES where TYPE='VIEW' and REFERENCED_TYPE='VIEW' and OWNER='" + escapeLiteral(catalogName) + "'"));
			
			setPackageTableForOracle((ADODB.Recordset) con.executeSQL("select * from all_objects where owner='" + escapeLiteral(catalogName) + "' and object_type='PACKAGE' and status='VALID'"));
			
			return succeed;
		}
		
		/// <summary>
		/// Returns the COMMENTS value of the first row, or "" when there is no row or no recordset.
		/// </summary>
		public virtual System.String getTableComments(System.String tableName)
		{
			ADODB.Recordset rs = null;
			System.String comments = "";
			try
			{
				rs = (ADODB.Recordset) con.executeSQL("SELECT COMMENTS FROM ALL_TAB_COMMENTS where OWNER='" + escapeLiteral(catalogName) + "' AND TABLE_NAME='" + escapeLiteral(tableName) + "'");
				
				if (rs == null)
					return comments;
				try
				{
					rs.MoveFirst();
				}
				catch (System.Exception e)
				{
					
				}
				if (!rs.EOF)
					comments = rs.Fields["COMMENTS"].Value.ToString();
			}
			catch (System.Runtime.InteropServices.COMException ce)
			{
				System.Console.Error.WriteLine(ce.Message);
				if (rs != null)
					rs.Close();
				throw ce;
			}
			if (rs != null)
				rs.Close();
			return comments;
		}
		
		/// <summary>
		/// Returns one string per all_col_comments row for the table, with "" for null comments.
		/// The query has no ORDER BY, so the order is whatever the database returns.
		/// </summary>
		public virtual System.String[] getColumnsComments(System.String tableName)
		{
			ADODB.Recordset rs = null;
			
			System.Collections.ArrayList vComments = new System.Collections.ArrayList(10);
			int count = 0;
			
			try
			{
				rs = (ADODB.Recordset) con.executeSQL("Select COMMENTS from all_col_comments where OWNER='" + escapeLiteral(catalogName) + "' AND TABLE_NAME='" + escapeLiteral(tableName) + "'");
				
				if (rs == null)
				{
					return new System.String[]{};
				}
				try
				{
					rs.MoveFirst();
				}
				catch (System.Exception e)
				{
					
					
				}
				while (!rs.EOF)
				{
					ADODB.Field tempField = rs.Fields["COMMENTS"];
					if (tempField.ActualSize == 0)
						vComments.Add("");
					else
						vComments.Add(tempField.Value.ToString());
					count++;
					rs.MoveNext();
				}
			}
			catch (System.Runtime.InteropServices.COMException ce)
			{
				System.Console.Error.WriteLine(ce.Message);
				if (rs != null)
					rs.Close();
				throw ce;
			}
			if (rs != null)
				rs.Close();
			return (System.String[]) vComments.ToArray(typeof(string));
		}
		
		/// <summary>
		/// The setters in this group store a catalog recordset in theBaseSchema and return false on
		/// null, leaving any previously stored recordset in place.
		/// </summary>
		protected internal virtual bool setConstraintTableForOra80(ADODB.Recordset rs)
		{
			if (rs == null)
				return false;
			
			theBaseSchema.sqlConstraintForOra80 = rs;
			return true;
		}
		
		protected internal virtual bool setColumnForOra80(ADODB.Recordset rs)
		{
			if (rs == null)
				return false;
			
			theBaseSchema.sqlColumnsForOra80 = rs;
			return true;
		}
		
		/// <summary>
		/// Returns true for any non-null recordset, even one with no rows.
		/// </summary>
		protected internal virtual bool existsUserTableForOra80(ADODB.Recordset rs)
		{
			if (rs == null)
				return false;
			
			return true;
		}
		
		protected internal virtual bool setForeignKeyTableForOra80(ADODB.Recordset rs)
		{
			if (rs == null)
				return false;
			
			theBaseSchema.userForeignKeyTableForOra80 = rs;
			return true;
		}
		
		protected internal virtual ADODB.Recordset getColumnForOra80()
		{
			return theBaseSchema.sqlColumnsForOra80;
		}
		
		protected internal virtual ADODB.Recordset getForeignKeyTableForOra80()
		{
			return theBaseSchema.userForeignKeyTableForOra80;
		}

		/// <summary>
		/// Unlike the name setter, a null recordset here clears HasStoredProcedure; populateSchema
		/// calls this after setStoredProcedureNameTable, so this result is the one that stands.
		/// </summary>
		protected internal virtual bool setStoredProcedureTable(ADODB.Recordset rs)
		{
			if (rs == null)
			{
				theBaseSchema.HasStoredProcedure = false;
				return false;
			}

			theBaseSchema.userStoredProcedureForOra80 = rs;
			theBaseSchema.HasStoredProcedure = true;
			return true;
		}
		
		protected internal virtual ADODB.Recordset getStoredProcedureTable()
		{
			return theBaseSchema.userStoredProcedureForOra80;
		}
		
		/// <summary>
		/// Sets HasStoredProcedure on success but never clears it.
		/// </summary>
		protected internal virtual bool setStoredProcedureNameTable(ADODB.Recordset rs)
		{
			if (rs == null)
				return false;
			theBaseSchema.userStoredProcedureNameForOra80 = rs;
			theBaseSchema.HasStoredProcedure = true;
			return true;
		}
		
		protected internal virtual bool setWrappedStoredProcedureNameTable(ADODB.Recordset rs)
		{
			if (rs == null)
				return false;
			
			theBaseSchema.userWrappedStoredProcedureNameForOra80 = rs;
			theBaseSchema.HasWrappedStoredProcedure = true;
			return true;
		}
		
		protected internal virtual ADODB.Recordset getStoredProcedureNameTable()
		{
			return theBaseSchema.userStoredProcedureNameForOra80;
		}
		
		protected internal virtual ADODB.Recordset getWrappedStoredProcedureNameTable()
		{
			return theBaseSchema.userWrappedStoredProcedureNameForOra80;
		}
		
		protected internal virtual bool setWrappedFunctionNameTable(ADODB.Recordset rs)
		{
			if (rs == null)
				return false;
			theBaseSchema.userWrappedFunctionNameForOra80 = rs;
			theBaseSchema.HasWrappedFunction = true;
			return true;
		}
		
		protected internal virtual ADODB.Recordset getWrappedFunctionNameTable()
		{
			return theBaseSchema.userWrappedFunctionNameForOra80;
		}
		
		protected internal virtual bool setFunctionNameTable(ADODB.Recordset rs)
		{
			if (rs == null)
				return false;
			theBaseSchema.userFunctionNameForOra80 = rs;
			theBaseSchema.HasFunction = true;
			return true;
		}
		
		protected internal virtual ADODB.Recordset getFunctionNameTable()
		{
			return theBaseSchema.userFunctionNameForOra80;
		}
		
		/// <summary>
		/// A null text recordset clears HasFunction even when setFunctionNameTable has already set
		/// it.
		/// </summary>
		protected internal virtual bool setFunctionTable(ADODB.Recordset rs)
		{
			if (rs == null)
			{
				theBaseSchema.HasFunction = false;
				return false;
			}
			
			theBaseSchema.userFunctionForOra80 = rs;
			theBaseSchema.HasFunction = true;
			return true;
		}
		
		protected internal virtual ADODB.Recordset getFunctionTable()
		{
			return theBaseSchema.userFunctionForOra80;
		}

		protected internal virtual bool setViewDepTableForOracle(ADODB.Recordset rs)
		{
			if (rs == null)
				return false;
			theBaseSchema.viewDepTableForOracle = rs;
			return true;
		}
		
		protected internal virtual ADODB.Recordset getViewDepTableForOracle()
		{
			return theBaseSchema.viewDepTableForOracle;
		}

		protected internal virtual bool setPackageTableForOracle(ADODB.Recordset rs)
		{
			if (rs == null)
				return false;
			theBaseSchema.packageTableForOracle = rs;
			return true;
		}
		
		protected internal virtual ADODB.Recordset getPackageTableForOracle()
		{
			return theBaseSchema.packageTableForOracle;
		}
		
		/// <summary>
		/// Builds theRelationshipInformation from the foreign key rows of getSchemaRS(9995), adding
		/// one Relationship per row. preProcessingDone makes it run only once per object, and it
		/// needs populateSchema to have filled schemaRecordset, otherwise it throws a COMException.
		/// Each row costs three more queries through con.
		/// </summary>
		public override void  preProcessing()
		{
			try
			{
				if (preProcessingDone)
					return ;
				
				if (theBaseSchema.schemaRecordset == null)
					throw new System.Runtime.InteropServices.COMException("[preProcessing] theBaseSchema is null");
				
				ADODB.Recordset rs = null;
				rs = theBaseSchema.getSchemaRS(9995);
				// With no foreign key rows, theRelationshipInformation is left empty and
				// processing is marked done.
				if ((rs == null) || rs.EOF || (rs.RecordCount == 0))
				{
					theRelationshipInformation = new System.Collections.Hashtable();
					preProcessingDone = true;
					return ;
				}

				try
				{
					rs.MoveFirst();
				}
				catch (System.Exception e)
				{
					
				}
				
				while (!rs.EOF)
				{
					//populate the foreign table and column names
					System.String foreignTableName = rs.Fields["TABLE_NAME"].Value.ToString();

					//Get the name of the primary constraint and the owner:
					System.String parentConstraint = rs.Fields["R_CONSTRAINT_NAME"].Value.ToString();
					// R_OWNER is used because the referenced key may belong to another schema,
					// while the foreign side's columns are looked up under catalogName.
					System.String owner = rs.Fields["R_OWNER"].Value.ToString();
					
					//given the Primary constraint , get the primary table name and the columns that are
					//uniquely identified by that parent constraint
					
					System.String[] primaryColumnVec = getPrimaryColumnNames(parentConstraint, owner);
					System.String primaryTableName = getPrimaryKeyTableName(parentConstraint, owner);

					// The key is the primary table name followed by the foreign table name;
					// another constraint between the same pair gets a numeric suffix, e.g. DEPT
					// and EMP give DEPTEMP, then DEPTEMP1, then DEPTEMP2.
					System.String baseKey = primaryTableName + foreignTableName;
					System.String keyAsString = baseKey;

					//there may be a situation where an example should appear once but there is a constraint
					//referring to another primary key on the same table
					
					int xInd = 1;
					while (theRelationshipInformation.ContainsKey(keyAsString))
						keyAsString = baseKey + (xInd++);
					
					//given the Foreign constraint , get the column names in that foreign table
					System.String[] foreignColumnVec = getForeignKeyColumn(rs.Fields["CONSTRAINT_NAME"].Value.ToString());
					// Every relationship is built with cardinality 3 and the referential action
					// that findRule derives from DELETE_RULE.
					int cardinality = 3;
					System.String delete_rule = rs.Fields["DELETE_RULE"].Value.ToString();
					
					int referentialAction = findRule(delete_rule);

					Relationship tempRel = null;
					
					// keyAsString is unique here, so k = 0 creates the Relationship with the first
					// column pair and each later k appends its pair. foreignColumnVec must hold at
					// least as many entries as primaryColumnVec; an empty primary column list adds
					// nothing.
					for (int k = 0; k < primaryColumnVec.Length; k++)
					{
						if (theRelationshipInformation.ContainsKey(keyAsString))
						{
							tempRel = (Relationship) theRelationshipInformation[keyAsString];
							tempRel.vPrimaryKeys.Add(primaryColumnVec[k]);
							tempRel.vForeignKeys.Add(foreignColumnVec[k]);
						}
						else
						{
							SupportClass.PutElement(theRelationshipInformation, keyAsString, new Relationship(keyAsString, primaryTableName, foreignTableName, primaryColumnVec[k], foreignColumnVec[k], cardinality, referentialAction));
						}
					}
					rs.MoveNext();
				}

				// preProcessingDone is set only after cleanupRelationships returns, so an
				// exception thrown earlier leaves the flag false.
				cleanupRelationships();
                preProcessingDone = true;
			}
			catch (System.Runtime.InteropServices.COMException ce)
			{
				System.Console.Out.WriteLine(ce.Message);
				throw ce;
			}
		}
		
		/// <summary>
		/// Returns the constraint's columns placed by POSITION rather than by row order: rows (B,
		/// 2) and (A, 1) give [A, B]. POSITION values must run from 1 to the row count for every
		/// slot to be filled.
		/// </summary>
		protected internal virtual System.String[] getPrimaryColumnNames(System.String parentConstName, System.String parentConstOwner)
		{
			ADODB.Recordset rs = null;

			System.Collections.ArrayList tempVec = new System.Collections.ArrayList(10);
			System.Collections.ArrayList positionVec = new System.Collections.ArrayList(10);
			int count = 0;
			try
			{
				rs = (ADODB.Recordset) con.executeSQL("SELECT * FROM all_cons_columns where OWNER = '" + escapeLiteral(parentConstOwner) + "' and CONSTRAINT_NAME = '" + escapeLiteral(parentConstName) + "'");

				if (rs == null)
				{
					return new System.String[]{};
				}
				try
				{
					rs.MoveFirst();
				}
				catch (System.Exception e)
				{
					
				}
				while (!rs.EOF)
				{
					tempVec.Add(rs.Fields["COLUMN_NAME"].Value.ToString());
					positionVec.Add((rs.Fields["POSITION"].ActualSize != 0)?System.Int32.Parse(rs.Fields["POSITION"].Value.ToString()):0);
					count++;
					rs.MoveNext();
				}
			}
			catch (System.Runtime.InteropServices.COMException ce)
			{
				System.Console.Error.WriteLine(ce.Message);
				if (rs != null)
					rs.Close();
				throw ce;
			}
			if (rs != null)
				rs.Close();
			
			System.String[] returnStr = new System.String[count];
			for (int k = 0; k < positionVec.Count; k++)
			{
				int pos = (int) positionVec[k];
				returnStr[pos - 1] = (System.String) tempVec[k];
			}
			
			return returnStr;
		}
		
		/// <summary>
		/// Returns TABLE_NAME from the first column row of the constraint, or null when there are
		/// no rows or no recordset; ToString does not return null, so the loop stops at the first
		/// row.
		/// </summary>
		protected internal virtual System.String getPrimaryKeyTableName(System.String parentConstraintName, System.String parentConstraintOwner)
		{
			System.String primaryKeyTable = null;
			ADODB.Recordset rs = null;
			try
			{
				rs = (ADODB.Recordset) con.executeSQL("SELECT * FROM all_cons_columns where OWNER = '" + escapeLiteral(parentConstraintOwner) + "' and CONSTRAINT_NAME = '" + escapeLiteral(parentConstraintName) + "'");
				
				if (rs == null)
					return primaryKeyTable;
				try
				{
					rs.MoveFirst();
				}
				catch (System.Exception e)
				{
					
				}
				while (!rs.EOF)
				{
					primaryKeyTable = rs.Fields["TABLE_NAME"].Value.ToString();
					if (primaryKeyTable != null)
					{
						break;
					}
					rs.MoveNext();
				}
			}
			catch (System.Runtime.InteropServices.COMException ce)
			{
				System.Console.Error.WriteLine(ce.Message);
				if (rs != null)
					rs.Close();
				throw ce;
			}
			if (rs != null)
				rs.Close();
			return primaryKeyTable;
		}
		
		/// <summary>
		/// Same placement by POSITION as getPrimaryColumnNames, but the owner is always
		/// catalogName.
		/// </summary>
		protected internal virtual System.String[] getForeignKeyColumn(System.String fConstName)
		{
			ADODB.Recordset rs = null;
			System.Collections.ArrayList tempVec = new System.Collections.ArrayList(10);
			System.Collections.ArrayList positionVec = new System.Collections.ArrayList(10);
			
			int count = 0;
			
			try
			{
				rs = (ADODB.Recordset) con.executeSQL("SELECT * FROM all_cons_columns where OWNER = '" + escapeLiteral(catalogName) + "' and CONSTRAINT_NAME = '" + escapeLiteral(fConstName) + "'");
				
				if (rs == null)
				{
					return new System.String[]{};
				}
				try
				{
					rs.MoveFirst();
				}
				catch (System.Exception e)
				{
					
				}
				while (!rs.EOF)
				{
					tempVec.Add(rs.Fields["COLUMN_NAME"].Value.ToString());
					positionVec.Add((rs.Fields["POSITION"].ActualSize != 0)?System.Int32.Parse(rs.Fields["POSITION"].Value.ToString()):0);
					count++;
					rs.MoveNext();
				}
			}
			catch (System.Runtime.InteropServices.COMException ce)
			{
				System.Console.Error.WriteLine(ce.Message);
				if (rs != null)
					rs.Close();
				throw ce;
			}
			if (rs != null)
				rs.Close();
			
			System.String[] returnStr = new System.String[count];
			for (int k = 0; k < positionVec.Count; k++)
			{
				int pos = (int) positionVec[k];
				returnStr[pos - 1] = (System.String) tempVec[k];
			}
			
			return returnStr;
		}
		
		/// <summary>
		/// Returns the table's triggers keyed by TRIGGER_NAME, each holding a rebuilt CREATE
		/// statement. If no recordset comes back the result is an empty table, but when the query
		/// finds no triggers the result is null.
		/// </summary>
		protected internal virtual System.Collections.Hashtable populateTriggerForTable(System.String tableName)
		{
			System.Collections.Hashtable returnTrigList = new System.Collections.Hashtable();
			ADODB.Recordset rs = null;
			try
			{
				rs = (ADODB.Recordset) con.executeSQL("select TRIGGER_BODY, TRIGGER_NAME, WHEN_CLAUSE, DESCRIPTION from all_triggers WHERE OWNER='" + escapeLiteral(catalogName) + "' AND TABLE_NAME='" + escapeLiteral(tableName) + "'");
				
				if (rs == null)
					return returnTrigList;
				try
				{
					rs.MoveFirst();
				}
				catch (System.Exception e)
				{
					
				}
				while (!rs.EOF)
				{
					System.String sql = rs.Fields["TRIGGER_BODY"].Value.ToString();
					System.String trigName = rs.Fields["TRIGGER_NAME"].Value.ToString();
					//desc = DESCRIPTION
					System.String when = rs.Fields["WHEN_CLAUSE"].Value.ToString();
					System.String type = rs.Fields["DESCRIPTION"].Value.ToString();
					
					// The statement is DESCRIPTION, an optional when clause, then the body:
					// DESCRIPTION 'T1 BEFORE INSERT ON EMP', WHEN_CLAUSE 'new.id > 0' and body
					// 'BEGIN NULL; END;' give 'Create Trigger T1 BEFORE INSERT ON EMP when (new.id
					// > 0) BEGIN NULL; END;'.
					sql = "Create Trigger " + type + " " + ((!when.Equals(""))?("when (" + when + ") "):"") + sql;
					BaseTrigger bTrig = new BaseTrigger(trigName, sql);
					SupportClass.PutElement(returnTrigList, trigName, bTrig);
					rs.MoveNext();
					sql = "";
				}
			}
			catch (System.Runtime.InteropServices.COMException ce)
			{
				System.Console.Error.WriteLine(ce.Message);
				if (rs != null)
					rs.Close();
				throw ce;
			}
			if (rs != null)
				rs.Close();
			if (returnTrigList.Count == 0)
				returnTrigList = null;
			return returnTrigList;
		}
		
		/// <summary>
		/// Returns the table's constraints keyed by name as OraConstraint objects, with kind 0 for
		/// check, 2 for referential, 1 for primary key and 3 for unique. Other CONSTRAINT_TYPE
		/// values are skipped, and each kept type runs its own follow-up queries.
		/// </summary>
		public override System.Collections.Hashtable buildConstraintListForTable(System.String tableName)
		{
			ADODB.Recordset rs = null;
			System.Collections.Hashtable returnClist = new System.Collections.Hashtable();
			
			//C - for check, P - Primary, R - referential, U. Unique
			System.String ckConstraintType = "C";
			System.String primaryConstraintType = "P";
			System.String referentialConstraintType = "R";
			System.String uniqueConstraintType = "U";
			
			try
			{
				rs = (ADODB.Recordset) con.executeSQL("SELECT * FROM ALL_CONSTRAINTS" + " where OWNER='" + escapeLiteral(catalogName) + "'" + " AND TABLE_NAME='" + escapeLiteral(tableName) + "'");
				
				if (rs == null)
					return returnClist;
				
				try
				{
					rs.MoveFirst();
				}
				catch (System.Exception e)
				{
					;
				}
				
				while (!rs.EOF)
				{
					bool makeConstraint = false;
					System.String constraintType;
					System.String constraintName;
					// dr and dd stay false and 0 unless dbType is 9 or 10. In that case a
					// DEFERRABLE value other than 'NOT DEFERRABLE' sets dr, and a DEFERRED value
					// other than 'IMMEDIATE' sets dd to 1.
					int dd = 0;
					bool dr = false;
					
					constraintType = rs.Fields["CONSTRAINT_TYPE"].Value.ToString();
					constraintName = rs.Fields["CONSTRAINT_NAME"].Value.ToString();
					
					//NOTE: after Oracle 8, delete_rule is no longer generated in the table, but deferred_rule is!
					//this is not true in Oracle 7x
					if ((dbType == 9) || (dbType == 10))
					{
						if (rs.Fields["DEFERRABLE"].Value.ToString().Equals("NOT DEFERRABLE"))
							dr = false;
						else
							dr = true;
						
						if (rs.Fields["DEFERRED"].Value.ToString().Equals("IMMEDIATE"))
							dd = 0;
						else
							dd = 1;
					}
					System.String ckConstraintClause = "";
					System.String[] clist = null;
					System.String parentTableName = null;
					System.String parentOwner = null;
					
					if (constraintType.Equals(ckConstraintType))
					{
						// A null clause from getCheckConstraintClause marks a system NOT NULL
						// check, which is left out of the list.
						ckConstraintClause = getCheckConstraintClause(constraintName);
						if (ckConstraintClause == null)
							makeConstraint = false;
						else
							makeConstraint = true;
					}
					else if (constraintType.Equals(referentialConstraintType))
					{
						System.String parentConstName = null;
						parentConstName = rs.Fields["R_CONSTRAINT_NAME"].Value.ToString();
						parentOwner = rs.Fields["R_OWNER"].Value.ToString();
						// The parent table is found through R_CONSTRAINT_NAME under R_OWNER, while
						// the child columns come from this constraint under catalogName.
						parentTableName = getForeignKeyConstraintParentTableForOra(parentConstName, parentOwner);
						clist = getForeignKeyConstraintForOra(constraintName);
						makeConstraint = true;
					}
					else if (constraintType.Equals(primaryConstraintType))
					{
						clist = getPrimaryKeyConstraint(constraintName);
						makeConstraint = true;
					}
					else if (constraintType.Equals(uniqueConstraintType))
					{
						makeConstraint = true;
					}
					if (makeConstraint)
					{
						if (constraintType.Equals(ckConstraintType))
						{
							OraConstraint tempOraConstraint = new OraConstraint(constraintName, ckConstraintClause, 0);
							tempOraConstraint.Deferrable = dr;
							tempOraConstraint.Deferred = dd;
							SupportClass.PutElement(returnClist, constraintName, tempOraConstraint);
						}
						else if (constraintType.Equals(referentialConstraintType))
						{
							OraConstraint tempOraConstraint = new OraConstraint(constraintName, clist, 2, tableName, parentTableName, parentOwner);
							tempOraConstraint.Deferrable = dr;
							tempOraConstraint.Deferred = dd;
							SupportClass.PutElement(returnClist, constraintName, tempOraConstraint);
						}
						else if (constraintType.Equals(primaryConstraintType))
						{
							object[] optional = null;
							// dbType 8 always gets [0, false]; other values look up PCT threshold
							// and IOT use through an index carrying the constraint's name.
							if (dbType == 8)
								optional = fillInEmptyObjectForPCTTresholdAndIOT();
							else
								optional = getPCTThresholdAndIOT(constraintName, tableName);
							OraConstraint tempOraConstraint = new OraConstraint(constraintName, clist, 1, optional);
							tempOraConstraint.Deferrable = dr;
							tempOraConstraint.Deferred = dd;
							SupportClass.PutElement(returnClist, constraintName, tempOraConstraint);
						}
						else if (constraintType.Equals(uniqueConstraintType))
						{
							System.String[] columns = getUniqueConstraint(constraintName);
							// Holds one (pct, iot) pair per column, and every pair comes from the
							// same call arguments. For three columns the array is [p, i, p, i, p,
							// i] with identical pairs, and the lookup query runs once per column.
							object[] pctNIOT = new object[(columns.Length * 2)];
							for (int i = 0, j = 0; i < columns.Length; i++)
							{
								object[] pIOT = null;
								if (dbType == 8)
									pIOT = fillInEmptyObjectForPCTTresholdAndIOT();
								else
									pIOT = getPCTThresholdAndIOT(constraintName, tableName);
								pctNIOT[j] = pIOT[0];
								++j;
								pctNIOT[j] = pIOT[1];
								++j;
							}
							OraConstraint tempOraConstraint = new OraConstraint(constraintName, columns, 3, pctNIOT);
							tempOraConstraint.Deferrable = dr;
							tempOraConstraint.Deferred = dd;
							SupportClass.PutElement(returnClist, constraintName, tempOraConstraint);
						}
					}
					rs.MoveNext();
				}
				
				if (rs != null)
					rs.Close();
			}
			catch (System.Runtime.InteropServices.COMException ce)
			{
				System.Console.Error.WriteLine(ce.Message);
				if (rs != null)
					rs.Close();
				throw ce;
			}
			return returnClist;
		}
		
		/// <summary>
		/// Returns the SEARCH_CONDITION of the first matching row, "" when no row or recordset is
		/// found, and null for system-named NOT NULL checks.
		/// </summary>
		protected internal virtual System.String getCheckConstraintClause(System.String ckConstraintName)
		{
			System.String returnStr = "";
			System.String searchCon = "";
			ADODB.Recordset rs = null;
			
			try
			{
				rs = (ADODB.Recordset) con.executeSQL("SELECT SEARCH_CONDITION FROM ALL_CONSTRAINTS where OWNER='" + escapeLiteral(catalogName) + "' AND CONSTRAINT_NAME='" + escapeLiteral(ckConstraintName) + "'");
				//condition stored in a text column called SEARCH_CONDITION
				searchCon = "SEARCH_CONDITION";
				
				if (rs == null)
					return returnStr;
				try
				{
					rs.MoveFirst();
				}
				catch (System.Exception e)
				{
					
				}
				while (!rs.EOF)
				{
					returnStr = rs.Fields[searchCon].Value.ToString();
					break;
				}
			}
			catch (System.Runtime.InteropServices.COMException ce)
			{
				System.Console.Error.WriteLine(ce.Message);
				if (rs != null)
					rs.Close();
				throw ce;
			}
			if (rs != null)
				rs.Close();
			
			//This is a check constraint mandated by the RDBMS but not by the DDL, so we should discard it
			//so it won't be put it back again to the RDBMS because there is already a SYS one there!
			//also note that Oracle puts IS NOT NULLS as check constraints themselves!
			if ((ckConstraintName.IndexOf("SYS_C") == 0) && (returnStr.IndexOf(" IS NOT NULL") != - 1))
				returnStr = null;
			// A SYS_C-prefixed name whose condition contains ' IS NOT NULL' ends here as null,
			// e.g. SYS_C0012 with '"ID" IS NOT NULL'; the same condition under a user-chosen name
			// is returned unchanged.
			return returnStr;
		}
		
		/// <summary>
		/// Returns the table that owns the referenced constraint, taken from its first column row,
		/// or null when there is none.
		/// </summary>
		protected internal virtual System.String getForeignKeyConstraintParentTableForOra(System.String parentConstraintName, System.String parentOwner)
		{
			System.String returnStr = null;
			ADODB.Recordset rs = null;
			
			try
			{
				rs = (ADODB.Recordset) con.executeSQL("SELECT TABLE_NAME FROM all_cons_columns where OWNER='" + escapeLiteral(parentOwner) + "' AND CONSTRAINT_NAME='" + escapeLiteral(parentConstraintName) + "'");
				
				if (rs == null)
					return returnStr;
				try
				{
					rs.MoveFirst();
				}
				catch (System.Exception e)
				{
					
				}
				while (!rs.EOF)
				{
					returnStr = rs.Fields["TABLE_NAME"].Value.ToString();
					break;
				}
			}
			catch (System.Runtime.InteropServices.COMException ce)
			{
				System.Console.Error.WriteLine(ce.Message);
				if (rs != null)
					rs.Close();
				throw ce;
			}
			if (rs != null)
				rs.Close();
			
			return returnStr;
		}
		
		/// <summary>
		/// Returns the foreign key's columns under catalogName, sorted by POSITION in the query
		/// itself, or an empty array when no recordset comes back.
		/// </summary>
		protected internal virtual System.String[] getForeignKeyConstraintForOra(System.String fkConstName)
		{
			ADODB.Recordset rs = null;
			int count = 0;
			
			System.Collections.ArrayList returnStr = new System.Collections.ArrayList(10);
			try
			{
				// order by "POSITION" is essential here to have right order of columns in constraint key 
				rs = (ADODB.Recordset) con.executeSQL("SELECT COLUMN_NAME FROM all_cons_columns where OWNER='" + escapeLiteral(catalogName) + "' AND CONSTRAINT_NAME='" + escapeLiteral(fkConstName) + "' order by POSITION");
				
				if (rs == null)
					return new System.String[0];
				try
				{
					rs.MoveFirst();
				}
				catch (System.Exception e)
				{
					
				}
				while (!rs.EOF)
				{
					returnStr.Add(rs.Fields["COLUMN_NAME"].Value.ToString());
					count++;
					rs.MoveNext();
				}
			}
			catch (System.Runtime.InteropServices.COMException ce)
			{
				System.Console.Error.WriteLine(ce.Message);
				if (rs != null)
					rs.Close();
				throw ce;
			}
			if (rs != null)
				rs.Close();
			return (System.String[]) returnStr.ToArray(typeof(string));
		}
		
		/// <summary>
		/// Returns the primary key's columns in POSITION order, or an empty array when no recordset
		/// comes back.
		/// </summary>
		protected internal virtual System.String[] getPrimaryKeyConstraint(System.String cName)
		{
			ADODB.Recordset rs = null;
			System.Collections.ArrayList returnVec = new System.Collections.ArrayList(10);
			int index = 0;
			try
			{
				// order by POSITION keeps the primary key columns in key order.
				rs = (ADODB.Recordset) con.executeSQL("SELECT * FROM all_cons_columns WHERE OWNER='" + escapeLiteral(catalogName) + "' AND CONSTRAINT_NAME='" + escapeLiteral(cName) + "' order by POSITION");

				if (rs != null)
				{
					try
					{
						rs.MoveFirst();
					}
					catch (System.Exception e)
					{
						
					}
					while (!rs.EOF)
					{
						returnVec.Add(rs.Fields["COLUMN_NAME"].Value.ToString());
						index++;
						rs.MoveNext();
					}
				}
			}
			catch (System.Runtime.InteropServices.COMException ce)
			{
				System.Console.Error.WriteLine(ce.Message);
				if (rs != null)
					rs.Close();
				throw ce;
			}
			if (rs != null)
				rs.Close();
			
			return (System.String[]) returnVec.ToArray(typeof(string));
		}
		
		/// <summary>
		/// The default pair [PCT threshold 0, IOT false], used where no index data is read; it has
		/// the same shape that getPCTThresholdAndIOT returns.
		/// </summary>
		private object[] fillInEmptyObjectForPCTTresholdAndIOT()
		{
			object[] ret = new object[2];
			ret[0] = 0;
			ret[1] = false;
			
			return ret;
		}
		
		/// <summary>
		/// Returns [PCT_THRESHOLD, true] from the first index whose INDEX_TYPE contains 'IOT',
		/// otherwise [0, false]. It looks the index up by name first and falls back to the table's
		/// unique indexes only when that query gives no recordset at all; an empty result does not
		/// trigger the fallback.
		/// </summary>
		protected internal virtual object[] getPCTThresholdAndIOT(System.String constraintName, System.String tableName)
		{
			ADODB.Recordset rs = null;
			
			object[] ret;
			try
			{
			     rs = (ADODB.Recordset) con.executeSQL("SELECT INDEX_TYPE, PCT_THRESHOLD, PCT_FREE FROM ALL_INDEXES " + "where OWNER='" + escapeLiteral(catalogName) + "' AND INDEX_NAME='" + escapeLiteral(constraintName) + "'" );

				bool found = false;
				int pct = 0;
				bool useIOT = false;
				
				if (rs == null)
				{
				    rs = (ADODB.Recordset) con.executeSQL("SELECT INDEX_TYPE, PCT_THRESHOLD, PCT_FREE FROM ALL_INDEXES " + "where OWNER='" + escapeLiteral(catalogName) + "' AND TABLE_NAME='" + escapeLiteral(tableName) + "' AND UNIQUENESS='UNIQUE'");
				    if (rs == null)
				    {
				        ret = new object[2];
				        ret[0] = 0;
				        ret[1] = false;
				        return ret;
				    }

				}
				
				
				try
				{
					rs.MoveFirst();
				}
				catch (System.Exception e)
				{
					
				}
				ret = new object[2];
				while (!rs.EOF)
				{
					if (rs.Fields["INDEX_TYPE"].Value.ToString().IndexOf("IOT") != - 1)
					{
						pct = System.Int32.Parse(rs.Fields["PCT_THRESHOLD"].Value.ToString());
						useIOT = true;
						ret[0] = pct;
						ret[1] = useIOT;
						found = true;
						break;
					}
					rs.MoveNext();
				}
				
				if (!found)
				{
					ret[0] = 0;
					ret[1] = false;
				}
			}
			catch (System.Runtime.InteropServices.COMException ce)
			{
				System.Console.Out.WriteLine(ce.Message);
				if (rs != null)
					rs.Close();
				throw ce;
			}

			if (rs != null)
				rs.Close();
			return ret;
		}
		
		/// <summary>
		/// Returns the unique key's columns in POSITION order, or an empty array when no recordset
		/// comes back.
		/// </summary>
		protected internal virtual System.String[] getUniqueConstraint(System.String cName)
		{
			System.Collections.ArrayList tempVec = new System.Collections.ArrayList(10);
			ADODB.Recordset rs = null;
			int count = 0;
			
			try
			{
				// order by POSITION keeps the unique key columns in key order.
				rs = (ADODB.Recordset) con.executeSQL("SELECT * FROM all_cons_columns WHERE OWNER='" + escapeLiteral(catalogName) + "' AND CONSTRAINT_NAME='" + escapeLiteral(cName) + "' order by POSITION");
				
				if (rs != null)
				{
					try
					{
						rs.MoveFirst();
					}
					catch (System.Exception e)
					{
						
					}
					while (!rs.EOF)
					{
						tempVec.Add(rs.Fields["COLUMN_NAME"].Value.ToString());
						count++;
						rs.MoveNext();
					}
				}
			}
			catch (System.Runtime.InteropServices.COMException ce)
			{
				System.Console.Error.WriteLine(ce.Message);
				if (rs != null)
					rs.Close();
				throw ce;
			}
			if (rs != null)
				rs.Close();
			
			return (System.String[]) tempVec.ToArray(typeof(string));
		}
		
		/// <summary>
		/// Groups one table's index rows from getSchemaRS(12) into kind-4 OraConstraint objects
		/// keyed by index name: the first row of an index creates the object and later rows add an
		/// OraColumn. Scanning stops at the first non-matching row after a match, so the rows must
		/// be grouped by table name.
		/// </summary>
		private System.Collections.Hashtable fillIndexConstraintInfoForORA(System.String tableName)
		{
			System.Collections.Hashtable indexConstraintT = new System.Collections.Hashtable();
			ADODB.Recordset rs = theBaseSchema.getSchemaRS(12);
			
			try
			{
				int numberOfColumns = 0;
				if (rs != null)
				{
					try
					{
						rs.MoveFirst();
					}
					catch (System.Exception e)
					{
					}
				}
				else
				{
					return indexConstraintT;
				}
				
				bool clustered = false;
				bool uniqueness = false;
				System.String columnName = "";
				System.String indexName = "";
				
				for (; !rs.EOF; rs.MoveNext())
				{
					if (rs.Fields["TABLE_NAME"].Value.ToString().Equals(tableName))
					{
						clustered = (bool) rs.Fields["CLUSTERED"].Value;
						uniqueness = (bool) rs.Fields["UNIQUE"].Value;
						columnName = rs.Fields["COLUMN_NAME"].Value.ToString();
						indexName = rs.Fields["INDEX_NAME"].Value.ToString();
						
						object[] optional = null;
						if (dbType == 8)
						{
							optional = fillInEmptyObjectForPCTTresholdAndIOT();
							if (indexConstraintT.ContainsKey(indexName))
							{
								OraConstraint tempOraConstraint = (OraConstraint) indexConstraintT[indexName];
								OraColumn tempOraColumn = new OraColumn(columnName, optional);
								tempOraColumn.IsUnique = uniqueness;
								tempOraConstraint.addConstraintColumn(tempOraColumn);
							}
							else
							{
								SupportClass.PutElement(indexConstraintT, indexName, new OraConstraint(indexName, columnName, 4, optional, uniqueness));
							}
						}
						else
						{
							// For dbType values other than 8, each row runs getPCTThresholdAndIOT,
							// which means one more query per index column.
							optional = getPCTThresholdAndIOT(indexName, tableName);
							if (indexConstraintT.ContainsKey(indexName))
							{
								OraConstraint tempOraConstraint = (OraConstraint) indexConstraintT[indexName];
								OraColumn tempOraColumn = new OraColumn(columnName, optional);
								tempOraColumn.IsUnique = uniqueness;
								tempOraConstraint.addConstraintColumn(tempOraColumn);
							}
							else
							{
								SupportClass.PutElement(indexConstraintT, indexName, new OraConstraint(indexName, columnName, 4, optional, uniqueness));
							}
						}
						numberOfColumns++;
					}
					else
					{
						if (numberOfColumns > 0)
							break;
					}
				}
			}
			catch (System.Runtime.InteropServices.COMException ce)
			{
				System.Console.Out.WriteLine(ce.Message);
				throw ce;
			}
			
			return indexConstraintT;
		}
		
		/// <summary>
		/// The condition mixes sources: 9 and 8 are tested on the argument and 10 on the field. Any
		/// other combination returns null.
		/// </summary>
		public override System.Collections.Hashtable fillIndexConstraintInfo(int dbType, System.String tableName)
		{
			System.Collections.Hashtable returnVal = null;

			if (dbType == 9 || dbType == 8 || this.dbType == 10)
			{
				try
				{
					returnVal = fillIndexConstraintInfoForORA(tableName);
				}
				catch (System.Runtime.InteropServices.COMException ce)
				{
					System.Console.Error.WriteLine(ce.Message);
					throw ce;
				}
			}
			
			return returnVal;
		}
		
		/// <summary>
		/// True when the index exists for the owner and its name is not also a constraint name on
		/// the table. A standalone EMP_IDX gives true, while an index named like the table's
		/// primary key constraint gives false. The inner check does not depend on the row, so the
		/// first row decides.
		/// </summary>
		protected internal virtual bool isThisAnIndexConstraintForORA(System.String tableName, System.String constraintName)
		{
			ADODB.Recordset rs = null;
			bool doesExist = false;
			
			try
			{
				if ((dbType == 9) || (dbType == 10))
					rs = (ADODB.Recordset) con.executeSQL("SELECT INDEX_NAME, INDEX_TYPE, TABLE_NAME, UNIQUENESS, TABLESPACE_NAME, PCT_THRESHOLD, PCT_FREE FROM ALL_INDEXES " + "WHERE OWNER='" + escapeLiteral(catalogName) + "' AND INDEX_NAME='" + escapeLiteral(constraintName) + "'");
				else
					rs = (ADODB.Recordset) con.executeSQL("SELECT INDEX_NAME, TABLE_NAME, UNIQUENESS, TABLESPACE_NAME, PCT_FREE FROM ALL_INDEXES " + "WHERE OWNER='" + escapeLiteral(catalogName) + "' AND INDEX_NAME='" + escapeLiteral(constraintName) + "'");
				
				if (rs != null)
				{
					try
					{
						rs.MoveFirst();
					}
					catch (System.Exception e)
					{
						
					}
					for (; !rs.EOF; rs.MoveNext())
					{
						if (!isTheIndexNameExistInConstraintTableInORA(tableName, constraintName))
							//there are times when there is a 'index' but is not generated from a usual check,
							//primary, etc. constraint - it's not an error, just a side effect of the way derived RE works
						{
							doesExist = true;
							break;
						}
					}
				}
			}
			catch (System.Runtime.InteropServices.COMException ce)
			{
				System.Console.Out.WriteLine(ce.Message);
				if (rs != null)
					rs.Close();
				throw ce;
			}
			if (rs != null)
				rs.Close();
			return doesExist;
		}
		
		/// <summary>
		/// Scans all constraints of the table for an exact name match and returns true on the first
		/// one found.
		/// </summary>
		private bool isTheIndexNameExistInConstraintTableInORA(System.String tableName, System.String indexName)
		{
			ADODB.Recordset rs = null;
			
			bool doesExist = false;
			
			try
			{
				//of course the index name will appear in constraint pairs!
				rs = (ADODB.Recordset) con.executeSQL("SELECT * FROM ALL_CONSTRAINTS WHERE OWNER='" + escapeLiteral(catalogName) + "' AND TABLE_NAME='" + escapeLiteral(tableName) + "'");
				
				if (rs != null)
				{
					try
					{
						rs.MoveFirst();
					}
					catch (System.Exception e)
					{
						
					}
					for (; !rs.EOF; rs.MoveNext())
					{
						if (rs.Fields["CONSTRAINT_NAME"].Value.ToString().Equals(indexName))
						{
							doesExist = true;
							break;
						}
					}
				}
			}
			catch (System.Runtime.InteropServices.COMException ce)
			{
				System.Console.Out.WriteLine(ce.Message);
				if (rs != null)
					rs.Close();
				throw ce;
			}
			if (rs != null)
				rs.Close();
			return doesExist;
		}
		
		/// <summary>
		/// Builds a BaseStoredProcedure for each unwrapped procedure name stored by populateSchema
		/// and prefixes the assembled text with "create "; names whose text comes back empty are
		/// left out. Returns an empty table when no procedures are flagged or the name recordset is
		/// null.
		/// </summary>
		protected internal virtual System.Collections.Hashtable processStoredProcedure()
		{
			System.Collections.Hashtable returnVec = new System.Collections.Hashtable();
			if (existsStoredProcedure())
			{
				ADODB.Recordset rs = null;
				
				try
				{
					rs = getStoredProcedureNameTable();
					
					if (rs != null)
					{
						try
						{
							rs.MoveFirst();
						}
						catch (System.Exception e)
						{
						}
						while (!rs.EOF)
						{
							ADODB.Field tempField = rs.Fields["NAME"];
							System.String procName = tempField.Value.ToString().Trim();
							
							System.String procText = findStoredProcedureText(procName);
							if (!procText.Equals(""))
							{
								procText = "create " + procText;
								BaseStoredProcedure tempSP = new BaseStoredProcedure(procName, procText);
								SupportClass.PutElement(returnVec, procName, tempSP);
							}
							rs.MoveNext();
						}
					}
					else
						return returnVec;
				}
				catch (System.Runtime.InteropServices.COMException ce)
				{
					System.Console.Error.WriteLine(ce.Message);
					throw ce;
				}
			}
			return returnVec;
		}

		/// <summary>
		/// Same loop over the wrapped procedure names, but the text keeps no "create " prefix,
		/// empty texts are not skipped and each object is flagged as wrapped.
		/// </summary>
		protected internal virtual System.Collections.Hashtable processWrappedStoredProcedure()
		{
			System.Collections.Hashtable returnVec = new System.Collections.Hashtable();
			if (existsStoredProcedure())
			{
				ADODB.Recordset rs = null;
				
				try
				{
					rs = getWrappedStoredProcedureNameTable();
					
					if (rs != null)
					{
						try
						{
							rs.MoveFirst();
						}
						catch (System.Exception e)
						{
						}
						while (!rs.EOF)
						{
							ADODB.Field tempField = rs.Fields["NAME"];
							System.String procName = tempField.Value.ToString().Trim();
							
							// we are fetching wrapped stored procedure text again here
							// may be wrapped text will not be available in future version.
							System.String procText = findStoredProcedureText(procName);
							

							BaseStoredProcedure tempSP = new BaseStoredProcedure(procName, procText, true);
							SupportClass.PutElement(returnVec, procName, tempSP);
							rs.MoveNext();
						}
					}
					else
						return returnVec;
				}
				catch (System.Runtime.InteropServices.COMException ce)
				{
					System.Console.Error.WriteLine(ce.Message);
					throw ce;
				}
			}
			return returnVec;
		}
		
		/// <summary>
		/// Joins the TEXT of every stored row whose NAME matches, each followed by a space: rows
		/// (P1, 'PROCEDURE P1'), (P1, 'IS BEGIN NULL; END;'), (P2, ...) give 'PROCEDURE P1 IS BEGIN
		/// NULL; END; '. Each call rescans from the first row and stops at the first other name
		/// after a match, relying on the NAME ordering set in populateSchema.
		/// </summary>
		protected internal virtual System.String findStoredProcedureText(System.String procName)
		{
			System.String strSpecStatemnt = new System.Text.StringBuilder().ToString();
			strSpecStatemnt = "";
			int count = 0;
			
			if (existsStoredProcedure())
			{
				ADODB.Recordset rs = null;
				try
				{
					rs = getStoredProcedureTable();
					if (rs == null)
						return strSpecStatemnt;
					try
					{
						rs.MoveFirst();
					}
					catch (System.Exception e)
					{
						
					}
					while (!rs.EOF)
					{
						ADODB.Field tempField = rs.Fields["NAME"];
						System.String tempProcName = tempField.Value.ToString().Trim();
						if (tempProcName.Equals(procName))
						{
							strSpecStatemnt = strSpecStatemnt + (rs.Fields["TEXT"].Value.ToString()) + " ";
							count++;
						}
						else if (count > 0)
						{
							break;
						}
						rs.MoveNext();
					}
				}
				catch (System.Runtime.InteropServices.COMException ce)
				{
					System.Console.Error.WriteLine(ce.Message);
					throw ce;
				}
			}
			return strSpecStatemnt;
		}	

		protected internal virtual bool existsStoredProcedure()
		{
			return theBaseSchema.existsStoredProcedure();
		}
		
		protected internal virtual bool existsFunction()
		{
			return theBaseSchema.existsFunction();
		}
		
		/// <summary>
		/// Function counterpart of processStoredProcedure: it reads the unwrapped function names,
		/// assembles their text with findFunctionText and adds "create ".
		/// </summary>
		protected internal virtual System.Collections.Hashtable processFunction()
		{
			System.Collections.Hashtable returnVec = new System.Collections.Hashtable();
			if (existsFunction())
			{
				ADODB.Recordset rs = null;
				try
				{
					rs = getFunctionNameTable();
					
					if (rs != null)
					{
						try
						{
							rs.MoveFirst();
						}
						catch (System.Exception e)
						{
						}
						while (!rs.EOF)
						{
							ADODB.Field tempField = rs.Fields["NAME"];
							System.String procName = tempField.Value.ToString().Trim();
							
							System.String procText = findFunctionText(procName);
							if (!procText.Equals(""))
							{
								procText = "create " + procText;
								BaseStoredProcedure tempSP = new BaseStoredProcedure(procName, procText);
								SupportClass.PutElement(returnVec, procName, tempSP);
							}
							rs.MoveNext();
						}
					}
					else
						return returnVec;
				}
				catch (System.Runtime.InteropServices.COMException ce)
				{
					System.Console.Error.WriteLine(ce.Message);
					throw ce;
				}
			}
			return returnVec;
		}

		/// <summary>
		/// Function counterpart of processWrappedStoredProcedure: the text is kept as read and each
		/// object is flagged as wrapped.
		/// </summary>
		protected internal virtual System.Collections.Hashtable processWrappedFunction()
		{
			System.Collections.Hashtable returnVec = new System.Collections.Hashtable();
			if (existsFunction())
			{
				ADODB.Recordset rs = null;
				try
				{
					rs = getWrappedFunctionNameTable();
					
					if (rs != null)
					{
						try
						{
							rs.MoveFirst();
						}
						catch (System.Exception e)
						{
						}
						while (!rs.EOF)
						{
							ADODB.Field tempField = rs.Fields["NAME"];
							System.String procName = tempField.Value.ToString().Trim();
							
							// we are fetching wrapped Function text again here
							// may be wrapped text will not be available in future version.
						    
							System.String procText = findFunctionText(procName);
							

							BaseStoredProcedure tempSP = new BaseStoredProcedure(procName, procText, true);
							SupportClass.PutElement(returnVec, procName, tempSP);
							rs.MoveNext();
						}
					}
					else
						return returnVec;
				}
				catch (System.Runtime.InteropServices.COMException ce)
				{
					System.Console.Error.WriteLine(ce.Message);
					throw ce;
				}
			}
			return returnVec;
		}
		
		/// <summary>
		/// Same concatenation and early stop as findStoredProcedureText, run over the stored
		/// function text recordset.
		/// </summary>
		protected internal virtual System.String findFunctionText(System.String funcName)
		{
			System.String strSpecStatemnt = new System.Text.StringBuilder().ToString();
			strSpecStatemnt = "";
			int count = 0;
			
			if (existsFunction())
			{
				ADODB.Recordset rs = null;
				try
				{
					rs = getFunctionTable();
					if (rs == null)
						return strSpecStatemnt;
					try
					{
						rs.MoveFirst();
					}
					catch (System.Exception e)
					{
						
					}
					while (!rs.EOF)
					{
						ADODB.Field tempField = rs.Fields["NAME"];
						System.String tempProcName = tempField.Value.ToString().Trim();
						if (tempProcName.Equals(funcName))
						{
							strSpecStatemnt = strSpecStatemnt + (rs.Fields["TEXT"].Value.ToString()) + " ";
							count++;
						}
						else if (count > 0)
						{
							break;
						}
						rs.MoveNext();
					}
				}
				catch (System.Runtime.InteropServices.COMException ce)
				{
					System.Console.Error.WriteLine(ce.Message);
					throw ce;
				}
			}
			return strSpecStatemnt;
		}
		
		/// <summary>
		/// Drops the connection; methods that run SQL through con then fail until AllCatalogs or
		/// populateSchema creates a new one.
		/// </summary>
		public virtual void  cleanUpConnectivity()
		{
			con = null;
		}
		
		/// <summary>
		/// Builds an OracleDatabaseView for each of the owner's views, with its CREATE VIEW text,
		/// triggers and column names. Views that reference another view are placed after all the
		/// others and keep their read order among themselves. A view whose column query gives no
		/// recordset is left out.
		/// </summary>
		protected internal virtual System.Collections.ArrayList processView()
		{
			System.Collections.ArrayList vReturnVec = new System.Collections.ArrayList(10);
			System.Collections.ArrayList deferredViewVec = new System.Collections.ArrayList(10);
			
			ADODB.Recordset rs = null;
			ADODB.Recordset sRs = null;
			try
			{
				rs = (ADODB.Recordset) con.executeSQL("SELECT VIEW_NAME, TEXT_LENGTH, TEXT FROM ALL_VIEWS where OWNER='" + escapeLiteral(catalogName) + "'");
				
				if (rs == null)
					return vReturnVec;
				
				while (!rs.EOF)
				{
					ADODB.Field tempField = rs.Fields["VIEW_NAME"];
					System.String viewName = tempField.Value.ToString().Trim();
					tempField = rs.Fields["TEXT"];
					// The view name is prefixed with catalogName, e.g. owner SCOTT, view V1 and
					// text 'select * from emp' give 'CREATE VIEW SCOTT.V1 AS select * from emp'.
					System.String viewSql = "CREATE VIEW " + catalogName + "." + viewName + " AS " + tempField.Value.ToString().Trim();
					IDataBaseView viewObj = new OracleDatabaseView(viewName);
					
					//get Trigger
					System.Collections.Hashtable lTrigger = populateTriggerForTable(viewName);
					// Triggers on the view, found because populateTriggerForTable filters on
					// TABLE_NAME, are attached only when there is at least one.
					if (lTrigger != null)
					{
						System.Collections.ArrayList vTriggerList = new System.Collections.ArrayList(10);
						System.Collections.IEnumerator e = ((System.Collections.IEnumerable) lTrigger.Values).GetEnumerator();
						
						while (e.MoveNext())
						{
							BaseTrigger tTrig = (BaseTrigger) e.Current;
							vTriggerList.Add(tTrig);
						}
						if (vTriggerList.Count > 0)
							viewObj.TriggerList = vTriggerList;
					}
					//get Columns
					sRs = (ADODB.Recordset) con.executeSQL("select COLUMN_NAME, DATA_TYPE, DATA_LENGTH, NULLABLE, COLUMN_ID FROM ALL_TAB_COLUMNS where OWNER='" + escapeLiteral(catalogName) + "' AND table_name='" + escapeLiteral(viewName) + "'");
					
					
					if (sRs != null)
					{
						while (!sRs.EOF)
						{
							ADODB.Field subField = sRs.Fields["COLUMN_NAME"];
							System.String sTemp = subField.Value.ToString().Trim();
							viewObj.putViewColumn(sTemp);
							sRs.MoveNext();
						}
						if (sRs != null)
							sRs.Close();

						viewObj.ViewSQLDefinition = viewSql;

						// The dependency test reads the view-to-view rows stored by
						// populateSchema; without them every view counts as independent.
						if (isViewHasADependencyOnOtherView(viewObj.ViewName))
							deferredViewVec.Add(viewObj);
						else
							vReturnVec.Add(viewObj);
					}

					rs.MoveNext();
				}
				if (rs != null)
					rs.Close();
			}
			catch (System.Runtime.InteropServices.COMException ce)
			{
				if (rs != null)
					rs.Close();
				if (sRs != null)
					sRs.Close();
				System.Console.Error.WriteLine(ce.Message);
				throw ce;
			}
			for (int i = 0; i < deferredViewVec.Count; i++)
			{
				IDataBaseView viewObj = (IDataBaseView) deferredViewVec[i];
				vReturnVec.Add(viewObj);
			}
			
			return vReturnVec;
		}
		
		/// <summary>
		/// True when the view appears as NAME in the stored view-to-view dependency rows; false
		/// when that recordset is missing.
		/// </summary>
		protected internal virtual bool isViewHasADependencyOnOtherView(System.String viewName)
		{
			bool retVal = false;
			ADODB.Recordset rs = null;

			try
			{
				rs = getViewDepTableForOracle();
				
				if (rs == null)
					return retVal;
				try
				{
					rs.MoveFirst();
				}
				catch (System.Exception e)
				{
					
				}
				while (!rs.EOF)
				{
					ADODB.Field tempField = rs.Fields["NAME"];
					System.String vvName = tempField.Value.ToString().Trim();
					if (vvName.Equals(viewName))
					{
						retVal = true;
						break;
					}
					rs.MoveNext();
				}
			}
			catch (System.Runtime.InteropServices.COMException ce)
			{
				throw ce;
			}

			return retVal;
		}	

		/// <summary>
		/// Returns one OracleDatabasePackage per valid package, or null when AllPackageNames
		/// returns null. A wrapped specification gives an object flagged IsPackageWrapped with no
		/// header. Otherwise the header is "CREATE " plus the joined spec text, and the body is
		/// either flagged as wrapped or built the same way from the PACKAGE BODY source.
		/// </summary>
		protected internal virtual System.Collections.ArrayList processPackage()
		{
			
			System.Collections.ArrayList vReturnVec = null;
			
			System.String[] packName = AllPackageNames;
			if (packName != null)
			{
				vReturnVec = new System.Collections.ArrayList(10);
				for (int ii = 0; ii < packName.Length; ii++)
				{
					System.String packSQLdecl = "";
					System.String packSQLdecl2 = "";

					bool done = false;
					bool done2 = false;
					try
					{
						// The list of wrapped spec names is queried again for every package; ==
						// between two strings compares their text.
						ADODB.Recordset rs = (ADODB.Recordset) con.executeSQL("select NAME from all_source where TYPE='PACKAGE' and owner='" + escapeLiteral(catalogName) + "' AND INSTR(text, 'wrapped')<>0 AND line=1");
						
						if (rs != null)
						{
							try
							{
								rs.MoveFirst();
							}
							catch (System.Exception e)
							{
							}
							while (!rs.EOF)
							{
								System.String tempStr = rs.Fields["NAME"].Value.ToString();
								if (tempStr == packName[ii])
								{
									done = true;
									IDatabasePackage tempPack = new OracleDatabasePackage(packName[ii]);
									vReturnVec.Add(tempPack);
									tempPack.IsPackageWrapped = true;
									break;
								}
								rs.MoveNext();
							}
							if (rs != null)
								rs.Close();
						}

						if (!done)
						{
							rs = (ADODB.Recordset) con.executeSQL("select * from all_source where name='" + escapeLiteral(packName[ii]) + "' and TYPE='PACKAGE' and owner='" + escapeLiteral(catalogName) + "'");
							
							if (rs != null)
							{
								try
								{
									rs.MoveFirst();
								}
								catch (System.Exception e)
								{
								}
								while (!rs.EOF)
								{
									// Source lines are appended with no separator, in the order
									// the query returns them.
									packSQLdecl += rs.Fields["TEXT"].Value.ToString();
									rs.MoveNext();
								}
								if (rs != null)
									rs.Close();
							}
							
							rs = (ADODB.Recordset) con.executeSQL("select NAME from all_source where TYPE='PACKAGE BODY' and owner='" + escapeLiteral(catalogName) + "' AND INSTR(text, 'wrapped')<>0 AND line=1");
							
							if (rs != null)
							{
								try
								{
									rs.MoveFirst();
								}
								catch (System.Exception e)
								{
								}
								while (!rs.EOF)
								{
									System.String tempStr = rs.Fields["NAME"].Value.ToString();
									if (tempStr == packName[ii])
									{
										done2 = true;
										IDatabasePackage tempPack = new OracleDatabasePackage(packName[ii]);
										// A wrapped body keeps the readable header, but the body
										// text is set to "".
										tempPack.PackageHeader = "CREATE " + packSQLdecl;
										tempPack.PackageBody = "";
										tempPack.IsPackageBodyWrapped = true;
										vReturnVec.Add(tempPack);
										break;
									}
									rs.MoveNext();
								}
								if (rs != null)
									rs.Close();
							}
							
							if (!done2)
							{
								rs = (ADODB.Recordset) con.executeSQL("select * from all_source where name='" + escapeLiteral(packName[ii]) + "' and TYPE='PACKAGE BODY' and owner='" + escapeLiteral(catalogName) + "'");
								
								if (rs != null)
								{
									try
									{
										rs.MoveFirst();
									}
									catch (System.Exception e)
									{
									}
									while (!rs.EOF)
									{
										packSQLdecl2 += rs.Fields["TEXT"].Value.ToString();
										rs.MoveNext();
									}
									if (rs != null)
										rs.Close();
								}
								
								// A package whose specification text is empty is not added, even
								// if a body was read.
								if (!packSQLdecl.Equals(""))
								{
									IDatabasePackage tempPack = new OracleDatabasePackage(packName[ii]);
									tempPack.PackageHeader = "CREATE " + packSQLdecl;
									// packSQLdecl2 starts as "" and only grows, so the length test
									// alone decides; an empty body stays "".
									if (packSQLdecl2 != null && packSQLdecl2.Length > 0)
										tempPack.PackageBody = "CREATE " + packSQLdecl2;
									else
										tempPack.PackageBody = "";
									vReturnVec.Add(tempPack);
								}
							}
						}
					}
					catch (System.Runtime.InteropServices.COMException ce)
					{
						System.Console.Error.WriteLine(ce.Message);
						throw ce;
					}
				}
			}
			return vReturnVec;
		}
	}
}
