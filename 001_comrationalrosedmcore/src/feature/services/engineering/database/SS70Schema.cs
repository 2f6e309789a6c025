using System;
using System.Collections;

using ADODB;

using com.rational.rose.dm.core.collaboration.connectivity;


namespace com.rational.rose.dm.core.feature.services.engineering.database
{
	
	/// <summary> SS70Schema extends the basic ExtendedSchema object to provide SQL Server-specific schema functionality
	/// SS70 == SQL Server 7.0
	/// </summary>
	
	public class SS70Schema:ExtendedSchema
	{
		private const string filterForColumn = "TABLE_NAME,COLUMN_NAME,ORDINAL_POSITION,COLUMN_DEFAULT,IS_NULLABLE,DATA_TYPE,CHARACTER_MAXIMUM_LENGTH,NUMERIC_PRECISION,NUMERIC_SCALE, DOMAIN_NAME";
		
		private const string ColumnsInformationSchema = ".INFORMATION_SCHEMA.COLUMNS ";
		
		private const string whereClause = "where TABLE_SCHEMA<>'INFORMATION_SCHEMA' and TABLE_NAME<>'dtproperties'";
		
		private const string sortByTableName = " order by TABLE_NAME";
		
		private const string SQL_SELECT_ALL_USER_TABLE = "SELECT u.name,o.name,o.id FROM sysobjects o,sysusers u WHERE o.type IN ('U') AND o.uid=u.uid";
		
		private const string SQL_SELECT_IDENTITY_COMPUTED_COLUMN = "Select c.status, c.iscomputed from syscolumns c where c.id=";
		
		private const string SQL_ORDER_BY_COLID = " order by c.colid";
		
		private const string SQL_TRIGGER_FROM_SYSOBJECTS = "select * from sysobjects o, sysusers u where o.type='TR' and o.uid=u.uid and u.name=";
		
		private const string SQL_TEXT_FROM_SYSCOMMENTS = "select * from syscomments where id = ";
		
		private const string SQL_PARENTOBJ_FROM_SYSOBJECTS = "select * from sysobjects where id = ";
		
		private const string SQL70_SELECT_FOR_COLUMNS = "SELECT c.name,c.colid,t.name,c.length,c.status,t.usertype,c.cdefault,c.domain,c.prec,c.scale, t.allownulls, c.type FROM syscolumns c,systypes t WHERE t.xusertype=c.xusertype AND c.id= ";
		
		private const string SQL_STORED_PROC_FROM_SYSCOMMENTS = "select OBJECT_NAME(id), id, number, text from syscomments where text like '%CREATE%PROC%' OR text like '%Create%proc%' OR text like '%create%Proc%'";
		
		private const string SQL_SYSTEM_VIEW_TOBE_EXCLUDED = "sysalternates sysconstraints syssegments";
		
		private const string excludeInformationSchema = "TABLE_SCHEMA<>'INFORMATION_SCHEMA'";
		
		private int dbType;
		
		private System.String connectionString;
		
		/// <summary> Retrieves component version</summary>
		/// <returns> a string of version number
		/// </returns>
		
		override public System.String ComponentVersion
		{
			get
			{
				return "1.0";
			}
			
		}
		/// <summary> Retrieves database name</summary>
		/// <returns> a string of SQL Server name
		/// </returns>
		
		override public System.String DatabaseName
		{
			get
			{
				return "SQL Server";
			}
			
		}
		/// <summary> Retrieves database version</summary>
		/// <returns> a string of version number
		/// </returns>
		
		override public System.String DatabaseVersion
		{
			get
			{
				return "7.0 (OLEDB)";
			}
			
		}
		/// <summary> Retrieves provider name</summary>
		/// <returns> a string of provider name
		/// </returns>
		
		override public System.String ProviderName
		{
			get
			{
				return "SQLOLEDB";
			}
		}
		/// <summary> Retrieves table  names</summary>
		/// <returns> a string array of re tab names
		/// </returns>
		
		override public System.String[] TableNames
		{
			
			get
			{
				System.String[] tNames = null;
				tNames = theBaseSchema.TableNames;
				// An empty base list gives back a new empty array.
				if (tNames.Length == 0)
				{
					System.String[] l = new System.String[0];
					return l;
				}
				
				int count = 0;
				for (int i = 0; i < tNames.Length; i++)
				{
					// dtproperties is removed from the result; the first pass counts the names
					// that remain so the array can be sized exactly.
					if (!tNames[i].Equals("dtproperties"))
						count++;
				}
				System.String[] retNames = new System.String[count];
				count = 0;
				for (int i = 0; i < tNames.Length; i++)
				{
					if (!tNames[i].Equals("dtproperties"))
						retNames[count++] = new System.Text.StringBuilder(tNames[i]).ToString();
				}
				
				return retNames;
			}
			
		}
		/// <summary> Retrieves table  names from system table directly from database</summary>
		/// <returns> a string array of all user table names in system table
		/// </returns>
		public virtual System.String[] TableNamesFromSystemTable
		{
			get
			{
				// Reads the recordset stored by setSS70TableRS; field 1 is o.name from
				// SQL_SELECT_ALL_USER_TABLE.
				ADODB.Recordset aRecordset = getSS70TableRS();
				System.Collections.ArrayList retNames = new System.Collections.ArrayList(10);
				int count = 0;
				try
				{
					try
					{
						try
						{
							aRecordset.MoveFirst();
						}
						catch (System.Exception)
						{
						}
					}
					catch (System.Exception)
					{
					}
					while (!aRecordset.EOF)
					{
						count++;
						retNames.Add(aRecordset.Fields[1].Value.ToString());
						aRecordset.MoveNext();
					}
				}
				catch (System.Runtime.InteropServices.COMException e)
				{
					System.Console.Error.WriteLine(e.Message);
					throw e;
				}
				return (System.String[]) retNames.ToArray(typeof(System.String));
			}
			
		}
		/// <summary> Retrieves table  ID from system table directly from database</summary>
		/// <returns> a int array of all user table IDs in system table
		/// </returns>
		public virtual int[] TableID
		{
			get
			{
				ADODB.Recordset aRecordset = getSS70TableRS();
				System.Collections.ArrayList retIDs = new System.Collections.ArrayList(10);
				try
				{
					try
					{
						try
						{
							aRecordset.MoveFirst();
						}
						catch (System.Exception)
						{
						}
					}
					catch (System.Exception)
					{
					}
					while (!aRecordset.EOF)
					{
						// Field 2 is o.id; ids come back in the same row order as
						// TableNamesFromSystemTable.
						retIDs.Add((System.Int32) System.Int32.Parse(aRecordset.Fields[2].Value.ToString()));
						aRecordset.MoveNext();
					}
				}
				catch (System.Runtime.InteropServices.COMException e)
				{
					System.Console.Error.WriteLine(e.Message);
					throw e;
				}
				return (int[]) retIDs.ToArray(typeof(int));
			}
		}
		/// <summary> Returns the related catalog names.
		/// </summary>
		/// <returns> string array of catalog names
		/// </returns>
		public virtual System.String[] AllCatalogs
		{
			
			get
			{
				// The connection is created on first use with the constructor's values, and is
				// shared with populateSchema.
				if (con == null)
					con = new ConnectivityFacade(connectionString, catalogName, dbType, (IErrorHandler) this.ErrorHandler);
				
				try
				{
					return con.enumerateDatabaseNames();
				}
				catch (System.Runtime.InteropServices.COMException e)
				{
					System.Console.Error.WriteLine(e.Message);
					throw e;
				}
			}
			
		}
		/// <summary> Retrieves database type</summary>
		/// <returns> integer code of database type in Connectivity Library
		/// </returns>
		virtual protected internal int DBType
		{
			get
			{
				return dbType;
			}
			
		}
		/// <summary> Retrieves connection string</summary>
		/// <returns> a string of OLEDB conenction string
		/// </returns>
		virtual protected internal System.String ConnectionString
		{
			get
			{
				return connectionString;
			}
			
		}
		/// <summary> Retrieves current catalong name</summary>
		/// <returns> a string of catalog name
		/// </returns>
		virtual protected internal System.String CatalogName
		{
			get
			{
				return catalogName;
			}
			
		}
		/// <summary> Retrieves all defined file groups</summary>
		/// <returns> a ArrayList of TableSpace in Collabration Layer
		/// </returns>
		virtual protected internal System.Collections.ArrayList AllFileGroups
		{
			get
			{
				System.Collections.ArrayList retFGs = new System.Collections.ArrayList(10);
				// Every file group is read; a group is added only when it has at least one file.
				ADODB.Recordset aRecordset = (ADODB.Recordset) con.executeSQL("select * from sysfilegroups");
				if (aRecordset == null)
					return retFGs;
				
				ADODB.Recordset fileRecordset = null;
				try
				{
					try
					{
						try
						{
							aRecordset.MoveFirst();
						}
						catch (System.Exception)
						{
						}
					}
					catch (System.Exception)
					{
					}
					while (!aRecordset.EOF)
					{
						int aGroup = System.Int32.Parse(aRecordset.Fields["groupid"].Value.ToString());
						fileRecordset = (ADODB.Recordset) con.executeSQL("select * from sysfiles where groupid=" + aGroup);
						if (fileRecordset != null)
						{
							System.Collections.ArrayList aNames = new System.Collections.ArrayList(10);
							System.Collections.ArrayList aVNames = new System.Collections.ArrayList(10);
							System.Collections.ArrayList iSizes = new System.Collections.ArrayList(10);
							System.Collections.ArrayList maxSizes = new System.Collections.ArrayList(10);
							System.Collections.ArrayList growths = new System.Collections.ArrayList(10);
							try
							{
								try
								{
									fileRecordset.MoveFirst();
								}
								catch (System.Exception)
								{
								}
							}
							catch (System.Exception)
							{
							}
							while (!fileRecordset.EOF)
							{
								aNames.Add(fileRecordset.Fields["filename"].Value.ToString().Trim());
								aVNames.Add(fileRecordset.Fields["name"].Value.ToString().Trim());
								iSizes.Add((System.Int32) System.Int32.Parse(fileRecordset.Fields["size"].Value.ToString()));
								maxSizes.Add((System.Int32) System.Int32.Parse(fileRecordset.Fields["maxsize"].Value.ToString()));
								// Status bit 0x100000 marks percent growth; when it is
								// set, growth is read as a percent of size, e.g. size 1280 and
								// growth 10 give 128.
								int growTemp = System.Int32.Parse(fileRecordset.Fields["status"].Value.ToString()) & 0x100000;
								if (growTemp == 0x100000)
									growths.Add(System.Int32.Parse(fileRecordset.Fields["size"].Value.ToString()) * System.Int32.Parse(fileRecordset.Fields["growth"].Value.ToString()) / 100);
								else
									growths.Add((System.Int32) System.Int32.Parse(fileRecordset.Fields["growth"].Value.ToString()));
								fileRecordset.MoveNext();
							}
							if (fileRecordset != null)
								fileRecordset.Close();
							
							System.String[] fNames = null;
							System.String[] vNames = null;
							int[] intSize = null;
							int[] maxSize = null;
							int[] grSize = null;
							// A file group with no files yields null arrays, and the check below
							// then leaves that group out of the result.
							if (aNames.Count > 0 && iSizes.Count > 0 && maxSizes.Count > 0 && aVNames.Count > 0 && growths.Count > 0)
							{
								fNames = new System.String[aNames.Count];
								vNames = new System.String[aVNames.Count];
								intSize = new int[iSizes.Count];
								maxSize = new int[maxSizes.Count];
								grSize = new int[growths.Count];
								for (int i = 0; i < aNames.Count; i++)
								{
									fNames[i] = (System.String) aNames[i];
									vNames[i] = (System.String) aVNames[i];
									// Sizes come in 8 KB pages and are reported in KB, e.g. 1280
									// pages become 10240.
									intSize[i] = ((System.Int32) iSizes[i]) * 8;
									// A maxsize of -1 is kept as -1 rather than multiplied, so "no
									// limit" is not turned into -8.
									maxSize[i] = ((System.Int32) maxSizes[i]) != - 1?((System.Int32) maxSizes[i]) * 8:((System.Int32) maxSizes[i]);
									grSize[i] = (System.Int32) growths[i];
								}
							}
							if (fNames != null && intSize != null && maxSize != null && grSize != null)
							{
								TableSpace tempTSpace = new TableSpace(aRecordset.Fields["groupname"].Value.ToString().Trim());
								// Status bit 0x10 on the file group row is read as the
								// default-group flag.
								int temp = System.Int32.Parse(aRecordset.Fields["status"].Value.ToString()) & 0x10;
								if (temp == 0x10)
									tempTSpace.IsDefault = true;
								tempTSpace.Containers = fNames;
								tempTSpace.ContainerNames = vNames;
								tempTSpace.IniSizes = intSize;
								tempTSpace.MaxSizes = maxSize;
								tempTSpace.Growth = grSize;
								retFGs.Add(tempTSpace);
							}
							aRecordset.MoveNext();
						}
						else
						{
							aRecordset.MoveNext();
						}
					}
					if (aRecordset != null)
						aRecordset.Close();
				}
				catch (System.Runtime.InteropServices.COMException e)
				{
					System.Console.Error.WriteLine(e.Message);
					if (aRecordset != null)
						aRecordset.Close();
					if (fileRecordset != null)
						fileRecordset.Close();
					throw e;
				}
				return retFGs;
			}
		}
		public com.rational.rose.dm.core.collaboration.connectivity.ConnectivityFacade con = null;
		internal ADODB.Recordset ss70TableRS = null;
		private System.String[] ss70TableNames = null;
		private int[] ss70TableIDs = null;
		private bool hasRule_Renamed_Field = false;
		private System.Collections.Hashtable spOwnByCurrentSchemaList = null;
		
		/// <summary> This constructor takes four parameters</summary>
		/// <param name="connectStr">OLEDB connection string.
		/// </param>
		/// <param name="catName">current catalog string
		/// </param>
		/// <param name="databaseType">integer code for database type in Connectivility Library
		/// </param>
		/// <param name="errHandler">error handler object
		/// </param>
		public SS70Schema(System.String connectStr, System.String catName, int databaseType, ErrorHandler errHandler)
		{
			catalogName = catName;
			connectionString = connectStr;
			dbType = databaseType;
			this.ErrorHandler = errHandler;
		}
		
		/// <summary> This constructor takes three parameters</summary>
		/// <param name="connectStr">OLEDB connection string.
		/// </param>
		/// <param name="catName">current catalog string
		/// </param>
		/// <param name="databaseType">integer code for database type in Connectivility Library
		/// </param>
		public SS70Schema(System.String connectStr, System.String catName, int databaseType)
		{
			catalogName = catName;
			connectionString = connectStr;
			dbType = databaseType;
		}
		
		/// <summary> Escapes a value for use inside a single-quoted SQL literal</summary>
		private static System.String quoteLiteral(System.String value)
		{
			return value == null ? null : value.Replace("'", "''");
		}
		
		/// <summary> Escapes a value for use inside a double-quoted SQL identifier</summary>
		private static System.String quoteIdentifier(System.String value)
		{
			return value == null ? null : value.Replace("\"", "\"\"");
		}
		
		/// <summary> This method returns a <tt>ArrayList</tt> object containing full column
		/// information including scale, precision, maximum character length,
		/// whether to accept null value and whether has default value under a table
		/// </summary>
		/// <param name="tableName">given table name
		/// </param>
		/// <returns> a <tt>intArrayList</tt> with element scale of typ int[],element precision of typ int[], element maxcharlength of typ int[], element nullbleFlag of typ int[], element hasDefaultFlag of typ int[]
		/// </returns>
		public virtual System.Collections.ArrayList getColumnScalePrecisionMaxCharacterLengthIsNullableHasDefault(System.String tableName)
		{
			ADODB.Recordset aRecordset = null;
			System.Collections.ArrayList retScales = new System.Collections.ArrayList(10);
			System.Collections.ArrayList retPrecisions = new System.Collections.ArrayList(10);
			System.Collections.ArrayList retCharLengths = new System.Collections.ArrayList(10);
			System.Collections.ArrayList retHasDefault = new System.Collections.ArrayList(10);
			System.Collections.ArrayList retIsNullAble = new System.Collections.ArrayList(10);
			int count = 0;
			try
			{
				// Catalog and schema values are escaped before they are put into the SQL text,
				// since this query is built by string concatenation.
				aRecordset = (ADODB.Recordset) con.executeSQL("select TABLE_NAME,COLUMN_NAME,ORDINAL_POSITION,COLUMN_DEFAULT,IS_NULLABLE,DATA_TYPE,CHARACTER_MAXIMUM_LENGTH,NUMERIC_PRECISION,NUMERIC_SCALE, DOMAIN_NAME from \"" + quoteIdentifier(catalogName) + "\"" + ".INFORMATION_SCHEMA.COLUMNS " + "WHERE TABLE_NAME='" + quoteLiteral(tableName) + "' AND TABLE_SCHEMA<>'INFORMATION_SCHEMA' AND TABLE_SCHEMA='" + quoteLiteral(con.getSchemaName()) + "'");
				try
				{
					aRecordset.MoveFirst();
				}
				catch (System.Exception)
				{
				}
				while (aRecordset != null && !aRecordset.EOF)
				{
					ADODB.Field aField = aRecordset.Fields["DATA_TYPE"];
					// datetime columns always get scale and precision 0, whatever the catalog
					// reports.
					if (aField.Value.ToString().Equals("datetime"))
					{
						retScales.Add((System.Int32) 0);
						retPrecisions.Add((System.Int32) 0);
					}
					else
					{
						aField = aRecordset.Fields["NUMERIC_SCALE"];
						// A field with ActualSize 0 carries no value and counts as 0 instead of
						// being parsed.
						retScales.Add((System.Int32) (aField.ActualSize != 0?System.Int32.Parse(aField.Value.ToString()):0));
						aField = aRecordset.Fields["NUMERIC_PRECISION"];
						retPrecisions.Add((System.Int32) (aField.ActualSize != 0?System.Int32.Parse(aField.Value.ToString()):0));
					}
					aField = aRecordset.Fields["CHARACTER_MAXIMUM_LENGTH"];
					retCharLengths.Add((System.Int32) (aField.ActualSize != 0?System.Int32.Parse(aField.Value.ToString()):0));
					aField = aRecordset.Fields["IS_NULLABLE"];
					if (aField.Value.ToString().Equals("YES"))
						retIsNullAble.Add((System.Int32) 1);
					else
						retIsNullAble.Add((System.Int32) 0);
					aField = aRecordset.Fields["COLUMN_DEFAULT"];
					// ActualSize 0 on COLUMN_DEFAULT means the column has no default.
					if (aField.ActualSize == 0)
						retHasDefault.Add((System.Int32) 0);
					else
						retHasDefault.Add((System.Int32) 1);
					count++;
					aRecordset.MoveNext();
				}
				if (aRecordset != null)
					aRecordset.Close();
			}
			catch (System.Runtime.InteropServices.COMException e)
			{
				System.Console.Error.WriteLine(e.Message);
				if (aRecordset != null)
					aRecordset.Close();
				throw e;
			}
			// The five arrays are in column order and must be read by position: scale, precision,
			// char length, nullable, has-default.
			System.Collections.ArrayList allInformation = new System.Collections.ArrayList();
			allInformation.Add((System.Int32[]) retScales.ToArray(typeof(int)));
			allInformation.Add((System.Int32[]) retPrecisions.ToArray(typeof(int)));
			allInformation.Add((System.Int32[]) retCharLengths.ToArray(typeof(int)));
			allInformation.Add((System.Int32[]) retIsNullAble.ToArray(typeof(int)));
			allInformation.Add((System.Int32[]) retHasDefault.ToArray(typeof(int)));
			return allInformation;
		}
		
		/// <summary> This method returns a <tt>ArrayList</tt>  object containing full column
		/// information including default values and data types string under a table
		/// </summary>
		/// <param name="tableName">given table name
		/// </param>
		/// <returns> a <tt>ArrayList</tt> with element defaultValues of typ String[], element dataType of typ String. element columnNames of typ String, element domainNames of typ String
		/// </returns>
		public virtual System.Collections.ArrayList getColumnDefaultValueAndTypeStringFieldNameAndDomainName(System.String tableName)
		{
			ADODB.Recordset aRecordset = null;
			System.Collections.ArrayList retHasDefault = new System.Collections.ArrayList(10);
			System.Collections.ArrayList retDataTypes = new System.Collections.ArrayList(10);
			System.Collections.ArrayList retCNames = new System.Collections.ArrayList(10);
			System.Collections.ArrayList retDomainNames = new System.Collections.ArrayList(10);
			int count = 0;
			try
			{
				aRecordset = (ADODB.Recordset) con.executeSQL("select TABLE_NAME,COLUMN_NAME,ORDINAL_POSITION,COLUMN_DEFAULT,IS_NULLABLE,DATA_TYPE,CHARACTER_MAXIMUM_LENGTH,NUMERIC_PRECISION,NUMERIC_SCALE, DOMAIN_NAME from \"" + quoteIdentifier(catalogName) + "\"" + ".INFORMATION_SCHEMA.COLUMNS " + "WHERE TABLE_NAME='" + quoteLiteral(tableName) + "' AND TABLE_SCHEMA<>'INFORMATION_SCHEMA' AND TABLE_SCHEMA='" + quoteLiteral(con.getSchemaName()) + "'");
				if (aRecordset != null)
				{
					try
					{
						aRecordset.MoveFirst();
					}
					catch (System.Exception)
					{
					}
				}
				while (aRecordset != null && !aRecordset.EOF)
				{
					ADODB.Field aField = aRecordset.Fields["COLUMN_DEFAULT"];
					if (aField.ActualSize == 0)
						retHasDefault.Add("");
					else
					{
						System.String aValue = aField.Value.ToString().Trim();
						System.String aValueUC = aValue.ToUpper();
						// Defaults that contain an AS keyword keep only the text after it;
						// ordWidth is how much is skipped past the match index, so a leading line
						// break and the keyword are dropped.
						if (aValueUC.IndexOf("\r\nAS\r\n") != - 1 || aValueUC.IndexOf("\r\nAS ") != - 1 || aValueUC.IndexOf(" AS ") != - 1)
						{
							int ordWidth = 0;
							int idx = aValueUC.IndexOf("\r\nAS\r\n");
							if (idx != - 1)
								ordWidth = 5;
							else
							{
								idx = aValueUC.IndexOf("\r\nAS ");
								if (idx != - 1)
									ordWidth = 4;
							}
							if (idx == - 1)
							{
								idx = aValueUC.IndexOf(" AS ");
								ordWidth = 3;
							}
							// The cut is made only when some text follows the keyword, so a value
							// ending in AS is kept as it is.
							if (idx != - 1 && idx + ordWidth < aValue.Length)
							{
								aValue = aValue.Substring(idx + ordWidth);
								aValue = aValue.Trim();
							}
						}
						else if (aValue.LastIndexOf("(") == - 1 || aValue.LastIndexOf("(") == 0)
						{
							aValue = aValue.Substring(1);
							aValue = aValue.Substring(0, (aValue.Length - 1) - (0));
						}
						retHasDefault.Add(aValue);
					}
					aField = aRecordset.Fields["DATA_TYPE"];
					retDataTypes.Add(aField.Value.ToString());
					aField = aRecordset.Fields["COLUMN_NAME"];
					retCNames.Add(aField.Value.ToString());
					aField = aRecordset.Fields["DOMAIN_NAME"];
					// DOMAIN_NAME is null for columns that use a base type, and that null goes
					// into the array unchanged.
					retDomainNames.Add(aField.Value.Equals(System.DBNull.Value)?null:aField.Value.ToString());
					count++;
					aRecordset.MoveNext();
				}
				if (aRecordset != null)
					aRecordset.Close();
			}
			catch (System.Runtime.InteropServices.COMException e)
			{
				System.Console.Error.WriteLine(e.Message);
				if (aRecordset != null)
					aRecordset.Close();
				throw e;
			}
			// The four arrays are read by position: defaults, data types, column names, domain
			// names; a column with no default gets an empty string.
			System.Collections.ArrayList allInformation = new System.Collections.ArrayList();
			allInformation.Add((System.String[]) retHasDefault.ToArray(typeof(string)));
			allInformation.Add((System.String[]) retDataTypes.ToArray(typeof(string)));
			allInformation.Add((System.String[]) retCNames.ToArray(typeof(string)));
			allInformation.Add((System.String[]) retDomainNames.ToArray(typeof(string)));
			return allInformation;
		}
		
		/// <summary> The columns of a table with their types, as getDomainForRule reads them: joined
		/// on xusertype, which SQL Server 7.0 and later have</summary>
		protected internal virtual System.String ColumnsForRules
		{
			get { return SQL70_SELECT_FOR_COLUMNS; }
		}
		
		/// <summary> This method returns a <tt>ArrayList</tt>  object containing the rules
		/// bound to the columns of a table and the matching domain names
		/// </summary>
		/// <param name="tableName">given table name
		/// </param>
		/// <returns> a <tt>ArrayList</tt> with element rules of typ String[], element domainNames of typ String[]
		/// </returns>
		public virtual System.Collections.ArrayList getDomainForRule(System.String tableName)
		{
			ADODB.Recordset aRecordset = null;
			System.Collections.ArrayList retRules = new System.Collections.ArrayList(10);
			System.Collections.ArrayList retDomainNames = new System.Collections.ArrayList(10);
			int count = 0;
			try
			{
				aRecordset = (ADODB.Recordset) con.executeSQL(ColumnsForRules + getTableIDForSS70(tableName) + SQL_ORDER_BY_COLID);
				try
				{
					aRecordset.MoveFirst();
				}
				catch (System.Exception)
				{
				}
				while (!aRecordset.EOF)
				{
					ADODB.Field aField = aRecordset.Fields["domain"];
					// A non-zero syscolumns.domain is the id of the bound rule object, used below
					// to look up its name and text.
					int domainValue = aField.ActualSize != 0?System.Int32.Parse(aField.Value.ToString()):0;
					if (domainValue != 0)
					{
						int objID = aField.ActualSize != 0?System.Int32.Parse(aField.Value.ToString()):0;
						System.String objName = null;
						ADODB.Recordset sysObjSet = (ADODB.Recordset) con.executeSQL("select * from sysobjects where id=" + objID);
						if (sysObjSet == null)
						{
							break;
						}
						try
						{
							sysObjSet.MoveFirst();
						}
						catch (System.Exception)
						{
						}
						if (!aRecordset.EOF)
							objName = sysObjSet.Fields["name"].Value.ToString().Trim();
						if (sysObjSet != null)
							sysObjSet.Close();
						aField = aRecordset.Fields["name"];
						ADODB.Recordset sysCommSet = (ADODB.Recordset) con.executeSQL("select * from syscomments where id=" + objID);
						if (sysCommSet != null)
						{
							try
							{
								sysCommSet.MoveFirst();
							}
							catch (System.Exception)
							{
							}
						}
						System.String ruleTemp = sysCommSet.Fields["text"].Value.ToString();
						System.String ruleTempUC = ruleTemp.ToUpper();
						System.String ruleClause = "";
						// The rule body is taken after its AS keyword, or else from the first @
						// variable, and then joined back from its tokens with the @ separators
						// removed.
						if (ruleTempUC.IndexOf("\r\nAS\r\n") != - 1 || ruleTempUC.IndexOf(" AS\r\n") != - 1 || ruleTempUC.IndexOf("@") != - 1)
						{
							int ordWidth = 0;
							int idx = ruleTempUC.IndexOf("\r\nAS\r\n");
							if (idx != - 1)
								ordWidth = 6;
							else
							{
								idx = ruleTempUC.IndexOf(" AS\r\n");
								ordWidth = 5;
							}
							if (idx != - 1)
								ruleTemp = ruleTemp.Substring(idx + ordWidth).Trim();
							else
							{
								idx = ruleTemp.IndexOf("@");
								if (idx != - 1)
									ruleTemp = ruleTemp.Substring(idx);
							}
							SupportClass.Tokenizer st = null;
							st = new SupportClass.Tokenizer(ruleTemp, "@");
							try
							{
								// The loop ends only when the tokenizer throws
								// ArgumentOutOfRangeException at the end of the tokens.
								while (true)
								{
									System.String token = st.NextToken();
									ruleClause += token;
								}
							}
							catch (System.ArgumentOutOfRangeException)
							{
							}
						}
						// Rules whose text matches none of the markers are still added, with an
						// empty clause, so the two arrays stay the same length.
						retRules.Add(ruleClause);
						// The domain name is built from the rule name and the column name, e.g.
						// rule "r_pos" on column "qty" gives "r_pos_qty".
						retDomainNames.Add(objName + "_" + aField.Value.ToString().Trim());
						if (sysCommSet != null)
							sysCommSet.Close();
						count++;
					}
					aRecordset.MoveNext();
				}
				if (aRecordset != null)
					aRecordset.Close();
			}
			catch (System.Runtime.InteropServices.COMException e)
			{
				System.Console.Error.WriteLine(e.Message);
				if (aRecordset != null)
					aRecordset.Close();
				throw e;
			}
			System.Collections.ArrayList allInformation = new System.Collections.ArrayList();
			allInformation.Add((System.String[]) retRules.ToArray(typeof(string)));
			allInformation.Add((System.String[]) retDomainNames.ToArray(typeof(string)));
			return allInformation;
		}
		
		/// <summary> This method populates the schema objects</summary>
		/// <returns> a boolean value to indicate if successful.
		/// false -- if db connection fails.
		/// true -- if db connection succeed.
		/// </returns>
		public override bool populateSchema()
		{
			bool flag = true;
			if (con == null)
				con = new ConnectivityFacade(connectionString, catalogName, dbType, (IErrorHandler) this.ErrorHandler);
			// Schema loading needs both connection flags and a successful batch schema fetch; if
			// any fails, false is returned with nothing populated.
			if (con.IsInitialized && con.IsInitializedDataServiceConsumer && con.executeBatchSchema())
			{
				theBaseSchema.schemaRecordset = con.SchemaRecordset;
				theBaseSchema.schemaColumnsRecordset = con.SchemaColumnsRecordset;
				if (con.executeSQL("use \"" + quoteIdentifier(catalogName) + "\"") == null)
					flag = false;
				// The table recordset has to be set first, because TableNamesFromSystemTable and
				// TableID below both read it.
				if (!setSS70TableRS((ADODB.Recordset) con.executeSQL(SQL_SELECT_ALL_USER_TABLE + " AND u.name='" + quoteLiteral(con.getSchemaName()) + "' AND o.name <> 'dtproperties'")))
					return false;
				// Names and ids come from the same recordset in the same order, so
				// getTableIDForSS70 can match a name's index to its id.
				if (!setSS70TableNames(TableNamesFromSystemTable))
					return false;
				if (!setSS70TableIDs(TableID))
					return false;
				// Trigger, procedure, file group and rule lookups do not affect the return value,
				// so any of them may be missing after a true result.
				setTriggerTableForSSx((ADODB.Recordset) con.executeSQL(SQL_TRIGGER_FROM_SYSOBJECTS + "'" + quoteLiteral(con.getSchemaName()) + "'"));
				setStoredProcedureTable((ADODB.Recordset) con.executeSQL(SQL_STORED_PROC_FROM_SYSCOMMENTS));
				// indid 0 and 255 select the heap and text/image rows of sysindexes, which carry a
				// table's file group.
				setTableGroupFile((ADODB.Recordset) con.executeSQL("select OBJECT_NAME(id), groupid from sysindexes where indid=0 or indid=255"));
				findRule();
			}
			else
			{
				return false;
			}
			return flag;
		}
		
		/// <summary> retrieve trigger info from datbase</summary>
		/// <param name="ADODB.Recordset">rs for trigger
		/// </param>
		/// <returns> a boolean to indicae succeed or not
		/// For SQL Server and Sybase only
		/// </returns>
		virtual protected internal bool setTriggerTableForSSx(ADODB.Recordset rs)
		{
			if (rs == null)
				return false;
			else
			{
				theBaseSchema.sqlTriggerTableSSx = rs;
				return true;
			}
		}
		
		/// <summary> retrieve trigger info from datbase</summary>
		/// <returns> a ADODB.Recordset
		/// For SQL Server and Sybase only
		/// </returns>
		virtual protected internal ADODB.Recordset getTriggerTableForSSx()
		{
			return theBaseSchema.sqlTriggerTableSSx;
		}
		
		/// <summary> retrieve Stored Procedure info from datbase</summary>
		/// <param name="ADODB.Recordset">rs for trigger
		/// </param>
		/// <returns> a boolean to indicate succeed or not
		/// For SQL Server and Sybase only
		/// </returns>
		virtual protected internal bool setStoredProcedureTable(ADODB.Recordset rs)
		{
			if (rs == null)
				return false;
			else
			{
				theBaseSchema.userStoredProcedureForSQLAndSybase = rs;
				theBaseSchema.HasStoredProcedure = true;
				findSPOwnByCurrentSchema();
				return true;
			}
		}
		
		/// <summary> retreive trigger info from datbase</summary>
		/// <returns> a ADODB.Recordset of stored procedures
		/// For SQL Server and Sybase only
		/// </returns>
		virtual protected internal ADODB.Recordset getStoredProcedureTable()
		{
			return theBaseSchema.userStoredProcedureForSQLAndSybase;
		}
		
		/// <summary> retrieve object - file group mapping table info from datbase</summary>
		/// <param name="ADODB.Recordset">input</param>
		/// <returns> a boolean to indicate succeed or not
		/// For SQL Server and Sybase only
		/// </returns>
		virtual protected internal bool setTableGroupFile(ADODB.Recordset rs)
		{
			if (rs == null)
				return false;
			else
			{
				theBaseSchema.userTableGroupFileTable = rs;
				return true;
			}
		}
		
		/// <summary> retreive object - file group mapping table info from datbase</summary>
		/// <returns> a ADODB.Recordset that maps objects to file groups
		/// For SQL Server and Sybase only
		/// </returns>
		virtual protected internal ADODB.Recordset getTableGroupFile()
		{
			return theBaseSchema.userTableGroupFileTable;
		}
		
		/// <summary> retrieve all user table info from datbase</summary>
		/// <param name="ADODB.Recordset">rs--current db connection.
		/// </param>
		/// <returns> a boolean to indicate succeed or not
		/// }
		/// </returns>
		virtual protected internal bool setSS70TableRS(ADODB.Recordset rs)
		{
			if (rs == null)
				return false;
			else
			{
				ss70TableRS = rs;
				return true;
			}
		}
		
		/// <summary> retreive all user table info from datbase</summary>
		/// <returns> a ADODB.Recordset that recodes all tables
		/// For SQL Server and Sybase only
		/// </returns>
		virtual protected internal ADODB.Recordset getSS70TableRS()
		{
			return ss70TableRS;
		}
		
		/// <summary> This method cleans up the schema objects</summary>
		public override void schemaCleanUp()
		{
			if (getSS70TableRS() != null)
				getSS70TableRS().Close();
			theBaseSchema.schemaCleanUp();
		}
		
		/// <summary> store all user table names from datbase</summary>
		/// <param name="System.Stringp">array of all table names</param>
		/// <returns> a boolean to indicate succeed or not
		/// For SQL Server and Sybase only
		/// </returns>
		virtual protected internal bool setSS70TableNames(System.String[] tableNames)
		{
			if (tableNames == null)
				return false;
			else
			{
				ss70TableNames = tableNames;
				return true;
			}
		}
		
		/// <summary> retreive all user table names from datbase</summary>
		/// <returns> a String[]
		/// For SQL Server and Sybase only
		/// </returns>
		virtual protected internal System.String[] getSS70TableNames()
		{
			return ss70TableNames;
		}
		
		/// <summary> store all user table ids from datbase </summary>
		/// <param name="int">array of all table ids</param>
		/// <returns> a boolean to indicate succeed or not
		/// For SQL Server and Sybase only
		/// </returns>
		virtual protected internal bool setSS70TableIDs(int[] tabIDs)
		{
			if (tabIDs == null)
				return false;
			else
			{
				ss70TableIDs = tabIDs;
				return true;
			}
		}
		
		/// <summary> retrieve all user table ids from datbase</summary>
		/// <returns> an array of int
		/// For SQL Server and Sybase only
		/// </returns>
		virtual protected internal int[] getSS70TableIDs()
		{
			return ss70TableIDs;
		}
		
		/// <summary> This method gets identity and computed information of a specified column under a table
		/// <B> Note that the indentity column ONLY available at table level, NOT in view </B>
		/// </summary>
		/// <param name="tableName">given table name
		/// </param>
		/// <returns> a ArrayList with an element of int array indentity, an element of int array computed
		/// </returns>
		public virtual System.Collections.ArrayList getIdentityAndComputedColumn(System.String tableName)
		{
			int Id = getTableIDForSS70(tableName);
			// An unknown table gives null, not an empty list.
			if (Id == 0)
				return null;
			ADODB.Recordset aRecordset = null;
			System.Collections.ArrayList retIdentity = new System.Collections.ArrayList(10);
			System.Collections.ArrayList retComputed = new System.Collections.ArrayList(10);
			int count = 0;
			try
			{
				aRecordset = (ADODB.Recordset) con.executeSQL(SQL_SELECT_IDENTITY_COMPUTED_COLUMN + Id + SQL_ORDER_BY_COLID);
				try
				{
					aRecordset.MoveFirst();
				}
				catch (System.Exception)
				{
				}
				while (!aRecordset.EOF)
				{
					ADODB.Field aField = aRecordset.Fields["status"];
					int intStatus = aField.ActualSize != 0?System.Int32.Parse(aField.Value.ToString()):0;
					// Only a status equal to exactly 128 counts as identity; any other value,
					// including 128 combined with other bits, gives 0.
					if (intStatus == 128)
						retIdentity.Add((System.Int32) 1);
					else
						retIdentity.Add((System.Int32) 0);
					if (System.Int32.Parse(aRecordset.Fields["iscomputed"].Value.ToString()) == 1)
						retComputed.Add((System.Int32) 1);
					else
						retComputed.Add((System.Int32) 0);
					count++;
					aRecordset.MoveNext();
				}
				if (aRecordset != null)
					aRecordset.Close();
			}
			catch (System.Runtime.InteropServices.COMException e)
			{
				System.Console.Error.WriteLine(e.Message);
				throw e;
			}
			System.Collections.ArrayList allInformation = new System.Collections.ArrayList();
			allInformation.Add((System.Int32[]) retIdentity.ToArray(typeof(int)));
			allInformation.Add((System.Int32[]) retComputed.ToArray(typeof(int)));
			return allInformation;
		}
		
		/// <summary> This package method can get table ID for SS70 database by given name
		/// </summary>
		/// <param name="tableName">given table name
		/// </param>
		/// <returns> a integer value that indicates the valid of table id if they are valid
		/// 0-- if not valid or table not found.  Else an interger of table Id
		/// </returns>
		virtual protected internal int getTableIDForSS70(System.String tableName)
		{
			// Returns 0 until populateSchema has stored both names and ids; callers treat 0 as not
			// found.
			if (getSS70TableNames() == null || getSS70TableIDs() == null)
				return 0;
			bool tFlag = false;
			int tID = 0;
			System.String[] tNames = getSS70TableNames();
			for (int i = 0; i < tNames.Length; i++)
			{
				if (tableName.Equals(tNames[i]))
				{
					// Keeps the index of the first matching name, which is used as the index into
					// the parallel ids array.
					tID = i;
					tFlag = true;
					break;
				}
			}
			if (tFlag)
				return ss70TableIDs[tID];
			else
				return 0;
		}
		
		/// <summary> This method populates all triggers for a given table
		/// </summary>
		/// <param name="tableName">given table name
		/// </param>
		/// <returns> a <tt>Hashtable</tt> object with the result triggers or null;
		/// </returns>
		virtual protected internal System.Collections.Hashtable populateTriggerForTable(System.String tableName)
		{
			System.Collections.Hashtable retHash = new System.Collections.Hashtable();
			ADODB.Recordset aRecordset = null;
			try
			{
				aRecordset = getTriggerTableForSSx();
				if (aRecordset == null)
					return retHash;
				try
				{
					aRecordset.MoveFirst();
				}
				catch (System.Exception)
				{
				}
				while (!aRecordset.EOF)
				{
					// Every trigger row of the schema is read, and its parent object is looked up
					// to find the triggers that belong to this table.
					int Parent = System.Int32.Parse(aRecordset.Fields["parent_obj"].Value.ToString());
					int ID = System.Int32.Parse(aRecordset.Fields["id"].Value.ToString());
					System.String name = aRecordset.Fields["name"].Value.ToString().Trim();
					ADODB.Recordset aRecordset1 = (ADODB.Recordset) con.executeSQL(SQL_PARENTOBJ_FROM_SYSOBJECTS + Parent);
					// A failed lookup ends the scan and returns only the triggers found up to that
					// point.
					if (aRecordset1 == null)
						return retHash;
					try
					{
						aRecordset1.MoveFirst();
					}
					catch
					{
					}
					System.String parentName = aRecordset1.Fields["name"].Value.ToString();
					if (tableName.Equals(parentName))
					{
						ADODB.Recordset txtRecordset = (ADODB.Recordset) con.executeSQL(SQL_TEXT_FROM_SYSCOMMENTS + ID);
						if (txtRecordset == null)
							return retHash;
						try
						{
							txtRecordset.MoveFirst();
						}
						catch (System.Exception)
						{
						}
						System.String txt = txtRecordset.Fields["text"].Value.ToString();
						txt.Trim();
						// Each script is made to end with GO so the texts can be joined as
						// batches.
						if (!txt.EndsWith("GO"))
							txt += "\tGO";
						BaseTrigger aTrigger = new BaseTrigger(name, txt);
						SupportClass.PutElement(retHash, name, aTrigger);
						if (txtRecordset != null)
							txtRecordset.Close();
					}
					if (aRecordset1 != null)
						aRecordset1.Close();
					aRecordset.MoveNext();
				}
			}
			catch (System.Runtime.InteropServices.COMException e)
			{
				System.Console.Error.WriteLine(e.Message);
				throw e;
			}
			return retHash;
		}
		
		/// <summary> This method determines if there are rules in this SS database</summary>
		virtual protected internal void findRule()
		{
			ADODB.Recordset rSet = (ADODB.Recordset) con.executeSQL("select * from sysobjects where type='R'");
			if (setRuleTable(rSet))
				hasRule_Renamed_Field = true;
		}
		private bool setRuleTable(ADODB.Recordset rs)
		{
			if (rs == null)
				return false;
			else
			{
				theBaseSchema.ruleTableForSQLAndSybase = rs;
				return true;
			}
		}
		virtual protected internal bool hasRule()
		{
			return hasRule_Renamed_Field;
		}
		
		/// <summary> This method handles stored procedures</summary>
		/// <returns> a <tt>Hashtable</tt> object containing stored procedures
		/// </returns>
		virtual protected internal System.Collections.Hashtable processStoredProcedure()
		{
			System.Collections.Hashtable retHash = new System.Collections.Hashtable();
			// With no owned-procedure list, user functions are skipped as well, and an empty table
			// comes back.
			if (spOwnByCurrentSchemaList == null)
				return retHash;
			ADODB.Recordset aRecordset = null;
			try
			{
				if (existsStoredProcedure())
				{
					aRecordset = getStoredProcedureTable();
					try
					{
						aRecordset.MoveFirst();
					}
					catch (System.Exception)
					{
					}
					while (aRecordset != null && !aRecordset.EOF)
					{
						ADODB.Field aField = aRecordset.Fields[0];
						System.String procName = "";
						if (aField != null)
							procName = aField.Value.ToString();
						if (procName != null)
							procName = procName.Trim();
						// Procedures whose name starts with dt_ are left out, and only names
						// listed by findSPOwnByCurrentSchema are kept.
						if (procName.IndexOf("dt_") != 0 && spOwnByCurrentSchemaList.Contains(procName))
						{
							aField = aRecordset.Fields[1];
							int id = aField.ActualSize != 0?System.Int32.Parse(aField.Value.ToString()):0;
							aField = aRecordset.Fields[2];
							int number = aField.ActualSize != 0?System.Int32.Parse(aField.Value.ToString()):0;
							ADODB.Recordset aRecordset1 = (ADODB.Recordset) con.executeSQL("select number, text from syscomments where id=" + id + " and number=" + number);
							if (aRecordset1 != null)
							{
								try
								{
									aRecordset1.MoveFirst();
								}
								catch (System.Exception)
								{
								}
								System.String txt = "";
								for (; !aRecordset1.EOF; txt += aField.Value.ToString().Trim(), aRecordset1.MoveNext())
									aField = aRecordset1.Fields["text"];
								if (aRecordset1 != null)
									aRecordset1.Close();
								txt.Trim();
								if (!txt.EndsWith("GO"))
									txt += "\tGO";
								// When the second member of a numbered group shows up, the stored
								// first member is moved to the key "name;1" and marked as group 1.
								if (number == 2 && retHash.Count != 0)
								{
									BaseStoredProcedure bsptemp = (BaseStoredProcedure) retHash[procName];
									BaseStoredProcedure bsproc = new BaseStoredProcedure(procName + ";1", bsptemp.StoredProcedureText);
									bsproc.GroupNumber = 1;
									bsproc.GroupName = procName;
									SupportClass.HashtableRemove(retHash, procName);
									SupportClass.PutElement(retHash, procName + ";1", bsproc);
								}
								// Members with number greater than 1 are named "name;n" and are
								// stored under that name, so each member keeps its own slot.
								BaseStoredProcedure aProc = new BaseStoredProcedure(number > 1?procName + ";" + number:procName, txt);
								if (number > 1)
								{
									aProc.GroupNumber = number;
									aProc.GroupName = procName;
								}
								SupportClass.PutElement(retHash, number > 1?procName + ";" + number:procName, aProc);
							}
						}
						aRecordset.MoveNext();
					}
				}
				//Getting the user defined function
				System.String get_fn = "SELECT o.name,o.id FROM sysobjects o,sysusers u WHERE o.type IN ('FN') AND o.uid=u.uid AND u.name='" + quoteLiteral(con.getSchemaName()) + "'";
				aRecordset = (ADODB.Recordset) con.executeSQL(get_fn);
				if (aRecordset != null)
				{
					if (!aRecordset.EOF)
					{
						try
						{
							aRecordset.MoveFirst();
						}
						catch (System.Exception)
						{
						}
					}
					while (!aRecordset.EOF)
					{
						ADODB.Field aField = aRecordset.Fields["id"];
						// The id stays at this value only when the field is null; an empty field
						// gives 0.
						int id = 123456789;
						if (aField != null)
							id = aField.ActualSize != 0?System.Int32.Parse(aField.Value.ToString()):0;
						aField = aRecordset.Fields["name"];
						System.String procName = "";
						if (aField != null)
							procName = aField.Value.ToString();
						ADODB.Recordset aRecordset1 = (ADODB.Recordset) con.executeSQL("select text from syscomments where id=" + id);
						System.String txt = "";
						if (aRecordset1 != null)
						{
							if (!aRecordset1.EOF)
							{
								try
								{
									aRecordset1.MoveFirst();
								}
								catch (System.Exception)
								{
								}
							}
							// Function text can span several syscomments rows; they are joined in
							// the order returned.
							for (; !aRecordset1.EOF; txt += aField.Value.ToString(), aRecordset1.MoveNext())
								aField = aRecordset1.Fields["text"];
							if (aRecordset1 != null)
								aRecordset1.Close();
							txt.Trim();
							if (!txt.EndsWith("GO"))
								txt += "\tGO";
							BaseStoredProcedure aFunction = new BaseStoredProcedure(procName, txt);
							SupportClass.PutElement(retHash, procName, aFunction);
						}
						aRecordset.MoveNext();
					}
					if (aRecordset != null)
						aRecordset.Close();
				}
			}
			catch (System.Runtime.InteropServices.COMException e)
			{
				System.Console.Error.WriteLine(e.Message);
				throw e;
			}
			// The owned-name list is cleared after one use, so a second call finds no stored
			// procedures until setStoredProcedureTable fills it again.
			spOwnByCurrentSchemaList.Clear();
			return retHash;
		}
		
		virtual protected internal bool existsStoredProcedure()
		{
			return theBaseSchema.existsStoredProcedure();
		}
		
		/// <summary> This method processes all SQL/Sybase user defined views in the current catalog
		/// </summary>
		/// <returns> a <tt>ArrayList</tt> object containing views
		/// </returns>
		virtual protected internal System.Collections.ArrayList processView()
		{
			System.Collections.ArrayList retViews = new System.Collections.ArrayList(10);
			ADODB.Recordset aRecordset = null;
			ADODB.Recordset viewSqlSet = null;
			ADODB.Recordset textSet = null;
			try
			{
				System.String get_v = "SELECT o.name,o.id FROM sysobjects o,sysusers u WHERE o.type IN ('V')" + "AND o.uid=u.uid AND u.name='" + quoteLiteral(con.getSchemaName()) + "'";
				aRecordset = (ADODB.Recordset) con.executeSQL(get_v);
				if (aRecordset == null)
					return retViews;
				while (!aRecordset.EOF)
				{
					ADODB.Field viewNameField = aRecordset.Fields["name"];
					// This is a substring test on one space-separated string, so a view whose name
					// is part of any listed name is also skipped.
					if (SQL_SYSTEM_VIEW_TOBE_EXCLUDED.IndexOf(viewNameField.Value.ToString().Trim()) == - 1)
					{
						IDataBaseView aView = new SQLSybaseDatabaseView(viewNameField.Value.ToString());
						//populate trigger part
						System.Collections.Hashtable tgrHash = populateTriggerForTable(viewNameField.Value.ToString());
						if (tgrHash != null)
						{
							System.Collections.ArrayList tVec = new System.Collections.ArrayList(10);
							System.Collections.IEnumerator tEnum = ((System.Collections.IEnumerable) tgrHash.Values).GetEnumerator();
							while (tEnum.MoveNext())
							{
								BaseTrigger aTrigger = (BaseTrigger) tEnum.Current;
								tVec.Add(aTrigger);
							}
							if (tVec.Count > 0)
								aView.TriggerList = tVec;
						}
						//populate view table columns part
						int tViewId = 0;
						viewNameField = aRecordset.Fields["id"];
						if (viewNameField.ActualSize != 0)
							tViewId = System.Int32.Parse(viewNameField.Value.ToString());
						// View columns are joined on usertype here, while table columns are joined
						// on xusertype.
						viewSqlSet = (ADODB.Recordset) con.executeSQL("SELECT c.name,c.colid,t.name,c.length,c.status,t.usertype,c.cdefault," + "c.domain,c.prec,c.scale,t.allownulls, c.type FROM syscolumns c,systypes t " + "WHERE t.usertype=c.usertype AND c.id=" + tViewId + SQL_ORDER_BY_COLID);
						// On a failed column query the view is skipped and the loop goes on to the
						// next one.
						if (viewSqlSet == null)
						{
							aRecordset.MoveNext();
							continue;
						}
						while (!viewSqlSet.EOF)
						{
							ADODB.Field viewSqlField = viewSqlSet.Fields[0];
							System.String vColumn = viewSqlField.Value.ToString().Trim();
							aView.putViewColumn(vColumn);
							viewSqlSet.MoveNext();
						}
						if (viewSqlSet != null)
							viewSqlSet.Close();
						//Populate View definition
						viewNameField = aRecordset.Fields["id"];
						int viewId = viewNameField.ActualSize != 0?System.Int32.Parse(viewNameField.Value.ToString()):0;
						textSet = (ADODB.Recordset) con.executeSQL("select text from syscomments where id =" + viewId + " order by colid");
						System.String viewSql = "";
						if (textSet == null)
						{
							aRecordset.MoveNext();
							continue;
						}
						while (!textSet.EOF)
						{
							ADODB.Field textField = textSet.Fields["text"];
							// The definition is rebuilt from syscomments rows, as stored, in colid
							// order.
							viewSql += textField.Value.ToString();
							textSet.MoveNext();
						}
						if (textSet != null)
							textSet.Close();
						aView.ViewSQLDefinition = viewSql;
						retViews.Add(aView);
					}
					aRecordset.MoveNext();
				}
				if (aRecordset != null)
					aRecordset.Close();
			}
			catch (System.Runtime.InteropServices.COMException e)
			{
				if (aRecordset != null)
					aRecordset.Close();
				if (viewSqlSet != null)
					viewSqlSet.Close();
				if (textSet != null)
					textSet.Close();
				System.Console.Error.WriteLine(e.Message);
				throw e;
			}
			return retViews;
		}
		
		/// <summary> This method gets the file group for a give table.
		/// This method is for SQL/Sybase only.
		/// Caller should call setTableGroupFile() first
		/// </summary>
		/// <param name="tableName">is a <tt>String</tt> containing table name
		/// </param>
		/// <returns> is <tt>TableSpace</tt> describing the file group
		/// </returns>
		virtual protected internal TableSpace getFileGroup(System.String tableName)
		{
			TableSpace ts = null;
			int group = getFileGroupID(tableName);
			// BIGNUM means the table has no row in the object-to-file-group mapping, so no
			// TableSpace is built.
			if (group == BIGNUM)
				return ts;
			ADODB.Recordset aRecordset = null;
			ADODB.Recordset fileRecordset = null;
			try
			{
				aRecordset = (ADODB.Recordset) con.executeSQL("select * from sysfilegroups where groupid=" + group);
				if (aRecordset == null)
					return ts;
				try
				{
					aRecordset.MoveFirst();
				}
				catch (System.Exception)
				{
				}
				fileRecordset = (ADODB.Recordset) con.executeSQL("select * from sysfiles where groupid=" + group);
				if (fileRecordset != null)
				{
					System.Collections.ArrayList aNames = new System.Collections.ArrayList(10);
					System.Collections.ArrayList aVNames = new System.Collections.ArrayList(10);
					System.Collections.ArrayList iSizes = new System.Collections.ArrayList(10);
					System.Collections.ArrayList maxSizes = new System.Collections.ArrayList(10);
					System.Collections.ArrayList growths = new System.Collections.ArrayList(10);
					try
					{
						fileRecordset.MoveFirst();
					}
					catch (System.Exception)
					{
					}
					while (!fileRecordset.EOF)
					{
						aNames.Add(fileRecordset.Fields["filename"].Value.ToString().Trim());
						aVNames.Add(fileRecordset.Fields["name"].Value.ToString().Trim());
						iSizes.Add((System.Int32) System.Int32.Parse(fileRecordset.Fields["size"].Value.ToString()));
						maxSizes.Add((System.Int32) System.Int32.Parse(fileRecordset.Fields["maxsize"].Value.ToString()));
						// Same mask as in AllFileGroups; when it matches, growth is a
						// percent of the current size, e.g. size 1280 and growth 10 give 128.
						int growTemp = System.Int32.Parse(fileRecordset.Fields["status"].Value.ToString()) & 0x100000;
						if (growTemp == 0x100000)
							growths.Add(System.Int32.Parse(fileRecordset.Fields["size"].Value.ToString()) * System.Int32.Parse(fileRecordset.Fields["growth"].Value.ToString()) / 100);
						else
							growths.Add((System.Int32) System.Int32.Parse(fileRecordset.Fields["growth"].Value.ToString()));
						fileRecordset.MoveNext();
					}
					if (fileRecordset != null)
						fileRecordset.Close();
					
					System.String[] fNames = null;
					System.String[] vNames = null;
					int[] intSize = null;
					int[] maxSize = null;
					int[] grSize = null;
					if (aNames.Count > 0 && iSizes.Count > 0 && maxSizes.Count > 0 && aVNames.Count > 0 && growths.Count > 0)
					{
						fNames = new System.String[aNames.Count];
						vNames = new System.String[aVNames.Count];
						intSize = new int[iSizes.Count];
						maxSize = new int[maxSizes.Count];
						grSize = new int[growths.Count];
						for (int i = 0; i < aNames.Count; i++)
						{
							fNames[i] = (System.String) aNames[i];
							vNames[i] = (System.String) aVNames[i];
							// Pages are turned into KB by multiplying by 8; a maxsize of -1 on the
							// next line stays -1.
							intSize[i] = ((System.Int32) iSizes[i]) * 8;
							maxSize[i] = ((System.Int32) maxSizes[i]) != - 1?((System.Int32) maxSizes[i]) * 8:((System.Int32) maxSizes[i]);
							grSize[i] = (System.Int32) growths[i];
						}
					}
					if (fNames != null && intSize != null && maxSize != null && grSize != null)
					{
						ts = new TableSpace(aRecordset.Fields["groupname"].Value.ToString().Trim());
						int temp = System.Int32.Parse(aRecordset.Fields["status"].Value.ToString()) & 0x10;
						if (temp == 0x10)
							ts.IsDefault = true;
						ts.Containers = fNames;
						ts.ContainerNames = vNames;
						ts.IniSizes = intSize;
						ts.MaxSizes = maxSize;
						ts.Growth = grSize;
					}
				}
				if (aRecordset != null)
					aRecordset.Close();
			}
			catch (System.Runtime.InteropServices.COMException e)
			{
				System.Console.Error.WriteLine(e.Message);
				if (aRecordset != null)
					aRecordset.Close();
				if (fileRecordset != null)
					fileRecordset.Close();
				throw e;
			}
			return ts;
		}
		
		/// <summary> This method gets the file group identifier for a give table
		/// </summary>
		/// <param name="tableName">is a <tt>String</tt> containing table name
		/// </param>
		/// <returns> a int as a file group identifier
		/// </returns>
		private int getFileGroupID(System.String tableName)
		{
			// Starts at BIGNUM so a table that is not found, or a missing mapping recordset, gives
			// that value back.
			int retID = BIGNUM;
			ADODB.Recordset objGroupRecordset = getTableGroupFile();
			if (objGroupRecordset == null)
				return retID;
			try
			{
				objGroupRecordset.MoveFirst();
			}
			catch (System.Exception)
			{
			}
			while (!objGroupRecordset.EOF)
			{
				// Field 0 is the unnamed OBJECT_NAME(id) column of the query stored by
				// setTableGroupFile.
				if (tableName.Equals(objGroupRecordset.Fields[0].Value.ToString()))
				{
					retID = System.Int32.Parse(objGroupRecordset.Fields["groupid"].Value.ToString());
					break;
				}
				objGroupRecordset.MoveNext();
			}
			return retID;
		}

        /// <summary> store and find all procedures and function that are own by current schema name
        /// store them in hashmap spOwnByCurrentSchemaList
        /// </summary>
        protected internal virtual void findSPOwnByCurrentSchema ()
        {
            ADODB.Recordset rs;
            // dbType 13 uses sp_procqmode output, which gives "owner.name"; every other type uses
            // sp_stored_procedures, which gives "name;number".
            if (dbType != 13) {
                rs = (ADODB.Recordset)con.executeSQL("exec sp_stored_procedures @sp_owner ='" + quoteLiteral(con.getSchemaName())
				                                             + "',  @sp_qualifier ='" + quoteLiteral(catalogName)	+ "'");
                try {
                    if (rs != null && !rs.EOF) {
                        if (spOwnByCurrentSchemaList == null)
							spOwnByCurrentSchemaList = new System.Collections.Hashtable();
					    try
						{
							rs.MoveFirst();
						}
						catch(System.Exception)
						{
						}
                        for (; !rs.EOF;) {
                            System.String spName = rs.Fields["PROCEDURE_NAME"].Value.ToString().Trim();
                            // Cuts off the ";number" suffix, e.g. "proc1;1" becomes "proc1"; a
                            // name with no ';' throws, and the empty catch below ends the scan
                            // quietly.
                            spName = spName.Substring(0,spName.IndexOf(";"));
                            SupportClass.PutElement (spOwnByCurrentSchemaList,spName,spName);
							rs.MoveNext();
                        }
                    }
                } catch (System.Exception) {
                }
                try {
                    if (rs != null)
                        rs.Close();
                } catch (System.Exception) {
                }
            } else if (dbType == 13) {
                rs = (ADODB.Recordset)con.executeSQL("exec sp_procqmode");
                try {
                    if (rs != null && !rs.EOF) {
                        if (spOwnByCurrentSchemaList == null)
							spOwnByCurrentSchemaList = new System.Collections.Hashtable();
						try
						{
							rs.MoveFirst();
						}
						catch(System.Exception)
						{
						}
						for (; !rs.EOF;rs.MoveNext()) {
							if(rs.Fields["Object Type"].Value.ToString().Trim().Equals("stored procedure"))
							{
								System.String temp = rs.Fields["Object Owner.Name"].Value.ToString().Trim();
								// Splits "owner.name;n" into an owner and a bare procedure name,
								// and keeps the name only when the owner is the current schema.
								System.String spName = temp.Substring(temp.IndexOf(".")+1);
								if(spName.IndexOf(";")!=-1)
									spName = spName.Substring(0,spName.IndexOf(";"));
								temp = temp.Substring(0,temp.IndexOf("."));
								if(temp.Equals(con.getSchemaName()))
									SupportClass.PutElement(spOwnByCurrentSchemaList,spName,spName);
							}
                        }
                    }
                } catch (System.Exception) {
                }
                try {
                    if (rs != null)
                        rs.Close();
                } catch (System.Exception) {
                }

            }
        }
		
		/// <summary>
		/// Marks "no file group found"; getFileGroupID returns it and getFileGroup checks for it.
		/// </summary>
		private static int BIGNUM = 99999;
	}
}
