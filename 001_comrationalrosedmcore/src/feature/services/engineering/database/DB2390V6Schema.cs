/*
 * Reads the DB2 catalog tables (SYSIBM.*) of a mainframe DB2 database over ADODB and turns their
 * rows into table, column, key, constraint, index, trigger, stored procedure and view data for the
 * model. populateSchema must run first. It opens the connection and takes the table owner and user
 * ID from the connection string. It then finds the database's DBID and creator and caches one
 * recordset per catalog table in theBaseSchema. Most later methods rewind and scan those shared
 * recordsets, while column, index, view and parameter lookups run fresh queries that they close
 * themselves. A registry setting read by RECompleteDB decides for most queries whether rows are
 * limited to the two owner names or read from the whole catalog, and preProcessing joins
 * relationship, foreign key and key rows into Relationship objects.
 */
namespace com.rational.rose.dm.core.feature.services.engineering.database
{
	using System;
	using System.Collections;
	using Database = com.rational.rose.dm.core.collaboration.connectivity.ConnectivityFacade;
	using Utilities = com.rational.rose.dm.core.feature.services.engineering.database.util.Utilities;
	using IMessageID = com.rational.rose.dm.core.user.messageID;
	using Recordset = ADODB.Recordset;
	/// <summary> This class defines the schema and represents the database into which the models are generated.
	/// At present this can be a relational database.
	/// </summary>
	public class DB2390V6Schema:ExtendedSchema
	{
		/// <summary>
		/// Created by InitBlock, which both constructors call; populateSchema uses it to pull the
		/// TBCREATOR and User ID values out of the connection string.
		/// </summary>
		internal Utilities util;
		private void  InitBlock()
		{
			util = new Utilities();
		}
		/// <summary>
		/// The four fixed strings below identify this schema variant to the caller; ProviderName is
		/// the OLE DB provider for ODBC, in line with the ODBC connection named in DatabaseVersion.
		/// </summary>
		public override string ComponentVersion
		{
			get
			{
				return "1.0";
			}
			
		}
		public override string DatabaseName
		{
			get
			{
				return "DB2";
			}
			
		}
		public override string DatabaseVersion
		{
			get
			{
				return "OS390 V6 (ODBC)";
			}
			
		}
		public override string ProviderName
		{
			get
			{
				return "MSDASQL";
			}
			
		}
		/// <summary>
		/// Same array as TableNames, kept private so isTableInSubjectDatabase can cache it once in
		/// userTableNames; each read re-scans the cached SYSTABLES recordset and rewrites
		/// theBaseSchema.theTableNames.
		/// </summary>
		private string[] UserTableNames
		{
			get
			{
				string[] str = this.TableNames;
				return str;
			}
			
		}
		
		public virtual string[] AllCatalogs
		{
			
			get
			{
				// The connection is created here if missing, but the SYSDATABASE recordset read
				// below is only stored by populateSchema, so before that call the result is null.
				// Names are returned untrimmed, one per row.
				if (conDB2_390 == null)
					conDB2_390 = new Database(connectionString, catalogName, dbType, ErrorHandler);
				int oCount = 0;
				string[] databaseNames = null;
				
				// Query the Databases table
				Recordset databasesRS = getDatabaseTableForDB2390V6();
				
				ArrayList theElts = new ArrayList(10);
				try
				{
					// A missing recordset yields null rather than an empty array, so callers must
					// handle both a null and a zero-length result.
					if (databasesRS == null)
						return databaseNames;
					try
					{
						// The cached recordsets are shared by many methods and each scan leaves
						// the cursor at EOF, so every reader rewinds first; a failed MoveFirst is
						// swallowed and the EOF test below then decides whether any rows are read.
						databasesRS.MoveFirst();
					}
					catch (System.Exception e)
					{
						// ignore
					}
					
					// Loop through all the database catalogs and retrieve the database names
					while (!databasesRS.EOF)
					{
						ADODB.Field field = databasesRS.Fields["NAME"];
						theElts.Add(((System.Object) field.Value).ToString());
						//into the array
						oCount++;
						databasesRS.MoveNext();
					}
					
					// Add the names to the array
					databaseNames = (string[]) theElts.ToArray(typeof(string));
				}
				catch (System.Runtime.InteropServices.COMException err)
				{
					// COM errors from ADODB are printed and rethrown unchanged, the pattern
					// repeated by nearly every method here, so callers still receive the original
					// COMException.
					System.Console.Error.WriteLine(err.Message);
					throw err;
				}
				
				return databaseNames;
			}
			
		}
		public override string[] TableNames
		{
			get
			{
				
				try
				{
					// Both calls to the getter return the same cached field, so this test
					// guarantees the recordset taken on the next line is not null.
					if (getUserTableForDB2390V6() != null)
					{
						Recordset rs = getUserTableForDB2390V6();
						ArrayList theElts = new ArrayList(10);
						try
						{
							rs.MoveFirst();
						}
						catch (System.Exception e)
						{
							// ignore
						}
						
						// moves scroller back to the start
						while (!rs.EOF)
						{
							// while EOF != true, loop
							ADODB.Field field = rs.Fields["NAME"];
							// Names are trimmed before storing, so exact lookups such as
							// isTableInSubjectDatabase only match names passed in without padding.
							theElts.Add(((System.Object) field.Value).ToString().Trim());
							
							// puts the string value of the field, trimmed, into the array
							rs.MoveNext();
						}
						// The list is stored on theBaseSchema as well as returned; when no
						// SYSTABLES recordset is cached, the list stored by an earlier call is
						// what gets returned.
						theBaseSchema.theTableNames = theElts;
					}
				}
				catch (System.Runtime.InteropServices.COMException err)
				{
					System.Console.Error.WriteLine(err.Message);
					throw err;
				}
				
				return (string[]) theBaseSchema.theTableNames.ToArray(typeof(string));
			}
			
		}
		public override string[] TableSchemas
		{
			get
			{
				// Returns DBNAME for each SYSTABLES row in recordset order, so index i lines up
				// with TableNames, TableDescriptions and getTableTypes while the cached recordset
				// stays the same.
				ArrayList tableSchemaNames = new ArrayList(10);
				try
				{
					Recordset tableSchemaRS = getUserTableForDB2390V6();
					if (tableSchemaRS != null)
					{
						try
						{
							tableSchemaRS.MoveFirst();
						}
						catch (System.Exception e)
						{
							// ignore
						}
						
						while (!tableSchemaRS.EOF)
						{
							ADODB.Field field = tableSchemaRS.Fields["DBNAME"];
							tableSchemaNames.Add(((System.Object) field.Value).ToString().Trim());
							tableSchemaRS.MoveNext();
						}
					}
				}
				catch (System.Runtime.InteropServices.COMException err)
				{
					System.Console.Out.WriteLine(err.Message);
					throw err;
				}
				
				return (string[]) tableSchemaNames.ToArray(typeof(string));
			}
			
		}
		public override string[] TableDescriptions
		{
			get
			{
				// One trimmed REMARKS entry per SYSTABLES row, so the array stays parallel with
				// TableNames even for tables without remarks.
				ArrayList tableDescriptions = new ArrayList(10);
				try
				{
					Recordset tableDescriptionRS = getUserTableForDB2390V6();
					if (tableDescriptionRS != null)
					{
						try
						{
							tableDescriptionRS.MoveFirst();
						}
						catch (System.Exception e)
						{
							// ignore exception
						}
						
						while (!tableDescriptionRS.EOF)
						{
							ADODB.Field field = tableDescriptionRS.Fields["REMARKS"];
							tableDescriptions.Add(((System.Object) field.Value).ToString().Trim());
							tableDescriptionRS.MoveNext();
						}
					}
				}
				catch (System.Runtime.InteropServices.COMException err)
				{
					System.Console.Error.WriteLine(err.Message);
					throw err;
				}
				return (string[]) tableDescriptions.ToArray(typeof(string));
			}
			
		}

        /// <summary>
        /// Connection used by every query here; created lazily by AllCatalogs or populateSchema and
        /// reused once set.
        /// </summary>
        public Database conDB2_390 = null;
        /// <summary>
        /// DBID of the catalog database, found by populateSchema through getDBID; 0 means no
        /// SYSDATABASE row matched, and the DBID filters then compare against 0.
        /// </summary>
        private int dbID = 0;
        /// <summary>
        /// Connection string as passed in; populateSchema cuts it at the TBCREATOR key before the
        /// connection is created from it.
        /// </summary>
        private string connectionString = null;
        /// <summary>
        /// Creator of the catalog database from SYSDATABASE; used as the SCHEMA value of the V6
        /// SYSDATATYPES query.
        /// </summary>
        private string dbCreator = null;
        /// <summary>
        /// Value of the User ID key in the connection string; the second owner name allowed by
        /// every owner filter.
        /// </summary>
        private string userID = null;
        /// <summary>
        /// Table owner taken from the TBCREATOR key; populateSchema falls back to userID when it is
        /// empty, so after that call both owner names are set.
        /// </summary>
        private string tbCreator = null;
        //used By DB2390/390V6 DDL generation, need to filter out tables from other database
        internal string[] userTableNames = null;
		
		/// <summary>
		/// Only stores settings; no connection or query happens until populateSchema or AllCatalogs
		/// runs. The catalog name is trimmed here, so a null catName throws at once.
		/// </summary>
		public DB2390V6Schema(string connectStr, string catName, int databaseType, ErrorHandler eerHandler)
		{
			InitBlock();
			catalogName = catName.Trim();
			connectionString = connectStr;
			dbType = databaseType;
            tbCreator = "";
            this.ErrorHandler = eerHandler;
		}

        /// <summary>
        /// Same as the constructor above except that ErrorHandler is not assigned here.
        /// </summary>
        public DB2390V6Schema(string connectStr, string catName, int databaseType)
        {
            InitBlock();
            catalogName = catName.Trim();
            connectionString = connectStr;
            dbType = databaseType;
            tbCreator = "";
        }
		
        public override bool populateSchema()
        {
            // Must run before the other lookups: it connects, fixes the owner values and caches
            // the catalog recordsets they scan. It returns false when the connection is not
            // initialized, when SYSDATABASE or SYSTABLES cannot be read, or when a COMException
            // occurs; failures of the relationship, foreign key, key and check queries are only
            // logged.
            bool populate = true;
            //check the owner of the table 'TBCREATOR=name' in connectionString
            tbCreator = replaceQuote(util.parseConnectionString(connectionString, TBCREATOR));
            // IndexOf finds the exact text "TBCREATOR =" and Substring drops it and everything
            // after it, so keys placed after TBCREATOR are also removed from the string used to
            // connect. Example: "DSN=x;User ID=u;TBCREATOR =o" becomes "DSN=x;User ID=u;".
            if (tbCreator != null && !tbCreator.Equals(""))
                connectionString = connectionString.Substring(0, connectionString.IndexOf(TBCREATOR));

            try
            {
                if (conDB2_390 == null)
                    conDB2_390 = new Database(connectionString, catalogName, dbType, ErrorHandler);
                // Both the connection and its data-service consumer must be initialized; otherwise
                // nothing is cached and false is returned without logging.
                if (!conDB2_390.IsInitialized || !conDB2_390.IsInitializedDataServiceConsumer)
                {
                    //if show error dialog or write it to log window, then need to return false
                    //and just continue;
                    populate = false;
                    return populate;
                }

                // Clears the general recordsets an earlier population may have cached, so they are
                // not reused with the new connection.
                theBaseSchema.schemaRecordset = null;
                theBaseSchema.schemaColumnsRecordset = null;

                //get the userID from the connectionString, and will use this userID
                //as the default creator for all tables
                userID = replaceQuote(util.parseConnectionString(connectionString, USER_ID));
                // Holds the single catalog table name that the warning message reports when one of
                // the queries below fails.
                string[] tableNameContainer = new string[1];

                // build a recordset for use in other areas of the WD
                // create a recordset that has all the tables in the DB2 database
                if (!setDatabaseTableForDB2390V6((Recordset)conDB2_390.executeSQL
                    (@"SELECT NAME, CREATOR, STGROUP, DBID FROM SYSIBM.SYSDATABASE " + whereClauseForDatabase + ";")))
                {
                    tableNameContainer[0] = "SYSIBM.SYSDATABASE";
                    ErrorHandler.writeLogMessageWithParam(IMessageID.DatabaseMessageID_Fields.DB_REVERSE_ENG_DB_WARNING_SEL, tableNameContainer);
                    return false;
                }

                // Both lookups match the catalog name ignoring case and padding; with no match
                // dbID stays 0 and dbCreator becomes an empty string.
                dbID = getDBID(catalogName);
                dbCreator = getCreator(catalogName);

                //if tbCreator is not passed in, then only use the creator from System table,
                //otherwise, use the one passed in to retrieve the Database Information
                if ((tbCreator != null && tbCreator.Equals(""))
                    || tbCreator == null)
                    tbCreator = userID;

                // create a recordset that has all the tables inside the specified DB2 database
                if (dbType == com.rational.rose.dm.core.collaboration.bean.DatabaseProfile.IDataBaseTypeEnum_Fields.DB_V6_DB2)
                {
                    // The V6 text depends on RECompleteDB. Off, with owners o and u, it ends
                    // "WHERE (CREATOR='o' OR CREATOR='u')   AND TYPE='T'AND TABLESTATUS=' ';". On,
                    // the owner part is empty and getWhereClause drops the leading AND, giving
                    // "WHERE    TYPE='T' AND TABLESTATUS=' ';".
                    if (!setUserTableForDB2390V6((Recordset)conDB2_390.executeSQL
                        (@"SELECT NAME, TYPE, DBNAME, TSNAME, DBID, OBID, COLCOUNT, REMARKS, PARENTS, CHILDREN, KEYCOLUMNS, KEYOBID, CHECKS, TABLESTATUS FROM SYSIBM.SYSTABLES WHERE "
                            + getCreator() + "  " + getWhereClause() + ";")))
                    {
                        tableNameContainer[0] = "SYSIBM.SYSTABLES";
                        ErrorHandler.writeLogMessageWithParam(IMessageID.DatabaseMessageID_Fields.DB_REVERSE_ENG_DB_WARNING_SEL, tableNameContainer);
                        return false;
                    }
                }
                else //DB2390/390
                {
                    // The non-V6 branch always filters on both owners whatever RECompleteDB says,
                    // and tests the STATUS column instead of TABLESTATUS.
                    if (!setUserTableForDB2390V6((Recordset)conDB2_390.executeSQL
                        (@"SELECT NAME, TYPE, DBNAME, TSNAME, DBID, OBID, COLCOUNT, REMARKS, PARENTS, CHILDREN, KEYCOLUMNS, KEYOBID, CHECKS, STATUS FROM SYSIBM.SYSTABLES WHERE (CREATOR='"
                            + tbCreator + @"' OR CREATOR='" + userID + @"') AND TYPE='T'AND STATUS<>'I';")))
                    {
                        tableNameContainer[0] = "SYSIBM.SYSTABLES";
                        ErrorHandler.writeLogMessageWithParam(IMessageID.DatabaseMessageID_Fields.DB_REVERSE_ENG_DB_WARNING_SEL, tableNameContainer);
                        return false;
                    }
                }

                // create a recordset that has all the relationship info that is inside the
                // specified DB
                if (!setRelationshipTableForDB2390V6((Recordset)conDB2_390.executeSQL
                    (@"SELECT CREATOR, TBNAME, RELNAME, REFTBNAME, COLCOUNT, DELETERULE, RELOBID1, RELOBID2, IXNAME FROM SYSIBM.SYSRELS "
                        + getWHERE() + " " + getCreator() + "   Order by TBNAME;")))
                {
                    tableNameContainer[0] = "SYSIBM.SYSRELS";
                    ErrorHandler.writeLogMessageWithParam(IMessageID.DatabaseMessageID_Fields.DB_REVERSE_ENG_DB_WARNING_SEL, tableNameContainer);
                }

                // create a recordset that has foreign key info
                if (!setForeignKeyTableForDB2390V6((Recordset)conDB2_390.executeSQL
                    (@"SELECT CREATOR, TBNAME, RELNAME, COLNAME, COLNO, COLSEQ FROM SYSIBM.SYSFOREIGNKEYS "
                        + getWHERE() + " " + getCreator() + "   Order by TBNAME;")))
                {
                    tableNameContainer[0] = "SYSIBM.SYSFOREIGNKEYS";
                    ErrorHandler.writeLogMessageWithParam(IMessageID.DatabaseMessageID_Fields.DB_REVERSE_ENG_DB_WARNING_SEL, tableNameContainer);
                }

                // create a recordset that has the key info inside SysKeys
                if (!setSysKeysForDB2390V6((Recordset)conDB2_390.executeSQL
                    (@"SELECT IXNAME, IXCREATOR, COLNAME, COLNO, COLSEQ, ORDERING FROM SYSIBM.SYSKEYS "
                        + getWHERE() + " " + getIXCreator() + " ;")))
                {
                    tableNameContainer[0] = "SYSIBM.SYSKEYS";
                    ErrorHandler.writeLogMessageWithParam(IMessageID.DatabaseMessageID_Fields.DB_REVERSE_ENG_DB_WARNING_SEL, tableNameContainer);
                }

                // create a recordset that has the Checks Constraint stuff in it
                if (!setSysChecksTableForDB2390V6((Recordset)conDB2_390.executeSQL
                    (@"SELECT TBOWNER, CREATOR, DBID, TBNAME, CHECKNAME, CHECKCONDITION FROM SYSIBM.SYSCHECKS WHERE "
                        + getTBOWNER() + " " + getDBIDClause() + dbID + " Order by TBNAME;")))
                {
                    tableNameContainer[0] = "SYSIBM.SYSCHECKS";
                    ErrorHandler.writeLogMessageWithParam(IMessageID.DatabaseMessageID_Fields.DB_REVERSE_ENG_DB_WARNING_SEL, tableNameContainer);
                }

                // Set the Trigger in DB2390V6
                if (dbType == com.rational.rose.dm.core.collaboration.bean.DatabaseProfile.IDataBaseTypeEnum_Fields.DB_V6_DB2)
                {
                    // create a recordset for SysTriggers Table
                    setUserTriggersTableForDB2390V6((Recordset)conDB2_390.executeSQL
                        (@"SELECT NAME, TBNAME, TEXT, REMARKS FROM SYSIBM.SYSTRIGGERS WHERE "
                            + getTBOWNER() + " " + getDBIDClause() + dbID + " ORDER BY TBNAME"));

                    // create a recordset that has the user defined routines for the specified database
                    setSysRoutinesTable((Recordset) conDB2_390.executeSQL
                        ("SELECT * FROM SYSIBM.SYSROUTINES WHERE " +
                            getOWNER() + " " + getSchemaClause() + " '" + replaceQuote(catalogName) + "'"));

                    // create a recordset that has the user defined data type stuff
                    setSysDistinctDataTypeTable((Recordset) conDB2_390.executeSQL
                        ("SELECT * FROM SYSIBM.SYSDATATYPES WHERE " +
                            getOWNER() + " " + getSchemaClause() + " '" + replaceQuote(dbCreator) + "'"));
                }
            }
            catch (System.Runtime.InteropServices.COMException err)
            {
                // Any COM failure during population is logged through ErrorHandler rather than
                // rethrown, and the method reports false.
                ErrorHandler.writeLogMessage(err.Message);
                populate = false;
            }
            return populate;
        }
		
		public override void  preProcessing()
		{
			try
			{
				// Builds theRelationshipInformation once from the cached SYSRELS rows;
				// preProcessingDone makes later calls return at once, so this must follow a
				// successful populateSchema. Only relationships whose child table is in the user
				// table list are kept.
				if (preProcessingDone)
					return;
				Recordset rs = null;
				
				// get the RelationshipTable
				rs = getRelationshipTableForDB2390V6();
				// With no relationship rows the relationship map is left empty, so the
				// relationship queries return empty results.
				if (rs == null || rs.EOF || rs.RecordCount == 0)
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
					// ignore the exception
				}

                // extract all the data out of the recordset and compose a Relationship information object
                // (included in the application)
				int colCount;
				while (!rs.EOF)
				{
					// REFTBNAME is the referenced parent table and TBNAME the referencing child;
					// only the child is checked against the subject database.
					string primaryTableName = ((System.Object) rs.Fields["REFTBNAME"].Value).ToString().Trim();
					string foreignTableName = ((System.Object) rs.Fields["TBNAME"].Value).ToString().Trim();
					if (isTableInSubjectDatabase(foreignTableName))
					{
						string relationName = ((System.Object) rs.Fields["RELNAME"].Value).ToString().Trim();
						
						//find primary key columns
						string[] primaryKeyColumnList = null;
						// Foreign key columns are the cached SYSFOREIGNKEYS rows with this RELNAME
						// and this child table.
						string[] foreignKeyColumnList = findForeignKeyColumns(relationName, foreignTableName);
						
						// A non-blank IXNAME names the parent key index directly, so its SYSKEYS
						// columns are used; otherwise the parent's primary index is looked up, and
						// when it has none, the parent's SYSCOLUMNS KEYSEQ=1 columns.
						string index = ((System.Object) rs.Fields["IXNAME"].Value).ToString().Trim();
						if (!index.Equals(""))
							primaryKeyColumnList = findPKeyColumnsFromSysKeysTable(index);
						else
						{
							//find primary key index name
							primaryKeyColumnList = findPKeyColumnsFromSysIndexesTable(primaryTableName);
							if (primaryKeyColumnList == null)
								primaryKeyColumnList = findPKColumns(primaryTableName);
						}
						
						// A relationship whose parent key columns cannot be resolved (none found) is
						// skipped entirely and the cursor advanced here, because the continue
						// bypasses the MoveNext at the end of the loop.
						if (primaryKeyColumnList == null || primaryKeyColumnList.Length == 0)
						{
							rs.MoveNext();
							continue;
						}
						
						// Every relationship built here is created as not deferrable.
						int fk_deferrability = Relationship.IDeffermentEnum_Fields.NOT_DEFERRABLE_IMMEDIATE;
						
						// The raw DELETERULE text is handed to findRule, and its int result is
						// stored on the relationship.
						int deleteRule = findRule(((System.Object) rs.Fields["DELETERULE"].Value).ToString());
						// COLCOUNT is parsed as a 16-bit value and must equal the number of
						// SYSFOREIGNKEYS columns found, or an OpenSchemaException ends
						// preprocessing.
						colCount = System.Int16.Parse(((System.Object) rs.Fields["COLCOUNT"].Value).ToString());
						
						//sanity check
						if (colCount != foreignKeyColumnList.Length)
							throw new OpenSchemaException("[preProcessing] Datbase error, column count mismatch between SYSRELS and SYSFOREIGNKEYS table");
						
						// The first pass creates the Relationship with the first key pair and
						// later passes append. Example: COLCOUNT 2, foreign columns [A,B], parent
						// columns [X,Y] give one relationship with keys X,Y and foreign keys A,B.
						// Parent columns missing past the end are skipped by the length check, and
						// a RELNAME already stored from another row gets its columns appended.
						for (int i = 0; i < colCount; i++)
						{
							Relationship theRel = null;
							
							if (theRelationshipInformation.ContainsKey(relationName))
							{
								theRel = (Relationship) theRelationshipInformation[relationName];
								if (i < primaryKeyColumnList.Length)
									theRel.vPrimaryKeys.Add(primaryKeyColumnList[i]);
								if (i < foreignKeyColumnList.Length)
									theRel.vForeignKeys.Add(foreignKeyColumnList[i]);
							}
							else
								SupportClass.PutElement(theRelationshipInformation, relationName, new Relationship(relationName, primaryTableName, foreignTableName, primaryKeyColumnList[i], foreignKeyColumnList[i], fk_deferrability, deleteRule));
						}
					}
					
					rs.MoveNext();
				}
				
				//clean-up - get rid of invalid relationship
				System.Collections.IEnumerator allRs = theRelationshipInformation.Values.GetEnumerator();
				while (allRs.MoveNext())
				{
					Relationship aRs = (Relationship) allRs.Current;
					if (aRs.theForeignTable == null || aRs.thePrimaryTable == null || aRs.vPrimaryKeys.Count == 0 || aRs.vForeignKeys.Count == 0)
						SupportClass.HashtableRemove(theRelationshipInformation, aRs.theRelationshipName);
				}
				
				cleanupRelationships();
				preProcessingDone = true;
			}
			catch (System.Runtime.InteropServices.COMException err)
			{
				System.Console.Error.WriteLine(err.Message);
				throw err;
			}
		}
		
		
		
		#region SELECT  Queries

        // selects the primary key column from the SysColumn table in DB2
		private string[] findPKColumns(string tableName)
		{
			// Runs its own SYSCOLUMNS query on each call; KEYSEQ=1 keeps only the column in the
			// first key position. Returns null when the query gives no recordset, otherwise a
			// possibly empty array of trimmed names.
			string[] theElts = null;
			Recordset auxilliaryRecordSet = null;
			
			try
			{
				// With RECompleteDB on there is no owner filter, so same-named tables of other
				// creators also add rows.
				if (RECompleteDB())
					auxilliaryRecordSet = (Recordset) this.conDB2_390.executeSQL(@"Select NAME from SYSIBM.SYSCOLUMNS where TBNAME='" + replaceQuote(tableName) + "' AND KEYSEQ=1");
				else
					auxilliaryRecordSet = (Recordset) this.conDB2_390.executeSQL(@"Select NAME from SYSIBM.SYSCOLUMNS where (TBCREATOR='" + tbCreator + @"' OR TBCREATOR='" + userID + @"') AND TBNAME='" + replaceQuote(tableName) + "' AND KEYSEQ=1");
				
				ArrayList optionList = new ArrayList(10);
				
				if (auxilliaryRecordSet == null)
					return theElts;
				
				try
				{
					auxilliaryRecordSet.MoveFirst();
				}
				catch (System.Exception e)
				{
					// ignores
				}
				
				while (!auxilliaryRecordSet.EOF)
				{
					optionList.Add(((System.Object) auxilliaryRecordSet.Fields["NAME"].Value).ToString().Trim());
					auxilliaryRecordSet.MoveNext();
				}
				
				theElts = (string[]) optionList.ToArray(typeof(string));
				// Closed here because this recordset belongs to this call, unlike the cached ones,
				// which stay open for reuse by other methods.
				if (auxilliaryRecordSet != null)
					auxilliaryRecordSet.Close();
			}
			catch (System.Runtime.InteropServices.COMException err)
			{
				if (auxilliaryRecordSet != null)
					auxilliaryRecordSet.Close();
				System.Console.Error.WriteLine(err.Message);
				throw err;
			}
			
			return theElts;
		}

        // determines if a user is the owner of the table
		private bool isTableInSubjectDatabase(string tableName)
		{
			// Exact, case-sensitive match against the trimmed SYSTABLES names. The list is
			// captured on first use in userTableNames, so later changes to the cached SYSTABLES
			// recordset are not seen. Example: "ORDERS" matches, "orders" or "ORDERS " does not.
			bool isStorageSpace = false;
			
			if (userTableNames == null)
				userTableNames = UserTableNames;
			
			for (int i = 0; i < userTableNames.Length; i++)
			{
				if (tableName.Equals(userTableNames[i]))
				{
					isStorageSpace = true;
					break;
				}
			}
			
			return isStorageSpace;
		}

        // find the foreign key column name from the SYSForeignKeys table
		private string[] findForeignKeyColumns(string relName, string foreignTableName)
		{
			// Full scan of the cached SYSFOREIGNKEYS rows: the trimmed table name must equal
			// foreignTableName and be a subject table, and RELNAME is compared ignoring case.
			// Column names are kept untrimmed. Returns null only when no recordset is cached; no
			// match gives an empty array.
			Recordset rs = getForeignKeyTableForDB2390V6();
			string[] theElts = null;
			ArrayList temp = new ArrayList(10);
			
			try
			{
				if (rs == null)
					return theElts;
				
				try
				{
					rs.MoveFirst();
				}
				catch (System.Exception e)
				{
					// ignore
				}
				
				while (!rs.EOF)
				{
					ADODB.Field field1 = rs.Fields["TBNAME"];
					if (((System.Object) field1.Value).ToString().Trim().Equals(foreignTableName) && isTableInSubjectDatabase(((System.Object) field1.Value).ToString().Trim()))
					{
						field1 = rs.Fields["RELNAME"];
						if (((System.Object) field1.Value).ToString().Trim().ToUpper().Equals(relName.ToUpper()))
							temp.Add(((System.Object) rs.Fields["COLNAME"].Value).ToString());
					}
					
					rs.MoveNext();
				}
				
				theElts = (string[]) temp.ToArray(typeof(string));
			}
			catch (System.Runtime.InteropServices.COMException err)
			{
				System.Console.Error.WriteLine(err.Message);
				throw err;
			}
			
			
			return theElts;
		}

        // find the index name from the SYSKeys table for primary keys
		private string[] findPKeyColumnsFromSysKeysTable(string indexName)
		{
			// Collects the untrimmed COLNAME of every cached SYSKEYS row whose IXNAME equals
			// indexName ignoring case and padding; null only when no SYSKEYS recordset is cached.
			Recordset rs = getSysKeysForDB2390V6();
			string[] indexColumn = null;
			ArrayList temp = new ArrayList(10);

			try
			{
				if (rs == null)
					return indexColumn;
				
				try
				{
					rs.MoveFirst();
				}
				catch (System.Exception e)
				{
					//ignore
				}
				
				while (!rs.EOF)
				{
					// fix case sensitive problem
					ADODB.Field field1 = rs.Fields["IXNAME"];
					if (((System.Object) field1.Value).ToString().Trim().ToUpper().Equals(indexName.ToUpper()))
						temp.Add(((System.Object) rs.Fields["COLNAME"].Value).ToString());
					rs.MoveNext();
				}
				indexColumn = (string[]) temp.ToArray(typeof(string));
			}
			catch (System.Runtime.InteropServices.COMException err)
			{
				System.Console.Error.WriteLine(err.Message);
				throw err;
			}

			return indexColumn;
		}

        // find the index name from the SYSIndexes table for primary keys
		private string[] findPKeyColumnsFromSysIndexesTable(string tableName)
		{
			// Queries SYSINDEXES for the table within dbID and takes the first index with
			// UNIQUERULE 'P', passing its trimmed name to the SYSKEYS lookup. Null when there is
			// no such index, which makes preProcessing fall back to findPKColumns; a primary index
			// with no SYSKEYS rows gives an empty array, and that relationship is skipped.
			string[] theElts = null;
			Recordset auxilliaryRecordSet = null;
			
			try
			{
				if (RECompleteDB())
					auxilliaryRecordSet = (Recordset) this.conDB2_390.executeSQL(@"SELECT NAME, CREATOR, TBNAME, TBCREATOR, UNIQUERULE, COLCOUNT, CLUSTERING, DBID, DBNAME FROM SYSIBM.SYSINDEXES WHERE  DBID=" + dbID + " AND TBNAME='" + replaceQuote(tableName) + "' Order by TBNAME;");
				else
					auxilliaryRecordSet = (Recordset) this.conDB2_390.executeSQL(@"SELECT NAME, CREATOR, TBNAME, TBCREATOR, UNIQUERULE, COLCOUNT, CLUSTERING, DBID, DBNAME FROM SYSIBM.SYSINDEXES WHERE (CREATOR='" + tbCreator + @"' OR CREATOR='" + userID + @"') AND DBID=" + dbID + " AND TBNAME='" + replaceQuote(tableName) + "' Order by TBNAME;");
				
				if (auxilliaryRecordSet == null)
					return theElts;
				
				try
				{
					auxilliaryRecordSet.MoveFirst();
				}
				catch (System.Exception e)
				{
					// ignore
				}
				
				while (!auxilliaryRecordSet.EOF)
				{
					if (((System.Object) auxilliaryRecordSet.Fields["UNIQUERULE"].Value).ToString().ToUpper().Equals("P"))
					{
						string indexName = ((System.Object) auxilliaryRecordSet.Fields["NAME"].Value).ToString().Trim();
						theElts = findPKeyColumnsFromSysKeysTable(indexName);
						break;
					}
					auxilliaryRecordSet.MoveNext();
				}
                if (auxilliaryRecordSet != null)
                {
                    auxilliaryRecordSet.Close();
                }
			}
			catch (System.Runtime.InteropServices.COMException err)
			{
                if (auxilliaryRecordSet != null)
                {
                    auxilliaryRecordSet.Close();
                }
				System.Console.Error.WriteLine(err.Message);
				throw err;
			}
			
			return theElts;
		}

        /// <summary> given a particular database name, find all the user tables contaned in this
        /// database recordset;
        /// </summary>
		protected internal virtual int getDBID(string databaseName)
		{
			// Scans the cached SYSDATABASE rows for the first NAME equal to databaseName ignoring
			// case and padding, and parses its DBID; 0 when nothing matches or nothing is cached.
			// Example: "mydb" matches a row "MYDB    " with DBID 260 and returns 260.
			Recordset dbRS = null;
			int id = 0;
			
			try
			{
				dbRS = getDatabaseTableForDB2390V6();
				if (dbRS != null)
				{
					try
					{
						dbRS.MoveFirst();
					}
					catch (System.Exception e)
					{
						// ignore
					}
					
					while (!dbRS.EOF)
					{
						// fix case sensitive problem
						ADODB.Field field1 = dbRS.Fields["NAME"];
						if (((System.Object) field1.Value).ToString().Trim().ToUpper().Equals(databaseName.ToUpper()))
						{
							id = System.Int32.Parse(((System.Object) dbRS.Fields["DBID"].Value).ToString());
							break;
						}
						dbRS.MoveNext();
					}
				}
			}
			catch (System.Runtime.InteropServices.COMException err)
			{
				System.Console.Error.WriteLine(err.Message);
				throw err;
			}
			
			return id;
		}
		
		protected internal virtual string getCreator(string databaseName)
		{
			Recordset dbRS = null;
			// Same search as getDBID, but returns the trimmed CREATOR of the matching row, or an
			// empty string when no row matches.
			string creator = "";
			
			try
			{
				dbRS = getDatabaseTableForDB2390V6();
				if (dbRS != null)
				{
					try
					{
						dbRS.MoveFirst();
					}
					catch (System.Exception e)
					{
						//ignore
					}
					
					while (!dbRS.EOF)
					{
						// fix case sensitive problem
						ADODB.Field field1 = dbRS.Fields["NAME"];
						if (((System.Object) field1.Value).ToString().Trim().ToUpper().Equals(databaseName.ToUpper()))
						{
							creator = ((System.Object) dbRS.Fields["CREATOR"].Value).ToString().Trim();
							break;
						}
						dbRS.MoveNext();
					}
				}
			}
			catch (System.Runtime.InteropServices.COMException err)
			{
				System.Console.Error.WriteLine(err.Message);
				throw err;
			}
			
			return creator;
		}
		#endregion
		
		
		#region GET and SET DB2 user table
		//----------- GET AND SET DB2 user tables in Recordset format
		protected internal virtual bool setDatabaseTableForDB2390V6(Recordset rs)
		{
			// Each setter keeps the previous cached recordset when given null and reports false,
			// which populateSchema uses to decide whether to log a warning or stop.
			if (rs == null)
				return false;
			theBaseSchema.databaseTableForDB2390V6 = rs;
			return true;
		}
		protected internal virtual Recordset getDatabaseTableForDB2390V6()
		{
			// Each getter returns whatever was cached last, which may be null before
			// populateSchema or after its query failed.
			return theBaseSchema.databaseTableForDB2390V6;
		}
		
		protected internal virtual bool setUserTableForDB2390V6(Recordset rs)
		{
			if (rs == null)
				return false;
			theBaseSchema.userTableForDB2390V6 = rs;
			return true;
		}
		protected internal virtual Recordset getUserTableForDB2390V6()
		{
			return theBaseSchema.userTableForDB2390V6;
		}
		
		protected internal virtual bool setRelationshipTableForDB2390V6(Recordset rs)
		{
			if (rs == null)
				return false;
			theBaseSchema.relationshipTableForDB2390V6 = rs;
			return true;
		}
		protected internal virtual Recordset getRelationshipTableForDB2390V6()
		{
			return theBaseSchema.relationshipTableForDB2390V6;
		}
		
		protected internal virtual bool setForeignKeyTableForDB2390V6(Recordset rs)
		{
			if (rs == null)
				return false;
			theBaseSchema.foreignKeyTableForDB2390V6 = rs;
			return true;
		}
		protected internal virtual Recordset getForeignKeyTableForDB2390V6()
		{
			return theBaseSchema.foreignKeyTableForDB2390V6;
		}
		
		protected internal virtual bool setSysKeysForDB2390V6(Recordset rs)
		{
			if (rs == null)
				return false;
			theBaseSchema.sysKeysForDB2390V6 = rs;
			return true;
		}
		
		protected internal virtual Recordset getSysKeysForDB2390V6()
		{
			return theBaseSchema.sysKeysForDB2390V6;
		}
		
		protected internal virtual bool setSysChecksTableForDB2390V6(Recordset rs)
		{
			if (rs == null)
				return false;
			theBaseSchema.sysChecksTable = rs;
			return true;
		}
		
		protected internal virtual Recordset getSysChecksTableForDB2390V6()
		{
			return theBaseSchema.sysChecksTable;
		}
		
		protected internal virtual bool setUserTriggersTableForDB2390V6(Recordset rs)
		{
			if (rs == null)
				return false;
			theBaseSchema.userTriggersTableForDB2390V6 = rs;
			return true;
		}
		
		protected internal virtual Recordset getUserTriggersTableForDB2390V6()
		{
			return theBaseSchema.userTriggersTableForDB2390V6;
		}
		
		protected internal virtual bool setSysRoutinesTable(Recordset rs)
		{
			if (rs == null)
				return false;
			theBaseSchema.sysRoutinesTable = rs;
			// Besides caching the recordset, marks the schema as having stored procedures;
			// processStoredProcedure checks existsStoredProcedure before reading this recordset.
			theBaseSchema.HasStoredProcedure = true;
			return true;
		}
		
		protected internal virtual Recordset getSysRoutinesTable()
		{
			return theBaseSchema.sysRoutinesTable;
		}
		protected internal virtual bool setSysDistinctDataTypeTable(Recordset rs)
		{
			if (rs == null)
				return false;
			theBaseSchema.sysDistinctDataTypeTable = rs;
			return true;
		}
		
		protected internal virtual Recordset getSysDistinctDataTypeTable()
		{
			return theBaseSchema.sysDistinctDataTypeTable;
		}
		
		//------------ END GET AND SET user tables in Recordset format
		#endregion
		
		
		
		public virtual int[] getTableTypes(int numOfTables)
		{
			// Maps each cached SYSTABLES row's TYPE to 0 for "T", 1 for "V" and 0 for anything
			// else, in recordset order. numOfTables must be at least the row count, since the
			// array is sized from it. Both SYSTABLES queries in populateSchema select only
			// TYPE='T', so every entry is 0. Returns null when nothing is cached.
			Recordset temp = getUserTableForDB2390V6();
			if (temp != null)
			{
				int[] typeInt = new int[numOfTables];
				int oCount = 0;
				try
				{
					try
					{
						temp.MoveFirst();
					}
					catch (System.Exception e)
					{
						// ignore
					}
					
					while (!temp.EOF)
					{
						int mtrType = 0;
						ADODB.Field field = temp.Fields["TYPE"];
						string aux = ((System.Object) field.Value).ToString();
						
						if (aux.Equals("T"))
							mtrType = 0;
						else if (aux.Equals("V"))
							mtrType = 1;
						
						typeInt[oCount] = mtrType;
						oCount++;
						temp.MoveNext();
					}
					return typeInt;
				}
				catch (System.Runtime.InteropServices.COMException err)
				{
					System.Console.Error.WriteLine(err.Message);
					throw err;
				}
			}
			else
				return null;
		}

        /// <summary> These queries are for 
        /// 1) table column names (using SYSIBM.SYSCOLUMN)
        /// 2) table column attribute description (using SYSIBM.SYSCOLUMN)
        /// 3) table column datatype description (such as NUMBER, CHARACTER etc. all
        /// the datatypes are extracted from SysColumns, SysTables, and SysDistinctTypes)
        /// </summary>
        /// <param name="tableName">real name from a database.
        /// </param>
		public override string[] getColumnNames(string tableName)
		{
			// Names come from a fresh SYSCOLUMNS query and are kept untrimmed. The V6 text keeps
			// only rows with a blank COLSTATUS and drops the owner filter when RECompleteDB is on;
			// the other branch always filters by both owners. Every variant excludes COLNO 0. A
			// null recordset logs a warning and gives an empty array.
			ArrayList columnNames = new ArrayList(10);
			string[] tableNameContainer = new string[1];
			int oCount = 0;
			Recordset auxilliaryRecordSet = null;
			
			try
			{
				// 1st query of 3 queries.
				if (dbType == com.rational.rose.dm.core.collaboration.bean.DatabaseProfile.IDataBaseTypeEnum_Fields.DB_V6_DB2)
				{
					if (RECompleteDB())
						auxilliaryRecordSet = (Recordset) this.conDB2_390.executeSQL(@"SELECT NAME, TBNAME, COLNO, COLTYPE, LENGTH, SCALE, NULLS, REMARKS, DEFAULT, KEYSEQ, FOREIGNKEY, DEFAULTVALUE, COLSTATUS, LENGTH2, TYPENAME FROM SYSIBM.SYSCOLUMNS WHERE TBNAME='" + replaceQuote(tableName) + "' AND COLSTATUS=' ' AND COLNO <> 0;");
					else
						auxilliaryRecordSet = (Recordset) this.conDB2_390.executeSQL(@"SELECT NAME, TBNAME, COLNO, COLTYPE, LENGTH, SCALE, NULLS, REMARKS, DEFAULT, KEYSEQ, FOREIGNKEY, DEFAULTVALUE, COLSTATUS, LENGTH2, TYPENAME FROM SYSIBM.SYSCOLUMNS WHERE (TBCREATOR='" + tbCreator + @"' OR TBCREATOR='" + userID + @"') AND TBNAME='" + replaceQuote(tableName) + "' AND COLSTATUS=' ' AND COLNO <> 0;");
				}
				else
				{
					auxilliaryRecordSet = (Recordset) this.conDB2_390.executeSQL
						(@"SELECT NAME, TBNAME, COLNO, COLTYPE, LENGTH, SCALE, NULLS, REMARKS, DEFAULT, KEYSEQ, FOREIGNKEY, DEFAULTVALUE FROM SYSIBM.SYSCOLUMNS WHERE (TBCREATOR='" + tbCreator + @"' OR TBCREATOR='" + userID + @"') AND TBNAME='" + replaceQuote(tableName) + "' AND COLNO <> 0;");
				}
				
				if (auxilliaryRecordSet != null)
				{
					try
					{
						auxilliaryRecordSet.MoveFirst();
					}
					catch (System.Exception e)
					{
						//ignore
					}
					
					while (!auxilliaryRecordSet.EOF)
					{
						ADODB.Field field = auxilliaryRecordSet.Fields["NAME"];
						columnNames.Add(((System.Object) field.Value).ToString());
						//into the array
						oCount++;
						auxilliaryRecordSet.MoveNext();
					}
					if (auxilliaryRecordSet != null)
						auxilliaryRecordSet.Close();
				}
				else
				{
					tableNameContainer[0] = "SYSIBM.SYSCOLUMNS";
					ErrorHandler.writeLogMessageWithParam(IMessageID.DatabaseMessageID_Fields.DB_REVERSE_ENG_DB_WARNING_SEL, tableNameContainer);
				}
			}
			catch (System.Runtime.InteropServices.COMException err)
			{
				if (auxilliaryRecordSet != null)
					auxilliaryRecordSet.Close();
				System.Console.Error.WriteLine(err.Message);
				throw err;
			}
			
			return (string[]) columnNames.ToArray(typeof(string));
		}
		public virtual ArrayList getColumnDefaultValueAndTypeStringAndCommentAndDomainName(string tableName)
		{
			// Returns a list of four string arrays with one entry per column row, in this order:
			// default values, type strings, comments and domain names, all indexed alike.
			ArrayList columnDefaults = new ArrayList(10);
			ArrayList columnTypes = new ArrayList(10);
			ArrayList columnTypeComments = new ArrayList(10);
			ArrayList columnDomainNames = new ArrayList(10);
			
			string[] tableNameContainer = new string[1];
			int oCount = 0;
			Recordset auxilliaryRecordSet = null;
			
			try
			{
				if (dbType == com.rational.rose.dm.core.collaboration.bean.DatabaseProfile.IDataBaseTypeEnum_Fields.DB_V6_DB2)
				{
					if (RECompleteDB())
						auxilliaryRecordSet = (Recordset) this.conDB2_390.executeSQL(@"SELECT NAME, TBNAME, COLNO, COLTYPE, LENGTH, SCALE, NULLS, REMARKS, DEFAULT, KEYSEQ, FOREIGNKEY, DEFAULTVALUE, COLSTATUS, LENGTH2, TYPENAME FROM SYSIBM.SYSCOLUMNS WHERE TBNAME='" + replaceQuote(tableName) + "' AND COLSTATUS=' ' AND COLNO <> 0;");
					else
						auxilliaryRecordSet = (Recordset) this.conDB2_390.executeSQL(@"SELECT NAME, TBNAME, COLNO, COLTYPE, LENGTH, SCALE, NULLS, REMARKS, DEFAULT, KEYSEQ, FOREIGNKEY, DEFAULTVALUE, COLSTATUS, LENGTH2, TYPENAME FROM SYSIBM.SYSCOLUMNS WHERE (TBCREATOR='" + tbCreator + @"' OR TBCREATOR='" + userID + @"') AND TBNAME='" + replaceQuote(tableName) + "' AND COLSTATUS=' ' AND COLNO <> 0;");
				}
				else
				{
					auxilliaryRecordSet = (Recordset) this.conDB2_390.executeSQL
						(@"SELECT NAME, TBNAME, COLNO, COLTYPE, LENGTH, SCALE, NULLS, REMARKS, DEFAULT, KEYSEQ, FOREIGNKEY, DEFAULTVALUE FROM SYSIBM.SYSCOLUMNS WHERE (TBCREATOR='" + tbCreator + @"' OR TBCREATOR='" + userID + @"') AND TBNAME='" + replaceQuote(tableName) + "' AND COLNO <> 0;");
				}
				
				if (auxilliaryRecordSet != null)
				{
					ADODB.Field field;
					string childType;
					try
					{
						auxilliaryRecordSet.MoveFirst();
					}
					catch (System.Exception e)
					{
						// ignore exceptions
					}
					
					while (!auxilliaryRecordSet.EOF)
					{
						// get defaults
						field = auxilliaryRecordSet.Fields["DEFAULT"];
						// DEFAULT "N" in any case means no default and stores null; any other flag
						// stores the DEFAULTVALUE text.
						if (((System.Object) field.Value).ToString().ToUpper().Equals("N"))
							columnDefaults.Add(null);
						else
							columnDefaults.Add(((System.Object) auxilliaryRecordSet.Fields["DEFAULTVALUE"].Value).ToString());
						
						// get column type
						field = auxilliaryRecordSet.Fields["COLTYPE"];
						childType = "";
						// Catalog abbreviations are spelled out: CHAR becomes CHARACTER, LONGVAR
						// LONG VARCHAR, LONGVARG LONG VARGRAPHIC, VARG VARGRAPHIC. A DISTINCT
						// column is replaced by its source type looked up by TYPENAME, and the
						// TYPENAME also becomes its domain name; other types pass through trimmed
						// with an empty domain name.
						if (((System.Object) field.Value).ToString().Trim().Equals("CHAR"))
							columnTypes.Add("CHARACTER");
						else if (((System.Object) field.Value).ToString().Trim().Equals("LONGVAR"))
							columnTypes.Add("LONG VARCHAR");
						else if (((System.Object) field.Value).ToString().Trim().Equals("LONGVARG"))
							columnTypes.Add("LONG VARGRAPHIC");
						else if (((System.Object) field.Value).ToString().Trim().Equals("VARG"))
							columnTypes.Add("VARGRAPHIC");
						else if (((System.Object) field.Value).ToString().Trim().Equals("DISTINCT"))
						{
							childType = ((System.Object) auxilliaryRecordSet.Fields["TYPENAME"].Value).ToString().Trim();
							string aux1 = findDistinctDataTypeString(childType);
							columnTypes.Add(aux1);
						}
						else
							columnTypes.Add(((System.Object) field.Value).ToString().Trim());
						
						//get column type domain name - Except Distinct, all are empty strings
						columnDomainNames.Add(childType);
						
						//Get Column comments
						field = auxilliaryRecordSet.Fields["REMARKS"];
						// Empty REMARKS stay empty and others are trimmed, so the comments array
						// gets exactly one entry per column.
						if (!((System.Object) field.Value).ToString().Equals(""))
							columnTypeComments.Add(((System.Object) field.Value).ToString().Trim());
						else
							columnTypeComments.Add("");
						//into the array
						oCount++;
						auxilliaryRecordSet.MoveNext();
					}
					if (auxilliaryRecordSet != null)
						auxilliaryRecordSet.Close();
				}
				else
				{
					tableNameContainer[0] = "SYSIBM.SYSCOLUMNS";
					ErrorHandler.writeLogMessageWithParam(IMessageID.DatabaseMessageID_Fields.DB_REVERSE_ENG_DB_WARNING_SEL, tableNameContainer);
				}
			}
			catch (System.Runtime.InteropServices.COMException err)
			{
				if (auxilliaryRecordSet != null)
					auxilliaryRecordSet.Close();
				System.Console.Error.WriteLine(err.Message);
				throw err;
			}
			
			ArrayList returns = new ArrayList();
			returns.Add((string[]) columnDefaults.ToArray(typeof(string)));
			returns.Add((string[]) columnTypes.ToArray(typeof(string)));
			returns.Add((string[]) columnTypeComments.ToArray(typeof(string)));
			returns.Add((string[]) columnDomainNames.ToArray(typeof(string)));
			return returns;
		}
		public virtual int[] getRowIDColumn(string tableName)
		{
			// Returns one int per column row: 1 where the DEFAULT flag is "D" in any case and 0
			// otherwise; the V6 queries here add Order by TBNAME.
			ArrayList columnDefaults = new ArrayList(10);
			string[] tableNameContainer = new string[1];
			int oCount = 0;
			Recordset auxilliaryRecordSet = null;
			
			try
			{
				if (dbType == com.rational.rose.dm.core.collaboration.bean.DatabaseProfile.IDataBaseTypeEnum_Fields.DB_V6_DB2)
				{
					if (RECompleteDB())
						auxilliaryRecordSet = (Recordset) this.conDB2_390.executeSQL(@"SELECT NAME, TBNAME, COLNO, COLTYPE, LENGTH, SCALE, NULLS, REMARKS, DEFAULT, KEYSEQ, FOREIGNKEY, DEFAULTVALUE, COLSTATUS, LENGTH2, TYPENAME FROM SYSIBM.SYSCOLUMNS WHERE TBNAME='" + replaceQuote(tableName) + "' AND COLSTATUS=' ' AND COLNO <> 0 Order by TBNAME;");
					else
						auxilliaryRecordSet = (Recordset) this.conDB2_390.executeSQL(@"SELECT NAME, TBNAME, COLNO, COLTYPE, LENGTH, SCALE, NULLS, REMARKS, DEFAULT, KEYSEQ, FOREIGNKEY, DEFAULTVALUE, COLSTATUS, LENGTH2, TYPENAME FROM SYSIBM.SYSCOLUMNS WHERE (TBCREATOR='" + tbCreator + @"' OR TBCREATOR='" + userID + @"') AND TBNAME='" + replaceQuote(tableName) + "' AND COLSTATUS=' ' AND COLNO <> 0 Order by TBNAME;");
				}
				else
				{
					auxilliaryRecordSet = (Recordset) this.conDB2_390.executeSQL
						(@"SELECT NAME, TBNAME, COLNO, COLTYPE, LENGTH, SCALE, NULLS, REMARKS, DEFAULT, KEYSEQ, FOREIGNKEY, DEFAULTVALUE FROM SYSIBM.SYSCOLUMNS WHERE (TBCREATOR='" + tbCreator + @"' OR TBCREATOR='" + userID + @"') AND TBNAME='" + replaceQuote(tableName) + "' AND COLNO <> 0;");
				}
				
				if (auxilliaryRecordSet != null)
				{
					ADODB.Field field;
					try
					{
						auxilliaryRecordSet.MoveFirst();
					}
					catch (System.Exception e)
					{
						// ignore
					}
					
					while (!auxilliaryRecordSet.EOF)
					{
						field = auxilliaryRecordSet.Fields["DEFAULT"];
						if (((System.Object) field.Value).ToString().ToUpper().Equals("D"))
							columnDefaults.Add(1);
						else
							columnDefaults.Add(0);
						
						//into the array
						oCount++;
						auxilliaryRecordSet.MoveNext();
					}
					if (auxilliaryRecordSet != null)
						auxilliaryRecordSet.Close();
				}
				else
				{
					tableNameContainer[0] = "SYSIBM.SYSCOLUMNS";
					ErrorHandler.writeLogMessageWithParam(IMessageID.DatabaseMessageID_Fields.DB_REVERSE_ENG_DB_WARNING_SEL, tableNameContainer);
				}
			}
			catch (System.Runtime.InteropServices.COMException err)
			{
				if (auxilliaryRecordSet != null)
					auxilliaryRecordSet.Close();
				System.Console.Error.WriteLine(err.Message);
				throw err;
			}
			
			// ToArray(typeof(int)) unboxes the stored ints into a typed int[].
			return (int[]) columnDefaults.ToArray(typeof(int));
		}

        // Query 3 of the getColumn... series above
		public virtual ArrayList getColumnScalePrecisionMaxCharacterLengthIsNullableIsForBitData(string tableName)
		{
			// Fills five int arrays per column row: scale, numeric precision, maximum character
			// length, nullable flag and for-bit-data flag. Each type branch below adds exactly one
			// value to each of the precision, length and bit-data lists, so all five stay aligned
			// by index.
			ArrayList number_Scale = new ArrayList(10);
			ArrayList number_Precision = new ArrayList(10);
			ArrayList maxCharLength = new ArrayList(10);
			ArrayList IsNullable = new ArrayList(10);
			ArrayList IsForBitData = new ArrayList(10);
			
			string[] tableNameContainer = new string[1];
			int oCount = 0;
			
			
			Recordset auxilliaryRecordSetQ3 = null;
			try
			{
				if (dbType == com.rational.rose.dm.core.collaboration.bean.DatabaseProfile.IDataBaseTypeEnum_Fields.DB_V6_DB2)
				{
					if (RECompleteDB())
						auxilliaryRecordSetQ3 = (Recordset) this.conDB2_390.executeSQL(@"SELECT NAME, TBNAME, COLNO, COLTYPE, LENGTH, SCALE, NULLS, REMARKS, DEFAULT, KEYSEQ, FOREIGNKEY, DEFAULTVALUE, COLSTATUS, LENGTH2, TYPENAME FROM SYSIBM.SYSCOLUMNS WHERE TBNAME='" + replaceQuote(tableName) + "' AND COLSTATUS=' ' AND COLNO <> 0;");
					else
						auxilliaryRecordSetQ3 = (Recordset) this.conDB2_390.executeSQL(@"SELECT NAME, TBNAME, COLNO, COLTYPE, LENGTH, SCALE, NULLS, REMARKS, DEFAULT, KEYSEQ, FOREIGNKEY, DEFAULTVALUE, COLSTATUS, LENGTH2, TYPENAME FROM SYSIBM.SYSCOLUMNS WHERE (TBCREATOR='" + tbCreator + @"' OR TBCREATOR='" + userID + @"') AND TBNAME='" + replaceQuote(tableName) + "' AND COLSTATUS=' ' AND COLNO <> 0;");
				}
				else
				{
					auxilliaryRecordSetQ3 = (Recordset) this.conDB2_390.executeSQL
						(@"SELECT NAME, TBNAME, COLNO, COLTYPE, LENGTH, SCALE, NULLS, REMARKS, DEFAULT, KEYSEQ, FOREIGNKEY, DEFAULTVALUE FROM SYSIBM.SYSCOLUMNS WHERE (TBCREATOR='" + tbCreator + @"' OR TBCREATOR='" + userID + @"') AND TBNAME='" + replaceQuote(tableName) + "' AND COLNO <> 0;");
				}
				
				if (auxilliaryRecordSetQ3 != null)
				{
					ADODB.Field field;
					try
					{
						auxilliaryRecordSetQ3.MoveFirst();
					}
					catch (System.Exception e)
					{
						// ignore exception
					}
					
					while (!auxilliaryRecordSetQ3.EOF)
					{
						field = auxilliaryRecordSetQ3.Fields["SCALE"];
						// An ActualSize of 0 is read as 0 instead of parsing, the guard used for
						// every numeric field read here.
						number_Scale.Add((field.ActualSize != 0)?System.Int32.Parse(((System.Object) field.Value).ToString()):0);
						
						field = auxilliaryRecordSetQ3.Fields["COLTYPE"];
						string aux = "";
						
						string targetString = ((System.Object) field.Value).ToString().Trim();
						//special treatment for the 390, who's data type is stored in the distinct data type
						//table
						if (targetString.Equals("DISTINCT"))
						{
							aux = ((System.Object) auxilliaryRecordSetQ3.Fields["TYPENAME"].Value).ToString().Trim();
							string type = findDistinctDataTypeString(aux);
							// TYPE_WITH_LENGTH is searched as one string, so this is a substring
							// test: VARCHAR matches, and so does an empty source type from an
							// unresolved name, since IndexOf of an empty string is 0.
							if (TYPE_WITH_LENGTH.IndexOf(type) != - 1)
							{
								// Source types with a length put LENGTH into the maximum character
								// length and leave precision 0; FOREIGNKEY "B" marks bit data.
								field = auxilliaryRecordSetQ3.Fields["LENGTH"];
								number_Precision.Add(0);
								maxCharLength.Add((field.ActualSize != 0)?System.Int32.Parse(((System.Object) field.Value).ToString()):0);
								field = auxilliaryRecordSetQ3.Fields["FOREIGNKEY"];
								if (((System.Object) field.Value).ToString().ToUpper().Equals("B"))
									IsForBitData.Add(1);
								else
									IsForBitData.Add(0);
							}
							else
							{
								// Other source types treat LENGTH as precision with no character
								// length, and still take the bit-data flag from FOREIGNKEY.
								field = auxilliaryRecordSetQ3.Fields["LENGTH"];
								number_Precision.Add((field.ActualSize != 0)?System.Int32.Parse(((System.Object) field.Value).ToString()):0);
								maxCharLength.Add(0);
								field = auxilliaryRecordSetQ3.Fields["FOREIGNKEY"];
								if (((System.Object) field.Value).ToString().ToUpper().Equals("B"))
									IsForBitData.Add(1);
								else
									IsForBitData.Add(0);
							}
						}
						else if (targetString.Equals("CHARACTER") || targetString.Equals("VARCHAR") || targetString.Equals("VARG") || targetString.Equals("LONGVAR") || targetString.Equals("LONGVARG") || targetString.Equals("GRAPHIC") || targetString.Equals("CHAR"))
						{
							// Character and graphic columns use LENGTH as the maximum length with
							// precision 0. Example: a VARCHAR with LENGTH 30 gives precision 0 and
							// length 30.
							field = auxilliaryRecordSetQ3.Fields["LENGTH"];
							number_Precision.Add(0);
							maxCharLength.Add((field.ActualSize != 0)?System.Int32.Parse(((System.Object) field.Value).ToString()):0);
							field = auxilliaryRecordSetQ3.Fields["FOREIGNKEY"];
							if (((System.Object) field.Value).ToString().ToUpper().Equals("B"))
								IsForBitData.Add(1);
							else
								IsForBitData.Add(0);
						}
						else if (targetString.Equals("CLOB") || targetString.Equals("BLOB") || targetString.Equals("DBCLOB"))
						{
							// LOB columns take the maximum length from LENGTH2, not LENGTH, and
							// are never flagged as bit data.
							field = auxilliaryRecordSetQ3.Fields["LENGTH"];
							number_Precision.Add(0);
							field = auxilliaryRecordSetQ3.Fields["LENGTH2"];
							maxCharLength.Add((field.ActualSize != 0)?System.Int32.Parse(((System.Object) field.Value).ToString()):0);
							IsForBitData.Add(0);
						}
						else
						{
							// Any other type stores LENGTH as precision. Example: a DECIMAL row
							// with LENGTH 9 and SCALE 2 gives scale 2, precision 9 and maximum
							// length 0.
							field = auxilliaryRecordSetQ3.Fields["LENGTH"];
							number_Precision.Add((field.ActualSize != 0)?System.Int32.Parse(((System.Object) field.Value).ToString()):0);
							maxCharLength.Add(0);
							IsForBitData.Add(0);
						}
						
						field = auxilliaryRecordSetQ3.Fields["NULLS"];
						// Only NULLS "Y" counts as nullable; the comparison is case-sensitive and
						// untrimmed.
						if (((System.Object) field.Value).ToString().Equals("Y"))
							IsNullable.Add(1);
						else
							IsNullable.Add(0);
						//into the array
						oCount++;
						auxilliaryRecordSetQ3.MoveNext();
					}
					if (auxilliaryRecordSetQ3 != null)
						auxilliaryRecordSetQ3.Close();
				}
				else
				{
					tableNameContainer[0] = "SYSIBM.SYSCOLUMNS";
					ErrorHandler.writeLogMessageWithParam(IMessageID.DatabaseMessageID_Fields.DB_REVERSE_ENG_DB_WARNING_SEL, tableNameContainer);
				}
			}
			catch (System.Runtime.InteropServices.COMException err)
			{
				if (auxilliaryRecordSetQ3 != null)
					auxilliaryRecordSetQ3.Close();
				System.Console.Error.WriteLine(err.Message);
				throw err;
			}
			
			ArrayList returns = new ArrayList();
			returns.Add((int[]) number_Scale.ToArray(typeof(int)));
			returns.Add((int[]) number_Precision.ToArray(typeof(int)));
			returns.Add((int[]) maxCharLength.ToArray(typeof(int)));
			returns.Add((int[]) IsNullable.ToArray(typeof(int)));
			returns.Add((int[]) IsForBitData.ToArray(typeof(int)));
			return returns;
		}
		
		/// <summary> Given a TableName, the function returns the DB2 Physical Name IF it is available
		/// This function uses SYSIBM.SYSTABLES to find the physical name (TSNAME)
		/// If not available , it returns null
		/// </summary>
		public virtual string getTableSpaceNames(string tableName)
		{
			// Takes the first cached SYSTABLES row whose untrimmed NAME equals tableName and
			// returns its TSNAME untrimmed; null when there is no match or nothing is cached.
			string theTablespaceName = null;
			Recordset auxilliaryRecordSet = null;
			
			//auxilliaryRecordSet is already set when calling getUserTableForDB2390V6 method;
			auxilliaryRecordSet = getUserTableForDB2390V6();
			
			//go through the user table one by one to match the primary key constraint name
			if (auxilliaryRecordSet != null)
			{
				try
				{
					try
					{
						auxilliaryRecordSet.MoveFirst();
					}
					catch (System.Exception e)
					{
						// ignore
					}
					
					while (!auxilliaryRecordSet.EOF)
					{
						ADODB.Field field = auxilliaryRecordSet.Fields["NAME"];
						if (((System.Object) field.Value).ToString().Equals(tableName))
						{
							field = auxilliaryRecordSet.Fields["TSNAME"];
							theTablespaceName = ((System.Object) field.Value).ToString();
							break;
						}
						auxilliaryRecordSet.MoveNext();
					}
				}
				catch (System.Runtime.InteropServices.COMException err)
				{
					System.Console.Error.WriteLine(err.Message);
					throw err;
				}
			}
			return theTablespaceName;
		}
		
		
		#region For Constraint Related queries
		public virtual System.Collections.Hashtable buildConstraintListForDB2Table(string tableName)
		{
			// Collects check, foreign key, primary key and unique constraints for one table into a
			// hashtable keyed by constraint name. Tables outside the user table list get an empty
			// hashtable at once. Check and foreign key data come from cached recordsets; primary
			// and unique key names come from fresh SYSINDEXES queries.
			string foreignKeyParentTableName = null;
			string primaryKeyConstraintName = null;
			
			string[] checkConstraintTexts = null;
			string[] checkConstraintNames = null;
			string[] primaryKeyColumns = null;
			string[] foreignKeyNames = null;
			string[] uniqueKeyNames = null;
			
			System.Collections.Hashtable theConstraintList = new System.Collections.Hashtable();
			
			if (!isTableInSubjectDatabase(tableName))
				return theConstraintList;
			
			try
			{
				// get all the check constraint clauses
				// must call before getCheckConstraintNamesForDB2
				checkConstraintTexts = getCheckConstraintClauseForDB2(tableName);
				checkConstraintNames = getCheckConstraintNamesForDB2(tableName);
				// Names and texts are paired by index, which holds because both readers walk the
				// same cached SYSCHECKS rows with the same stop rule. A length mismatch or an
				// empty result adds no check constraints.
				if (checkConstraintTexts != null && checkConstraintNames != null && checkConstraintNames.Length == checkConstraintTexts.Length && checkConstraintNames.Length > 0)
					for (int i = 0; i < checkConstraintNames.Length; i++)
						SupportClass.PutElement(theConstraintList, checkConstraintNames[i], new DB261Constraint(checkConstraintNames[i], checkConstraintTexts[i], DB261Constraint.IConstraintTypeEnum_Fields.CHECK_TYPE_CONSTRAINT));
				
				// get all the foreing key constraints
				foreignKeyNames = getForeignKeyConstraintNamesForDB2(tableName);
				if (foreignKeyNames != null)
				{
					for (int i = 0; i < foreignKeyNames.Length; i++)
					{
						string[] foreignKeyColumns = null;
						// Each foreign key takes its columns from SYSFOREIGNKEYS and its parent
						// table from SYSRELS.
						foreignKeyColumns = getForeignKeyConstraintColumnsForDB2(foreignKeyNames[i], tableName);
						foreignKeyParentTableName = getForeignKeyConstraintParentTableNameForDB2(tableName, foreignKeyNames[i]);
						SupportClass.PutElement(theConstraintList, foreignKeyNames[i], new DB261Constraint(foreignKeyNames[i], foreignKeyColumns, foreignKeyParentTableName, DB261Constraint.IConstraintTypeEnum_Fields.REFERENTIAL_CONSTRAINT, tableName));
					}
				}
				
				// get the primary key constraint
				primaryKeyConstraintName = getPrimaryKeyConstraintNameForDB2(tableName);
				
				// Columns come from SYSKEYS by the primary index name; they are null only when no
				// SYSKEYS recordset is cached, and then the SYSCOLUMNS KEYSEQ columns are used.
				primaryKeyColumns = getPrimaryKeyConstraintColumnsForDB2(primaryKeyConstraintName);
				if (primaryKeyColumns == null)
					primaryKeyColumns = getPrimaryKeyColumnsForDB2(tableName);
				
				// Without a primary index name no primary constraint is added, even when columns
				// were found.
				if (primaryKeyConstraintName != null && primaryKeyColumns != null)
				{
					object[] theReturns = getPCTFreeAndClusteredForDB2(tableName, primaryKeyConstraintName);
					SupportClass.PutElement(theConstraintList, primaryKeyConstraintName, new DB261Constraint(primaryKeyConstraintName, primaryKeyColumns, DB261Constraint.IConstraintTypeEnum_Fields.PRIMARY_TYPE_CONSTRAINT, theReturns));
				}
				
				// what about the unique constraint
				// get the unique key constraint
				uniqueKeyNames = getUniqueConstraintNameForDB2(tableName);
				if (uniqueKeyNames != null)
				{
					for (int i = 0; i < uniqueKeyNames.Length; i++)
					{
						string[] uniqueKeyColumns = getUniqueConstraintColumnsForDB2(uniqueKeyNames[i]);
						// columnList holds two slots per column: PCTFREE, then the clustered flag.
						// Example: three columns give six slots [p, c, p, c, p, c]; every pair is
						// the same, since getPCTFreeAndClusteredForDB2 is keyed by the index name,
						// not the column.
						object[] columnList = new System.Object[uniqueKeyColumns.Length * 2];
						int col = 0, parmCol = 0;
						while (col < uniqueKeyColumns.Length)
						{
							object[] theReturns = getPCTFreeAndClusteredForDB2(tableName, uniqueKeyNames[i]);
							columnList[parmCol] = theReturns[0];
							parmCol++;
							columnList[parmCol] = theReturns[1];
							col++;
							parmCol++;
						}
						SupportClass.PutElement(theConstraintList, uniqueKeyNames[i], new DB261Constraint(uniqueKeyNames[i], uniqueKeyColumns, DB261Constraint.IConstraintTypeEnum_Fields.UNIQUE_TYPE_CONSTRAINT, columnList));
					}
				}
			}
			catch (System.Runtime.InteropServices.COMException err)
			{
				System.Console.Error.WriteLine(err.Message);
				throw err;
			}
			
			return theConstraintList;
		}
		/// <summary>
		/// This function will return the check constraint clause for a table
		/// for example, a table normally has employee salary, and employee 
		/// bonus, one of the constraint might be salary > bonus, so this
		/// function will return 'salary > bonus'
		/// 
		/// This information is stored in the SYSCHECKS table
		/// </summary>
		protected internal virtual string[] getCheckConstraintClauseForDB2(string tableName)
		{
			// Relies on the SYSCHECKS query's Order by TBNAME: once matching rows have been seen,
			// the first non-matching row ends the scan. tableName is compared exactly with the
			// untrimmed TBNAME. Returns null when no SYSCHECKS recordset is cached.
			string[] constraintClauses = null;
			ArrayList theElts = new ArrayList(10);
			int oCount = 0;
			Recordset rs = getSysChecksTableForDB2390V6();
			try
			{
				if (rs == null)
					return constraintClauses;
				
				try
				{
					rs.MoveFirst();
				}
				catch (System.Exception e)
				{
					// ignore exception
				}
				
				while (!rs.EOF)
				{
					ADODB.Field field1 = rs.Fields["TBNAME"];
					if (((System.Object) field1.Value).ToString().Equals(tableName))
					{
						theElts.Add(((System.Object) rs.Fields["CHECKCONDITION"].Value).ToString());
						oCount++;
					}
					else if (oCount > 0)
					{
						break;
					}
					rs.MoveNext();
				}
				constraintClauses = (string[]) theElts.ToArray(typeof(string));
			}
			catch (System.Runtime.InteropServices.COMException err)
			{
				System.Console.Error.WriteLine(err.Message);
				throw err;
			}
			return constraintClauses;
		}
		protected internal virtual string[] getCheckConstraintNamesForDB2(string tableName)
		{
			// Same scan and stop rule as getCheckConstraintClauseForDB2 but collects CHECKNAME, so
			// the two arrays line up row for row.
			string[] constraintClauses = null;
			ArrayList theElts = new ArrayList(10);
			int oCount = 0;
			Recordset rs = getSysChecksTableForDB2390V6();

			try
			{
				if (rs == null)
					return constraintClauses;
				
				try
				{
					rs.MoveFirst();
				}
				catch (System.Exception e)
				{
					// ignore exception
				}
				
				while (!rs.EOF)
				{
					ADODB.Field field1 = rs.Fields["TBNAME"];
					if (((System.Object) field1.Value).ToString().Equals(tableName))
					{
						theElts.Add(((System.Object) rs.Fields["CHECKNAME"].Value).ToString());
						oCount++;
					}
					else if (oCount > 0)
					{
						break;
					}
					rs.MoveNext();
				}
				constraintClauses = (string[]) theElts.ToArray(typeof(string));
			}
			catch (System.Runtime.InteropServices.COMException err)
			{
				System.Console.Error.WriteLine(err.Message);
				throw err;
			}
			return constraintClauses;
		}
		/// <summary>
		/// this function returns all the foreign keys constraints name for a table
		/// </summary>
		/// <param name="tableName">the physical table name from DB2
		/// </param>
		protected internal virtual string[] getForeignKeyConstraintNamesForDB2(string tableName)
		{
			// Reads the adjacent run of SYSRELS rows for the table, which the Order by TBNAME in
			// populateSchema provides; RELNAME values are trimmed, while TBNAME is compared
			// untrimmed.
			string[] allFKNames = null;
			ArrayList theElts = new ArrayList(10);
			Recordset rs = getRelationshipTableForDB2390V6();
			int oCount = 0;
			
			try
			{
				if (rs == null)
					return allFKNames;
				
				try
				{
					rs.MoveFirst();
				}
				catch (System.Exception e)
				{
					// ignore 
				}
				
				while (!rs.EOF)
				{
					ADODB.Field field = rs.Fields["TBNAME"];
					if (((System.Object) field.Value).ToString().Equals(tableName))
					{
						theElts.Add(((System.Object) rs.Fields["RELNAME"].Value).ToString().Trim());
						oCount++;
					}
					else if (oCount > 0)
					{
						break;
					}
					rs.MoveNext();
				}
				
				allFKNames = (string[]) theElts.ToArray(typeof(string));
			}
			catch (System.Runtime.InteropServices.COMException err)
			{
				System.Console.Error.WriteLine(err.Message);
				throw err;
			}
			return allFKNames;
		}
		/// <summary>
		/// Matches on the table's TBNAME and RELNAME and stops after the first contiguous run of
		/// matches. The rows are ordered by TBNAME, so this assumes a relationship's columns are
		/// adjacent.
		/// </summary>
		protected internal virtual string[] getForeignKeyConstraintColumnsForDB2(string constraintName, string tableName)
		{
			string[] columnNames = null;
			ArrayList theElts = new ArrayList(10);
			Recordset rs = getForeignKeyTableForDB2390V6();
			int oCount = 0;
			
			try
			{
				if (rs == null)
					return columnNames;
				
				try
				{
					rs.MoveFirst();
				}
				catch (System.Exception e)
				{
					//ignore
				}
				
				while (!rs.EOF)
				{
					ADODB.Field field = rs.Fields["RELNAME"];
					// Both RELNAME and TBNAME are trimmed before the exact comparison, while
					// COLNAME is kept as stored.
					if (((System.Object) field.Value).ToString().Trim().Equals(constraintName) && ((System.Object) rs.Fields["TBNAME"].Value).ToString().Trim().Equals(tableName))
					{
						theElts.Add(((System.Object) rs.Fields["COLNAME"].Value).ToString());
						oCount++;
					}
					else if (oCount > 0)
					{
						break;
					}
					rs.MoveNext();
				}
				
				columnNames = (string[]) theElts.ToArray(typeof(string));
			}
			catch (System.Runtime.InteropServices.COMException err)
			{
				System.Console.Out.WriteLine(err.Message);
				throw err;
			}
			
			return columnNames;
		}
		/// <summary>
		/// This function returns the Parent Table that the foreign key 
		/// references. For example, if a table like Orders has a foreign
		/// key which references the Employee table for say, a sales rep
		/// or a customer table, then the function will return this table
		/// name.
		/// </summary>
		/// <param name="tableName">This is the Child/Foreign Key Table Name
		///  such as Orders
		/// </param>
		/// <param name="constraintName">This is the name of the foreign key in the table ORders
		/// </param>
		protected internal virtual string getForeignKeyConstraintParentTableNameForDB2(string tableName, string constraintName)
		{
			// Returns the trimmed REFTBNAME of the first SYSRELS row whose trimmed RELNAME and
			// TBNAME equal the given names; null when none matches.
			string parentTableName = null;
			Recordset rs = getRelationshipTableForDB2390V6();

			try
			{
				if (rs == null)
					return parentTableName;
				
				try
				{
					rs.MoveFirst();
				}
				catch (System.Exception e)
				{
					//ignore
				}
				
				while (!rs.EOF)
				{
					ADODB.Field field1 = rs.Fields["RELNAME"];
					ADODB.Field field2 = rs.Fields["TBNAME"];
					if (((System.Object) field1.Value).ToString().Trim().Equals(constraintName) && ((System.Object) field2.Value).ToString().Trim().Equals(tableName))
					{
						parentTableName = ((System.Object) rs.Fields["REFTBNAME"].Value).ToString().Trim();
						break;
					}
					rs.MoveNext();
				}
			}
			catch (System.Runtime.InteropServices.COMException err)
			{
				System.Console.Error.WriteLine(err.Message);
				throw err;
			}
			
			return parentTableName;
		}

        /// <summary> 
        /// this function will return the primary key constraint name for the table 
        /// </summary>
		protected internal virtual string getPrimaryKeyConstraintNameForDB2(string tableName)
		{
			// Runs a fresh SYSINDEXES query for the table within dbID and returns the untrimmed
			// NAME of the first index with UNIQUERULE "P" in any case; null when there is none.
			// The recordset is closed before returning.
			string tableConstraintName = null;
			Recordset rs = null;
			
			try
			{
				if (RECompleteDB())
					rs = (Recordset) this.conDB2_390.executeSQL(@"SELECT NAME, CREATOR, TBNAME, TBCREATOR, UNIQUERULE, COLCOUNT, CLUSTERING, DBID, DBNAME FROM SYSIBM.SYSINDEXES WHERE  DBID=" + dbID + " AND TBNAME='" + replaceQuote(tableName) + "' Order by TBNAME;");
				else
					rs = (Recordset) this.conDB2_390.executeSQL(@"SELECT NAME, CREATOR, TBNAME, TBCREATOR, UNIQUERULE, COLCOUNT, CLUSTERING, DBID, DBNAME FROM SYSIBM.SYSINDEXES WHERE (CREATOR='" + tbCreator + @"' OR CREATOR='" + userID + @"') AND DBID=" + dbID + " AND TBNAME='" + replaceQuote(tableName) + "' Order by TBNAME;");
				
				if (rs == null)
					return tableConstraintName;

				try
				{
					rs.MoveFirst();
				}
				catch (System.Exception e)
				{
					// ignore
				}
				
				while (!rs.EOF)
				{
					if (((System.Object) rs.Fields["UNIQUERULE"].Value).ToString().ToUpper().Equals("P"))
					{
						tableConstraintName = ((System.Object) rs.Fields["NAME"].Value).ToString();
						break;
					}
					rs.MoveNext();
				}
				
				if (rs != null)
					rs.Close();
			}
			catch (System.Runtime.InteropServices.COMException err)
			{
				if (rs != null)
					rs.Close();
				System.Console.Error.WriteLine(err.Message);
				throw err;
			}
			return tableConstraintName;
		}

        /// <summary> this function will take a Primary Key Constraint Name
        /// and get the primary key columns involved in the constraint
        /// and return it as an array of strings; uses syskeys table
        /// </summary>
		protected internal virtual string[] getPrimaryKeyConstraintColumnsForDB2(string constraintName)
		{
			// Scans every cached SYSKEYS row with an exact, case-sensitive comparison of the
			// untrimmed IXNAME. A null constraint name matches nothing and gives an empty array,
			// not null.
			string[] columnNames = null;
			Recordset rs = getSysKeysForDB2390V6();
			ArrayList theElts = new ArrayList(10);
			
			try
			{
				if (rs == null)
					return columnNames;
				
				try
				{
					rs.MoveFirst();
				}
				catch (System.Exception e)
				{
					// ignore exception
				}
				
				while (!rs.EOF)
				{
					ADODB.Field field = rs.Fields["IXNAME"];
					if (((System.Object) field.Value).ToString().Equals(constraintName))
						theElts.Add(((System.Object) rs.Fields["COLNAME"].Value).ToString());
					rs.MoveNext();
				}
				columnNames = (string[]) theElts.ToArray(typeof(string));
			}
			catch (System.Runtime.InteropServices.COMException err)
			{
				System.Console.Error.WriteLine(err.Message);
				throw err;
			}

			return columnNames;
		}

        /// <summary> this function takes a particular table name, and returns all the
        /// columns names that have the keyseq field set in the syscolumn table
        /// This function returns the primary key columns through the SYSColumns table;
        /// used primarily for 390 since the index might have been defined on <owner>.<primarykey>
        /// which will be an invalid constraint</owner>
        /// </summary>
		protected internal virtual string[] getPrimaryKeyColumnsForDB2(string tableName)
		{
			// Takes every column whose KEYSEQ is non-zero, unlike findPKColumns, which keeps only
			// KEYSEQ 1. A null recordset logs a warning and returns null.
			string[] columnNames = null;
			ArrayList theElts = new ArrayList(10);
			string[] tableNameContainer = new string[1];
			Recordset rs = null;

			try
			{
				if (dbType == com.rational.rose.dm.core.collaboration.bean.DatabaseProfile.IDataBaseTypeEnum_Fields.DB_V6_DB2)
				{
					if (RECompleteDB())
						rs = (Recordset) this.conDB2_390.executeSQL(@"SELECT NAME, TBNAME, COLNO, COLTYPE, LENGTH, SCALE, NULLS, REMARKS, DEFAULT, KEYSEQ, FOREIGNKEY, DEFAULTVALUE, COLSTATUS, LENGTH2, TYPENAME FROM SYSIBM.SYSCOLUMNS WHERE TBNAME='" + replaceQuote(tableName) + "' AND COLSTATUS=' ' AND COLNO <> 0;");
					else
						rs = (Recordset) this.conDB2_390.executeSQL(@"SELECT NAME, TBNAME, COLNO, COLTYPE, LENGTH, SCALE, NULLS, REMARKS, DEFAULT, KEYSEQ, FOREIGNKEY, DEFAULTVALUE, COLSTATUS, LENGTH2, TYPENAME FROM SYSIBM.SYSCOLUMNS WHERE (TBCREATOR='" + tbCreator + @"' OR TBCREATOR='" + userID + @"') AND TBNAME='" + replaceQuote(tableName) + "' AND COLSTATUS=' ' AND COLNO <> 0;");
				}
				else
				{
					rs = (Recordset) this.conDB2_390.executeSQL
						(@"SELECT NAME, TBNAME, COLNO, COLTYPE, LENGTH, SCALE, NULLS, REMARKS, DEFAULT, KEYSEQ, FOREIGNKEY, DEFAULTVALUE FROM SYSIBM.SYSCOLUMNS WHERE (TBCREATOR='" + tbCreator + @"' OR TBCREATOR='" + userID + @"') AND TBNAME='" + replaceQuote(tableName) + "' AND COLNO <> 0;");
				}
				
				if (rs != null)
				{
					try
					{
						rs.MoveFirst();
					}
					catch (System.Exception e)
					{
						// ignore exception
					}
					
					while (!rs.EOF)
					{
						ADODB.Field field1 = rs.Fields["KEYSEQ"];
						if ((field1.ActualSize != 0?System.Int32.Parse(((System.Object) field1.Value).ToString()):0) != 0)
							theElts.Add(((System.Object) rs.Fields["NAME"].Value).ToString());
						rs.MoveNext();
					}
					columnNames = (string[]) theElts.ToArray(typeof(string));
				}
				else
				{
					tableNameContainer[0] = "SYSIBM.SYSCOLUMNS";
					ErrorHandler.writeLogMessageWithParam(IMessageID.DatabaseMessageID_Fields.DB_REVERSE_ENG_DB_WARNING_SEL, tableNameContainer);
					return columnNames;
				}
				if (rs != null)
					rs.Close();
			}
			catch (System.Runtime.InteropServices.COMException err)
			{
				if (rs != null)
					rs.Close();
				System.Console.Error.WriteLine(err.Message);
				throw err;
			}
			return columnNames;
		}

        /// <summary> finds all the constraints (unique key) for a physical table name from the DB2 database</summary>
		protected internal virtual string[] getUniqueConstraintNameForDB2(string tableName)
		{
			// UNIQUERULE "C" picks the indexes treated here as unique constraints; names are
			// returned untrimmed. Null only when the query gives no recordset.
			string[] theElts = null;
			Recordset auxilliaryRecordSet = null;
			
			try
			{
				if (RECompleteDB())
					auxilliaryRecordSet = (Recordset) this.conDB2_390.executeSQL(@"SELECT NAME, CREATOR, TBNAME, TBCREATOR, UNIQUERULE, COLCOUNT, CLUSTERING, DBID, DBNAME FROM SYSIBM.SYSINDEXES WHERE  DBID=" + dbID + " AND TBNAME='" + replaceQuote(tableName) + "' Order by TBNAME;");
				else
					auxilliaryRecordSet = (Recordset) this.conDB2_390.executeSQL(@"SELECT NAME, CREATOR, TBNAME, TBCREATOR, UNIQUERULE, COLCOUNT, CLUSTERING, DBID, DBNAME FROM SYSIBM.SYSINDEXES WHERE (CREATOR='" + tbCreator + @"' OR CREATOR='" + userID + @"') AND DBID=" + dbID + " AND TBNAME='" + replaceQuote(tableName) + "' Order by TBNAME;");
				
				if (auxilliaryRecordSet == null)
					return theElts;
				
				ArrayList optionList = new ArrayList(10);
				int oCount = 0;
				try
				{
					auxilliaryRecordSet.MoveFirst();
				}
				catch (System.Exception e)
				{
					// ignore 
				}
				
				while (!auxilliaryRecordSet.EOF)
				{
					if (((System.Object) auxilliaryRecordSet.Fields["UNIQUERULE"].Value).ToString().ToUpper().Equals("C"))
					{
						optionList.Add(((System.Object) auxilliaryRecordSet.Fields["NAME"].Value).ToString());
						oCount++;
					}
					auxilliaryRecordSet.MoveNext();
				}
				
				theElts = (string[]) optionList.ToArray(typeof(string));
				if (auxilliaryRecordSet != null)
					auxilliaryRecordSet.Close();
			}
			catch (System.Runtime.InteropServices.COMException err)
			{
				if (auxilliaryRecordSet != null)
					auxilliaryRecordSet.Close();
				System.Console.Error.WriteLine(err.Message);
				throw err;
			}
			
			return theElts;
		}

        /// <summary> takes the constraint name, which from the above funtion, getDB2UniqueConstraintNameForDB2,
        /// and resolves the unique constraint columns and returns them to the client as
        /// an array of string
        /// 
        /// This function makes a query on the SYSKeyS table in DB2
        /// </summary>
		protected internal virtual string[] getUniqueConstraintColumnsForDB2(string constraintName)
		{
			string[] columnNames = null;
			// Full scan of the cached SYSKEYS rows with an exact IXNAME match; columns come back
			// in recordset order, untrimmed.
			Recordset rs = getSysKeysForDB2390V6();
			ArrayList theElts = new ArrayList(10);
			
			try
			{
				if (rs == null)
					return columnNames;
				
				try
				{
					rs.MoveFirst();
				}
				catch (System.Exception e)
				{
					// ignore exception
				}
				
				while (!rs.EOF)
				{
					if (((System.Object) rs.Fields["IXNAME"].Value).ToString().Equals(constraintName))
						theElts.Add(((System.Object) rs.Fields["COLNAME"].Value).ToString());
					rs.MoveNext();
				}
				
				columnNames = (string[]) theElts.ToArray(typeof(string));
			}
			catch (System.Runtime.InteropServices.COMException err)
			{
				System.Console.Error.WriteLine(err);
				throw err;
			}

			return columnNames;
		}

        /// <summary> if the constraint is a unique constraint, then it is a compound constraint, which
        /// means that you can more than one column in the constraint; this function
        /// determines if all the columns are clustered or not; and if you want to alter the
        /// constraint to see if it is clustered, so you can various functionality with it in the DBWD
        /// 
        /// returns a type of constraint which has 2 values in it, one is a boolean for clustered
        /// the other is the pctfree
        /// 
        /// this function checks to see if the column is clustered or not, not the index
        /// </summary>
		protected internal virtual object[] getPCTFreeAndClusteredForDB2(string tableName, string constraintName)
		{
			// Returns [PCTFREE, clustered] as a boxed int and bool, starting from [0, false]. It
			// finds the SYSINDEXES row whose NAME equals constraintName, sets clustered from
			// CLUSTERING "Y", then reads PCTFREE from SYSINDEXPART. Example: a clustering index
			// whose first part has PCTFREE 10 gives [10, true].
			Recordset rs = null;
			int tablePCTFree = 0;
			bool clusterIndex = false;
			object[] temp = new object[2];
			temp[0] = tablePCTFree;
			temp[1] = clusterIndex;
			
			try
			{
				if (RECompleteDB())
					rs = (Recordset) this.conDB2_390.executeSQL(@"SELECT * FROM SYSIBM.SYSINDEXES WHERE  DBID=" + dbID + " AND TBNAME='" + replaceQuote(tableName) + "' Order by TBNAME;");
				else
					rs = (Recordset) this.conDB2_390.executeSQL(@"SELECT * FROM SYSIBM.SYSINDEXES WHERE (CREATOR='" + tbCreator + @"' OR CREATOR='" + userID + @"') AND DBID=" + dbID + " AND TBNAME='" + replaceQuote(tableName) + "' Order by TBNAME;");
				
				if (rs == null)
					return temp;
				
				try
				{
					rs.MoveFirst();
				}
				catch (System.Exception e)
				{
					// ignores
				}
				
				while (!rs.EOF)
				{
					// NAME is compared exactly and untrimmed, so the name passed in must be the
					// stored index name as read from SYSINDEXES.
					if (((System.Object) rs.Fields["NAME"].Value).ToString().Equals(constraintName))
					{
						if (((System.Object) rs.Fields["CLUSTERING"].Value).ToString().Equals("Y"))
							clusterIndex = true;
						else
							clusterIndex = false;
						
						// find out the pctfree
						Recordset rs1;
						if (RECompleteDB())
							rs1 = (Recordset) this.conDB2_390.executeSQL(@"SELECT * FROM SYSIBM.SYSINDEXPART WHERE IXNAME='" + replaceQuote(constraintName) + "';");
						else
							rs1 = (Recordset) this.conDB2_390.executeSQL(@"SELECT * FROM SYSIBM.SYSINDEXPART WHERE (IXCREATOR='" + tbCreator + @"' OR IXCREATOR='" + userID + @"') AND IXNAME='" + replaceQuote(constraintName) + "';");
						
						if (rs1 != null)
						{
							try
							{
								rs1.MoveFirst();
							}
							catch (System.Exception e)
							{
								// ignore
							}
							// Only the first SYSINDEXPART row is read, so an index with several
							// parts takes PCTFREE from that row alone.
							tablePCTFree = System.Int32.Parse(((System.Object) rs1.Fields["PCTFREE"].Value).ToString());
						}
						
						if (rs1 != null)
							rs1.Close();
						
						temp[0] = tablePCTFree;
						temp[1] = clusterIndex;
						break;
					}
					rs.MoveNext();
				}
				
				if (rs != null)
					rs.Close();
			}
			catch (System.Runtime.InteropServices.COMException err)
			{
				if (rs != null)
					rs.Close();
				System.Console.Error.WriteLine(err.Message);
				throw err;
			}
			
			return temp;
		}

        /// <summary> This function is used to build a HashTable of Index Information for a particular table
        /// This can be used in the ConstraintsTabmodel when showing Index Information 
        /// </summary>
		public override System.Collections.Hashtable fillIndexConstraintInfo(int dbType, string tableName)
		{
			// Hands the table to fillIndexConstraintInfoForDB2; COM errors are printed and
			// rethrown.
			System.Collections.Hashtable theConList = new System.Collections.Hashtable();
			
			try
			{
				// get all the Indexes for a particular table
				theConList = fillIndexConstraintInfoForDB2(tableName);
			}
			catch (System.Runtime.InteropServices.COMException err)
			{
				System.Console.Error.WriteLine(err.Message);
				throw err;
			}
			
			return theConList;
		}

        /// <summary> This function is used above to fill in the ConstraintList for the selected indexes in the
        /// ConstraintsTabModel
        /// </summary>
		private System.Collections.Hashtable fillIndexConstraintInfoForDB2(string tableName)
		{
			// Builds INDEX_TYPE constraints from the table's SYSINDEXES rows with UNIQUERULE "U"
			// or "R"; other rules, such as the "P" and "C" indexes used for primary and unique
			// constraints, are skipped. IsUnique is true only for "U".
			System.Collections.Hashtable theConList = new System.Collections.Hashtable();
			Recordset auxilliaryRecordSet = null;
			bool clusteringIndex = false;
			bool uniqueRule = false;
			string[] columnNames = null;
			string constraintName = null;
			
			try
			{
				if (RECompleteDB())
					auxilliaryRecordSet = (Recordset) this.conDB2_390.executeSQL(@"SELECT NAME, CREATOR, TBNAME, TBCREATOR, UNIQUERULE, COLCOUNT, CLUSTERING, DBID, DBNAME FROM SYSIBM.SYSINDEXES WHERE  DBID=" + dbID + " AND TBNAME='" + replaceQuote(tableName) + "' Order by TBNAME;");
				else
					auxilliaryRecordSet = (Recordset) this.conDB2_390.executeSQL(@"SELECT NAME, CREATOR, TBNAME, TBCREATOR, UNIQUERULE, COLCOUNT, CLUSTERING, DBID, DBNAME FROM SYSIBM.SYSINDEXES WHERE (CREATOR='" + tbCreator + @"' OR CREATOR='" + userID + @"') AND DBID=" + dbID + " AND TBNAME='" + replaceQuote(tableName) + "' Order by TBNAME;");
				
				if (auxilliaryRecordSet == null)
					return theConList;

				try
				{
					auxilliaryRecordSet.MoveFirst();
				}
				catch (System.Exception e)
				{
					// ignore exception
				}
				
				while (!auxilliaryRecordSet.EOF)
				{
					constraintName = ((System.Object) auxilliaryRecordSet.Fields["NAME"].Value).ToString();
					if (((System.Object) auxilliaryRecordSet.Fields["UNIQUERULE"].Value).ToString().Equals("U") || ((System.Object) auxilliaryRecordSet.Fields["UNIQUERULE"].Value).ToString().Equals("R"))
					{
						clusteringIndex = ((System.Object) auxilliaryRecordSet.Fields["CLUSTERING"].Value).ToString().Equals("Y")?true:false;
						uniqueRule = ((System.Object) auxilliaryRecordSet.Fields["UNIQUERULE"].Value).ToString().Equals("U")?true:false;
						
						// get all the columns of the Index and return it
						columnNames = getIndexConstraintColumnsForDB2(constraintName);
						
						// get all the variable attributes for the index and pass them back
						object[] theReturns = getPCTFreeAndClusteredForDB2(tableName, constraintName);
						
						// build the constraint on a per column basis
						
						// if the hashtable alrealdy has a Constraint of the type
						if (theConList.ContainsKey(constraintName))
						{
							DB261Constraint aCon = (DB261Constraint) theConList[constraintName];
							for (int c = 0; c < columnNames.Length; c++)
							{
								DB261Column aCol = new DB261Column(columnNames[c], theReturns);
								aCol.IsUnique = uniqueRule;
								aCon.addConstraintColumn(aCol);
							}
						}
						else
							SupportClass.PutElement(theConList, constraintName, new DB261Constraint(constraintName, columnNames, DB261Constraint.IConstraintTypeEnum_Fields.INDEX_TYPE, theReturns, uniqueRule));
					}
					auxilliaryRecordSet.MoveNext();
				}
				
				if (auxilliaryRecordSet != null)
					auxilliaryRecordSet.Close();
			}
			catch (System.Runtime.InteropServices.COMException err)
			{
				if (auxilliaryRecordSet != null)
					auxilliaryRecordSet.Close();
				System.Console.Error.WriteLine(err.Message);
				throw err;
			}

			return theConList;
		}

        /// <summary> takes the constraint name, which from the above funtion, getDB2UniqueConstraintNameForDB2,
        /// and resolves the unique constraint columns and returns them to the client as
        /// an array of string
        /// 
        /// This function makes a query on the SYSKeyS table in DB2
        /// </summary>
		protected internal virtual string[] getIndexConstraintColumnsForDB2(string constraintName)
		{
			// Same lookup as getUniqueConstraintColumnsForDB2: exact IXNAME match over every
			// cached SYSKEYS row, with COLNAME untrimmed.
			string[] columnNames = null;
			Recordset rs = getSysKeysForDB2390V6();
			ArrayList theElts = new ArrayList(10);
			
			try
			{
				if (rs == null)
					return columnNames;
				
				try
				{
					rs.MoveFirst();
				}
				catch (System.Exception e)
				{
					// ignore
				}
				
				while (!rs.EOF)
				{
					if (((System.Object) rs.Fields["IXNAME"].Value).ToString().Equals(constraintName))
						theElts.Add(((System.Object) rs.Fields["COLNAME"].Value).ToString());
					rs.MoveNext();
				}
				
				columnNames = (string[]) theElts.ToArray(typeof(string));
			}
			catch (System.Runtime.InteropServices.COMException err)
			{
				System.Console.Error.WriteLine(err);
				throw err;
			}

			return columnNames;
		}
		#endregion
		
		#region We do trigger Here
		
		protected internal virtual System.Collections.Hashtable populateTriggerForTable(string tableName)
		{
			// Reads the cached SYSTRIGGERS rows, ordered by TBNAME, and stops after the adjacent
			// run for the table. Each trigger is keyed by its trimmed NAME, with TEXT as body and
			// REMARKS as comments. An empty hashtable comes back when nothing is cached, as after
			// a non-V6 population.
			System.Collections.Hashtable icIBMTriggers = new System.Collections.Hashtable();
			
			Recordset rs = getUserTriggersTableForDB2390V6();
			if (rs == null)
				return icIBMTriggers;
			
			int oCount = 0;
			try
			{
				try
				{
					rs.MoveFirst();
				}
				catch (System.Exception e)
				{
					// ignore
				}
				
				while (!rs.EOF)
				{
					string tempStr = ((System.Object) rs.Fields["TBNAME"].Value).ToString();
					// The comparison is exact and the stored TBNAME is not trimmed.
					if (tableName.Equals(tempStr))
					{
						string triggerName = ((System.Object) rs.Fields["NAME"].Value).ToString().Trim();
						string triggerBody = null;
						string triggerComment = null;
						
						triggerBody = ((System.Object) rs.Fields["TEXT"].Value).ToString();
						triggerComment = ((System.Object) rs.Fields["REMARKS"].Value).ToString();
						
						BaseTrigger theTrigger = new BaseTrigger(triggerName, triggerBody);
						if (triggerComment != null)
							theTrigger.Comments = triggerComment;
						SupportClass.PutElement(icIBMTriggers, triggerName, theTrigger);
						oCount++;
					}
					else if (oCount > 0)
					{
						break;
					}
					rs.MoveNext();
				}
			}
			catch (System.Runtime.InteropServices.COMException err)
			{
				System.Console.Error.WriteLine(err.Message);
				throw err;
			}
			return icIBMTriggers;
		}
		#endregion

        #region We do StoredProcedure Here
		protected internal virtual System.Collections.Hashtable processStoredProcedure()
		{
			// Turns each cached SYSROUTINES row into a DB2StoredProcedure keyed by trimmed NAME,
			// with parameters from findProcedureParameter. Nothing is read unless
			// existsStoredProcedure reports that a routines recordset was cached.
			System.Collections.Hashtable db2StoredProcedureTable = new System.Collections.Hashtable();
			Recordset rs;
			if (existsStoredProcedure())
			{
				rs = getSysRoutinesTable();
				
				try
				{
					try
					{
						rs.MoveFirst();
					}
					catch (System.Exception e)
					{
						// ignore exception
					}
					
					while (!rs.EOF)
					{
						ADODB.Field field = rs.Fields["NAME"];
						
						// Get the name of the Stored Procedure
						string name = ((System.Object) field.Value).ToString().Trim();
						
						// Get the Parameters of the Stored Procedure
						System.Collections.ArrayList parmList = findProcedureParameter(name);
						
						// Set the Name and comments of the stored procedure
						DB2StoredProcedure theStoredProc = new DB2StoredProcedure(name, "");
						int i;
						for (i = 0; i < parmList.Count; i++)
							theStoredProc.addParameters((Parameters) parmList[i]);
						
						// Set the language type for the stored procedure
						field = rs.Fields["LANGUAGE"];
						theStoredProc.Language = ((System.Object) field.Value).ToString().Trim();
						
						// Set the Deterministic flag for the stored procedure. The colum Value
						// for the equivalent field in the SYSROUTINES table needs to be Y or N
						field = rs.Fields["DETERMINISTIC"];
						if (((System.Object) field.Value).ToString().Trim().Equals("Y"))
							theStoredProc.Deterministic = true;
						else
							theStoredProc.Deterministic = false;
						
						// Set the paramter syle for the stored procedure
						field = rs.Fields["PARAMETER_STYLE"];
						string parameterStyle = ((System.Object) field.Value).ToString().Trim();
						// Catalog codes D, G and N become the MVS DB2SQL, GENERAL and GENERAL WITH
						// NULLS styles; any other code is stored as read.
						if (parameterStyle.Equals("D"))
							parameterStyle = DB2StoredProcedure.IParameterStyleEnum_Fields.MVS_DB2SQL;
						else if (parameterStyle.Equals("G"))
							parameterStyle = DB2StoredProcedure.IParameterStyleEnum_Fields.MVS_GENERAL;
						else if (parameterStyle.Equals("N"))
							parameterStyle = DB2StoredProcedure.IParameterStyleEnum_Fields.MVS_GENERAL_WITH_NULLS;
						theStoredProc.ParameterStyle = parameterStyle;

						// set the NULL_CALL for the stored procedure
						field = rs.Fields["NULL_CALL"];
						string value_Renamed = null;
						value_Renamed = ((System.Object) field.Value).ToString();
						// NULL_CALL "Y" sets ReturnNull to false; any other value sets it to true.
						if (value_Renamed != null)
							if (((System.Object) field.Value).ToString().Trim().Equals("Y"))
								theStoredProc.ReturnNull = false;
							else
								theStoredProc.ReturnNull = true;
						
						// extract all the external name and remarks out of the recordset
						field = rs.Fields["EXTERNAL_NAME"];

						string externalName = null;
						externalName = ((System.Object) field.Value).ToString();
						if (externalName != null)
							theStoredProc.ExternalName = ((System.Object) field.Value).ToString().Trim();
						
						field = rs.Fields["REMARKS"];
						string comments = ((System.Object) field.Value).ToString();
						if (comments != null)
							theStoredProc.Comments = comments.Trim();

						SupportClass.PutElement(db2StoredProcedureTable, name, theStoredProc);
						rs.MoveNext();
					}
				}
				catch (System.Runtime.InteropServices.COMException err)
				{
					System.Console.Error.WriteLine(err.Message);
					throw err;
				}
			}
			return db2StoredProcedureTable;
		}
		
		protected internal virtual System.Collections.ArrayList findProcedureParameter(string procName)
		{
			// Runs a SYSPARMS query for the routine within the catalog schema, ordered by ORDINAL,
			// so parameters come back in declaration order. ROWTYPE "P" is input, "O" output and
			// "B" both; any other code leaves both flags false. Length and scale are set only when
			// non-zero.
			System.Collections.ArrayList procParms = new System.Collections.ArrayList(10);
			Recordset paramsRS = null;
			try
			{
				ADODB.Field field;
				if (RECompleteDB())
					paramsRS = (Recordset) this.conDB2_390.executeSQL(@"SELECT * FROM SYSIBM.SYSPARMS where SCHEMA='" + replaceQuote(catalogName) + "' AND NAME='" + replaceQuote(procName) + "' ORDER BY ORDINAL");
				else
					paramsRS = (Recordset) this.conDB2_390.executeSQL(@"SELECT * FROM SYSIBM.SYSPARMS where SCHEMA='" + replaceQuote(catalogName) + "' AND (OWNER='" + tbCreator + @"' OR OWNER='" + userID + @"') AND NAME='" + replaceQuote(procName) + "' ORDER BY ORDINAL");
				if (paramsRS == null)
					return procParms;
				
				try
				{
					paramsRS.MoveFirst();
				}
				catch (System.Exception e)
				{
					// ignore
				}
				
				while (!paramsRS.EOF)
				{
					field = paramsRS.Fields["PARMNAME"];
					string name = null;
					name = ((System.Object) field.Value).ToString().Trim();
					
					string dataTypeName = null;
					// Every parameter takes its type from TYPENAME. One with an empty TYPENAME
					// resolves DATATYPEID below.
					dataTypeName = ((System.Object) paramsRS.Fields["TYPENAME"].Value).ToString().Trim();
					if (dataTypeName.Equals(""))
						dataTypeName = null;
					
					if (dataTypeName == null)
					{
						// DATATYPEID is matched first against SOURCETYPEID in a fresh SYSDATATYPES
						// query, then against the cached distinct types; when both miss, the type
						// name stays empty.
						field = paramsRS.Fields["DATATYPEID"];
						int dataType = (field.ActualSize != 0)?System.Int32.Parse(((System.Object) field.Value).ToString()):0;
						dataTypeName = findDB2MVSDataTypeName(dataType);
						if (dataTypeName.Equals(""))
							dataTypeName = findDistinctDataTypeName(dataType);
					}
					
					field = paramsRS.Fields["ORDINAL"];
					int ordinal = (field.ActualSize != 0)?System.Int32.Parse(((System.Object) field.Value).ToString()):0;
					
					field = paramsRS.Fields["ROWTYPE"];
					string mode = ((System.Object) field.Value).ToString().Trim();
					bool isIn = false;
					bool isOut = false;
					if (mode.Equals("P"))
						isIn = true;
					else if (mode.Equals("O"))
						isOut = true;
					else if (mode.Equals("B"))
					{
						isIn = true;
						isOut = true;
					}
					
					field = paramsRS.Fields["LENGTH"];
					int length = (field.ActualSize != 0)?System.Int32.Parse(((System.Object) field.Value).ToString()):0;
					
					field = paramsRS.Fields["SCALE"];
					int scale = (field.ActualSize != 0)?System.Int32.Parse(((System.Object) field.Value).ToString()):0;
					
					field = paramsRS.Fields["SUBTYPE"];
					string forBitData = null;
					forBitData = ((System.Object) field.Value).ToString();
					
					Parameters aParm = new Parameters(name, dataTypeName, ordinal, isIn, isOut, "");
					// SUBTYPE 'B' marks bit data, as FOREIGNKEY does for a column.
					if (forBitData.ToUpper().Equals("B"))
						aParm.IsForBitData = true;
					if (length != 0)
						aParm.Length = length;
					if (scale != 0)
						aParm.Scale = scale;
					
					procParms.Add(aParm);
					
					paramsRS.MoveNext();
				}
				
				if (paramsRS != null)
					paramsRS.Close();
			}
			catch (System.Runtime.InteropServices.COMException err)
			{
				if (paramsRS != null)
					paramsRS.Close();
				System.Console.Error.WriteLine(err.Message);
				throw err;
			}
			return procParms;
		}
		private string findDistinctDataTypeName(int dataTypeID)
		{
			// Returns the trimmed NAME of the first cached SYSDATATYPES row whose SOURCETYPEID
			// equals dataTypeID; an empty string when none matches or nothing is cached.
			string string_Renamed = "";
			Recordset distinctDataTypeRS = getSysDistinctDataTypeTable();
			try
			{
				if (distinctDataTypeRS == null)
					return string_Renamed;
				
				try
				{
					distinctDataTypeRS.MoveFirst();
				}
				catch (System.Exception e)
				{
					// ignore exception
				}
				
				while (!distinctDataTypeRS.EOF)
				{
					ADODB.Field field = distinctDataTypeRS.Fields["SOURCETYPEID"];
					int id = (field.ActualSize != 0)?System.Int32.Parse(((System.Object) field.Value).ToString()):0;
					if (id == dataTypeID)
					{
						string_Renamed = ((System.Object) distinctDataTypeRS.Fields["NAME"].Value).ToString().Trim();
						break;
					}
					distinctDataTypeRS.MoveNext();
				}
			}
			catch (System.Runtime.InteropServices.COMException err)
			{
				System.Console.Error.WriteLine(err.Message);
				throw err;
			}
			
			return string_Renamed;
		}
		private string findDB2MVSDataTypeName(int dataTypeID)
		{
			// Queries SYSDATATYPES in the catalog schema on every call and returns the trimmed
			// SOURCETYPE of the first row with a matching SOURCETYPEID, else an empty string. With
			// RECompleteDB off only OWNER tbCreator is allowed, not userID as in the other owner
			// filters.
			string string_Renamed = "";
			Recordset built_InDataTypeRS;
			if (RECompleteDB())
				built_InDataTypeRS = (Recordset) this.conDB2_390.executeSQL("Select * from sysibm.sysdatatypes where SCHEMA='" + replaceQuote(catalogName) + "'");
			else
				built_InDataTypeRS = (Recordset) this.conDB2_390.executeSQL("Select * from sysibm.sysdatatypes where SCHEMA='" + replaceQuote(catalogName) + @"' AND OWNER ='" + tbCreator + "'");
			try
			{
				if (built_InDataTypeRS == null)
					return string_Renamed;
				
				try
				{
					built_InDataTypeRS.MoveFirst();
				}
				catch (System.Exception e)
				{
					// ignore exception
				}
				
				while (!built_InDataTypeRS.EOF)
				{
					ADODB.Field field = built_InDataTypeRS.Fields["SOURCETYPEID"];
					int id = (field.ActualSize != 0)?System.Int32.Parse(((System.Object) field.Value).ToString()):0;
					
					if (id == dataTypeID)
					{
						string_Renamed = ((System.Object) built_InDataTypeRS.Fields["SOURCETYPE"].Value).ToString().Trim();
						break;
					}
					built_InDataTypeRS.MoveNext();
				}
			}
			catch (System.Runtime.InteropServices.COMException err)
			{
				System.Console.Error.WriteLine(err.Message);
				throw err;
			}
			
			if (built_InDataTypeRS != null)
				built_InDataTypeRS.Close();
			
			return string_Renamed;
		}
		private string findDistinctDataTypeString(string domainName)	
		{
			// Finds a distinct type by trimmed NAME in the cached SYSDATATYPES rows and returns
			// its SOURCETYPE, spelling out CHAR, LONGVAR and LONGVARG; VARG is returned as stored.
			// Empty string when not found.
			string dbDataType = "";
			Recordset distinctDataTypeRS;
			try
			{
				distinctDataTypeRS = getSysDistinctDataTypeTable();
				if (distinctDataTypeRS == null)
					return dbDataType;
				
				try
				{
					distinctDataTypeRS.MoveFirst();
				}
				catch (System.Exception e)
				{
					//ignore
				}
				
				while (!distinctDataTypeRS.EOF)
				{
					ADODB.Field field = distinctDataTypeRS.Fields["NAME"];
					if (((System.Object) field.Value).ToString().Trim().Equals(domainName))
					{
						dbDataType = ((System.Object) distinctDataTypeRS.Fields["SOURCETYPE"].Value).ToString().Trim();
						if (dbDataType.Equals("CHAR"))
							dbDataType = "CHARACTER";
						else if (dbDataType.Equals("LONGVAR"))
							dbDataType = "LONG VARCHAR";
						else if (dbDataType.Equals("LONGVARG"))
							dbDataType = "LONG VARGRAPHIC";
						break;
					}
					distinctDataTypeRS.MoveNext();
				}
			}
			catch (System.Runtime.InteropServices.COMException err)
			{
				System.Console.Error.WriteLine(err.Message);
				throw err;
			}
			
			return dbDataType;
		}
		protected internal virtual bool existsStoredProcedure()
		{
			return theBaseSchema.existsStoredProcedure();
		}
		#endregion
		
		/// <summary> we process the view now</summary>
		protected internal virtual System.Collections.ArrayList processView()
		{
			// Builds one DatabaseView per view: a first query lists view names from their SEQNO 1
			// rows, then for each name the text rows are joined and the columns read from
			// SYSCOLUMNS. Views whose text or column query gives no recordset are left out.
			System.Collections.ArrayList databaseViewList = new System.Collections.ArrayList(10);
			System.Collections.ArrayList viewNames = new System.Collections.ArrayList(10);
			Recordset viewRS = null;
			Recordset viewContentRS = null;
			
			try
			{
				if (RECompleteDB())
					viewRS = (Recordset) this.conDB2_390.executeSQL("select NAME from SYSIBM.SYSVIEWS where SEQNO = 1");
				else
					viewRS = (Recordset) this.conDB2_390.executeSQL(@"select NAME from SYSIBM.SYSVIEWS where (CREATOR='" + tbCreator + @"' OR CREATOR='" + userID + @"') AND SEQNO = 1");
				
				if (viewRS == null)
					return databaseViewList;
				
				// This recordset is fresh from the query, so it is read without a rewind.
				while (!viewRS.EOF)
				{
					ADODB.Field field = viewRS.Fields["NAME"];
					viewNames.Add(((System.Object) field.Value).ToString().Trim());
					viewRS.MoveNext();
				}
				if (viewRS != null)
					viewRS.Close();
				
				for (int i = 0; i < viewNames.Count; i++)
				{
					string viewContent = "";
					// Text rows come back ordered by SEQNO; the name stored on the view is the
					// untrimmed NAME of the first row.
					if (RECompleteDB())
						viewRS = (Recordset) this.conDB2_390.executeSQL(@"select NAME, SEQNO, CHECK, TEXT  from SYSIBM.SYSVIEWS where NAME='" + replaceQuote((string) viewNames[i]) + "' ORDER BY SEQNO");
					else
						viewRS = (Recordset) this.conDB2_390.executeSQL(@"select NAME, SEQNO, CHECK, TEXT  from SYSIBM.SYSVIEWS where (CREATOR='" + tbCreator + @"' OR CREATOR='" + userID + @"') AND NAME='" + replaceQuote((string) viewNames[i]) + "' ORDER BY SEQNO");
					
					if (viewRS == null)
					{
						continue;
					}
					
					bool find = false;
					string viewName = "";
					while (!viewRS.EOF)
					{
						ADODB.Field field = viewRS.Fields["NAME"];
						if (!find)
						{
							viewName = ((System.Object) field.Value).ToString();
							find = true;
						}
						
						// The text rows are concatenated in SEQNO order, as stored, to rebuild the
						// full text.
						viewContent += ((System.Object) viewRS.Fields["TEXT"].Value).ToString();
						viewRS.MoveNext();
					}

					if (viewRS != null)
						viewRS.Close();

					//create a databaseView
					IDataBaseView theDatabaseView = new DatabaseView(viewName);
					// The column query has no owner filter in either branch; for V6 it leaves out
					// columns with COLSTATUS "I".
					if (dbType == com.rational.rose.dm.core.collaboration.bean.DatabaseProfile.IDataBaseTypeEnum_Fields.DB_V6_DB2)
						viewContentRS = (Recordset) this.conDB2_390.executeSQL(@"select NAME, COLNO, COLTYPE, LENGTH, SCALE, NULLS, REMARKS, DEFAULT from SYSIBM.SYSCOLUMNS where tbname='" + replaceQuote(viewName) + "' AND COLSTATUS <>'I'");
					else
						viewContentRS = (Recordset) this.conDB2_390.executeSQL(@"select NAME, COLNO, COLTYPE, LENGTH, SCALE, NULLS, REMARKS, DEFAULT from SYSIBM.SYSCOLUMNS where tbname='" + replaceQuote(viewName) + "'");
					if (viewContentRS == null)
					{
						continue;
					}
					
					while (!viewContentRS.EOF)
					{
						ADODB.Field field2 = viewContentRS.Fields["NAME"];
						string columnName = ((System.Object) field2.Value).ToString().Trim();
						theDatabaseView.putViewColumn(columnName);
						viewContentRS.MoveNext();
					}
					
					if (viewContentRS != null)
						viewContentRS.Close();
					
					theDatabaseView.ViewSQLDefinition = viewContent;
					databaseViewList.Add(theDatabaseView);
				}
			}
			catch (System.Runtime.InteropServices.COMException err)
			{
				if (viewRS != null)
					viewRS.Close();
				if (viewContentRS != null)
					viewContentRS.Close();
				System.Console.Error.WriteLine(err.Message);
				throw err;
			}
			return databaseViewList;
		}

        /// <summary>
        /// Reads a registry setting on every call; true makes the owner filters below collapse to
        /// empty text, so most queries read the catalog without restricting CREATOR or OWNER.
        /// </summary>
        public static bool RECompleteDB()
        {
            string s1 = "SOFTWARE\\Rational Software\\Rose\\AddIns\\Data Modeler\\Custom Settings";
            string s2 = "RECompleteDB";
            string s3 = "Yes";

            //for lower DM version, there is no RECompleteDB value in Registry.
            //defaulting it to Yes
            bool regValue = Utilities.getRegistryKeyValue(s1, s2, s3);
            return regValue;
        }

        #region Public Helper Function
        /// <summary>
        /// Returns the parenthesised CREATOR filter for both tbCreator and userID, or an empty
        /// string when RECompleteDB is on. Example: owners o and u with it off give (CREATOR='o' OR
        /// CREATOR='u').
        /// </summary>
        public string getCreator()
        {
            string original = "(CREATOR='" + tbCreator + @"' OR CREATOR='" + userID + @"')";
            if (RECompleteDB() == true)
                return "";
            else
                return original;
        }

        /// <summary>
        /// Same choice for SYSKEYS, without parentheses: IXCREATOR='o' OR IXCREATOR='u', or an
        /// empty string.
        /// </summary>
        public string getIXCreator()
        {
            string original = @"IXCREATOR='" + tbCreator + @"' OR IXCREATOR='" + userID + @"'";
            if (RECompleteDB() == true)
                return "";
            else
                return original;
        }
        /// <summary>
        /// TBOWNER variant used by the SYSCHECKS and SYSTRIGGERS queries; the space before = in the
        /// second comparison is accepted by SQL.
        /// </summary>
        public string getTBOWNER()
        {
            string original = @"(TBOWNER='" + tbCreator + @"' OR TBOWNER ='" + userID + @"')";
            if (RECompleteDB() == true)
                return "";
            else
                return original;
        }
        /// <summary>
        /// OWNER variant used by the SYSROUTINES and SYSDATATYPES queries, with the same empty
        /// result when RECompleteDB is on.
        /// </summary>
        public string getOWNER()
        {
            string original = @"(OWNER='" + tbCreator + @"' OR OWNER ='" + userID + @"')";
            if (RECompleteDB() == true)
                return "";
            else
                return original;
        }
        /// <summary>
        /// Returns the table filter that fits after the owner filter: with RECompleteDB off it
        /// starts with AND, with it on it stands alone, since the owner part is then empty.
        /// </summary>
        public string getWhereClause()
        {
            if (RECompleteDB() == false)
                return whereAndClauseForTable;
            else
                return whereClauseForTable;
        }

        /// <summary>
        /// Same pairing for the DBID comparison; the caller appends the number.
        /// </summary>
        public string getDBIDClause()
        {
            if (RECompleteDB() == false)
                return andClauseForDBID;
            else
                return ClauseForDBID;
        }

        /// <summary>
        /// Same pairing for the SCHEMA comparison; the caller appends the quoted schema name.
        /// </summary>
        public string getSchemaClause()
        {
            if (RECompleteDB() == false)
                return " AND SCHEMA=";
            else
                return " SCHEMA=";
        }
        /// <summary>
        /// WHERE is emitted only when an owner filter follows it; with RECompleteDB on, the
        /// SYSRELS, SYSFOREIGNKEYS and SYSKEYS queries run without any WHERE.
        /// </summary>
        public string getWHERE()
        {
            if (RECompleteDB() == false)
                return "WHERE";
            else
                return "";
        }
        /// <summary>
        /// Doubles every single quote so a name can sit inside a SQL string literal. Example:
        /// ORDER'S becomes ORDER''S. Null passes through unchanged.
        /// </summary>
        public string replaceQuote(string tbname)
        {
            if (tbname == null)
                return tbname;
            string replace = @"'";
            string toBeReplaced = @"''";
            return tbname.Replace(replace, toBeReplaced);
        }

        #endregion

        #region Query Statement
        /// <summary> this query is used to find the database, given a database name on the
        /// DBDialogWizard.
        /// </summary>
        private const string filterForDatabase = @"NAME, CREATOR, STGROUP, DBID ";
        /// <summary>
        /// Leaves databases with a blank STGROUP out of the SYSDATABASE query.
        /// </summary>
        private const string whereClauseForDatabase = @" WHERE STGROUP <> ' '";
        private const string filterForTable = @"NAME, TYPE, DBNAME, TSNAME, DBID, OBID, COLCOUNT, REMARKS, PARENTS, CHILDREN, KEYCOLUMNS, KEYOBID, CHECKS, TABLESTATUS ";
        private const string filterForDB2V50Table = @"NAME, TYPE, DBNAME, TSNAME, DBID, OBID, COLCOUNT, REMARKS, PARENTS, CHILDREN, KEYCOLUMNS, KEYOBID, CHECKS, STATUS ";
        /// <summary>
        /// The AND form follows an owner filter, the bare form stands alone; both keep only base
        /// tables with a blank TABLESTATUS.
        /// </summary>
        private const string whereAndClauseForTable = @" AND TYPE='T'AND TABLESTATUS=' '";
        private const string whereClauseForTable = @" TYPE='T' AND TABLESTATUS=' '";
        private const string whereAndClauseForDB2V50Table = @" AND TYPE='T'AND STATUS<>'I'";
        private const string filterForColumnDB2390V6 = "NAME, TBNAME, COLNO, COLTYPE, LENGTH, SCALE, NULLS, REMARKS, DEFAULT, KEYSEQ, FOREIGNKEY, DEFAULTVALUE, COLSTATUS, LENGTH2, TYPENAME ";
        private const string filterForColumnDB2390V5 = "NAME, TBNAME, COLNO, COLTYPE, LENGTH, SCALE, NULLS, REMARKS, DEFAULT, KEYSEQ, FOREIGNKEY, DEFAULTVALUE ";
        private const string filterForRelationship = "CREATOR, TBNAME, RELNAME, REFTBNAME, COLCOUNT, DELETERULE, RELOBID1, RELOBID2, IXNAME ";
        private const string filterForForeignKeyTable = "CREATOR, TBNAME, RELNAME, COLNAME, COLNO, COLSEQ ";
        private const string filterForSysKeys = "IXNAME, IXCREATOR, COLNAME, COLNO, COLSEQ, ORDERING ";
        private const string filterForSysIndexesTable = "NAME, CREATOR, TBNAME, TBCREATOR, UNIQUERULE, COLCOUNT, CLUSTERING, DBID, DBNAME ";
        private const string filterForChecks = "TBOWNER, CREATOR, DBID, TBNAME, CHECKNAME, CHECKCONDITION ";
        private const string filterForTrigger = @"NAME, TBNAME, TEXT, REMARKS";
        private const string andClauseForColumn = " AND COLSTATUS=' ' AND COLNO <> 0";
        private const string orderByTableName = " Order by TBNAME";
        private const string andClauseForDBID = " AND DBID=";
        private const string ClauseForDBID = " DBID=";
        private const string USER_ID = @"User ID=";
        /// <summary>
        /// Searched literally by populateSchema, including the space before =, so the connection
        /// string must spell the key exactly this way for it to be found and cut off.
        /// </summary>
        private const string TBCREATOR = @"TBCREATOR =";
        /// <summary>
        /// A space-separated list searched with IndexOf, so membership is a substring test.
        /// </summary>
        private const string TYPE_WITH_LENGTH = "CHARACTER VARCHAR BLOB CLOB DBCLOB GRAPHIC VARGRAPHIC DATALINK";
        /// <summary>
        /// Database type from the constructor; it chooses between the V6 query texts and those of
        /// the other DB2 variant.
        /// </summary>
        private int dbType;

        #endregion
    }
}
