/*
 * Wraps an ADO connection and several execution-path definitions to read database metadata:
 * database names, and a batch of schema rowsets (schemata, tables, views, keys, indexes,
 * constraints) for SQL Server-style and Oracle-style connection types. The constructors take the
 * catalog and schema names from the connection string and build three path definitions on the
 * cleaned string. They then open a direct ADO connection, which executeSQL and executeSchemaCall
 * use. Metadata calls link OpenSchema blocks onto a path definition, push it onto the shared
 * queue, run the queue through the proxy and drain the results into recordset fields. getSchemaRS
 * and TableNames read those fields by position.
 */
using System;
using System.Collections;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using ADODB;
using com.rational.rose.dm.core.collaboration.connectivity.executive;
using com.rational.rose.dm.core.collaboration.connectivity.executive.path;
using com.rational.rose.dm.core.collaboration.connectivity.executive.path.blocks;
using com.rational.rose.dm.core.collaboration.connectivity.executive.transactions;
using com.rational.rose.dm.core.feature.services.engineering.database;
using com.rational.rose.dm.core.feature.services.engineering.database.datatype;
using com.rational.rose.dm.core.feature.services.engineering.database.util;
using com.rational.rose.dm.core.user.messageID;

namespace com.rational.rose.dm.core.collaboration.connectivity
{
   /// <summary>
   /// Instances hold per-connection state: the cached recordset arrays are overwritten by each
   /// metadata call, so readers see only the latest results.
   /// </summary>
   public class ConnectivityFacade : IExecuteBatchSchema, IDataType
   {
      /// <summary>
      /// Catalog resolution: a "Database=" key wins for every type. Otherwise FoxPro, file DSN and
      /// DB2 take the DBALIAS= value, ignoring the argument and leaving catalogName null when that
      /// key is absent. All other types take the argument. For example "Provider=P;DBALIAS=ABC"
      /// with a DB2 type gives the parsed DBALIAS value, while the same string with an Oracle type
      /// gives the catalogName argument.
      /// </summary>
      public ConnectivityFacade(string connectStr, string catalogName, int dbType)
      {
         // Initialize ADO Connection object because C# doesn't run Class initialization with related variable.
         // Please refer to Bug #982
        InitBlock();
        // Set objects for processing
        proxy = new ExecutionFacadeProxy();
        // The queue is configured once here and reused by every metadata call on this instance.
        queue = new ExecutionPathDefinitionQueue();
        queue.TransactionCoordinatorType = 0;
        queue.DataAccessFacadeType       = 1;

        // Get connection string and catalog name from Database Library
        connectionString = connectStr;
        this.dbType = dbType;
        int inSchema = connectionString.IndexOf( CATALOG_IN_CONNECTION_STRING );
        if( inSchema != -1 )    // for instance : Database=
           this.catalogName = util.parseConnectionString( connectionString, CATALOG_IN_CONNECTION_STRING );
        else if( dbType == ADOConnection.FOXPRO || dbType == ADOConnection.FILE_DSN || dbType == ADOConnection.DB2UDB )
        {
           int dbAlias = connectionString.IndexOf(DBALIAS);
           if(dbAlias != -1) //for instance DBALIAS=
           this.catalogName = util.parseConnectionString(connectionString, DBALIAS);
        }
        else
           this.catalogName = catalogName;
        // For SQL Server, user DSN and Sybase types the Schema= value becomes the schema
        // restriction used in setupSS70SchemaChain. The key is then cut out, so ADO and the path
        // definitions receive only the connection part.
        if( dbType == ADOConnection.SS70INTERNAL || dbType == ADOConnection.SS70 || dbType == ADOConnection.SS70INPROCESS || dbType == ADOConnection.USER_DSN || dbType == ADOConnection.SS70INPROCESSINTERNAL || dbType == ADOConnection.SYBASE12)
        {
           setSchemaName( util.parseConnectionString( connectionString, SCHEMA ) );   // parsing schema from ConnectionString
           int indexSchema = connectionString.IndexOf( SCHEMA );
           // The cut ends one character before "Schema=", dropping the separator as well, along
           // with anything after the pair: "Data Source=s;Schema=dbo" becomes "Data Source=s".
           if( indexSchema != -1 ) // if found 'Schema=' (ex.Schema=dbo) to split only Connection part
              connectionString = connectionString.Substring( 0, ( indexSchema -1 ) ); // without Schema part in Connection String.
        }

        // Create ExecutionPathDefinition...
        theExecutionPathDefinition                   = new ExecutionPathDefinition( "Batch OpenSchema",              connectionString, new TransactionIdentity( ) );
        // Each definition gets its own TransactionIdentity but the same cleaned connection string,
        // so all three paths connect the same way.
        theExecutionPathDefinitionForSchemaColumns   = new ExecutionPathDefinition( "Batch OpenSchema Columns",      connectionString, new TransactionIdentity( ) );
        theExecutionPathDefinitionDatabaseNames      = new ExecutionPathDefinition( "Retrieve dbName or catalog Name", connectionString, new TransactionIdentity( ) );
        // Set data service consumer
        isInitialized = true;   //until this point, everything is Ok. Make it true
        // isInitialized must already be true here, because initDataServiceConsumer returns false
        // without opening anything otherwise. A failed open leaves the path-based calls usable,
        // but DataServiceConsumer then returns null.
        isInitializedDataServiceConsumer = initDataServiceConsumer();
      }


      /// <summary>
      /// Same steps as the other constructor, except the error handler is stored first, so a failed
      /// open inside initDataServiceConsumer is logged through it.
      /// </summary>
      public ConnectivityFacade(string connectStr, string catalogName, int dbType, IErrorHandler errHandler)
      {
         // Initialize ADO Connection object because C# doesn't run Class initialization with related variable.
         // Please refer to Bug #982
         InitBlock();
         // Set objects for processing
         proxy = new ExecutionFacadeProxy();
         queue = new ExecutionPathDefinitionQueue();
         queue.TransactionCoordinatorType = 0;
         queue.DataAccessFacadeType = 1;

         //set up the errorHandler
         ErrorHandler = errHandler;
         // Get connection string and catalog name from Database Library
         this.connectionString = connectStr;
         this.dbType = dbType;
         int inSchema = connectionString.IndexOf( CATALOG_IN_CONNECTION_STRING );
         if( inSchema != -1 )    // for instance : Database=
            this.catalogName = util.parseConnectionString( connectionString, CATALOG_IN_CONNECTION_STRING );
         else if( dbType == ADOConnection.FOXPRO || dbType == ADOConnection.FILE_DSN || dbType == ADOConnection.DB2UDB)
         {
            int dbAlias = connectionString.IndexOf(DBALIAS);
            if(dbAlias != -1) //for instance DBALIAS=
               this.catalogName = util.parseConnectionString(connectionString, DBALIAS);
         }
         else
            this.catalogName = catalogName;

         if( dbType == ADOConnection.SS70INTERNAL || dbType == ADOConnection.SS70 || dbType == ADOConnection.SS70INPROCESS || dbType == ADOConnection.USER_DSN || dbType == ADOConnection.SS70INPROCESSINTERNAL || dbType == ADOConnection.SYBASE12)
         {
            setSchemaName( util.parseConnectionString( connectionString, SCHEMA ) );   // parsing schema from ConnectionString
            int indexSchema = connectionString.IndexOf( SCHEMA );
            if( indexSchema != -1 ) // if found 'Schema=' (ex.Schema=dbo) to split only Connection part
               this.connectionString = connectionString.Substring( 0, ( indexSchema - 1 ) ); // without Schema part in Connection String.
         }

         // Create ExecutionPathDefinition...
         theExecutionPathDefinition                   = new ExecutionPathDefinition( "Batch OpenSchema",              connectionString, new TransactionIdentity( ) );
         theExecutionPathDefinitionForSchemaColumns   = new ExecutionPathDefinition( "Batch OpenSchema Columns",      connectionString, new TransactionIdentity( ) );
         theExecutionPathDefinitionDatabaseNames      = new ExecutionPathDefinition( "Retrieve dbName or catalog Name", connectionString, new TransactionIdentity( ) );
         // Set data service consumer
         isInitialized = true;   //until this point, everything is Ok. Make it true
         isInitializedDataServiceConsumer = initDataServiceConsumer();
      }

      // force clean up
      public virtual void cleanUp()
      {
         // enumerateDatabaseNames and executeBatchSchema both use proxy and queue, so neither can
         // be called after this.
         proxy = null;
         queue = null;
      }

      /// <summary>
      /// Returns catalog names for SQL Server types or schema names for Oracle 8 types. Each case
      /// builds a one-block chain, runs it through the proxy and reads one named column from every
      /// row.
      /// </summary>
      public virtual String[] enumerateDatabaseNames()
      {
         String resultColumn = "";   //attempt to get result column Name

         // Without a names definition the method returns an empty array and never touches the
         // queue.
         if(theExecutionPathDefinitionDatabaseNames != null)
         {
            switch (dbType)
            {
               case ADOConnection.SS70:
               case ADOConnection.SS70INPROCESS:
               {	// catalog in SS70
                  // Only one OpenSchema block is chained, so the acceptor is told to expect one
                  // result.
                  int numOfCall = 1; 
                  object[] @params = new Object[1];
                  // A single null restriction leaves the catalog unrestricted, so every catalog is
                  // listed.
                  @params[ 0 ] = null;
                  int[] qualifier = new int[1];
                  qualifier[ 0 ] = ADOConnection.CATALOGS;
                  OpenSchema theOpenSchema = new OpenSchema( @params, qualifier );
                  theExecutionPathDefinitionDatabaseNames.setNextBlock( theOpenSchema );
                  // The terminator marks the end of the definition, OpenSchema, terminator chain.
                  theOpenSchema.setNextBlock( new ExecutionPathTerminator( ) ); // chain terminator
                  queue.push( theExecutionPathDefinitionDatabaseNames );
                  // proxy.execute runs every definition pushed onto the shared queue and hands
                  // back their results as a queue to drain.
                  ExecutionPathResultsDefinitionQueue resultsDefinitionQueue = proxy.execute( queue );
                  ExecutionPathSchemaResultsAcceptor acceptor = new ExecutionPathSchemaResultsAcceptor( numOfCall );
                  try
                  {
                     while( resultsDefinitionQueue.notEmpty( ) )
                     {
                        ( resultsDefinitionQueue.pop( ) ).accept( new ExecutionPathResultsInterpretingVisitor( theExecutionPathDefinitionDatabaseNames, acceptor, acceptor ) );
                        // The field keeps the last recordset array taken from the acceptor;
                        // element 0 is read below.
                        recordsetDatabaseNames = acceptor.getRecordset( );
                     }
                  }
                  catch( COMException ce )
                  {
                     Console.Out.WriteLine( ce );
                     throw ce;
                  }
                  resultColumn = ("CATALOG_NAME");	// result column Name for SS70
                  break;
               }
               case ADOConnection.ORA80:
               case ADOConnection.ORA80INTERNAL:
               {	// catalog in ORA80
                  int numOfCall = 1;
                  object[] @params = new Object[1];
                  @params[ 0 ] = new object();
                  int[]  qualifier = new int[1];
                  qualifier[ 0 ] = ADOConnection.SCHEMATA;
                  OpenSchema theOpenSchema = new OpenSchema( @params, qualifier );
                  theExecutionPathDefinitionDatabaseNames.setNextBlock( theOpenSchema );
                  theOpenSchema.setNextBlock( new ExecutionPathTerminator( ) ); // chain terminator
                  queue.push(theExecutionPathDefinitionDatabaseNames);
                  ExecutionPathResultsDefinitionQueue resultsDefinitionQueue = proxy.execute( queue );
                  ExecutionPathSchemaResultsAcceptor acceptor = new ExecutionPathSchemaResultsAcceptor( numOfCall );
                  try
                  {
                     while( resultsDefinitionQueue.notEmpty( ) )
                     {
                        ( resultsDefinitionQueue.pop( ) ).accept( new ExecutionPathResultsInterpretingVisitor( theExecutionPathDefinitionDatabaseNames, acceptor, acceptor ) );
                        recordsetDatabaseNames = acceptor.getRecordset( );
                     }
                  }
                  catch( COMException ce )
                  {
                     Console.Out.WriteLine( ce );
                     throw ce;
                  }
                  resultColumn = ("SCHEMA_NAME");	// result column Name for ORA80
                  break;
               }
               case ADOConnection.ORA90:
                  break;
            }
            ArrayList resultNames = new ArrayList( 10 );
            try
            {
               if( recordsetDatabaseNames != null )
               {
                  Recordset recordset = recordsetDatabaseNames[0];
                  try //Bug 3600
                  {
                     // MoveFirst can throw on some rowsets, such as an empty one; the error is
                     // ignored and the EOF test decides whether any rows are read.
                     recordset.MoveFirst();
                  }
                  catch(Exception)
                  {}
                  while ( ! recordset.EOF)
                  {
                     // Each row contributes the value of the column chosen by the case above,
                     // CATALOG_NAME or SCHEMA_NAME.
                     Field field =  recordset.Fields[ resultColumn ];
                     resultNames.Add(field.Value.ToString());
                     recordset.MoveNext();
                  }
               }
            }
            catch( COMException ce )
            {
               Console.Out.WriteLine( ce );
               throw ce;
            }
            // ToArray with typeof(String) yields a typed string array, which is empty when no rows
            // were read.
            return (String[]) resultNames.ToArray(typeof (String));
         }
         else
         {
            string[] toReturn = new String[0];

            return toReturn;
         }
      }

      /// <summary>
      /// Links the full metadata chain onto theExecutionPathDefinition for SQL Server and Oracle
      /// types. SQL Server internal, FoxPro, file DSN, DB2 and unlisted types add no blocks here.
      /// </summary>
      public virtual void chainSchemaBlock(int dbType)
      {
         switch (dbType)
         {
            case ADOConnection.SS70:
            case ADOConnection.SS70INPROCESS:
            {
               setupSS70SchemaChain();
               break;
            }
            case ADOConnection.SS70INTERNAL:
               break;
            case ADOConnection.SS70INPROCESSINTERNAL:
               break;
            case ADOConnection.ORA90:
            case ADOConnection.ORA80:
            case ADOConnection.ORA80INTERNAL:
            {
               setupOra80chemaChain();
               break;
            }
            case ADOConnection.FOXPRO:
            case ADOConnection.FILE_DSN:
            case ADOConnection.DB2UDB:
               break;
         }
      }

      /// <summary>
      /// Returns false for an unlisted type or when draining the results raises a COMException.
      /// Listed types with no result count return true without reading any results.
      /// </summary>
      public virtual bool executeBatchSchema()
      {
         bool toReturn = true;
         int numOfResultSchema = 0;

         this.chainSchemaBlock(dbType);

         // The definition is pushed and executed before the type switch, so this happens even for
         // types whose chain was not built here.
         queue.push(theExecutionPathDefinition);
         ExecutionPathResultsDefinitionQueue resultsDefinitionQueue = proxy.execute(queue);

         switch(dbType)
         {
            case ADOConnection.SS70:
            case ADOConnection.SS70INPROCESS:
               numOfResultSchema = NUM_OF_SCHEMA_CALLS_SQL70;	//DataConnectionLib Batch call for SS70(Views,Tables,Columns,Primary Key, Foreign key,View Columns, Index, and CheckConstraints)
               break;
            case ADOConnection.ORA90:
            case ADOConnection.ORA80:
            case ADOConnection.ORA80INTERNAL:
               numOfResultSchema = NUM_OF_SCHEMA_CALLS_ORA80;	//DataConnectionLib Batch call for ORA80(Views,Columns,Primary Key, Foreign key,View Columns,CheckConstraints)
               break;
            case ADOConnection.FOXPRO:
            case ADOConnection.FILE_DSN:
            case ADOConnection.DB2UDB:
               break;
            case ADOConnection.SS70INTERNAL:
               break;
            case ADOConnection.SS70INPROCESSINTERNAL:
               break;
            default:
            {
               toReturn = false;
               numOfResultSchema = 0;
               break;
            }
         }
         if(numOfResultSchema == 0)
            return toReturn;

         // The acceptor is told how many results to expect. The SQL Server chain holds seven
         // OpenSchema blocks and a check-constraint query; the Oracle chain holds six OpenSchema
         // blocks.
         ExecutionPathSchemaResultsAcceptor acceptor = new ExecutionPathSchemaResultsAcceptor(numOfResultSchema);
         try
         {
            while( resultsDefinitionQueue.notEmpty())
            {
               (resultsDefinitionQueue.pop()).accept(new ExecutionPathResultsInterpretingVisitor(theExecutionPathDefinition, acceptor, acceptor));
               // A null array means the chain produced nothing usable; throwing here routes it
               // into the catch below, which turns it into a false result.
               recordsetSchema = acceptor.getRecordset( );
               if(recordsetSchema == null)
                  throw new COMException("Call to OpenSchema batch chain failed");

               // TableNames reads the TABLES slot of the array just stored. An empty list is only
               // logged, not treated as failure.
               String[] tableNames = null;
               tableNames = TableNames;

               if(tableNames.Length == 0 && errH != null)
                  errH.writeLogMessageWithID(DatabaseMessageID_Fields.DB_ERR_CONNECTION_DB_NO_TABLE);

               // Both branches clear the cached column recordsets, so SchemaColumnsRecordset
               // returns null after a batch run for these types.
               if(dbType == ADOConnection.SS70 || dbType == ADOConnection.SS70INTERNAL || dbType == ADOConnection.SS70INPROCESS ||dbType == ADOConnection.USER_DSN )
                  recordsetSchemaColumn = null;
               else if(dbType == ADOConnection.ORA80 || dbType == ADOConnection.ORA90 || dbType == ADOConnection.ORA80INTERNAL || dbType == ADOConnection.FOXPRO || dbType == ADOConnection.FILE_DSN)
                  recordsetSchemaColumn = null;
            }
         }
         catch( COMException ce )
         {
            // The exception is written to the console and swallowed; callers see only the false
            // result.
            toReturn = false;
            Console.Out.WriteLine( ce );
         }

         return toReturn;
      }

		/// <summary>
		/// Builds the SQL Server chain. Each restriction array follows OLE DB's positional order
		/// for its rowset (catalog, schema, name, then type or further columns); a null entry
		/// leaves that position unrestricted.
		/// </summary>
		protected internal virtual void setupSS70SchemaChain()
		{
			object missingObj = null;
			object con        = catalogName; //to be used as Connection's catalog name of openSchema

			//to be used as restriction name of openSchema
         object itschema     = this.getSchemaName();
			// Views are read from the TABLES rowset restricted by table type VIEW, not from a
			// VIEWS rowset.
			object iviewname    = ConnectivityFacade.DEFAULT_VIEWNAME_SS70; // to get Views in the database
			object ittn         = ConnectivityFacade.DEFAULT_TABLE_TYPE_NAME; // Only tables with type "TABLE" in TABLE_TYPE_NAME
			// IN
			object[] catalogParams    = new Object[ 3 ];
			object[] tableParams      = new Object[ 4 ];
			object[] viewParams       = new Object[ 4 ];
			object[] primaryKeyParams = new Object[ 3 ];
			object[] foreignKeyParams = new Object[ 6 ];
			object[] indexParams      = new Object[ 5 ];
			object[] constraintParams = new Object[ 7 ];

			// Chain block arguments of restrictions and results
			int[] catalogQual     = new int[ 1 ];
			int[] qualifier       = new int[ 1 ];
			int[] viewQual        = new int[ 1 ];
			int[] primaryKeyQual  = new int[ 1 ];
			int[] foreignKeyQual  = new int[ 1 ];
			int[] indexQual       = new int[ 1 ];
			int[] constraintQual  = new int[ 1 ];

			// Arguments of restrictions and results for OPENSCHEMA
			catalogParams[ 0 ] = con;
			catalogParams[ 1 ] = missingObj;
			catalogParams[ 2 ] = missingObj;

			tableParams[ 0 ]  = con;
			tableParams[ 1 ]  = itschema;
			tableParams[ 2 ]  = missingObj;
			tableParams[ 3 ]  = ittn;

			viewParams[ 0 ]   = con;
			viewParams[ 1 ]   = itschema;
			viewParams[ 2 ]   = missingObj;
			viewParams[ 3 ]   = iviewname;

			primaryKeyParams[ 0 ] = con;
			primaryKeyParams[ 1 ] = itschema;
			primaryKeyParams[ 2 ] = missingObj;

			// Foreign-key restrictions are two triples, primary-key table then foreign-key table.
			// Both use the same catalog and schema and leave the table names null, so keys of all
			// tables come back.
			foreignKeyParams[ 0 ] = con;
			foreignKeyParams[ 1 ] = itschema;
			foreignKeyParams[ 2 ] = missingObj;
			foreignKeyParams[ 3 ] = con;
			foreignKeyParams[ 4 ] = itschema;
			foreignKeyParams[ 5 ] = missingObj;

			// Index restrictions fix only catalog and schema; index name, type and table name stay
			// open.
			indexParams[ 0 ] = con;
			indexParams[ 1 ] = itschema;
			indexParams[ 2 ] = missingObj;
			indexParams[ 3 ] = missingObj;
			indexParams[ 4 ] = missingObj;

			// Constraint restrictions set the constraint catalog and the table catalog to the
			// catalog name and, unlike the other blocks, leave the schema open.
			constraintParams[ 0 ] = con;
			constraintParams[ 1 ] = missingObj;
			constraintParams[ 2 ] = missingObj;
			constraintParams[ 3 ] = con;
			constraintParams[ 4 ] = missingObj;
			constraintParams[ 5 ] = missingObj;
			constraintParams[ 6 ] = missingObj;

			// Qualifier of results
			catalogQual[ 0 ]    = ADOConnection.SCHEMATA;
			qualifier[ 0 ]      = ADOConnection.TABLES;
			viewQual[ 0 ]       = ADOConnection.TABLES;
			primaryKeyQual[ 0 ] = ADOConnection.PRIMARY_KEY;
			foreignKeyQual[ 0 ] = ADOConnection.FOREIGN_KEY;
			indexQual[ 0 ]      = ADOConnection.DB_INDEX;
			constraintQual[ 0 ] = ADOConnection.TABLE_CONSTRAINTS;


			//Setup OpenSchema blocks

         OpenSchema theOpenSchemaCatalog      = new OpenSchema(catalogParams,   catalogQual   );
         OpenSchema theOpenSchemaTables       = new OpenSchema(tableParams,     qualifier     );
         OpenSchema theOpenSchemaViews        = new OpenSchema(viewParams,      viewQual      );
         OpenSchema theOpenSchemaPrimaryKeys  = new OpenSchema(primaryKeyParams,primaryKeyQual);
         OpenSchema theOpenSchemaForeignKeys  = new OpenSchema(foreignKeyParams,foreignKeyQual);
         OpenSchema theOpenSchemaIndexDef     = new OpenSchema(indexParams,     indexQual     );
         OpenSchema theOpenSchemaConstraints  = new OpenSchema(constraintParams,constraintQual);

         // Embedded double quotes are doubled so the catalog stays one quoted identifier: a
         // catalog named my"db appears as "my""db" in the query.
         string quotedCatalogName = catalogName == null ? null : catalogName.Replace("\"", "\"\"");
         // Check constraints come from that catalog's INFORMATION_SCHEMA view through a prepared
         // query that follows the OpenSchema blocks.
         PrepareCommand aPrepareCheckConstraint = new PrepareCommand("SS70 Query Prepare", "SELECT * FROM \"" + quotedCatalogName + "\".INFORMATION_SCHEMA.CHECK_CONSTRAINTS");
         QueryCommand aQueryCheckConstraint =  new QueryCommand(aPrepareCheckConstraint);
         // Chain blocks together
         theExecutionPathDefinition.setNextBlock(theOpenSchemaCatalog  );
         // getSchemaRS reads slots 0 to 6 as schemata, tables, views, primary keys, foreign keys,
         // indexes and constraints, the same order these blocks are linked in. Reordering the
         // links here would file results under the wrong slots there.
         theOpenSchemaCatalog.setNextBlock(theOpenSchemaTables         );
         theOpenSchemaTables.setNextBlock(theOpenSchemaViews           );
         theOpenSchemaViews.setNextBlock(theOpenSchemaPrimaryKeys      );
         theOpenSchemaPrimaryKeys.setNextBlock(theOpenSchemaForeignKeys);
         theOpenSchemaForeignKeys.setNextBlock(theOpenSchemaIndexDef   );
         theOpenSchemaIndexDef.setNextBlock(theOpenSchemaConstraints   );
         theOpenSchemaConstraints.setNextBlock(aPrepareCheckConstraint );
         aPrepareCheckConstraint.setNextBlock(aQueryCheckConstraint);
         aQueryCheckConstraint.setNextBlock(new ExecutionPathTerminator() );
        }

		/// <summary>
		/// Builds the Oracle chain. The catalogName value goes in the schema position of each
		/// restriction while the catalog position stays null, so it filters by Oracle schema.
		/// </summary>
		protected internal virtual void setupOra80chemaChain()
		{
			object missingObj = null;
			object con        = catalogName; //to be used as Connection's catalog name of openSchema
        
			object ittn         = ConnectivityFacade.DEFAULT_TABLE_TYPE_NAME; // Only tables with type "TABLE" in TABLE_TYPE_NAME

			object[] schemataParams   = new Object[ 3 ];
			object[] tableParams      = new Object[ 4 ];
			object[] viewParams       = new Object[ 3 ];
			object[] primaryKeyParams = new Object[ 3 ];
			object[] foreignKeyParams = new Object[ 6 ];
			object[] indexParams      = new Object[ 5 ];
			// Chain block arguments of restrictions and results
			int[] schemataQual    = new int[ 1 ];
			int[] qualifier       = new int[ 1 ];
			int[] viewQual        = new int[ 1 ];
			int[] primaryKeyQual  = new int[ 1 ];
			int[] foreignKeyQual  = new int[ 1 ];
			int[] indexQual       = new int[ 1 ];

			// Arguments of restrictions and results for OPENSCHEMA
			schemataParams[ 0 ] = missingObj;
			schemataParams[ 1 ] = missingObj;
			schemataParams[ 2 ] = missingObj;

			tableParams[ 0 ]  = missingObj;
			tableParams[ 1 ]  = con;
			tableParams[ 2 ]  = missingObj;
			tableParams[ 3 ]  = ittn;

			// Oracle views come from the VIEWS rowset with three restrictions, rather than from
			// TABLES filtered by type.
			viewParams[ 0 ] = missingObj;
			viewParams[ 1 ] = con;
			viewParams[ 2 ] = missingObj;

			primaryKeyParams[ 0 ] = missingObj;
			primaryKeyParams[ 1 ] = con;
			primaryKeyParams[ 2 ] = missingObj;

			foreignKeyParams[ 0 ] = missingObj;
			foreignKeyParams[ 1 ] = con;
			foreignKeyParams[ 2 ] = missingObj;
			foreignKeyParams[ 3 ] = missingObj;
			foreignKeyParams[ 4 ] = con;
			foreignKeyParams[ 5 ] = missingObj;


			indexParams[ 0 ] = missingObj;
			indexParams[ 1 ] = con;
			indexParams[ 2 ] = missingObj;
			indexParams[ 3 ] = missingObj;
			indexParams[ 4 ] = missingObj;

			// Qualifier of results
       
			schemataQual[ 0 ]   = ADOConnection.SCHEMATA;
			qualifier[ 0 ]      = ADOConnection.TABLES;
			viewQual[ 0 ]       = ADOConnection.VIEWS;
			primaryKeyQual[ 0 ] = ADOConnection.PRIMARY_KEY;
			foreignKeyQual[ 0 ] = ADOConnection.FOREIGN_KEY;
			indexQual[ 0 ]      = ADOConnection.DB_INDEX;

			//Setup OpenSchema blocks
			OpenSchema theOpenSchemaSchemata  = new OpenSchema(schemataParams,  schemataQual  );
			OpenSchema theOpenSchemaTables    = new OpenSchema(tableParams,     qualifier     );
			OpenSchema theOpenSchemaViews     = new OpenSchema(viewParams,      viewQual      );
			OpenSchema theOpenSchemaPrimaryKeys  = new OpenSchema(primaryKeyParams,primaryKeyQual);
			OpenSchema theOpenSchemaForeignKeys  = new OpenSchema(foreignKeyParams,foreignKeyQual);
			OpenSchema theOpenSchemaIndexDef  = new OpenSchema(indexParams,     indexQual     );
        
			// Chain blocks together
			theExecutionPathDefinition.setNextBlock(theOpenSchemaSchemata   );
			theOpenSchemaSchemata.setNextBlock(theOpenSchemaTables   );
			theOpenSchemaTables.setNextBlock(theOpenSchemaViews          );
			theOpenSchemaViews.setNextBlock(theOpenSchemaPrimaryKeys    );
			theOpenSchemaPrimaryKeys.setNextBlock(theOpenSchemaForeignKeys);
			theOpenSchemaForeignKeys.setNextBlock(theOpenSchemaIndexDef   );
			// This chain has no constraint or check-constraint blocks; its six OpenSchema blocks
			// line up with getSchemaRS slots 0 to 5.
			theOpenSchemaIndexDef.setNextBlock(new ExecutionPathTerminator() );
		}

		/// <summary>
		/// Builds one COLUMNS OpenSchema block per table and links them in array order onto
		/// theExecutionPathDefinitionForSchemaColumns, ending with a terminator. tableNames must
		/// hold at least one name, because the first and last links index the block array directly.
		/// </summary>
		protected internal virtual void setupSchemaColumnsChain(String[] tableNames)
		{
			int[] qualifier = new int[1];
			OpenSchema[] resultOpenSchemaBlocks = new OpenSchema[tableNames.Length];

			//Setup OpenSchema blocks
			qualifier[0]  = ADOConnection.COLUMNS;
			for ( int intSeq=0; intSeq<tableNames.Length; intSeq++ )
			{
				object missingObj = null;
				object con        = catalogName;
				object tnv        = tableNames[ intSeq ];
			
				object[] columnParams = new Object[4];
				// SQL Server and user DSN put the catalog in the catalog position; Oracle 8 types
				// put it in the schema position, as setupOra80chemaChain does. Any other type
				// throws OpenSchemaException before any link is made.
				if ( ( dbType == ADOConnection.SS70 ) || ( dbType == ADOConnection.SS70INPROCESS ) || (dbType == ADOConnection.USER_DSN)	) // SS70 call has the extra parameter
				{
					columnParams[ 0 ] = con;
					columnParams[ 1 ] = missingObj;
				}
				else if ( ( dbType == ADOConnection.ORA80 ) || ( dbType == ADOConnection.ORA80INTERNAL ) ) // dbType for ORA80
				{
					columnParams[ 0 ] = missingObj;
					columnParams[ 1 ] = con;
				}
				else
					throw (new OpenSchemaException("[setupSchemaColumnsChain] New dbms definition is required"));

				// Position 2 restricts the rowset to this one table; position 3, the column name,
				// stays open so that every column is returned.
				columnParams[ 2 ] = tnv;
				columnParams[ 3 ] = missingObj;
				resultOpenSchemaBlocks[ intSeq ] = new OpenSchema(columnParams, qualifier);
			}
			
			theExecutionPathDefinitionForSchemaColumns.setNextBlock( resultOpenSchemaBlocks[ 0 ] );
			// Linking starts at 1 so each block points to its successor: with three tables the
			// links are 0→1 and 1→2, then 2→terminator after the loop.
			for ( int intSeq = 1; intSeq < tableNames.Length; intSeq++ )
			{
				resultOpenSchemaBlocks[ intSeq - 1 ].setNextBlock(resultOpenSchemaBlocks[ intSeq ] );
			}
			resultOpenSchemaBlocks[ tableNames.Length - 1 ].setNextBlock( new ExecutionPathTerminator( ) );
		}

		/// <summary>
		/// Maps a schema rowset constant to its slot in the last batch result. Unknown constants,
		/// or no batch result yet, give null.
		/// </summary>
		protected internal virtual Recordset getSchemaRS(int schemaType)
		{
			Recordset theRS = null;
			if(recordsetSchema==null) 
				return theRS;

			switch(schemaType)
			{
				case ADOConnection.SCHEMATA:
					theRS = recordsetSchema[0];
					break;
				case ADOConnection.TABLES:
					theRS = recordsetSchema[1];
					break;
				case ADOConnection.VIEWS:
					theRS = recordsetSchema[2];
					break;
				case ADOConnection.PRIMARY_KEY:
					theRS = recordsetSchema[3];
					break;
				case ADOConnection.FOREIGN_KEY:
					theRS = recordsetSchema[4];
					break;
				case ADOConnection.DB_INDEX:
					theRS = recordsetSchema[5];
					break;
				case ADOConnection.TABLE_CONSTRAINTS:
					theRS = recordsetSchema[6];
					break;
				default:
					//do nothing;
					break;
			}
			
			return theRS;
		}

      /// <summary>
      /// Collects TABLE_NAME values from the TABLES slot of the last batch. Any exception while
      /// reading stops the loop, and both the EOF branch and the fallthrough return the names
      /// gathered so far, so a partial list is possible.
      /// </summary>
      private string[] TableNames
      {
         get
         {
            ArrayList tableNameVector = new ArrayList( 10 );
            if( recordsetSchema != null )
            {
               Recordset recordset = getSchemaRS( ADOConnection.TABLES );
               try
               {
                  try
                  {
                     recordset.MoveFirst();
                  }
                  catch(Exception)
                  {}
                  while ( ! recordset.EOF)
                  {
                     Field field = recordset.Fields[ "TABLE_NAME" ];
                     tableNameVector.Add(field.Value.ToString());
                     recordset.MoveNext();

                  }
               }
               catch(Exception e)
               {
                  if(e.Message.IndexOf("EOF") != -1)
                     return (String[]) tableNameVector.ToArray(typeof (String));
               }
            }
            return (String[]) tableNameVector.ToArray(typeof (String));
         }
      }
      /// <summary>
      /// Returns the array stored by the last executeBatchSchema drain, or null before one was
      /// stored.
      /// </summary>
      public virtual Recordset[] SchemaRecordset
      {
         get
         {
            if(recordsetSchema != null)
               return recordsetSchema;
            else
               return null;
         }
      }

      public virtual Recordset[] SchemaColumnsRecordset
      {
         get
         {
            if(recordsetSchemaColumn != null)
               return recordsetSchemaColumn;
            else
               return null;
         }
      }
      /// <summary>
      /// Only chains built afterwards read the new value; the path definitions and the open
      /// connection are unaffected.
      /// </summary>
      public virtual String CatalogName
      {
         set
         {
            catalogName = value;
         }
      }

      public virtual String ConnectionString
      {
         get
         {
            return connectionString;
         }
      }
      /// <summary>
      /// Gives the ADO connection only when the open in initDataServiceConsumer succeeded;
      /// otherwise null.
      /// </summary>
      public virtual Connection DataServiceConsumer
      {
         get
         {
            if(isInitializedDataServiceConsumer)
               return theConnection;
            else
               return null;
         }
      }
      protected internal virtual IErrorHandler ErrorHandler
      {
         get
         {
            return errH;
         }

         set
         {
            errH = value;
         }
      }

      public virtual bool IsInitialized
      {
         get
         {
            return isInitialized;
         }
      }

      public virtual bool IsInitializedDataServiceConsumer
      {
         get
         {
            return isInitializedDataServiceConsumer;
         }
      }

		/// <summary>
		/// Runs first in both constructors, because the parsing that follows uses util and
		/// initDataServiceConsumer opens theConnection.
		/// </summary>
		private void InitBlock()
		{
			theConnection = new ADODB.ConnectionClass();
         this.util = new Utilities();
		}

      protected internal string connectionString = null;
      protected internal string catalogName = null;

      /// <summary>
      /// Head of the batch metadata chain that chainSchemaBlock links onto.
      /// </summary>
      protected internal ExecutionPathDefinition theExecutionPathDefinition = null;
      /// <summary>
      /// Head of the per-table COLUMNS chain built by setupSchemaColumnsChain.
      /// </summary>
      protected internal ExecutionPathDefinition theExecutionPathDefinitionForSchemaColumns = null;
      /// <summary>
      /// Head of the database-name chain that enumerateDatabaseNames links onto.
      /// </summary>
      protected internal ExecutionPathDefinition theExecutionPathDefinitionDatabaseNames = null;
      protected internal ExecutionFacadeProxy proxy;
      protected internal ExecutionPathDefinitionQueue queue;
      protected internal int dbType;
      private string theUserName = null;
      private string thePassword = null;
      private bool isInitialized = false;
      private bool isInitializedDataServiceConsumer = false;
      protected internal IErrorHandler errH = null;

      /// <summary>
      /// Replaced by each result drained in executeBatchSchema, including with null when the
      /// acceptor has none.
      /// </summary>
      private ADODB.Recordset [] recordsetSchema;
      private ADODB.Recordset [] recordsetSchemaColumn;
      private ADODB.Recordset [] recordsetDatabaseNames;
      string initialDatabaseName = null;
      string schemaName = null;

      private ADODB.Connection theConnection;
      private Utilities util;

      /// <summary>
      /// The user ID and password are parsed from the current connection string on every call, and
      /// reconnecting depends on this. When the open fails the method returns false, and the
      /// message goes to the ErrorHandler when one is set.
      /// </summary>
      protected internal virtual bool initDataServiceConsumer()
      {
         bool toReturn                 = true;
         String uidValue               = null;
         String pwdValue               = null;

         String pwdString              = "Password=";
         String uidString              = "User ID=";

         // Before the constructors set isInitialized, this returns false without touching the
         // connection.
         if (isInitialized)
         {
            pwdValue = this.util.parseConnectionString(this.connectionString, pwdString);
            uidValue = this.util.parseConnectionString(this.connectionString, uidString);
       
            try
            {
               // State 1 is ADO's adStateOpen; closing first lets this method reopen an existing
               // connection, as executeSQL does after a dropped link.
               if( theConnection.State == 1) // if previous theConnection is not closed
                  theConnection.Close();
               // The parsed user ID and password are passed alongside the full string; -1 is ADO's
               // adOptionUnspecified.
               theConnection.Open(connectionString, uidValue, pwdValue, -1);
            }
            catch(Exception ce)
            {
               Console.Out.WriteLine(ce.Message);
               if(ErrorHandler!= null)
               {
                  ErrorHandler.writeLogMessage(ce.Message);
               }
               // No exception leaves this method; a failed open shows up as the false return and a
               // log message.
               toReturn = false;
            }
         }
         else
            toReturn = isInitialized;

         return toReturn;
      }

		// %%% this temporary fix--to free the ado connection to get out of memory leak. reference #81
		~ConnectivityFacade()
		{
			if ( theConnection != null)
				theConnection.Close();
		}


		/// <summary>
		/// Runs SQL through late-bound Connection.Execute and returns the Recordset, or null when
		/// the connection never opened. When the inner message reports a disconnect or network
		/// error, the method reopens once and retries once. Other failures are logged and rethrown
		/// as the inner exception.
		/// </summary>
		public virtual object executeSQL(String sql)
		{
			object toReturn = null;
			if(isInitializedDataServiceConsumer)
			{
				try
				{
					// Reflection wraps any error raised by Execute in a TargetInvocationException,
					// which is why the catch below inspects InnerException.
					return (Recordset) theConnection.GetType().InvokeMember( "Execute",
					BindingFlags.InvokeMethod,
					null,
					theConnection,
					new Object []{sql});

				}
				catch(TargetInvocationException tie)
				{
					if(tie.InnerException.Message.IndexOf("due to disconnect") != -1 || //Bug 4336 Oracle Backup entry
					   tie.InnerException.Message.IndexOf("Network Error: 9;")!=-1) //Bug 4663 SDR#22912
					{
						//Bug 4822 ADO Connection object has been closed from the database
						//need to retrieve the connection information such as password before re-opening the connection...
						if(theConnection !=null)
							initDataServiceConsumer();

						// The retry runs on the connection reopened from the parsed connection
						// string; if it throws, that exception leaves the method directly and is
						// not logged.
						toReturn =  theConnection.GetType().InvokeMember( "Execute",
						BindingFlags.InvokeMethod,
						null,
						theConnection,
						new Object []{sql});

						Recordset rs = (Recordset) toReturn;
						try
						{
							// IndexOf(...) != 0 holds unless the text starts with exactly "use "
							// in lower case, so "USE db" still gets MoveFirst.
							if(sql.IndexOf("use ")!=0) //Sql server USE Accounting has no record returned in return	
							{
								try //Bug 3600 Attempt to read when EOF is true - BOF not used on this object
								{
									rs.MoveFirst();//Bug 4680
								}
								catch(Exception)
								{}
							}
						}
						catch(COMException)
						{ toReturn = null;
								return toReturn;
							}
						if(toReturn != null)
							return toReturn;
					}
					// Reached when no retry happened or the retry returned null; the error is
					// logged and the unwrapped inner exception is thrown.
					if(toReturn == null)
					{
						if(this.ErrorHandler!= null)
						{
							ErrorHandler.writeLogMessage(tie.InnerException.Message);
						}
					}
					throw tie.InnerException;

				}
			}
			else
				return toReturn;
		}

		/// <summary>
		/// Late-bound OpenSchema on the direct connection, bypassing the path queue. It doesn't
		/// check whether the open succeeded, and errors arrive wrapped in
		/// TargetInvocationException.
		/// </summary>
		public virtual ADODB.Recordset executeSchemaCall(SchemaEnum schemaType, Object[] constraints)
		{
			return (ADODB.Recordset)theConnection.GetType().InvokeMember(
				"OpenSchema",
				BindingFlags.InvokeMethod,
				null,
				theConnection,
				new Object[] {schemaType, constraints});
		}

      ///methods to access private variables------
      /// <summary>
      /// sets the initial database name.
      /// </summary>
      /// <param name="dbName">the database name</param>
      private void setInitialDatabaseName( String dbName )
      {
         initialDatabaseName = dbName;
      }

      /// <summary>
      /// sets the schema name.
      /// </summary>
      /// <param name="schemaName">the name of the database schema</param>
      private void setSchemaName( String schemaName )
      {
         // Called by the constructors with the parsed Schema= value, so the name stays null for
         // connection types that don't parse it.
         this.schemaName = schemaName;
      }

      /// <summary>
      /// gets the Schema name.
      /// </summary>
      /// <returns> the schema name </returns>
      public virtual String getSchemaName()
      {
         return schemaName;
      }

      /// <summary>
      /// gets the name of the initial database.
      /// </summary>
      /// <returns> the database name </returns>
      public virtual String getInitialDatabaseName()
      {
         return initialDatabaseName;
      }

      //private fields mutators & accessors


      internal const string DEFAULT_SCHEMA_SS70 = "dbo";
		internal const string DEFAULT_VIEWNAME_SS70 = "VIEW";
		internal const string DEFAULT_TABLE_TYPE_NAME = "TABLE";

      internal const int NUM_OF_SCHEMA_CALLS_SQL70  = 8; //Views,Tables,Columns,Primary Key, Foreign key,View Columns, Index, and CheckConstraints
		internal const int NUM_OF_SCHEMA_CALLS_ORA80  = 6; //Views,Columns,Primary Key, Foreign key,View Columns,CheckConstraints

		/// <summary>
		/// Keys are matched case-sensitively by IndexOf in the constructors, so "database=" in
		/// lower case is not found.
		/// </summary>
		internal const string CATALOG_IN_CONNECTION_STRING = "Database=";
      internal const string DBALIAS = "DBALIAS=";
      internal const string INITIAL_DATABASE             = "Initial Database=";
      /// <summary>
      /// The equals sign is part of the key, so only "Schema=" written exactly this way triggers
      /// the strip in the constructors.
      /// </summary>
      internal const string SCHEMA                       = "Schema=";
   }
}
