/*
 * Reads a DB2 system catalog through ADODB recordsets and turns it into schema objects: tables,
 * columns, tablespaces, constraints, indexes, triggers, stored procedures, functions and views.
 * populateSchema must run first. It opens the ConnectivityFacade and stores schema-wide catalog
 * recordsets on the shared base schema: tables, indexes, references, data types, constraint
 * dependencies, procedures, functions and view dependencies. The get…ForDB261 accessors hand those
 * recordsets out, and most lookups rewind and scan them, so every scan moves the one cursor that
 * the other methods share. Per-table details such as columns, check text, triggers and view text
 * are queried fresh on each call, always filtered on catalogName quoted through escapeSqlLiteral,
 * and COM errors are mostly written to the console and rethrown.
 */
using System;
using System.Collections;
using ADODB;
using com.rational.rose.dm.core.collaboration.connectivity;
using com.rational.rose.dm.core.user.messageID;
namespace com.rational.rose.dm.core.feature.services.engineering.database
{
	/// <summary>	
	/// 	"DB261Schema.java"
	/// 	
	/// 	Populates a database schema from db2
	/// 	
	/// 	</summary>
	/// <seealso cref="com.rational.rose.dm.core.feature.services.engineering.database.ExtendedSchema">
	/// </seealso>
	/// <seealso cref="com.rational.rose.core.databaseView.DatabaseView">
	/// </seealso>
	public class DB261Schema : com.rational.rose.dm.core.feature.services.engineering.database.ExtendedSchema
	{
		/// <summary>
		/// Column lists for the catalog queries; the queries below spell out the same lists in
		/// their SQL text, and positional reads depend on that order: the table list has 15
		/// entries, so CHAR(REMARKS) is index 14; the long column list has 17 (index 16); the DB252
		/// list has 13 (index 12).
		/// </summary>
		private const string filterForTable = "TABSCHEMA, TABNAME, TYPE, STATUS, COLCOUNT, TABLEID, TBSPACE, PARENTS, CHILDREN, SELFREFS, KEYCOLUMNS, KEYINDEXID, KEYUNIQUE, CHECKCOUNT, CHAR(REMARKS) ";
		private const string whereAndClauseForTable = " AND TYPE='T'";
		private const string filterForColumn = "INLINE_LENGTH, IDENTITY, GENERATED, TEXT, TABNAME, COLNAME, AVGCOLLEN, COLNO, TYPESCHEMA, TYPENAME, LENGTH, SCALE, DEFAULT, NULLS, CODEPAGE, KEYSEQ, CHAR(REMARKS) ";
		private const string filterForColumnDB252 = "TABNAME, COLNAME, COLNO, TYPESCHEMA, TYPENAME, LENGTH, SCALE, DEFAULT, NULLS, CODEPAGE, AVGCOLLEN, KEYSEQ, CHAR(REMARKS) ";
		private const string filterForIndex = "INDNAME, TABSCHEMA, TABNAME, COLNAMES, UNIQUERULE, MADE_UNIQUE, COLCOUNT, UNIQUE_COLCOUNT, INDEXTYPE, PCTFREE, REMARKS ";
		private const string filterForChecks = "CONSTNAME, TABNAME, LONG_VARCHAR(TEXT) ";
		private const string filterForConstraint = "CONSTNAME, TABNAME, TYPE, CHAR(REMARKS) ";
		private const string orderByClauseForColumn = " Order by TABNAME";
		private const string filterForFunction = "FUNCSCHEMA, FUNCNAME, SPECIFICNAME, RETURN_TYPE, ORIGIN, TYPE, PARM_COUNT, NULLCALL, CAST_FUNCTION, ASSIGN_FUNCTION, CONTAINS_SQL, LANGUAGE, IMPLEMENTATION, PARM_STYLE, REMARKS ";
		private const string whereClauseForFunction = " and ORIGIN='E' and TYPE='S'";
		private const string orderByColumnPosition = " order by COLNO";
		/// <summary>
		/// Selects the query variant: 2 or 3 use the longer SYSCAT.COLUMNS list with INLINE_LENGTH
		/// and IDENTITY, 1 uses the shorter view-column query, and 2 reads the CLASS column for
		/// Java procedures.
		/// </summary>
		private int dbType;
		public override string ComponentVersion
		{
			get { return "1.0"; }
		}
		public override string DatabaseName
		{
			get { return "DB2"; }
		}
		public override string DatabaseVersion
		{
			get { return "V6.1 (ODBC)"; }
		}
		/// <summary>
		/// MSDASQL is the OLE DB provider for ODBC, which matches the ODBC label returned by
		/// DatabaseVersion.
		/// </summary>
		public override string ProviderName
		{
			get { return "MSDASQL"; }
		}
		public virtual string[] AllCatalogs
		{
			get
			{
				// Creates the facade with the same four arguments populateSchema uses, so a later
				// populateSchema call reuses this instance instead of opening another one.
				if (conDB261 == null)
					conDB261 = new ConnectivityFacade(connectionString, catalogName, dbType, this.ErrorHandler);
				return null;
			}			
		}
		public override string[] TableNames
		{
			get
			{
				try
				{
					// The list is rebuilt only while a table recordset is cached; otherwise the
					// list already held in theTableNames is returned unchanged.
					if (theBaseSchema.userTableForDB261 != null)
					{
						ADODB.Recordset theUserTableRecordSet = getUserTableForDB261();
						System.Collections.ArrayList theTableNames = new System.Collections.ArrayList(10);
						// Earlier scans leave the shared cursor anywhere, so it is rewound first;
						// any exception from the rewind is swallowed and the EOF test below
						// decides whether rows remain.
						try {  theUserTableRecordSet.MoveFirst(); } catch (System.Exception e) {  }
						while (theUserTableRecordSet.EOF == false)
						{
							ADODB.Field aField = theUserTableRecordSet.Fields["TABNAME"];
							// Names are kept exactly as the catalog returns them, without
							// trimming, and in recordset order.
							theTableNames.Add(aField.Value.ToString());
							theUserTableRecordSet.MoveNext();
						}
						// Cached on the base schema so a later call made without a table recordset
						// can still return this list.
						theBaseSchema.theTableNames = theTableNames;
					}
				}
				catch (System.Runtime.InteropServices.COMException e)
				{
					System.Console.Error.WriteLine(e.Message);
					throw e;
				}
				return (string[]) theBaseSchema.theTableNames.ToArray(typeof(string));
			}
			
		}
		public override string[] TableSchemas
		{
			get
			{
				System.Collections.ArrayList theTableSchemas = new System.Collections.ArrayList(10);
				try
				{
					// Reads the same cached table recordset in the same order as TableNames, so
					// index i of both arrays refers to the same table.
					ADODB.Recordset theUserTableRecordSet = getUserTableForDB261();
					if (theUserTableRecordSet != null)
					{
						try {  theUserTableRecordSet.MoveFirst(); } catch (System.Exception e) {  }
						while (theUserTableRecordSet.EOF == false)
						{
							ADODB.Field aField = theUserTableRecordSet.Fields["TABSCHEMA"];
							theTableSchemas.Add(aField.Value.ToString());
							theUserTableRecordSet.MoveNext();
						}
					}
				}
				catch (System.Runtime.InteropServices.COMException e)
				{
					System.Console.Error.WriteLine(e.Message);
					throw e;
				}
				return (string[]) theTableSchemas.ToArray(typeof(string));
			}
			
		}
		public override string[] TableDescriptions
		{
			get
			{
				System.Collections.ArrayList theTableDescriptions = new System.Collections.ArrayList(10);
				try
				{
					ADODB.Recordset theUserTableRecordSet = getUserTableForDB261();
					if (theUserTableRecordSet != null)
					{
						try {  theUserTableRecordSet.MoveFirst(); } catch (System.Exception e) {  }
						while (theUserTableRecordSet.EOF == false)
						{
							// CHAR(REMARKS) is an expression with no plain column name, so it is
							// read by position: the table query selects 15 columns and the remark
							// is the last, index 14.
							ADODB.Field aField = theUserTableRecordSet.Fields[14];
							theTableDescriptions.Add(aField.Value.ToString());
							theUserTableRecordSet.MoveNext();
						}
					}
				}
				catch (System.Runtime.InteropServices.COMException e)
				{
					System.Console.Error.WriteLine(e);
					throw e;
				}
				return (string[]) theTableDescriptions.ToArray(typeof(string));
			}
			
		}
		public virtual System.Collections.ArrayList AllTableSpace
		{
			get
			{
				// conDB261 must already exist, created by populateSchema or AllCatalogs, because
				// this property uses it directly without the lazy creation the other entry points
				// perform.
				System.Collections.ArrayList tablespacesCollection = new System.Collections.ArrayList(10);
				try
				{
					// Rows whose DATATYPE is 'L' are excluded by the query, so only regular and
					// all-purpose tablespaces are listed here, unlike getTableSpace, which can see
					// an 'L' tablespace.
					ADODB.Recordset theTableSpaceRecordSet = (ADODB.Recordset) conDB261.executeSQL("Select TBSPACE, TBSPACETYPE, DATATYPE, EXTENTSIZE, PREFETCHSIZE, PAGESIZE, BUFFERPOOLID, REMARKS from SYSCAT.TABLESPACES WHERE DATATYPE<>'L'");
					if (theTableSpaceRecordSet == null)
						return tablespacesCollection;
					try {  theTableSpaceRecordSet.MoveFirst(); } catch (System.Exception e) {  }
					while (theTableSpaceRecordSet.EOF == false)
					{
						ADODB.Field aTableSpace = theTableSpaceRecordSet.Fields["EXTENTSIZE"];
						int extentSize = System.Int32.Parse(aTableSpace.Value.ToString());
						aTableSpace = theTableSpaceRecordSet.Fields["PAGESIZE"];
						int pageSize = System.Int32.Parse(aTableSpace.Value.ToString());
						aTableSpace = theTableSpaceRecordSet.Fields["PREFETCHSIZE"];
						int prefetchSize = System.Int32.Parse(aTableSpace.Value.ToString());
						System.String remark = theTableSpaceRecordSet.Fields["REMARKS"].Value.ToString();
						aTableSpace = theTableSpaceRecordSet.Fields["BUFFERPOOLID"];
						// A buffer pool id of 0 leaves BufferPool as the empty string and skips
						// the SYSCAT.BUFFERPOOLS lookup entirely.
						int bufferpoolID = 0;
						bufferpoolID = System.Int32.Parse(aTableSpace.Value.ToString());
						System.String BufferPool = "";
						if (bufferpoolID != 0)
						{
							ADODB.Recordset theBufferPoolRecordSet = (ADODB.Recordset) conDB261.executeSQL("Select CHAR(BPNAME) from SYSCAT.BUFFERPOOLS where BUFFERPOOLID=" + bufferpoolID);
							if (theBufferPoolRecordSet != null)
							{
								try {  theBufferPoolRecordSet.MoveFirst(); } catch (System.Exception e) {  }
								while (theBufferPoolRecordSet.EOF == false)
								{
									// Only the first matching buffer pool row is used; the loop
									// always breaks after one pass and the name is trimmed of
									// padding.
									BufferPool = theBufferPoolRecordSet.Fields[0].Value.ToString();
									if (BufferPool != null)
									{
										BufferPool = BufferPool.Trim();
									}
									break;
								}
							}
							if (theBufferPoolRecordSet != null)
								theBufferPoolRecordSet.Close();
						}
						String tbspaceType = theTableSpaceRecordSet.Fields["TBSPACETYPE"].Value.ToString();
						// Tablespace names are trimmed here, so an object built by this property
						// can carry a different name string from one built by getTableSpace, which
						// keeps the raw value.
						DB2TableSpace aDBTableSpace = new DB2TableSpace(theTableSpaceRecordSet.Fields["TBSPACE"].Value.ToString().Trim());
						// TBSPACETYPE 'S' (upper or lower case) sets TableSpaceType to 1; any
						// other value leaves the value the DB2TableSpace constructor gives.
						if (tbspaceType.ToUpper().Equals("S".ToUpper()))
							aDBTableSpace.TableSpaceType = 1;
						// In LUW, Optim needs to distinguish LONG TableSpace 
						String dataType = theTableSpaceRecordSet.Fields["DATATYPE"].Value.ToString();
						// DATATYPE 'A' maps to 1 and every other value to 5; because the query
						// drops 'L', in practice the value 5 covers the remaining non-'A' types.
						if (dataType.ToUpper().Equals("A".ToUpper()))
							aDBTableSpace.TableSpaceDataType = 1;
						else
							aDBTableSpace.TableSpaceDataType = 5;
						int[] exts = new int[1];
						int[] inis = new int[1];
						int[] ps = new int[1];
						System.String[] rmks = new System.String[1];
						// Each size goes into a one-element array: IniSizes receives the page
						// size, ExtentSizes the extent size and PrefetchSizes the prefetch size;
						// for PAGESIZE 4096 and EXTENTSIZE 32, IniSizes is {4096} and ExtentSizes
						// is {32}.
						exts[0] = pageSize;
						inis[0] = extentSize;
						rmks[0] = remark;
						ps[0] = prefetchSize;
						aDBTableSpace.IniSizes = exts;
						aDBTableSpace.ExtentSizes = inis;
						aDBTableSpace.Remarks = rmks;
						aDBTableSpace.PrefetchSizes = ps;
						aDBTableSpace.BufferPoolName = BufferPool;
						tablespacesCollection.Add(aDBTableSpace);
						theTableSpaceRecordSet.MoveNext();
					}
					// The buffer pool recordsets are closed inside the loop; only this outer
					// recordset is closed after the last row.
					if (theTableSpaceRecordSet != null)
						theTableSpaceRecordSet.Close();
				}
				catch (System.Runtime.InteropServices.COMException e)
				{
					System.Console.Error.WriteLine(e.Message);
					throw e;
				}
				return tablespacesCollection;
			}
			
		}

        /// <summary>
        /// Shared connection facade, public and created on demand by populateSchema or AllCatalogs;
        /// every fresh catalog query in this class goes through its executeSQL.
        /// </summary>
        public ConnectivityFacade conDB261 = null;
        private System.String connectionString = null;		//The database connection string


        /// <summary>
        /// Latched to true by populateTriggerForTable when the driver returns an empty TABNAME,
        /// after which every later trigger request returns an empty table without reading rows.
        /// </summary>
        private bool driverNotSupportCLOB = false;
		/// <summary>
		/// Only stores the connection arguments; no connection is opened until populateSchema or
		/// AllCatalogs creates the facade.
		/// </summary>
		public DB261Schema(System.String connectStr, System.String catName, int databaseType, ErrorHandler eerHandler):base()
		{
			catalogName = catName;
			connectionString = connectStr;
			dbType = databaseType;
			this.ErrorHandler = eerHandler;
		}
		/// <summary>
		/// This form does not assign ErrorHandler, so the facade and the trigger log call receive
		/// whatever value the base class holds.
		/// </summary>
		public DB261Schema(System.String connectStr, System.String catName, int databaseType):base()
		{
			catalogName = catName;
			connectionString = connectStr;
			dbType = databaseType;
		}

		/// <summary>
		/// 	Doubles the single quotes of a value so that it can be placed inside a quoted SQL literal.
		/// </summary>
		private static System.String escapeSqlLiteral(System.String value)
		{
			// Null is passed through unchanged; string concatenation then inserts nothing between
			// the quotes. For a value A'B the result is A''B, which keeps the literal closed at
			// the intended quote.
			if (value == null)
				return value;
			return value.Replace("'", "''");
		}

		/// <summary>
		/// 	Tells whether a catalog type name is one of the character types whose code page 0 marks bit data.
		/// </summary>
		private static bool isCharacterTypeName(System.String typeName)
		{
			// The match is exact and case-sensitive, so callers trim the catalog type name before
			// passing it in.
			return typeName.Equals("CHARACTER") || typeName.Equals("VARCHAR") || typeName.Equals("LONGVAR") || typeName.Equals("LONGVARG") || typeName.Equals("GRAPHIC") || typeName.Equals("CHAR");
		}

		public override bool populateSchema()
		{
			bool bOperationWasSuccesful = true;
			// Lazily creates the facade so populateSchema can be called on a freshly constructed
			// object.
			if (conDB261 == null)
			{
				conDB261 = new ConnectivityFacade(connectionString, catalogName, dbType, this.ErrorHandler);
			}
			// Both initialization flags must be true; otherwise false is returned before any
			// recordset is replaced, leaving earlier cached data in place.
			if ((conDB261.IsInitialized == false) || (conDB261.IsInitializedDataServiceConsumer == false))
			{
				bOperationWasSuccesful = false;
				return bOperationWasSuccesful;
			}
			// Drops recordsets held from a previous population before the DB2-specific ones are
			// loaded.
			theBaseSchema.schemaRecordset = null;
			theBaseSchema.schemaColumnsRecordset = null;
			// Each setter ignores a null recordset and returns false, so a failed query keeps
			// whatever recordset of that kind was stored before.
			setReferenceTableForDB261((ADODB.Recordset) conDB261.executeSQL((System.String) ("SELECT * FROM SYSCAT.REFERENCES where TABSCHEMA ='" + escapeSqlLiteral(catalogName) + "';")));
			// The ORDER BY TABNAME matters: fillIndexConstraintInfoForDB2 stops scanning at the
			// first row after a table's block of rows, which works only when each table's indexes
			// are contiguous.
			setUserIndexTableForDB261((ADODB.Recordset) conDB261.executeSQL((System.String) ("SELECT INDNAME, TABSCHEMA, TABNAME, COLNAMES, UNIQUERULE, MADE_UNIQUE, COLCOUNT, UNIQUE_COLCOUNT, INDEXTYPE, PCTFREE, REMARKS FROM SYSCAT.INDEXES where TABSCHEMA ='" + escapeSqlLiteral(catalogName) + "' ORDER BY TABNAME;")));
			// Only the table query is fatal: a null result throws OpenSchemaException, while every
			// other failed query merely leaves its recordset unset.
			if (setUserTableForDB261((ADODB.Recordset) conDB261.executeSQL((System.String) ("SELECT TABSCHEMA, TABNAME, TYPE, STATUS, COLCOUNT, TABLEID, TBSPACE, PARENTS, CHILDREN, SELFREFS, KEYCOLUMNS, KEYINDEXID, KEYUNIQUE, CHECKCOUNT, CHAR(REMARKS) FROM SYSCAT.TABLES where TABSCHEMA ='" + escapeSqlLiteral(catalogName) + "' AND TYPE='T';"))) == false)
                throw new OpenSchemaException(catalogName);
			setDataTypesTableForDB261((ADODB.Recordset) conDB261.executeSQL((System.String) ("Select * from syscat.dataTypes where TYPESCHEMA='" + escapeSqlLiteral(catalogName) + "';")));
			setConstDependencyTableForDB261((ADODB.Recordset) conDB261.executeSQL((System.String) ("select * FROM SYSCAT.constdep where TABSCHEMA ='" + escapeSqlLiteral(catalogName) + "';")));
			// A non-null result here also raises HasStoredProcedure, which processStoredProcedure
			// checks through existsStoredProcedure.
			setStoredProcedureTableForDB261((ADODB.Recordset) conDB261.executeSQL((System.String) ("Select * from syscat.procedures where PROCSCHEMA='" + escapeSqlLiteral(catalogName) + "';")));
			// Only external scalar functions are loaded (ORIGIN 'E', TYPE 'S'), and a non-null
			// result raises HasFunction.
			setFunctionTableForDB261((ADODB.Recordset) conDB261.executeSQL((System.String) ("select FUNCSCHEMA, FUNCNAME, SPECIFICNAME, RETURN_TYPE, ORIGIN, TYPE, PARM_COUNT, NULLCALL, CAST_FUNCTION, ASSIGN_FUNCTION, CONTAINS_SQL, LANGUAGE, IMPLEMENTATION, PARM_STYLE, REMARKS  from syscat.functions where funcschema = '" + escapeSqlLiteral(catalogName) + "' and ORIGIN='E' and TYPE='S'")));
			// Holds the names of views whose base object is itself a view;
			// isViewHasADependencyOnOtherView searches this list.
			setViewDepTableForDB261((ADODB.Recordset) conDB261.executeSQL((System.String) ("select CHAR(VIEWNAME) from syscat.viewdep where BTYPE = 'V' and viewschema='" + escapeSqlLiteral(catalogName) + "'")));

			return bOperationWasSuccesful;
		}
		public override void preProcessing()
		{
			try
			{
				// Runs at most once per instance; the flag is set on both the empty and the filled
				// path.
				if (preProcessingDone == true)
					return ;
				
				ADODB.Recordset theRecordset = null;
				theRecordset = getReferenceTableForDB261();
				// When there are no reference rows, the relationship table is left empty and
				// preprocessing is marked done, so it is not tried again.
				if (theRecordset == null || theRecordset.EOF == true || theRecordset.RecordCount == 0)
				{
					//No relationships
					theRelationshipInformation = new System.Collections.Hashtable();
					preProcessingDone = true;
					return ;
				}


				// With rows present, relationships are added to the theRelationshipInformation
				// table that already exists; a new table is created only in the empty branch
				// above.
				try {  theRecordset.MoveFirst(); } catch (System.Exception e) {  }
				while (theRecordset.EOF == false)
				{
					System.String ptname = theRecordset.Fields["REFTABNAME"].Value.ToString().Trim(); //parent table name
					System.String ctname = theRecordset.Fields["TABNAME"].Value.ToString().Trim(); //child table name
					System.String cname = theRecordset.Fields["CONSTNAME"].Value.ToString().Trim(); //constraint name
					System.String prmry_col = theRecordset.Fields["PK_COLNAMES"].Value.ToString().Trim(); //primary key column name
					System.String frgn_col = theRecordset.Fields["FK_COLNAMES"].Value.ToString().Trim(); //foreign key column name
					int updateRule = findRule(theRecordset.Fields["UPDATERULE"].Value.ToString()); //update rule
					int deleteRule = findRule(theRecordset.Fields["DELETERULE"].Value.ToString()); //delete rule
					int count = System.Int32.Parse(theRecordset.Fields["COLCOUNT"].Value.ToString()); //number of columns in relationship

					// PK_COLNAMES and FK_COLNAMES are space-separated lists of COLCOUNT names. For
					// COLCOUNT 2 with "A B" and "X Y", pass 0 creates the relationship with A and
					// X, and pass 1 appends B and Y to it.
					SupportClass.Tokenizer primetok = new SupportClass.Tokenizer(prmry_col, " ");
					SupportClass.Tokenizer forgntok = new SupportClass.Tokenizer(frgn_col, " ");
					for (int i = 0; i < count; i++)
					{
						System.String prmry = primetok.NextToken();
						System.String forgn = forgntok.NextToken();
						// Grouping is by constraint name only, so the key lists grow in the order
						// the tokens appear.
						if (theRelationshipInformation.ContainsKey(cname))
						{
							//otherwise add the whole key to the table
							Relationship theRelationshipInArray = (Relationship) theRelationshipInformation[cname];
							theRelationshipInArray.vPrimaryKeys.Add(prmry); //add the key to the primary table
							theRelationshipInArray.vForeignKeys.Add(forgn); //adde the foreign key
						}
						else
						{
							//If the relationship doesn't already exist, then add it, identifying this 
							//table as the foreign table, since this is really this relationship
							//is really only important from the child table's perspective.
							SupportClass.PutElement(theRelationshipInformation, cname, new Relationship(cname, ptname, ctname, prmry, forgn, updateRule, deleteRule));
						}
					}
					theRecordset.MoveNext();
				}


				/************************************************
				* This code pre-processes the data, one of the
				* items needed to build a relationship is the primary key,
				* well the primary key is multiple records one for each column
				* so the above code groups the primary key values in a collection
				* or adds the entire relationship info if it isn't already there,
				* Now, we've pre-processed the data and if it is stuff that we really
				* don't care about it will be removed.
				************************************************/

				System.Collections.IEnumerator theRelationships = theRelationshipInformation.Values.GetEnumerator(); //Iterate over the Relationship info.
				// Relationships missing either table name or having an empty key list are dropped
				// before cleanupRelationships runs.
				while (theRelationships.MoveNext())
				{
					Relationship individualRelationship = (Relationship) theRelationships.Current;
					if ((individualRelationship.theForeignTable == null) || (individualRelationship.thePrimaryTable == null) || (individualRelationship.vPrimaryKeys.Count == 0) || (individualRelationship.vForeignKeys.Count == 0))
                        SupportClass.HashtableRemove(theRelationshipInformation, individualRelationship.theRelationshipName);
				}
				cleanupRelationships();
				// Marks completion only after filtering, so an exception part way through lets a
				// later call retry.
				preProcessingDone = true;
			}
			catch (System.Runtime.InteropServices.COMException e)
			{
				System.Console.Error.WriteLine(e.Message);
				throw e;
			}
		}
		/// <summary>	
		/// 	"setUserIndexTableForDB261"
		/// 	
		/// 	</summary>
		protected internal virtual bool setUserIndexTableForDB261(ADODB.Recordset rs)
		{
			// Every setter below follows this rule: a null recordset is rejected with false and
			// the stored recordset is left as it was.
			if (rs == null)
				return false;
			theBaseSchema.userIndexTableForDB261 = rs;
			return true;
		}
		
		
		/// <summary>	
		/// 	"setUserTableForDB261"
		/// 	
		/// 	</summary>
		protected internal virtual bool setUserTableForDB261(ADODB.Recordset rs)
		{
			if (rs == null)
				return false;
			theBaseSchema.userTableForDB261 = rs;
			return true;
		}
		
		
		/// <summary>	
		/// 	"getUserIndexTableForDB261"
		/// 	
		/// 	@return ADODB.ADODB.Recordset:
		/// </summary>
		protected internal virtual ADODB.Recordset getUserIndexTableForDB261()
		{
			// Every getter returns the shared recordset itself, not a copy, so each reader must
			// rewind it and must expect its cursor to have been moved by other methods.
			return theBaseSchema.userIndexTableForDB261;
		}
		
		
		/// <summary>	
		/// 	"getUserTableForDB261"
		/// 	
		/// 	@return ADODB.ADODB.Recordset:
		/// </summary>
		protected internal virtual ADODB.Recordset getUserTableForDB261()
		{
			return theBaseSchema.userTableForDB261;
		}
		
		
		/// <summary>	
		/// 	"setReferenceTableForDB261"
		/// 	
		/// 	</summary>
		protected internal virtual bool setReferenceTableForDB261(ADODB.Recordset rs)
		{
			if (rs == null)
				return false;
			theBaseSchema.referenceTableForDB261 = rs;
			return true;
		}
		
		
		/// <summary>	
		/// 	"getReferenceTableForDB261"
		/// 	
		/// 	@return ADODB.ADODB.Recordset:
		/// </summary>
		protected internal virtual ADODB.Recordset getReferenceTableForDB261()
		{
			return theBaseSchema.referenceTableForDB261;
		}
		
		
		/// <summary>	
		/// 	"setDataTypesTableForDB261"
		/// 	
		/// 	</summary>
		protected internal virtual bool setDataTypesTableForDB261(ADODB.Recordset rs)
		{
			if (rs == null)
				return false;
			theBaseSchema.dataTypesTableForDB261 = rs;
			return true;
		}
		
		
		/// <summary>	
		/// 	"getDataTypesTableForDB261"
		/// 	
		/// 	@return ADODB.ADODB.Recordset:
		/// </summary>
		protected internal virtual ADODB.Recordset getDataTypesTableForDB261()
		{
			return theBaseSchema.dataTypesTableForDB261;
		}
		
		
		/// <summary>	
		/// 	"setConstDependencyTableForDB261"
		/// 	
		/// 	</summary>
		protected internal virtual bool setConstDependencyTableForDB261(ADODB.Recordset rs)
		{
			if (rs == null)
				return false;
			theBaseSchema.constDependencyTableForDB261 = rs;
			return true;
		}


		/// <summary>	
		/// 	"getConstDependencyTableForDB261"
		/// 	
		/// 	@return ADODB.ADODB.Recordset:
		/// </summary>
		protected internal virtual ADODB.Recordset getConstDependencyTableForDB261()
		{
			return theBaseSchema.constDependencyTableForDB261;
		}
		
		
		/// <summary>	
		/// 	"setStoredProcedureTableForDB261"
		/// 	
		/// 	</summary>
		protected internal virtual bool setStoredProcedureTableForDB261(ADODB.Recordset rs)
		{
			if (rs == null)
				return false;
			theBaseSchema.storedProcedureTableForDB261 = rs;
			// Setting the flag together with the recordset keeps existsStoredProcedure true only
			// when a procedure recordset was actually stored.
			theBaseSchema.HasStoredProcedure = true;
			return true;
		}
		
		
		/// <summary>	
		/// 	"getStoredProcedureTableForDB261"
		/// 	
		/// 	@return ADODB.ADODB.Recordset:
		/// </summary>
		protected internal virtual ADODB.Recordset getStoredProcedureTableForDB261()
		{
			return theBaseSchema.storedProcedureTableForDB261;
		}
		
		
		/// <summary>	
		/// 	"setFunctionTableForDB261"
		/// 	
		/// 	</summary>
		protected internal virtual bool setFunctionTableForDB261(ADODB.Recordset rs)
		{
			if (rs == null)
				return false;
			theBaseSchema.functionTableForDB261 = rs;
			// Same pairing for functions: HasFunction becomes true only when the function
			// recordset is stored.
			theBaseSchema.HasFunction = true;
			return true;
		}
		
		
		/// <summary>	
		/// 	"getFunctionTableForDB261"
		/// 	
		/// 	@return ADODB.ADODB.Recordset:
		/// </summary>
		protected internal virtual ADODB.Recordset getFunctionTableForDB261()
		{
			return theBaseSchema.functionTableForDB261;
		}
		
		
		/// <summary>	
		/// 	"setViewDepTableForDB261"
		/// 	
		/// 	</summary>
		protected internal virtual bool setViewDepTableForDB261(ADODB.Recordset rs)
		{
			if (rs == null)
				return false;
			theBaseSchema.viewDepTableForDB261 = rs;
			return true;
		}
		
		
		/// <summary>	
		/// 	"getViewDepTableForDB261"
		/// 	
		/// 	@return ADODB.ADODB.Recordset:
		/// </summary>
		protected internal virtual ADODB.Recordset getViewDepTableForDB261()
		{
			return theBaseSchema.viewDepTableForDB261;
		}

		/// <summary>	
		/// 	"getTableTypes"
		/// 	
		/// 	The getTableTypes method, which must at some point exist as a result
		/// 	of us extending the ExtendedSchema, will be called to find out what types
		/// 	of tables there are in the database we are working with.
		/// 	
		/// 	In this case, we are using the schema table that is returned to us, and we
		/// 	are going to go through and find out what type each record is based on the
		/// 	type field in the schema table. 
		/// 	
		/// 	@return the int array containing the types of tables in the database.
		/// </summary>
		public virtual int[] getTableTypes(int numOfTables)
		{
			// Types are read from the cached table recordset, so the array order follows
			// TableNames; null is returned when no recordset is cached.
			ADODB.Recordset theRecSet211 = getUserTableForDB261();
			if (theRecSet211 != null)
			{
				
				// numOfTables must be at least the number of rows in the recordset, since every
				// row writes the next slot.
				int[] theTypes = new int[numOfTables];
				
				int count = 0;
				try
				{
					try {  theRecSet211.MoveFirst(); } catch (System.Exception e) {  }
					while (theRecSet211.EOF == false)
					{
						int theType = 0;
						ADODB.Field type_Field = theRecSet211.Fields["TYPE"];
						System.String type = type_Field.Value.ToString();
						// "T" maps to 0 and "V" to 1; any other type code also yields 0.
						if (type.Equals("T"))
							theType = 0;
						else if (type.Equals("V"))
							theType = 1;
						
						theTypes[count] = theType;
						count++;
						theRecSet211.MoveNext();
					}
				}
				catch (System.Runtime.InteropServices.COMException e)
				{
					System.Console.Error.WriteLine(e);
					throw e;
				}
				
				return theTypes;
			}
			else
				return null;
		}


		

		public virtual System.String[] getTypeSchemaNames(System.String tableName)
		{
			ADODB.Recordset rs65 = null;
			int i = 0;
			System.Collections.ArrayList str = new System.Collections.ArrayList(10);
			try
			{	
				// One TYPESCHEMA per column in COLNO order, trimmed; a null recordset yields an
				// empty array.
				rs65 = (ADODB.Recordset) conDB261.executeSQL((System.String) ("SELECT TYPESCHEMA FROM SYSCAT.COLUMNS where TABSCHEMA ='" + escapeSqlLiteral(catalogName) + "' and TABNAME='" + escapeSqlLiteral(tableName) + "' order by COLNO;"));
				if (rs65 == null)
				{
					System.String[] relationship_columns = new System.String[0];
					return relationship_columns;
				}
				
				try {  rs65.MoveFirst(); } catch (System.Exception e) {  }
				while (rs65.EOF == false)
				{
					ADODB.Field schemaName_Field = rs65.Fields["TYPESCHEMA"];
					str.Add(schemaName_Field.Value.ToString().Trim());
					//set name into the array
					i++;
					rs65.MoveNext();
				}
				if (rs65 != null)
					rs65.Close();
			}
			catch (System.Runtime.InteropServices.COMException e)
			{
				if (rs65 != null)
					rs65.Close();
				System.Console.Error.WriteLine(e.Message);
				throw e;
			}
			
			return (System.String[]) (str.ToArray(typeof(string)));
		}
		
		
		/// <summary>	
		/// 	"findNativeDataTypeName()"
		/// 	
		/// 	</summary>
		/// <param name="userDefinedTypeName">
		/// </param>
		/// <returns> null || native dbt type name.
		/// </returns>
		public virtual System.String findNativeDataTypeName(System.String userDefinedTypeName)
		{
			// Resolves a user-defined type to its source type using the cached SYSCAT.DATATYPES
			// recordset; the result is null when no recordset is cached or the name is not found.
			System.String aNativeTypeName = null;
			ADODB.Recordset rs = null;
			
			try
			{
				rs = getDataTypesTableForDB261();
				if (rs == null)
					return aNativeTypeName;
				
				try {  rs.MoveFirst(); } catch (System.Exception e) {  }
				while (rs.EOF == false)
				{
					ADODB.Field nextTypeName = rs.Fields["TYPENAME"];
					// The catalog TYPENAME is compared untrimmed, so the argument must match it
					// exactly, padding included.
					if (nextTypeName.Value.ToString().Equals(userDefinedTypeName))
					{
						nextTypeName = rs.Fields["SOURCENAME"];
						// Only the first matching row is used; SOURCENAME is trimmed before
						// return.
						aNativeTypeName = nextTypeName.Value.ToString().Trim();
						//get the native type name
						break;
					}
					rs.MoveNext();
				}
			}
			catch (System.Runtime.InteropServices.COMException e)
			{
				System.Console.Error.WriteLine(e.Message);
				throw e;
			}
			
			return aNativeTypeName;
		}

		

		public override System.String[] getColumnNames(System.String tableName)
		{
			System.Collections.ArrayList theColNames = new System.Collections.ArrayList(10);
			int columnNamesCounter = 0;
			ADODB.Recordset theRecSet211 = null;
			try
			{
				// dbType 2 or 3 selects the longer column list; every other value uses the shorter
				// one, which matters only to readers that index fields by position.
				if (dbType == 2 || dbType == 3)
					theRecSet211 = (ADODB.Recordset) conDB261.executeSQL((System.String) ("SELECT INLINE_LENGTH, IDENTITY, GENERATED, TEXT, TABNAME, COLNAME, AVGCOLLEN, COLNO, TYPESCHEMA, TYPENAME, LENGTH, SCALE, DEFAULT, NULLS, CODEPAGE, KEYSEQ, CHAR(REMARKS) FROM SYSCAT.COLUMNS where TABSCHEMA ='" + escapeSqlLiteral(catalogName) + "' and TABNAME='" + escapeSqlLiteral(tableName) + "' order by COLNO;"));
				else
					theRecSet211 = (ADODB.Recordset) conDB261.executeSQL((System.String) ("SELECT TABNAME, COLNAME, COLNO, TYPESCHEMA, TYPENAME, LENGTH, SCALE, DEFAULT, NULLS, CODEPAGE, AVGCOLLEN, KEYSEQ, CHAR(REMARKS) FROM SYSCAT.COLUMNS where TABSCHEMA ='" + escapeSqlLiteral(catalogName) + "' and TABNAME='" + escapeSqlLiteral(tableName) + "' order by COLNO;"));
				if (theRecSet211 != null)
				{
					try {  theRecSet211.MoveFirst(); } catch (System.Exception e) {  }
					while (theRecSet211.EOF == false)
					{
						ADODB.Field colname_Field = theRecSet211.Fields["COLNAME"];
						// Column names are returned untrimmed and in COLNO order.
						theColNames.Add(colname_Field.Value.ToString());
						columnNamesCounter++;
						theRecSet211.MoveNext();
					}
					
					if (theRecSet211 != null)
						theRecSet211.Close();
				}
			}
			catch (System.Runtime.InteropServices.COMException e)
			{
				if (theRecSet211 != null)
					theRecSet211.Close();
				System.Console.Out.WriteLine(e);
				throw e;
			}
			return (System.String[]) theColNames.ToArray(typeof(string));
		}
		
		
		/// <summary>	
		/// 	"getColumnDefaultValueAndTypeStringAndComment"
		/// 	
		/// 	retrive all columns' default value, full type string and comment given the table name
		/// 	</summary>
		/// <param name="tableName">
		/// </param>
		/// <returns> collection, first item is an array containing all columns' default value, second item is an array containing all columns' full type string, third is an array containing all columns comment
		/// 
		/// </returns>
		public virtual System.Collections.ArrayList getColumnDefaultValueAndTypeStringAndComment(System.String tableName)
		{
			// The three lists are filled in lockstep, one entry per column, so index i in each
			// refers to the same column.
			System.Collections.ArrayList colDefs = new System.Collections.ArrayList(10);
			System.Collections.ArrayList colTypeStrings = new System.Collections.ArrayList(10);
			System.Collections.ArrayList colComments = new System.Collections.ArrayList(10);
			
			int counter = 0;
			ADODB.Recordset theRecSet211 = null;
			try
			{
				if (dbType == 2 || dbType == 3)
					theRecSet211 = (ADODB.Recordset) conDB261.executeSQL((System.String) ("SELECT INLINE_LENGTH, IDENTITY, GENERATED, TEXT, TABNAME, COLNAME, AVGCOLLEN, COLNO, TYPESCHEMA, TYPENAME, LENGTH, SCALE, DEFAULT, NULLS, CODEPAGE, KEYSEQ, CHAR(REMARKS) FROM SYSCAT.COLUMNS where TABSCHEMA ='" + escapeSqlLiteral(catalogName) + "' and TABNAME='" + escapeSqlLiteral(tableName) + "' order by COLNO;"));
				else
					theRecSet211 = (ADODB.Recordset) conDB261.executeSQL((System.String) ("SELECT TABNAME, COLNAME, COLNO, TYPESCHEMA, TYPENAME, LENGTH, SCALE, DEFAULT, NULLS, CODEPAGE, AVGCOLLEN, KEYSEQ, CHAR(REMARKS) FROM SYSCAT.COLUMNS where TABSCHEMA ='" + escapeSqlLiteral(catalogName) + "' and TABNAME='" + escapeSqlLiteral(tableName) + "' order by COLNO;"));
				if (theRecSet211 != null)
				{
					try {  theRecSet211.MoveFirst(); } catch (System.Exception e) {  }
					while (theRecSet211.EOF == false)
					{
						//get default value string for this column
						ADODB.Field default_Field = theRecSet211.Fields["DEFAULT"];


                        // A null default value comes back with no data; store null for it.
						if (default_Field.ActualSize == 0)
							colDefs.Add(null);
						else
							colDefs.Add(default_Field.Value.ToString());
						
						
						//build full type string for this column
						ADODB.Field type_Field = theRecSet211.Fields["TYPENAME"];
						// Catalog short names are expanded: CHAR becomes CHARACTER, LONGVAR
						// becomes LONG VARCHAR and LONGVARG becomes LONG VARGRAPHIC; every other
						// name passes through trimmed.
						System.String type = type_Field.Value.ToString().Trim();
						if (type.Equals("CHAR"))
							colTypeStrings.Add("CHARACTER");
						else if (type.Equals("LONGVAR"))
							colTypeStrings.Add("LONG VARCHAR");
						else if (type.Equals("LONGVARG"))
							colTypeStrings.Add("LONG VARGRAPHIC");
						else
							colTypeStrings.Add(type);

                        // the remarks column position depends on the column list queried
                        if (dbType == 2 || dbType == 3)
							default_Field = theRecSet211.Fields[16];
						else
							default_Field = theRecSet211.Fields[12];
						// A zero-size remark becomes the empty string, while a zero-size default
						// above becomes null, so the two arrays use different markers for a
						// missing value.
						if (default_Field.ActualSize == 0)
							colComments.Add("");
						else
							colComments.Add(default_Field.Value.ToString().Trim());
						
						counter++;
						theRecSet211.MoveNext();
					}
					
					if (theRecSet211 != null)
						theRecSet211.Close();
				}
			}
			catch (System.Runtime.InteropServices.COMException e)
			{
				if (theRecSet211 != null)
					theRecSet211.Close();
				System.Console.Error.WriteLine(e);
				throw e;
			}
			
			System.Collections.ArrayList retrunList = new System.Collections.ArrayList(); // return to the caller
			
			// Order of the returned list: defaults, full type strings, comments, each a string
			// array of the same length.
			retrunList.Add((System.String[]) colDefs.ToArray(typeof(string)));
			retrunList.Add((System.String[]) colTypeStrings.ToArray(typeof(string)));
			retrunList.Add((System.String[]) colComments.ToArray(typeof(string)));
			
			return retrunList;
		}
		
		
		/// <summary>	
		/// 	"getColumnScalePrecisionMaxCharacterLengthIsNullableIsForBitData"
		/// 	
		/// 	retrive all columns' scale, precision, max character length, is nullable and is for bit data given the table name
		/// 	return a collection, first item is an array containing all columns' scale, 
		/// 	second item is an array containing all columns' precision, 
		/// 	third is an array containing all columns' max character length, 
		/// 	fourth is an array containing all columns' is nullable, 
		/// 	and fifth is an array containing all columns' is for bit data
		/// 	</summary>
		/// <param name="tableName">
		/// </param>
		/// <returns> collection
		/// 
		/// </returns>
		public virtual System.Collections.ArrayList getColumnScalePrecisionMaxCharacterLengthIsNullableIsForBitData(System.String tableName)
		{
			// Five parallel lists, one entry per column in COLNO order; a zero-size field is read
			// as 0 instead of being parsed.
			System.Collections.ArrayList scales = new System.Collections.ArrayList(10);
			System.Collections.ArrayList precisions = new System.Collections.ArrayList(10);
			System.Collections.ArrayList maxCharacterLenghts = new System.Collections.ArrayList(10);
			System.Collections.ArrayList isNullables = new System.Collections.ArrayList(10);
			System.Collections.ArrayList isForBitDatas = new System.Collections.ArrayList(10);
			
			int count = 0;
			ADODB.Recordset theRecSet211 = null;
			try
			{
				if (dbType == 2 || dbType == 3)
					theRecSet211 = (ADODB.Recordset) conDB261.executeSQL((System.String) ("SELECT INLINE_LENGTH, IDENTITY, GENERATED, TEXT, TABNAME, COLNAME, AVGCOLLEN, COLNO, TYPESCHEMA, TYPENAME, LENGTH, SCALE, DEFAULT, NULLS, CODEPAGE, KEYSEQ, CHAR(REMARKS) FROM SYSCAT.COLUMNS where TABSCHEMA ='" + escapeSqlLiteral(catalogName) + "' and TABNAME='" + escapeSqlLiteral(tableName) + "' order by COLNO;"));
				else
					theRecSet211 = (ADODB.Recordset) conDB261.executeSQL((System.String) ("SELECT TABNAME, COLNAME, COLNO, TYPESCHEMA, TYPENAME, LENGTH, SCALE, DEFAULT, NULLS, CODEPAGE, AVGCOLLEN, KEYSEQ, CHAR(REMARKS) FROM SYSCAT.COLUMNS where TABSCHEMA ='" + escapeSqlLiteral(catalogName) + "' and TABNAME='" + escapeSqlLiteral(tableName) + "' order by COLNO;"));
				if (theRecSet211 != null)
				{
					try {  theRecSet211.MoveFirst(); } catch (System.Exception e) {  }
					while (theRecSet211.EOF == false)
					{
						//set scale
						ADODB.Field theScale = theRecSet211.Fields["SCALE"];
						scales.Add((System.Int32) (theScale.ActualSize != 0?System.Int32.Parse(theScale.Value.ToString()):0));
						
						
						//set precision and is for bit data
						ADODB.Field typeNameField = theRecSet211.Fields["TYPENAME"];
						System.String typeName = typeNameField.Value.ToString().Trim();
						// Character types put LENGTH in the maximum-length list and 0 in
						// precision; for VARCHAR with LENGTH 20 the entries are precision 0 and
						// maximum length 20.
						if (isCharacterTypeName(typeName))
						{
							ADODB.Field thePrecision = theRecSet211.Fields["LENGTH"];
							precisions.Add((System.Int32) 0);
							maxCharacterLenghts.Add((System.Int32) (thePrecision.ActualSize != 0?System.Int32.Parse(thePrecision.Value.ToString()):0));
							//"LENGTH" gives the maximum length of characters this column can hold
							ADODB.Field theBitData = theRecSet211.Fields["CODEPAGE"];
							
							int codePage = (theBitData.ActualSize != 0?System.Int32.Parse(theBitData.Value.ToString()):0);
							
							
							// A code page of 0, or a missing one read as 0, flags the column as
							// FOR BIT DATA (1).
							if (codePage == 0)
								isForBitDatas.Add((System.Int32) 1);
							else
								isForBitDatas.Add((System.Int32) 0);
						}
						else
						{
							// some LOB type, LONG VARGRAPHIC, etc. in DB2 V93, 
							// "LENGTH" means in  bytes (an eight byte binary integer value) the maximum length of the large object
							if (typeName.Equals("CLOB") || typeName.Equals("BLOB") || typeName.Equals("DBCLOB"))
							{
								// CLOB, BLOB and DBCLOB also report LENGTH as maximum length with
								// precision 0, but are never flagged as bit data.
								ADODB.Field thePrecision = theRecSet211.Fields["LENGTH"];
								precisions.Add((System.Int32) 0);
								maxCharacterLenghts.Add((System.Int32) (thePrecision.ActualSize != 0?System.Int32.Parse(thePrecision.Value.ToString()):0));
								isForBitDatas.Add((System.Int32) 0);
							}
							else
							{
								// Every other type stores LENGTH as precision; for DECIMAL with
								// LENGTH 10 and SCALE 2 the entries are scale 2, precision 10,
								// maximum length 0, bit data 0.
								ADODB.Field thePrecision = theRecSet211.Fields["LENGTH"];
								precisions.Add((System.Int32) (thePrecision.ActualSize != 0?System.Int32.Parse(thePrecision.Value.ToString()):0));
								//"LENGTH" gives the precision for a numeric data type or the datetime precision for a DATETIME data type
								maxCharacterLenghts.Add((System.Int32) 0);
								isForBitDatas.Add((System.Int32) 0);
							}
						}
						
						//set is nullable
						ADODB.Field theIsNullable = theRecSet211.Fields["NULLS"];
						// Only the exact value "Y" counts as nullable (1); anything else is 0.
						if (theIsNullable.Value.ToString().Equals("Y"))
							isNullables.Add((System.Int32) 1);
						else
							isNullables.Add((System.Int32) 0);
						
						count++;
						theRecSet211.MoveNext();
					}
					
					if (theRecSet211 != null)
						theRecSet211.Close();
				}
			}
			catch (System.Runtime.InteropServices.COMException e)
			{
				if (theRecSet211 != null)
					theRecSet211.Close();
				System.Console.Error.WriteLine(e.Message);
				throw e;
			}
			
			System.Collections.ArrayList returnList = new System.Collections.ArrayList();
			// Order of the returned list: scales, precisions, maximum lengths, nullable flags,
			// bit-data flags, each an int array.
			returnList.Add((System.Int32[]) scales.ToArray(typeof(int)));
			returnList.Add((System.Int32[]) precisions.ToArray(typeof(int)));
			returnList.Add((System.Int32[]) maxCharacterLenghts.ToArray(typeof(int)));
			returnList.Add((System.Int32[]) isNullables.ToArray(typeof(int)));
			returnList.Add((System.Int32[]) isForBitDatas.ToArray(typeof(int)));
			
			return returnList;
		}
		
		
		/// <summary>	
		/// 	"getTableSpace"
		/// 	
		/// 	</summary>
		/// <param name="tableName">
		/// </param>
		/// <returns> the table given the table name
		/// </returns>
		/// <throws>  Exception</throws>
		/// <seealso cref="com.rational.rose.dm.core.databaseSchema.SchemaTableSpace">
		/// </seealso>
		public virtual DB2TableSpace getTableSpace(System.String tableName)
		{
			DB2TableSpace aTableSpace = null;
			ADODB.Recordset theRecSet = null;
			// The table is located in the cached table recordset, and only its tablespace row is
			// queried fresh; null is returned when the table or the recordset is missing.
			theRecSet = getUserTableForDB261();
			
			if (theRecSet != null)
			{
				try
				{
					try {  theRecSet.MoveFirst(); } catch (System.Exception e) {  }
					while (theRecSet.EOF == false)
					{
						ADODB.Field aTableName = theRecSet.Fields["TABNAME"];
						// The name comparison is exact and untrimmed, and the scan stops at the
						// first matching table.
						if (aTableName.Value.ToString().Equals(tableName))
						{
							ADODB.Field t_space = theRecSet.Fields["TBSPACE"];
							// Unlike AllTableSpace, this query does not exclude DATATYPE 'L', so a
							// long tablespace can be returned here.
							ADODB.Recordset theTableSpaceRecordSet = (ADODB.Recordset) conDB261.executeSQL((System.String) ("Select TBSPACE, TBSPACETYPE, DATATYPE, EXTENTSIZE, PREFETCHSIZE, PAGESIZE, BUFFERPOOLID, REMARKS from SYSCAT.TABLESPACES where TBSPACE='" + escapeSqlLiteral(t_space.Value.ToString()) + "'"));
							if (theTableSpaceRecordSet != null)
							{
								try {  theTableSpaceRecordSet.MoveFirst(); } catch (System.Exception e) {  }
							}
							while (theTableSpaceRecordSet != null && theTableSpaceRecordSet.EOF == false)
							{
								ADODB.Field aTableSpaceField = theTableSpaceRecordSet.Fields["EXTENTSIZE"];
								int extentSize = System.Int32.Parse(aTableSpaceField.Value.ToString());
								aTableSpaceField = theTableSpaceRecordSet.Fields["PAGESIZE"];
								int pageSize = System.Int32.Parse(aTableSpaceField.Value.ToString());
								aTableSpaceField = theTableSpaceRecordSet.Fields["PREFETCHSIZE"];
								int prefetchSize = System.Int32.Parse(aTableSpaceField.Value.ToString());
								System.String remark = theTableSpaceRecordSet.Fields["REMARKS"].Value.ToString();
								aTableSpaceField = theTableSpaceRecordSet.Fields["BUFFERPOOLID"];
								int bufferpoolID = 0;
								bufferpoolID = System.Int32.Parse(aTableSpaceField.Value.ToString());
								System.String BufferPool = "";
								if (bufferpoolID != 0)
								{
									ADODB.Recordset theBufferPoolRecordSet = (ADODB.Recordset) conDB261.executeSQL((System.String) ("Select CHAR(BPNAME) from SYSCAT.BUFFERPOOLS where BUFFERPOOLID=" + bufferpoolID));
									if (theBufferPoolRecordSet != null)
									{
										try {  theBufferPoolRecordSet.MoveFirst(); } catch (System.Exception e) {  }
									}
									
									while (theBufferPoolRecordSet != null && theBufferPoolRecordSet.EOF == false)
									{
										BufferPool = theBufferPoolRecordSet.Fields[0].Value.ToString();
										if (BufferPool != null)
											BufferPool = BufferPool.Trim();
										break;
									}
									
									if (theBufferPoolRecordSet != null)
										theBufferPoolRecordSet.Close();
								}
								
								String tbspaceType = theTableSpaceRecordSet.Fields["TBSPACETYPE"].Value.ToString();
								// The tablespace name is taken untrimmed from the table row.
								aTableSpace = new DB2TableSpace(t_space.Value.ToString());
								if (tbspaceType.ToUpper().Equals("S".ToUpper()))
									aTableSpace.TableSpaceType = 1;
								// In LUW, Optim needs to distinguish LONG TableSpace
								String dataType = theTableSpaceRecordSet.Fields["DATATYPE"].Value.ToString();
								// For DATATYPE 'L' the object is returned at once with only its
								// name and type set; the size arrays, remarks and buffer pool name
								// stay unassigned.
								if (dataType.ToUpper().Equals("A".ToUpper()))
									aTableSpace.TableSpaceDataType = 1;
								else if (dataType.ToUpper().Equals("L".ToUpper()))
								{
									if (theTableSpaceRecordSet != null)
										theTableSpaceRecordSet.Close();
									return aTableSpace;
								}
								else
									aTableSpace.TableSpaceDataType = 5;
								
								int[] exts = new int[1];
								int[] inis = new int[1];
								int[] ps = new int[1];
								System.String[] rmks = new System.String[1];
								// Same mapping as AllTableSpace: IniSizes holds the page size and
								// ExtentSizes the extent size, each in a one-element array.
								exts[0] = pageSize;
								inis[0] = extentSize;
								rmks[0] = remark;
								ps[0] = prefetchSize;
								aTableSpace.IniSizes = exts;
								aTableSpace.ExtentSizes = inis;
								aTableSpace.Remarks = rmks;
								aTableSpace.PrefetchSizes = ps;
								aTableSpace.BufferPoolName = BufferPool;
								// Only the first tablespace row is used.
								break;
							}
							if (theTableSpaceRecordSet != null)
								theTableSpaceRecordSet.Close();
							// The outer scan stops once the named table has been handled, whether
							// or not a tablespace row was found.
							break;
						}
						theRecSet.MoveNext();
					}
				}
				catch (System.Runtime.InteropServices.COMException theDBMDE)
				{
					System.Console.Error.WriteLine(theDBMDE.Message);
					throw (System.Exception) theDBMDE;
				}
			}
			return aTableSpace;
		}
		

		/// <summary>
		/// Builds the table's named constraints, keyed by constraint name, from SYSCAT.TABCONST;
		/// each type dispatches to its own lookup, and rows of any other type code are skipped.
		/// </summary>
		public virtual System.Collections.Hashtable buildConstraintListForDB2Table(System.String tableName)
		{
			ADODB.Recordset rsPKey = null;
			System.String ckType = "";
			System.String PKeyType = "";
			System.String FKeyType = "";
			System.String UKeyType = "";
			System.String[] constraintCols = null;
			System.String ParentTableName = null;
			System.Collections.Hashtable tempHt = new System.Collections.Hashtable(10);

			try
			{
				rsPKey = (ADODB.Recordset) conDB261.executeSQL((System.String) ("SELECT CONSTNAME, TABNAME, TYPE, CHAR(REMARKS) FROM SYSCAT.TABCONST WHERE TABSCHEMA='" + escapeSqlLiteral(catalogName) + "' AND TABNAME ='" + escapeSqlLiteral(tableName) + "';"));
				// Type codes as compared below: K check, P primary key, F foreign key, U unique.
				ckType = "K";
				PKeyType = "P";
				FKeyType = "F";
				UKeyType = "U";
				if (rsPKey == null)
					return tempHt;
				
				try {  rsPKey.MoveFirst(); } catch (System.Exception e) {  }
				while (rsPKey.EOF == false)
				{
					bool constraintNotNull = false;
					System.String type = rsPKey.Fields["TYPE"].Value.ToString();
					System.String cName = rsPKey.Fields["CONSTNAME"].Value.ToString();
					// The remark is the unnamed CHAR(REMARKS) expression, fourth in the select
					// list, hence position 3.
					System.String remarkForDB2 = rsPKey.Fields[3].Value.ToString();
					
					System.String checkClause = "";
					
					if (type.Equals(ckType))
					{
						checkClause = getCheckConstraintClauseForDB2(cName);
						constraintNotNull = true;
					}
					else if (type.Equals(FKeyType))
					{
						constraintCols = getForeignKeyConstraintForDB2(cName);
						ParentTableName = getForeignKeyConstraintParentTableNameForDB2(cName);
						constraintNotNull = true;
					}
					else if (type.Equals(PKeyType))
					{
						constraintCols = getPrimaryKeyConstraintForDB2(cName);
						// When the reference-based primary key lookup yields null, the key columns
						// are taken from the columns whose KEYSEQ is nonzero.
						if (constraintCols == null)
							constraintCols = getPrimaryKeyColumnsForDB2(tableName);
						constraintNotNull = true;
					}
					else if (type.Equals(UKeyType))
					{
						constraintCols = getUniqueConstraintForDB2(cName);
						constraintNotNull = true;
					}
					
					// Foreign, primary and unique constraints are added only when a column list
					// was found; a check constraint is added even when its clause is empty.
					if (constraintNotNull)
					{
						if (type.Equals(ckType))
						{
							// Constraint kind codes passed to DB261Constraint: 0 check, 1 primary
							// key, 2 foreign key, 3 unique; index-only entries from
							// fillIndexConstraintInfoForDB2 use 4.
							com.rational.rose.dm.core.feature.services.engineering.database.DB261Constraint aConstraint = new com.rational.rose.dm.core.feature.services.engineering.database.DB261Constraint(cName, checkClause, 0);
							if (remarkForDB2 != null)
								aConstraint.Comment = remarkForDB2;
							SupportClass.PutElement(tempHt, cName, aConstraint);
						}
						else if (type.Equals(FKeyType) && constraintCols != null)
						{
							com.rational.rose.dm.core.feature.services.engineering.database.DB261Constraint aConstraint = new com.rational.rose.dm.core.feature.services.engineering.database.DB261Constraint(cName, constraintCols, ParentTableName, 2, tableName);
							if (remarkForDB2 != null)
								aConstraint.Comment = remarkForDB2;
							SupportClass.PutElement(tempHt, cName, aConstraint);
						}
						else if (type.Equals(PKeyType) && constraintCols != null)
						{
							// Primary and unique keys also carry PCTFREE and clustering, looked up
							// by the constraint name among the cached index rows.
							System.Object[] pctFreeClustered = getPCTFreeAndClusteredForDB2(cName);
							com.rational.rose.dm.core.feature.services.engineering.database.DB261Constraint aConstraint = new com.rational.rose.dm.core.feature.services.engineering.database.DB261Constraint(cName, constraintCols, 1, pctFreeClustered);
							if (remarkForDB2 != null)
								aConstraint.Comment = remarkForDB2;
							SupportClass.PutElement(tempHt, cName, aConstraint);
						}
						else if (type.Equals(UKeyType) && constraintCols != null)
						{
							System.Object[] pctFreeClustered = getPCTFreeAndClusteredForDB2(cName);
							com.rational.rose.dm.core.feature.services.engineering.database.DB261Constraint aConstraint = new com.rational.rose.dm.core.feature.services.engineering.database.DB261Constraint(cName, constraintCols, 3, pctFreeClustered);
							if (remarkForDB2 != null)
								aConstraint.Comment = remarkForDB2;
							SupportClass.PutElement(tempHt, cName, aConstraint);
						}
					}
					
					rsPKey.MoveNext();
				}
				if (rsPKey != null)
					rsPKey.Close();
			}
			catch (System.Runtime.InteropServices.COMException e)
			{
				if (rsPKey != null)
					rsPKey.Close();
				System.Console.Out.WriteLine(e);
				throw e;
			}
			
			return tempHt;
		}
		
		
		/// <summary>	
		/// 	"getCheckConstraintClauseForDB2"
		/// 	
		/// 	</summary>
		/// <param name="ckConstraintName">
		/// </param>
		/// <returns> ckClause
		/// 
		/// 	CONSTNAME     CONSTRAINT_TEXT
		/// 	----------	. ---------------
		/// 	TEST		. ALPHA > 1000
		/// </returns>
		/// <throws>  Exception</throws>
		protected internal virtual System.String getCheckConstraintClauseForDB2(System.String ckConstraintName)
		{
			// Returns the check text of the first matching SYSCAT.CHECKS row, trimmed, or the
			// empty string when there is none.
			System.String ckClause = "";
			ADODB.Recordset rsCheck = null;
			try
			{
                rsCheck = (ADODB.Recordset)conDB261.executeSQL((System.String)("SELECT CONSTNAME, TABNAME, LONG_VARCHAR(TEXT) FROM SYSCAT.CHECKS WHERE TABSCHEMA='" + escapeSqlLiteral(catalogName) + "' AND CONSTNAME='" + escapeSqlLiteral(ckConstraintName) + "';"));

				if (rsCheck == null)
					return ckClause;

				try {  rsCheck.MoveFirst(); } catch (System.Exception e) {  }
				while (rsCheck.EOF == false)
				{
					// TEXT is read through the LONG_VARCHAR expression, which has no plain name,
					// so it is addressed by position 2.
					ckClause = rsCheck.Fields[2].Value.ToString().Trim();

					break;
				}
				if (rsCheck != null)
					rsCheck.Close();
			}
			catch (com.rational.rose.dm.core.feature.services.engineering.database.OpenSchemaException e)
			{
				if (rsCheck != null)
					rsCheck.Close();
				System.Console.Error.WriteLine((e.Message));
				throw e;
			}
			return ckClause;
		}
		

		
		/// <summary>	
		/// 	"getForeignKeyConstraintForDB2"
		/// 	
		/// 	</summary>
		/// <param name="cName">
		/// </param>
		/// <returns> array of String, null no foreign key column name
		/// </returns>
		/// <throws>  Exception</throws>
		protected internal virtual System.String[] getForeignKeyConstraintForDB2(System.String cName)
		{
			// Returns the foreign key's column names from its SYSCAT.REFERENCES row, in key order;
			// a null recordset yields a single empty name.
			System.String FKColName = "";
			SupportClass.Tokenizer tokenizer;
			ADODB.Recordset rsPKey = null;
			try
			{
				rsPKey = (ADODB.Recordset) conDB261.executeSQL((System.String) ("SELECT * FROM SYSCAT.REFERENCES where TABSCHEMA ='" + escapeSqlLiteral(catalogName) + "' AND CONSTNAME='" + escapeSqlLiteral(cName) + "';"));
				if (rsPKey == null)
				{
					System.String[] returnStrings = new System.String[1];
					returnStrings[0] = FKColName;
					return returnStrings;
				}
				
				try {  rsPKey.MoveFirst(); } catch (System.Exception e) {  }
				while (rsPKey.EOF == false)
				{
					// Only the first row is read; FK_COLNAMES is trimmed before tokenizing.
					FKColName = rsPKey.Fields["FK_COLNAMES"].Value.ToString().Trim();
					break;
				}
			}
			catch (System.Runtime.InteropServices.COMException e)
			{
				if (rsPKey != null)
					rsPKey.Close();
				System.Console.Error.WriteLine(e.Message);
				throw e;
			}
			
			// COLCOUNT is read from the row where the cursor stopped, which is the first row, and
			// fixes the array size.
			int counter = (System.Int16) System.Int16.Parse(rsPKey.Fields["COLCOUNT"].Value.ToString());
			System.String[] prim_col = new System.String[counter];
			
			if (rsPKey != null)
				rsPKey.Close();
			tokenizer = new SupportClass.Tokenizer(FKColName, " ");
			// With COLCOUNT 2 and FK_COLNAMES "DEPTNO MGRNO", the result is {"DEPTNO", "MGRNO"}.
			for (int i = 0; i < counter; i++)
			{
				System.String columnName = tokenizer.NextToken();
				prim_col[i] = columnName;
			}
			
			return prim_col;
		}
		
		
		/// <summary>	
		/// 	"getForeignKeyConstraintParentTableNameForDB2"
		/// 	
		/// 	</summary>
		/// <param name="cName">
		/// </param>
		/// <returns> String
		/// </returns>
		/// <throws>  Exception</throws>
		protected internal virtual System.String getForeignKeyConstraintParentTableNameForDB2(System.String cName)
		{
			// Returns the referenced parent table name as stored, untrimmed, or the empty string
			// when no row exists.
			System.String ptname = ""; // referenced parent table name
			ADODB.Recordset rsPKey = null;
			try
			{
				rsPKey = (ADODB.Recordset) conDB261.executeSQL((System.String) ("SELECT * FROM SYSCAT.REFERENCES where TABSCHEMA ='" + escapeSqlLiteral(catalogName) + "' AND CONSTNAME='" + escapeSqlLiteral(cName) + "';"));
				
				if (rsPKey == null)
					return ptname;
				
				try {  rsPKey.MoveFirst(); } catch (System.Exception e) {  }
				while (rsPKey.EOF == false)
				{
					ptname = rsPKey.Fields["REFTABNAME"].Value.ToString();
					break;
				}
				if (rsPKey != null)
					rsPKey.Close();
			}
			catch (System.Runtime.InteropServices.COMException e)
			{
				if (rsPKey != null)
					rsPKey.Close();
				System.Console.Error.WriteLine(e.Message);
				throw e;
			}
			return ptname;
		}
		

		/// <summary>
		/// Finds a primary key's columns indirectly: it scans every reference in the schema for a
		/// foreign key whose REFKEYNAME is this constraint and takes that row's PK_COLNAMES.
		/// </summary>
		protected internal virtual System.String[] getPrimaryKeyConstraintForDB2(System.String cName)
		{
			System.String primaryColName = "";
			ADODB.Recordset rsPKey = null;
			System.String[] constriantedEntities = null;
			try
			{
				rsPKey = (ADODB.Recordset) conDB261.executeSQL((System.String) ("SELECT * FROM SYSCAT.REFERENCES where TABSCHEMA ='" + escapeSqlLiteral(catalogName) + "';"));
				if (rsPKey == null)
				{
					// Without a reference recordset, the unique-index lookup is tried, and if that
					// yields null, a single empty name is returned.
					constriantedEntities = getUniqueConstraintForDB2(cName);
					if (constriantedEntities == null)
					{
						constriantedEntities = new String[1];
						constriantedEntities[0] = primaryColName;
					}
					return constriantedEntities;
				}
				
				try {  rsPKey.MoveFirst(); } catch (System.Exception e) {  }
				while (rsPKey.EOF == false)
				{
					System.String REFKEYNAME = rsPKey.Fields["REFKEYNAME"].Value.ToString();
					if (REFKEYNAME.Equals(cName))
					{
						primaryColName = rsPKey.Fields["PK_COLNAMES"].Value.ToString().Trim();
						break;
					}
					rsPKey.MoveNext();
				}
				
				// COLCOUNT comes from the row where the scan stopped, which is the matching
				// reference when one was found.
				int counter = (System.Int16) System.Int16.Parse(rsPKey.Fields["COLCOUNT"].Value.ToString());
				if (rsPKey != null)
					rsPKey.Close();
				constriantedEntities = new System.String[counter];
				
				SupportClass.Tokenizer tokenizer = new SupportClass.Tokenizer(primaryColName, " ");
				for (int i = 0; i < counter; i++)
				{
					System.String columnName = tokenizer.NextToken();
					constriantedEntities[i] = columnName;
				}
			}
			catch (System.Runtime.InteropServices.COMException e)
			{
				if (rsPKey != null)
					rsPKey.Close();
				// Unlike the other lookups, a COM error here is logged and not rethrown, so null
				// is returned and buildConstraintListForDB2Table falls back to the KEYSEQ columns.
				System.Console.Error.WriteLine(e.Message);
			}
			
			return constriantedEntities;
		}
		
		
		/// <summary>	
		/// 	"getUniqueConstraintForDB2"
		/// 	
		/// 	</summary>
		/// <param name="cName">
		/// </param>
		/// <returns> array of string
		/// 
		/// 	<p>In version 5.0, find the correct unique constraint name by calling
		/// 	findIndexConstraintName.
		/// </returns>
		/// <seealso cref="com.rational.rose.core.databaseView.DatabaseTable.setUniqueConstraintNames">
		/// </seealso>
		/// <throws>  Exception</throws>
		protected internal virtual System.String[] getUniqueConstraintForDB2(System.String cName)
		{
			// Resolves the constraint to its backing index through SYSCAT.CONSTDEP, then reads
			// that index's columns from the cached index recordset.
			System.String uniqueColName = "";
			ADODB.Recordset rsPKey = null;
			try
			{
				// cName is replaced by the index name; when no dependency row exists it becomes
				// null, no index row matches and the method returns null.
				cName = findIndexConstraintName(cName);
				rsPKey = getUserIndexTableForDB261();
				
				// Without an index recordset a single empty name is returned, not null.
				if (rsPKey == null)
				{
					System.String[] returnStrings = new System.String[1];
					returnStrings[0] = uniqueColName;
					return returnStrings;
				}
				
				try {  rsPKey.MoveFirst(); } catch (System.Exception e) {  }
				while (rsPKey.EOF == false)
				{
					if (rsPKey.Fields["INDNAME"].Value.ToString().Equals(cName))
					{
						uniqueColName = rsPKey.Fields["COLNAMES"].Value.ToString();
						break;
					}
					rsPKey.MoveNext();
				}
			}
			catch (System.Runtime.InteropServices.COMException e)
			{
				System.Console.Error.WriteLine(e.Message);
				throw e;
			}
			
			// The cursor left on EOF means no index matched; otherwise it still sits on the
			// matching row, whose COLCOUNT is read next.
			if (rsPKey.EOF)
				return null;
			int counter = (System.Int16) System.Int16.Parse(rsPKey.Fields["COLCOUNT"].Value.ToString());
			// The COLNAMES string carries a sign before each column, which parseIndexColumnName
			// strips.
			System.String[] prim_col = parseIndexColumnName(counter, uniqueColName);
			
			return prim_col;
		}
		

		protected internal virtual System.String findIndexConstraintName(System.String cName)
		{
			// Returns the BNAME of the first constraint-dependency row whose CONSTNAME matches, or
			// null when none does or no recordset is cached.
			System.String iName = null; //null if no index
			ADODB.Recordset rsPKey = null;
			
			rsPKey = getConstDependencyTableForDB261();
			if (rsPKey == null)
				return iName;
			
			try
			{
				try {  rsPKey.MoveFirst(); } catch (System.Exception e) {  }
				while (rsPKey.EOF == false)
				{
					if (rsPKey.Fields["CONSTNAME"].Value.ToString().Equals(cName))
					{
						iName = rsPKey.Fields["BNAME"].Value.ToString();
						break;
					}
					rsPKey.MoveNext();
				}
			}
			catch (System.Runtime.InteropServices.COMException e)
			{
				System.Console.Error.WriteLine(e.Message);
				throw e;
			}
			
			return iName;
		}
		
		
		/// <summary>	
		/// 	"getPCTFreeAndClusteredForDB2(String constraintName)"
		/// 	
		/// 	<p>Finds the PCTFree, Unique and Clustered values for the given constraint
		/// </summary>
		/// <param name="constraintName">
		/// 
		/// </param>
		/// <returns> Object[] - PCTFree value (int) and clustered property (Boolean)
		/// </returns>
		protected internal virtual System.Object[] getPCTFreeAndClusteredForDB2(System.String constraintName)
		{
			// Result slots: [0] PCTFREE as an int, [1] clustered as a bool.
			ADODB.Recordset rsPKey = getUserIndexTableForDB261();
			System.Object[] pctFreeClustered = new System.Object[2];
			
			// Without an index recordset both slots stay null, unlike the not-found case below,
			// which fills 0 and false.
			if (rsPKey == null)
				return pctFreeClustered;
			
			bool foundRow = false;
			int pctFree = 0;
			bool clustered = false;
			try
			{
				try {  rsPKey.MoveFirst(); } catch (System.Exception e) {  }
				while (rsPKey.EOF == false)
				{
					if (rsPKey.Fields["INDNAME"].Value.ToString().Equals(constraintName))
					{
						pctFree = System.Int32.Parse(rsPKey.Fields["PCTFREE"].Value.ToString());
						
						// Any INDEXTYPE containing "CLUS" counts as clustered, which covers both
						// CLUS and the REV_CLUS and REG_CLUS forms.
						if (rsPKey.Fields["INDEXTYPE"].Value.ToString().IndexOf("CLUS") != - 1)
						{
							clustered = true;
						}
						else
						{
							clustered = false;
						}
						
						pctFreeClustered[0] = pctFree;
						pctFreeClustered[1] = clustered;
						
						foundRow = true;
						break;
					}
					rsPKey.MoveNext();
				}
			}
			catch (System.Runtime.InteropServices.COMException e)
			{
				System.Console.Error.WriteLine(e.Message);
				throw e;
			}
			// An index name that is not found yields 0 and false.
			if (!foundRow)
			{
				pctFreeClustered[0] = (System.Int32) pctFree;
				pctFreeClustered[1] = (System.Boolean) clustered;
			}
			return pctFreeClustered;
		}
		
		
		/// <summary>	
		/// 	"fillIndexConstraintInfo"
		/// 	</summary>
		/// <param name="dbType">
		/// </param>
		/// <param name="tableName">
		/// </param>
		/// <seealso cref="com.rational.rose.core.databaseView.DatabaseTable.setUniqueConstraintNames">
		/// </seealso>
		public  override System.Collections.Hashtable fillIndexConstraintInfo(int dbType, System.String tableName)
		{
			System.Collections.Hashtable partialResult = new System.Collections.Hashtable();

			// Types 1, 2 and 3 take the DB2 path; any other value returns an empty table. The
			// dbType parameter hides the field of the same name inside this method.
			switch (dbType)
			{

				case 1:  case 2:  case 3:
					try
					{
						partialResult = fillIndexConstraintInfoForDB2(tableName);
					}
					catch (System.Runtime.InteropServices.COMException e)
					{
						System.Console.Error.WriteLine(e.Message);
						throw e;
					}
					
					break;
				}
				return partialResult;
			}
		
		private System.Collections.Hashtable fillIndexConstraintInfoForDB2(System.String tableName)
		{
			// Collects the table's indexes that are not already named constraints, keyed by index
			// name, from the cached index recordset.
			System.Collections.Hashtable partialResult = new System.Collections.Hashtable();
			ADODB.Recordset rs211 = getUserIndexTableForDB261();
			try
			{
				if (rs211 == null)
					return partialResult;
				
				try {  rs211.MoveFirst(); } catch (System.Exception e) {  }
				int i = 0;
				bool isClustered = false;
				bool isUnique = false;
				System.String colNames = "";
				System.String[] str = null;
				System.String iName = "";
				// The recordset is sorted by TABNAME, so one table's rows are contiguous. For rows
				// A, B, B, C and table B, row A is passed over with i at 0, both B rows raise i to
				// 2, and row C ends the scan.
				while (rs211.EOF == false)
				{
					if (rs211.Fields["TABNAME"].Value.ToString().Equals(tableName))
					{
						iName = rs211.Fields["INDNAME"].Value.ToString();
						// Indexes whose name also appears as a constraint of this table in
						// SYSCAT.TABCONST are skipped, because buildConstraintListForDB2Table
						// reports them as constraints. Uniqueness is set for every UNIQUERULE
						// except "D".
						if (!isIndexNameExistInConstraintTable(tableName, iName))
						{
							isClustered = (rs211.Fields["INDEXTYPE"].Value.ToString().Equals("CLUS")?true:false);
							//On UNIX platforms,
							//		1: clustered index
							//		2: regular index and permits online reorganization "REV"
							//		3: regular index and does not permit online reorganization "REG"
							//On Windows platforms,
							//		1: clustered index and permits online reorganization "REV_CLUS"
							//		2: regular index and permits online reorganization "REV"
							//		3: clustered index and does not permit online reorganization "REG_CLUS"
							//		4: regular index and does not permit online reorganization "REG"
							
							isUnique = (rs211.Fields["UNIQUERULE"].Value.ToString().Equals("D")?false:true);
							//"D" - Duplicates are permitted
							//"P" - Part of a primary key
							//"U" - Unique entries only are permitted
							colNames = rs211.Fields["COLNAMES"].Value.ToString();
							// COLCOUNT tells parseIndexColumnName how many names to take from
							// COLNAMES.
							str = parseIndexColumnName(System.Int32.Parse(rs211.Fields["COLCOUNT"].Value.ToString()), colNames);
							
							System.String remarkForDB2 = null;
							
							remarkForDB2 = rs211.Fields["REMARKS"].Value.ToString();
							
							// This call scans the same shared index recordset from the top and
							// leaves the cursor on the first row with this INDNAME, so the loop's
							// MoveNext continues from that row.
							System.Object[] pctFreeClustered = getPCTFreeAndClusteredForDB2(iName);
							
							// A repeated index name adds its columns to the existing entry as
							// DB261Column objects instead of creating a second constraint.
							if (partialResult.ContainsKey(iName))
							{
								DB261Constraint aConstraint = (DB261Constraint) partialResult[iName];
								for (int j = 0; j < str.Length; j++)
								{
									DB261Column aColumn = new DB261Column(str[j], pctFreeClustered);
									
									aColumn.IsUnique = isUnique;
									
									if (remarkForDB2 != null)
										aConstraint.Comment = remarkForDB2;
									aConstraint.addConstraintColumn(aColumn);
								}
							}
							else
							{
								// Kind code 4 marks an index-only entry, carrying its columns,
								// PCTFREE, clustering and uniqueness.
								com.rational.rose.dm.core.feature.services.engineering.database.DB261Constraint aConstraint = new com.rational.rose.dm.core.feature.services.engineering.database.DB261Constraint(iName, str, 4, pctFreeClustered, isUnique);
								if (remarkForDB2 != null)
									aConstraint.Comment = remarkForDB2;
								SupportClass.PutElement(partialResult, iName, aConstraint);
							}
						}
						// Counted even when the index was skipped as a named constraint, so the
						// early stop still fires after this table's block of rows.
						i++;
					}
					else if (i > 0)
					{
						break;
					}
					rs211.MoveNext();
				}
			}
			catch (System.Runtime.InteropServices.COMException e)
			{
				System.Console.Out.WriteLine((e.Message));
				throw e;
			}
			
			return partialResult;
		}
		
		
		/// <summary>	
		/// 	"isIndexNameExistInConstraintTable(String tableName, String indexName)"
		/// 	
		/// 	Sees if the index name you want to do something with already exists
		/// </summary>
		/// <param name="tableName">
		/// </param>
		/// <param name="indexName">
		/// </param>
		/// <returns> boolean
		/// </returns>
		protected internal virtual bool isIndexNameExistInConstraintTable(System.String tableName, System.String indexName)
		{
			ADODB.Recordset rsPKey = null;
			bool bisIndexNameExistInConstraintTable = false;
			try
			{
				rsPKey = (ADODB.Recordset) conDB261.executeSQL((System.String) ("SELECT CONSTNAME, TABNAME, TYPE, CHAR(REMARKS) FROM SYSCAT.TABCONST WHERE TABSCHEMA='" + escapeSqlLiteral(catalogName) + "' AND TABNAME ='" + escapeSqlLiteral(tableName) + "' AND CONSTNAME ='" + escapeSqlLiteral(indexName) + "';"));
				if (rsPKey == null)
					return bisIndexNameExistInConstraintTable;
				
				try {  rsPKey.MoveFirst(); } catch (System.Exception e) {  }
				while (rsPKey.EOF == false)
				{
					bisIndexNameExistInConstraintTable = true;
					break;
				}
				if (rsPKey != null)
					rsPKey.Close();
			}
			catch (System.Runtime.InteropServices.COMException e)
			{
				if (rsPKey != null)
					rsPKey.Close();
				System.Console.Out.WriteLine(e.Message);
				throw e;
			}
			return bisIndexNameExistInConstraintTable;
		}
		
		
		/// <summary>	
		/// 	"parseIndexColumnName(String sourceString)"
		/// 	
		/// 	<p>Parses the columns names out of the index column string returned by
		/// 	DB2.
		/// 	
		/// 	<br>In version 5.0, the + (plus) sign, means DESC, or -(minus) sign, ACS.
		/// 	These two symbols have to be stripped off before sending column names to 
		/// 	front end and Optim.
		/// </summary>
		/// <param name="numOfToken">
		/// </param>
		/// <param name="sourceString">
		/// </param>
		/// <returns> String[] - the names of the columns in the index in the same order
		/// 	that they apppear in the original index listing
		/// 	
		/// </returns>
		protected internal virtual System.String[] parseIndexColumnName(int numOfToken, System.String sourceString)
		{
			// Both sign characters become spaces before tokenizing: "+DEPTNO-MGRNO" with count 2
			// becomes " DEPTNO MGRNO" and yields {"DEPTNO", "MGRNO"}.
			sourceString = sourceString.Replace('+', ' ');
			sourceString = sourceString.Replace('-', ' ');
			
			SupportClass.Tokenizer tokenizer;
			
			// The result always has exactly numOfToken slots, filled in the order the columns
			// appear in the index string.
			System.String[] returnValues = new System.String[numOfToken];
			
			System.String delim = " ";
			
			tokenizer = new SupportClass.Tokenizer(sourceString, delim);
			for (int i = 0; i < numOfToken; i++)
			{
				System.String columnName = tokenizer.NextToken();
				returnValues[i] = columnName;
			}
			
			return returnValues;
		}
		
		
		/// <summary>	
		/// 	"getPrimaryKeyColumnsForDB2"
		/// 	
		/// 	<p>Returns the names of the columns of the given table that have a key sequence,
		/// 	i.e. that are part of the primary key.
		/// 	</p>
		/// </summary>
		/// <param name="tableName">
		/// </param>
		/// <returns> constriantedEntities
		/// </returns>
		protected internal virtual System.String[] getPrimaryKeyColumnsForDB2(System.String tableName)
		{
			// Returns null when the column query gives no recordset, and an empty array when no
			// column has a key sequence.
			System.String[] constriantedEntities = null;
			System.Collections.ArrayList theColNames = new System.Collections.ArrayList(10);
			ADODB.Recordset theRecSet211 = null;
			try
			{
				if (dbType == 2 || dbType == 3)
					theRecSet211 = (ADODB.Recordset) conDB261.executeSQL((System.String) ("SELECT INLINE_LENGTH, IDENTITY, GENERATED, TEXT, TABNAME, COLNAME, AVGCOLLEN, COLNO, TYPESCHEMA, TYPENAME, LENGTH, SCALE, DEFAULT, NULLS, CODEPAGE, KEYSEQ, CHAR(REMARKS) FROM SYSCAT.COLUMNS where TABSCHEMA ='" + escapeSqlLiteral(catalogName) + "' and TABNAME='" + escapeSqlLiteral(tableName) + "' order by COLNO;"));
				else
					theRecSet211 = (ADODB.Recordset) conDB261.executeSQL((System.String) ("SELECT TABNAME, COLNAME, COLNO, TYPESCHEMA, TYPENAME, LENGTH, SCALE, DEFAULT, NULLS, CODEPAGE, AVGCOLLEN, KEYSEQ, CHAR(REMARKS) FROM SYSCAT.COLUMNS where TABSCHEMA ='" + escapeSqlLiteral(catalogName) + "' and TABNAME='" + escapeSqlLiteral(tableName) + "' order by COLNO;"));
				if (theRecSet211 != null)
				{
					try {  theRecSet211.MoveFirst(); } catch (System.Exception e) {  }
					while (theRecSet211.EOF == false)
					{
						ADODB.Field aKeySequenceNum = theRecSet211.Fields["KEYSEQ"];
						// A missing KEYSEQ is read as 0, so only columns with a nonzero sequence
						// number are included, in COLNO order.
						if ((aKeySequenceNum.ActualSize != 0?System.Int32.Parse(aKeySequenceNum.Value.ToString()):0) != 0)
							theColNames.Add(theRecSet211.Fields["COLNAME"].Value.ToString());
						theRecSet211.MoveNext();
					}
					constriantedEntities = (System.String[]) theColNames.ToArray(typeof(string));
				}
				if (theRecSet211 != null)
					theRecSet211.Close();
			}
			catch (System.Runtime.InteropServices.COMException e)
			{
				if (theRecSet211 != null)
					theRecSet211.Close();
				System.Console.Error.WriteLine(e.Message);
				throw e;
			}
			return constriantedEntities;
		}
		

		protected internal virtual System.Collections.Hashtable populateTriggerForTable(System.String tableName)
		{
			// Builds BaseTrigger objects keyed by trimmed trigger name for one table.
			System.Collections.Hashtable theTriggerList = new System.Collections.Hashtable();
			ADODB.Recordset rs211 = null;
			try
			{
				rs211 = (ADODB.Recordset) conDB261.executeSQL((System.String) ("SELECT TRIGNAME, TABSCHEMA, TABNAME, TRIGTIME, TRIGEVENT, GRANULARITY, VALID, LONG_VARCHAR(TEXT), REMARKS from syscat.triggers where TABSCHEMA='" + escapeSqlLiteral(catalogName) + "' AND TABNAME='" + escapeSqlLiteral(tableName) + "';"));
				// Once driverNotSupportCLOB is set, every later call returns an empty table even
				// though the query still runs.
				if ((rs211 == null) || (driverNotSupportCLOB))
					return theTriggerList;
				System.String tableNameFromFrontEnd;
				System.String trigName;
				System.String trigText;
				System.String remark;
				BaseTrigger aTrigger;
				
				try {  rs211.MoveFirst(); } catch (System.Exception e) {  }
				while (rs211.EOF == false)
				{
					tableNameFromFrontEnd = rs211.Fields["TABNAME"].Value.ToString();
					// An empty TABNAME is read as a sign that the driver cannot return the CLOB
					// column. It logs the message, sets the flag and stops, keeping any triggers
					// already collected.
					if (tableNameFromFrontEnd.Equals(""))
					{
						this.ErrorHandler.writeLogMessageWithID(com.rational.rose.dm.core.user.messageID.DatabaseMessageID_Fields.DB_ERR_DRIVER_DOES_NOT_SUPPORT_CLOB);
						driverNotSupportCLOB = true;
						break;
					}
					trigName = rs211.Fields["TRIGNAME"].Value.ToString().Trim();
					trigText = null;
					remark = null;
					// The trigger text comes from the LONG_VARCHAR(TEXT) expression, eighth in the
					// select list, so it is read by position 7.
					trigText = rs211.Fields[7].Value.ToString(); //getString will NOT work here
					remark = rs211.Fields["REMARKS"].Value.ToString();
					aTrigger = new BaseTrigger(trigName, trigText);
					if (remark != null)
						aTrigger.Comments = remark;
					SupportClass.PutElement(theTriggerList, trigName, aTrigger);
					rs211.MoveNext();
				}
				if (rs211 != null)
					rs211.Close();
			}
			catch (System.Runtime.InteropServices.COMException e)
			{
				if (rs211 != null)
					rs211.Close();
				System.Console.Error.WriteLine(e.Message);
				throw e;
			}
			
			return theTriggerList;
		}
		

		protected internal virtual System.Collections.Hashtable processStoredProcedure()
		{
			// Builds one DB2StoredProcedure per distinct procedure name from the cached
			// SYSCAT.PROCEDURES recordset, keyed by that name.
			System.Collections.Hashtable theStoredProcedureList = new System.Collections.Hashtable();
			System.Collections.ArrayList storedProcedureNameList = new System.Collections.ArrayList(10);
			
			// Depends on populateSchema having stored a procedure recordset; otherwise an empty
			// table is returned.
			if (existsStoredProcedure())
			{
				ADODB.Recordset storedProcedureTableForDB261 = getStoredProcedureTableForDB261();
				try
				{
					try {  storedProcedureTableForDB261.MoveFirst(); } catch (System.Exception e) {  }
					while (storedProcedureTableForDB261.EOF == false)
					{
						bool found = false;
						ADODB.Field procName_Field = storedProcedureTableForDB261.Fields["PROCNAME"];
						System.String procName = procName_Field.Value.ToString().Trim();
						// Only the first row with a given PROCNAME is used; later rows with the
						// same name, such as overloads, are skipped with a linear search of the
						// names seen so far.
						for (int i = 0; i < storedProcedureNameList.Count; i++)
						{
							if (((System.String) storedProcedureNameList[i]).Equals(procName))
								found = true;
						}
						if (found)
						{
							storedProcedureTableForDB261.MoveNext();
							continue;
						}
						
						storedProcedureNameList.Add(procName);
						ADODB.Field specificName_Field = storedProcedureTableForDB261.Fields["SPECIFICNAME"];
						System.String specificName = specificName_Field.Value.ToString().Trim();
						// Parameters are fetched by SPECIFICNAME, which identifies the exact row
						// chosen for this name.
						System.Collections.ArrayList paras = findProcedureParameter(specificName);
						
						DB2StoredProcedure aProc = new DB2StoredProcedure(procName, "");
						aProc.ProcType = 0;
						int i2;
						for (i2 = 0; i2 < paras.Count; i2++)
							aProc.addParameters((Parameters) paras[i2]);
						
						procName_Field = storedProcedureTableForDB261.Fields["DETERMINISTIC"];
						// Only "Y" marks the procedure deterministic.
						if (procName_Field.Value.ToString().Trim().Equals("Y"))
							aProc.Deterministic = true;
						else
							aProc.Deterministic = false;
						
						//*DB2/UNIX shows "NULL CALL" instead of "RETURNS NULL" clause.
						procName_Field = storedProcedureTableForDB261.Fields["NULLCALL"];
						// NULLCALL "Y" sets ReturnNull to false; any other value sets it to true.
						if (procName_Field.Value.ToString().Trim().Equals("Y"))
							aProc.ReturnNull = false;
						else
							aProc.ReturnNull = true;
						
						procName_Field = storedProcedureTableForDB261.Fields["LANGUAGE"];
						aProc.Language = procName_Field.Value.ToString().Trim();
						//*In DB2/Windows, "Implementation" represents the fully-qualified CLASS, method and the resulting signature.
						//                  And "Class" in DB2/Windows syscat.procedures is always blank!
						procName_Field = storedProcedureTableForDB261.Fields["IMPLEMENTATION"];
						
						// ExternalName starts as the full IMPLEMENTATION string and is replaced
						// below for Java procedures when dbType is not 2.
						aProc.ExternalName = procName_Field.Value.ToString().Trim();
						
						if (aProc.Language.Equals(DB2StoredProcedure.ILanguageEnum_Fields.JAVA_LANGUAGE))
						{
							// For dbType 2 the class comes from the CLASS column; otherwise the
							// whole IMPLEMENTATION string becomes the class name.
							if (dbType == 2)
							{
								procName_Field = storedProcedureTableForDB261.Fields["CLASS"];
								aProc.JavaClassName = procName_Field.Value.ToString().Trim();
							}
							else
							{
								System.String tmpString = procName_Field.Value.ToString().Trim();
								aProc.JavaClassName = tmpString;
								int idx = 0;
								if (tmpString.IndexOf((System.String) (".")) != - 1)
								{
									// The method name is the text after the last dot:
									// "pkg.Cls.run" yields "run", and a string ending in a dot
									// yields the empty string.
									idx = tmpString.LastIndexOf((System.String) (".")); //find last index of "."
									idx++;
									aProc.ExternalName = idx < tmpString.Length ? tmpString.Substring(idx) : "";
								}
							}
						}
						
						procName_Field = storedProcedureTableForDB261.Fields["REMARKS"];
						System.String remark = procName_Field.Value.ToString();
						procName_Field = storedProcedureTableForDB261.Fields["PARM_STYLE"];
                        System.String parmStyle = procName_Field.Value.ToString().Trim();
						aProc.ParameterStyle = parmStyle;
						
						if (remark != null)
						{
							remark.Trim();
							aProc.Comments = remark;
						}
						
						SupportClass.PutElement(theStoredProcedureList, procName, aProc);
						
						storedProcedureTableForDB261.MoveNext();
					}
				}
				catch (System.Runtime.InteropServices.COMException e)
				{
					System.Console.Error.WriteLine(e.Message);
					throw e;
				}
			}
			return theStoredProcedureList;
		}
		

		protected internal virtual System.Collections.ArrayList findProcedureParameter(System.String specificName)
		{
			System.Collections.ArrayList retVal = new System.Collections.ArrayList(10);
			
			ADODB.Recordset rs65 = null;
			try
			{
				// Parameters come back in ORDINAL order, so the list matches the declared
				// parameter order.
				rs65 = (ADODB.Recordset) conDB261.executeSQL((System.String) ("Select * from syscat.procparms where PROCSCHEMA='" + escapeSqlLiteral(catalogName) + "' and SPECIFICNAME='" + escapeSqlLiteral(specificName) + "' order by ORDINAL"));
				if (rs65 == null)
					return retVal;
				
				ADODB.Field aField;
				System.String pname;
				System.String ptype;
				int pord;
				int plength;
				int pscale;
				System.String pmode;
				bool isIn;
				bool isOut;
				int cp;
				Parameters aParameter;
				try {  rs65.MoveFirst(); } catch (System.Exception e) {  }
				while (rs65.EOF == false)
				{
					//get parameter column name
					aField = rs65.Fields["PARMNAME"];
					pname = aField.Value.ToString().Trim();
					
					//get parameter data type name
					aField = rs65.Fields["TYPENAME"];
					ptype = aField.Value.ToString().Trim();
					
					//get ordinal position of this parameter
					aField = rs65.Fields["ORDINAL"];
					pord = (aField.ActualSize != 0?System.Int32.Parse(aField.Value.ToString()):0);
					
					//get the length of this parameter
					aField = rs65.Fields["LENGTH"];
					plength = (aField.ActualSize != 0?System.Int32.Parse(aField.Value.ToString()):0);
					
					//get the scale of this parameter
					aField = rs65.Fields["SCALE"];
					pscale = (aField.ActualSize != 0?System.Int32.Parse(aField.Value.ToString()):0);
					
					//get the mode of this parameter
					aField = rs65.Fields["PARM_MODE"];
					pmode = aField.Value.ToString().Trim();
					
					isIn = false;
					isOut = false;
					// PARM_MODE sets the flags: IN only input, OUT only output, INOUT both; any
					// other value leaves both false.
					if (pmode.Equals("IN"))
						isIn = true;
					else if (pmode.Equals("OUT"))
						isOut = true;
					else if (pmode.Equals("INOUT"))
					{
						isIn = true;
						isOut = true;
					}
					
					//check code page to see if this is for bit data
					aField = rs65.Fields["CODEPAGE"];
					cp = (aField.ActualSize != 0?System.Int32.Parse(aField.Value.ToString()):0);
					
					aParameter = new Parameters(pname, ptype, pord, isIn, isOut, "");
					// Bit data requires a code page of 0 and a character type name, the same test
					// applied to columns.
					if (cp == 0 && isCharacterTypeName(ptype))
						aParameter.IsForBitData = true;
					// Length and scale are assigned only when nonzero, leaving the Parameters
					// defaults otherwise.
					if (plength != 0)
						aParameter.Length = plength;
					if (pscale != 0)
						aParameter.Scale = pscale;
					
					retVal.Add(aParameter);
					rs65.MoveNext();
				}
				
				if (rs65 != null)
					rs65.Close();
			}
			catch (System.Runtime.InteropServices.COMException e)
			{
				if (rs65 != null)
					rs65.Close();
				System.Console.Error.WriteLine(e.Message);
				throw e;
			}
			
			return retVal;
		}
		
		
		/// <summary>	
		/// 	"existsStoredProcedure()"
		/// 	
		/// 	@return boolean - True if contains stored procedure, False if not.
		/// </summary>
		protected internal virtual bool existsStoredProcedure()
		{
			return theBaseSchema.existsStoredProcedure();
		}
		
		protected internal virtual bool existsFunction()
		{
			return theBaseSchema.existsFunction();
		}
		

		protected internal virtual System.Collections.Hashtable processFunctions()
		{
			System.Collections.Hashtable theFunctionList = new System.Collections.Hashtable();
			// Depends on a function recordset stored by populateSchema; otherwise an empty table
			// is returned.
			if (existsFunction())
			{
				ADODB.Recordset functionTableForDB261 = getFunctionTableForDB261();
				try
				{
					try {  functionTableForDB261.MoveFirst(); } catch (System.Exception e) {  }
					while (functionTableForDB261.EOF == false)
					{
						ADODB.Field funcName_Field = functionTableForDB261.Fields["FUNCNAME"];
						System.String funcName = funcName_Field.Value.ToString().Trim();
						
						funcName_Field = functionTableForDB261.Fields["SPECIFICNAME"];
						System.String specificName = funcName_Field.Value.ToString().Trim();
						System.Collections.ArrayList paras = findFunctionParameter(specificName);
						
						// Functions are keyed by name plus "_" plus specific name, so overloads
						// stay distinct: FUNCNAME F with SPECIFICNAME S1 gives "F_S1".
						DB2StoredProcedure aFunc = new DB2StoredProcedure(funcName + "_" + specificName, "");
						aFunc.ProcType = 1; //function type
						int i;
						for (i = 0; i < paras.Count; i++)
						{
							aFunc.addParameters((Parameters) paras[i]);
						}
						
						funcName_Field = functionTableForDB261.Fields["NULLCALL"];
						// Same NULLCALL mapping as procedures: "Y" sets ReturnNull to false.
						if (funcName_Field.Value.ToString().Trim().Equals("Y"))
							aFunc.ReturnNull = false;
						else
							aFunc.ReturnNull = true;
						
						funcName_Field = functionTableForDB261.Fields["LANGUAGE"];
						aFunc.Language = funcName_Field.Value.ToString().Trim();
						funcName_Field = functionTableForDB261.Fields["IMPLEMENTATION"];
						aFunc.ExternalName = funcName_Field.Value.ToString().Trim();
						
						funcName_Field = functionTableForDB261.Fields["REMARKS"];
						System.String remark = funcName_Field.Value.ToString();
						funcName_Field = functionTableForDB261.Fields["PARM_STYLE"];
						System.String parmStyle = funcName_Field.Value.ToString().Trim();
						aFunc.ParameterStyle = parmStyle;
						if (remark != null)
						{
							remark.Trim();
							aFunc.Comments = remark;
						}
						
						SupportClass.PutElement(theFunctionList, funcName + "_" + specificName, aFunc);
						
						functionTableForDB261.MoveNext();
					}
				}
				catch (System.Runtime.InteropServices.COMException e)
				{
					System.Console.Error.WriteLine(e.Message);
					throw e;
				}
			}
			
			return theFunctionList;
		}
		

		protected internal virtual System.Collections.ArrayList findFunctionParameter(System.String specificName)
		{
			System.Collections.ArrayList retVal = new System.Collections.ArrayList(10);
			
			ADODB.Recordset rs65 = null;
			try
			{
				rs65 = (ADODB.Recordset) conDB261.executeSQL((System.String) ("Select * from syscat.funcparms where FUNCSCHEMA='" + escapeSqlLiteral(catalogName) + "' and SPECIFICNAME='" + escapeSqlLiteral(specificName) + "' order by ORDINAL"));
				
				
				if (rs65 == null)
					return retVal;
				
				ADODB.Field aField;
				System.String pname;
				System.String ptype;
				int pord;
				int plength;
				int pscale;
				int cp;
				Parameters aParameter;
				
				
				try {  rs65.MoveFirst(); } catch (System.Exception e) {  }
				while (rs65.EOF == false)
				{
					aField = rs65.Fields["ROWTYPE"];
					System.String rtype = aField.Value.ToString().Trim();
					// Rows with ROWTYPE "R" are skipped; rows with "C" are kept but flagged as the
					// return parameter below.
					if (!rtype.Equals("R"))
					{ //R type means it is the return type for function
						
						//get parameter column name
						aField = rs65.Fields["PARMNAME"];
						pname = aField.Value.ToString();
						if (pname != null)
							pname = pname.Trim();
						else
							pname = "";
						
						//get the length of this parameter
						aField = rs65.Fields["LENGTH"];
						plength = (aField.ActualSize != 0?System.Int32.Parse(aField.Value.ToString()):0);
						
						//get the scale of this parameter
						aField = rs65.Fields["SCALE"];
						pscale = (aField.ActualSize != 0?System.Int32.Parse(aField.Value.ToString()):0);
						
						//get parameter data type name
						aField = rs65.Fields["TYPENAME"];
						ptype = aField.Value.ToString().Trim();
						
						//get ordinal position of this parameter
						aField = rs65.Fields["ORDINAL"];
						pord = (aField.ActualSize != 0?System.Int32.Parse(aField.Value.ToString()):0);
						
						//get code page
						aField = rs65.Fields["CODEPAGE"];
						cp = (aField.ActualSize != 0?System.Int32.Parse(aField.Value.ToString()):0);
						
						// The three-argument constructor sets no direction flags, unlike the
						// procedure parameter path.
						aParameter = new Parameters(pname, ptype, pord);
						if (rtype.Equals("C"))
							aParameter.IsReturnParam = true;
						if (cp == 0 && isCharacterTypeName(ptype))
							aParameter.IsForBitData = true;
						if (plength != 0)
							aParameter.Length = plength;
						if (pscale != 0)
							aParameter.Scale = pscale;
						
						retVal.Add(aParameter);
					}
					
					rs65.MoveNext();
				}
				
				if (rs65 != null)
					rs65.Close();
			}
			catch (System.Runtime.InteropServices.COMException e)
			{
				if (rs65 != null)
					rs65.Close();
				System.Console.Error.WriteLine(e.Message);
				throw e;
			}
			
			return retVal;
		}
		

		/// <summary>
		/// Builds DatabaseView objects for the schema's valid views, with comment, column names and
		/// full SQL text.
		/// </summary>
		protected internal virtual System.Collections.ArrayList processView()
		{
			System.Collections.ArrayList theViewList = new System.Collections.ArrayList(10);
			System.Collections.ArrayList viewNameList = new System.Collections.ArrayList(10);
			System.Collections.ArrayList viewWithDependencyOnOtherView = new System.Collections.ArrayList(10);
			ADODB.Recordset rs65 = null;
			ADODB.Recordset rsViewCol = null;
			try
			{
				// SEQNO = 1 gives one row per view, since a long view definition spans several
				// rows with rising SEQNO.
				rs65 = (ADODB.Recordset) conDB261.executeSQL((System.String) ("select VIEWNAME from syscat.views where VALID='Y' AND viewschema='" + escapeSqlLiteral(catalogName) + "' AND SEQNO = 1"));
				if (rs65 == null)
					return theViewList;
				
				// A freshly opened recordset starts on its first row, so this loop reads without a
				// rewind.
				while (rs65.EOF == false)
				{
					ADODB.Field viewName_Field = rs65.Fields["VIEWNAME"];
					viewNameList.Add(viewName_Field.Value.ToString().Trim());
					
					rs65.MoveNext();
				}
				if (rs65 != null)
					rs65.Close();
				
				for (int i = 0; i < viewNameList.Count; i++)
				{
					System.String csql = "";
					
					//get view text
					rs65 = (ADODB.Recordset) conDB261.executeSQL((System.String) ("select CHAR(VIEWNAME), VIEWCHECK, VALID, LONG_VARCHAR(TEXT) " + "from syscat.views where VALID='Y' " + "AND viewschema='" + escapeSqlLiteral(catalogName) + "' AND VIEWNAME='" + escapeSqlLiteral((System.String) viewNameList[i]) + "' order by SEQNO"));
					if (rs65 == null)
						continue;

                    bool doneViewScan = false;
                    System.String theName = "";
                    System.String theCommentString = null;
                    ADODB.Field view_Field;

                    while (rs65.EOF == false)
                    {
                        view_Field = rs65.Fields[0];
                        // Name and comment are taken only once, from the first text row.
                        if (!doneViewScan)
                        {
                            theName = view_Field.Value.ToString().Trim();

                            //get comment string for this view
                            rsViewCol = (ADODB.Recordset)conDB261.executeSQL((System.String)("select REMARKS from syscat.tables where TYPE='V' AND tabschema='" + escapeSqlLiteral(catalogName) + "' AND TABNAME='" + escapeSqlLiteral((System.String) viewNameList[i]) + "'"));
                            if (rsViewCol != null)
                            {
                                try{ rsViewCol.MoveFirst();}catch(System.Exception e){}
                                while (rsViewCol.EOF == false)
                                {
                                    theCommentString = rsViewCol.Fields["REMARKS"].Value.ToString();
                                    if (theCommentString != null)
                                        theCommentString = theCommentString.Trim();
                                    break;
                                }
                                if (rsViewCol != null)
                                    rsViewCol.Close();
                            }

                            doneViewScan = true;
                        }

                        // The text of every row is joined in SEQNO order to rebuild the full
                        // definition.
                        csql += rs65.Fields[3].Value.ToString();
                        rs65.MoveNext();
                    }

                    if (rs65 != null)
                        rs65.Close();
                    IDataBaseView aView = new DatabaseView(theName);
                    if (theCommentString != null)
                        aView.Comment = theCommentString;

                    //get view columns

                    if (dbType == 1)
                        rsViewCol = (ADODB.Recordset)conDB261.executeSQL((System.String)("select COLNAME, COLNO, TYPENAME, LENGTH, SCALE, NULLS from syscat.columns where tabschema='" + escapeSqlLiteral(catalogName) + "' and tabname='" + escapeSqlLiteral(theName) + "' order by COLNO"));
                    else
                        rsViewCol = (ADODB.Recordset)conDB261.executeSQL((System.String)("select COLNAME, COLNO, TYPENAME, LENGTH, SCALE, NULLS, SOURCE_TABNAME from syscat.columns where tabschema='" + escapeSqlLiteral(catalogName) + "' and tabname='" + escapeSqlLiteral(theName) + "' order by COLNO"));

                    // dbType 1 omits SOURCE_TABNAME from the column query; only COLNAME is used
                    // either way. A null column recordset drops the view from the result.
                    if (rsViewCol == null)
                        continue;
                    while (rsViewCol.EOF == false)
                    {
                        view_Field = rsViewCol.Fields["COLNAME"];
                        System.String colName = view_Field.Value.ToString().Trim();
                        aView.putViewColumn(colName);

                        rsViewCol.MoveNext();
                    }

                    if (rsViewCol != null)
                        rsViewCol.Close();

                    // The definition is assigned after the columns, so a view skipped at the
                    // column step never receives its text.
                    aView.ViewSQLDefinition = csql;

                    // Views based on other views are held back and appended after all the others;
                    // among themselves they keep catalog order.
                    if (isViewHasADependencyOnOtherView(aView.ViewName))
                        viewWithDependencyOnOtherView.Add(aView);
                    else
                        theViewList.Add(aView);

                }
            }
            catch (System.Runtime.InteropServices.COMException e)
            {
                if (rs65 != null)
                    rs65.Close();
                if (rsViewCol != null)
                    rsViewCol.Close();
                System.Console.Error.WriteLine(e.Message);
                throw e;
            }


			for (int k = 0; k < viewWithDependencyOnOtherView.Count; k++)
			{
				theViewList.Add((IDataBaseView) viewWithDependencyOnOtherView[k]);
			}
			

			return theViewList;
		}
		

		/// <summary>
		/// Searches the cached view-dependency recordset, whose rows name views that depend on
		/// another view, for a trimmed exact match.
		/// </summary>
		protected internal virtual bool isViewHasADependencyOnOtherView(System.String viewName)
		{
			bool res = false;
			ADODB.Recordset rs65 = null;
			try
			{
				rs65 = getViewDepTableForDB261();
				if (rs65 == null)
					return res;
				
				try {  rs65.MoveFirst(); } catch (System.Exception e) {  }
				while (rs65.EOF == false)
				{
					// The single column is CHAR(VIEWNAME), read by position because the expression
					// has no plain name.
					if (rs65.Fields[0].Value.ToString().Trim().Equals(viewName))
					{
						res = true;
						break;
					}
					rs65.MoveNext();
				}
			}
			catch (System.Runtime.InteropServices.COMException e)
			{
				throw e;
			}
			return res;
		}
		

		/// <summary>
		/// Returns {LENGTH, SCALE} from the first matching SYSCAT.DATATYPES row.
		/// </summary>
		protected internal virtual int[] getLengthAndScaleForUserDefinedDataType(System.String domainName)
		{
			ADODB.Recordset rs65 = (ADODB.Recordset) conDB261.executeSQL((System.String) ("Select LENGTH, SCALE from syscat.datatypes where typeschema='" + escapeSqlLiteral(catalogName) + "' and TYPENAME='" + escapeSqlLiteral(domainName) + "'"));
			int[] aIntArray = new int[2];
			// A null recordset gives null, while a recordset with no matching row gives {0, 0}.
			if (rs65 == null)
				return null;
			try
			{

				try {  rs65.MoveFirst(); } catch (System.Exception e) {  }
				while (rs65.EOF == false)
				{
					aIntArray[0] = System.Int32.Parse(rs65.Fields["LENGTH"].Value.ToString());
					aIntArray[1] = System.Int32.Parse(rs65.Fields["SCALE"].Value.ToString());
					break;
				}
				if (rs65 != null)
					rs65.Close();
			}
			catch (System.Runtime.InteropServices.COMException e)
			{
				System.Console.Error.WriteLine(e.Message);
				throw e;
			}
			return aIntArray;
		}
	}
}
