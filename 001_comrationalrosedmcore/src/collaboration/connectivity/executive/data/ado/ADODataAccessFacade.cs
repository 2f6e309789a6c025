/*
 * Implements the facade over ADO through COM, taking connections and commands from a storage
 * strategy. connect takes a pooled connection and opens it with the connection string through a
 * late-bound call. prepare stores named commands in the strategy, splitting bundled SQL into one
 * command per statement named by an index suffix. execute and query fetch each command, bind
 * parameter values, attach the current connection, run it and hand the command back. Open
 * recordsets from query and openSchema are queued so that disconnect can detach them before
 * closing the connection and returning it, leaving callers with disconnected recordsets. connect
 * must come before any execute, query or openSchema.
 */
using System;
using System.Reflection;
using System.Runtime.InteropServices;
namespace com.rational.rose.dm.core.collaboration.connectivity.executive.data.ado
{
    using ADODataAccessFacadeStorageStrategy = com.rational.rose.dm.core.collaboration.connectivity.executive.data.ado.strategies.ADODataAccessFacadeStorageStrategy;
    using SimpleADODataAccessFacadeStorageStrategy = com.rational.rose.dm.core.collaboration.connectivity.executive.data.ado.strategies.SimpleADODataAccessFacadeStorageStrategy;
    using DataAccessFacade = com.rational.rose.dm.core.collaboration.connectivity.executive.data.DataAccessFacade;
    using IntegerArrayTokenizer = com.rational.rose.dm.util.collections.IntegerArrayTokenizer;

    public class ADODataAccessFacade : DataAccessFacade
    {
        public override System.SByte DataAccessFacadeType
        {
            get
            {
                return (sbyte)com.rational.rose.dm.core.collaboration.connectivity.executive.data.DataAccessFacadeType.ADO;
            }
        }
        /// <summary>
        /// ADO type codes for ANSI and Unicode variable-length strings; parameters of either type
        /// are resized to their value's length before execution.
        /// </summary>
        private const int STRING_TYPE = (int)ADODB.DataTypeEnum.adVarChar;
        private const int STRING_TYPE_UNICODE = (int)ADODB.DataTypeEnum.adVarWChar;

        /// <summary>
        /// Source of connections and commands: either injected, possibly shared with other facades
        /// by the factory, or created by the default constructor.
        /// </summary>
        private ADODataAccessFacadeStorageStrategy dataAccessFacadeStorageStrategy;
        /// <summary>
        /// Open recordsets handed out during the current session; replaced on every connect and
        /// drained by disconnect.
        /// </summary>
        private ADORecordsetQueue recordsetQueue;

        /// <summary>
        /// Connection opened by connect and used by every command and schema call until disconnect
        /// clears it.
        /// </summary>
        private ADODB.Connection currentConnection;
        private System.String dataConnectionString;

        /// <summary>
        /// Argument arrays reused for every late-bound Open and OpenSchema call; their contents are
        /// overwritten on each call.
        /// </summary>
        private object[] invokeOpenParams = new object[1];
        private object[] invokeOpenSchemaParams = new object[2];
        /// <summary>
        /// Default construction gives this facade a private simple storage strategy, and with it
        /// its own pools.
        /// </summary>
        public ADODataAccessFacade()
        {
            initializeDataAccessFacadeStorageStrategy();
        }

        public ADODataAccessFacade(ADODataAccessFacadeStorageStrategy dataAccessFacadeStorageStrategy)
        {
            this.dataAccessFacadeStorageStrategy = dataAccessFacadeStorageStrategy;
        }

        /// <summary>
        /// A new queue starts recordset tracking for this session. The pooled connection arrives
        /// unopened; Open is then called through reflection with the connection string as its only
        /// argument. The string is also passed to the strategy, though the simple strategy does not
        /// use it.
        /// </summary>
        public override void connect(System.String dataConnectionString)
        {
            recordsetQueue = new ADORecordsetQueue();
            ADODB.Connection conn = dataAccessFacadeStorageStrategy.requestConnection(dataConnectionString);
            
            invokeOpenParams[0] = dataConnectionString;
            conn.GetType().InvokeMember("Open",BindingFlags.InvokeMethod,null,conn,invokeOpenParams);
            
            this.dataConnectionString = dataConnectionString;
            currentConnection = conn;
        }

        public override void  prepare(System.String commandName, System.String commandText)
        {
            dataAccessFacadeStorageStrategy.offerCommand(commandName, commandText);
        }
        
        /// <summary>
        /// Splits commandText into statements and stores each under commandName plus its position,
        /// so name "Q" with two statements yields stored commands "Q0" and "Q1". Each statement
        /// takes the next segment of the usage-order array as its own parameter list; the full type
        /// array goes with every statement and is indexed by that segment's entries.
        /// </summary>
        public override void  prepare(System.String commandName, System.String commandText, int[] commandParameterTypes, int[] commandParameterUsageOrder)
        {
            SupportClass.Tokenizer commandTextTokenizer = tokenizeCommandText(commandText);
            IntegerArrayTokenizer commandParameterUsageOrderIntegerArrayTokenizer = tokenizeCommandParameterUsageOrder(commandParameterUsageOrder);

            int commandTextTokenIndex = 0;
            while (commandTextTokenizer.HasMoreTokens())
            {
                dataAccessFacadeStorageStrategy.offerCommand(commandName + commandTextTokenIndex++, commandTextTokenizer.NextToken(), commandParameterTypes, commandParameterUsageOrderIntegerArrayTokenizer.nextToken());
            }
        }

        /// <summary>
        /// Pairs with the two-argument prepare, which stores under the exact name; commands
        /// prepared with parameters sit under suffixed names and must be run through the other
        /// overload.
        /// </summary>
        public override void  execute(System.String commandName)
        {
            executeCommand(commandName);
        }

        /// <summary>
        /// Runs each suffixed statement prepared under commandName, one per usage-order segment;
        /// the recordsets they return are discarded.
        /// </summary>
        public override void  execute(System.String commandName, System.Object[] commandParameterValues, int[] commandParameterUsageOrder)
        {
            executeCommand(commandName, commandParameterValues, commandParameterUsageOrder);
        }

        /// <summary>
        /// Queues the recordset only if it is open; a closed one, as ADO returns for statements
        /// that produce no rows, is still returned but never tracked. The result is a one-element
        /// array holding the recordset.
        /// </summary>
        public override Object[] query(System.String commandName)
        {
            ADODB.Recordset recordset = executeCommand(commandName);
            saveForDisconnection(recordset);
            Object[] queryResults = new System.Object[1];
            queryResults[0] = recordset;

            return queryResults;
        }

        /// <summary>
        /// When the bundle has several statements, only the last statement's recordset is returned
        /// and queued.
        /// </summary>
        public override Object[] query(System.String commandName, System.Object[] commandParameterValues, int[] commandParameterUsageOrder)
        {
            ADODB.Recordset recordset = executeCommand(commandName, commandParameterValues, commandParameterUsageOrder);
            saveForDisconnection(recordset);
            Object[] queryResults = new System.Object[1];
            queryResults[0] = recordset;

            return queryResults;
        }

        /// <summary>
        /// Wraps the schema recordset, which is null when the provider call failed inside COM, in a
        /// one-element array.
        /// </summary>
        public override Object[] openSchema(System.Object[] restrictionsArray, int[] SchemaType)
        {
            Object[] schemaResults = new System.Object[1];
            schemaResults[0] = executeGetSchemaInfo(restrictionsArray, SchemaType);
            return schemaResults;
        }

        private ADODB.Recordset executeCommand(System.String commandName)
        {
            return executeCommand(commandName, getCommand(commandName));
        }

        /// <summary>
        /// The number of usage-order segments, not the number of stored statements, decides how
        /// many statements run; the recordset of the final one is returned.
        /// </summary>
        private ADODB.Recordset executeCommand(System.String commandName, System.Object[] commandParameterValues, int[] commandParameterUsageOrder)
        {
            int commandIndex = 0;
            ADODB.Recordset recordset = null;
            IntegerArrayTokenizer commandParameterUsageOrderIntegerArrayTokenizer = tokenizeCommandParameterUsageOrder(commandParameterUsageOrder);

            while (commandParameterUsageOrderIntegerArrayTokenizer.hasMoreTokens())
            {
                System.String qualifiedCommandName = commandName + commandIndex;

                // Each statement is fetched from the strategy, bound with its own segment,
                // executed and handed back in a single step, so no command is held between
                // iterations.
                recordset = executeCommand(qualifiedCommandName, setCommandParameterValues(getCommand(qualifiedCommandName), commandParameterValues, commandParameterUsageOrderIntegerArrayTokenizer.nextToken()));
                commandIndex++;
            }

            return recordset;
        }

        /// <summary>
        /// Accepts between 1 and 7 restrictions, exactly 1 for catalogs and exactly 7 for table
        /// constraints, and only the schema kinds listed; only the first element of SchemaType is
        /// read.
        /// </summary>
        private ADODB.Recordset executeGetSchemaInfo(System.Object[] restrictionsArray, int[] SchemaType)
        {
            ADODB.Recordset adoSchemaTable = null;
            if (restrictionsArray.Length < 1 || restrictionsArray.Length > 7)
                throw new System.Runtime.InteropServices.COMException("Illegal Restriction Array size.");
            // validate number of parameters based on the schema type
            switch (SchemaType[0])
            {
                case (int)ADODB.SchemaEnum.adSchemaCatalogs:
                    if (restrictionsArray.Length > 1)
                        throw new System.Runtime.InteropServices.COMException("[executeGetSchemaInfo]Invalid restriction array size");
                    break;
                case (int)ADODB.SchemaEnum.adSchemaColumns:
                    if (restrictionsArray.Length < 0)
                        throw new System.Runtime.InteropServices.COMException("[executeGetSchemaInfo]Input error for Schema Name");
                    break;
                case (int)ADODB.SchemaEnum.adSchemaTableConstraints:
                    if (restrictionsArray.Length != 7)
                        throw new System.Runtime.InteropServices.COMException("[executeGetSchemaInfo] Invalid restriction array size");
                    break;
                case (int)ADODB.SchemaEnum.adSchemaIndexes:
                    if (restrictionsArray.Length < 0)
                        throw new System.Runtime.InteropServices.COMException("[executeGetSchemaInfo]Input error for Schema Name");
                    break;
                case (int)ADODB.SchemaEnum.adSchemaSchemata:
                    if (restrictionsArray.Length < 0)
                        throw new System.Runtime.InteropServices.COMException("[executeGetSchemaInfo]Input error for Schema Name");
                    break;
                case (int)ADODB.SchemaEnum.adSchemaTables:
                    if (restrictionsArray.Length < 0)
                        throw new System.Runtime.InteropServices.COMException("[executeGetSchemaInfo]Input error for Schema Name");
                    break;
                case (int)ADODB.SchemaEnum.adSchemaViews:
                    if(restrictionsArray.Length <0)
                        throw new System.Runtime.InteropServices.COMException("[executeGetSchemaInfo]Input error for Schema Name");
                    break;
                case (int)ADODB.SchemaEnum.adSchemaPrimaryKeys:
                    if (restrictionsArray.Length < 0)
                        throw new System.Runtime.InteropServices.COMException("[executeGetSchemaInfo]Input error for Schema Name");
                    break;
                case (int)ADODB.SchemaEnum.adSchemaForeignKeys:
                    if (restrictionsArray.Length < 0)
                        throw new System.Runtime.InteropServices.COMException("[executeGetSchemaInfo]Input error for Schema Name");
                    break;
                default:
                    throw new System.Runtime.InteropServices.COMException("[executeGetSchemaInfo]Invalid Schema Type");
            }
            // invoke .OpenSchema method
            try
            {
                invokeOpenSchemaParams[0] = SchemaType[0];
                invokeOpenSchemaParams[1] = restrictionsArray;

                // OpenSchema is invoked late-bound with the schema code and the restrictions array
                // as its two arguments.
                adoSchemaTable = (ADODB.Recordset) currentConnection.GetType().InvokeMember("OpenSchema",BindingFlags.InvokeMethod,null,currentConnection,invokeOpenSchemaParams);
                if (adoSchemaTable == null)
                    throw new COMException("Call to OpenSchema failed");
            }
            catch (System.Reflection.TargetInvocationException tie)
            {
                // A failure inside the COM call arrives wrapped in TargetInvocationException; it
                // is written to the console and the method returns null rather than throwing. The
                // COMException raised for a null result is not of that type, so it still
                // propagates.
                System.Console.Out.WriteLine(tie.InnerException);
            }
            // The guard is needed because saveForDisconnection reads the recordset's State and
            // cannot take null.
            if (adoSchemaTable != null)
                // save to disconnect.
                saveForDisconnection(adoSchemaTable);
            // return schema table
            return adoSchemaTable;
        }

        /// <summary>
        /// Order matters: the connection is attached only for the Execute call and cleared
        /// afterwards, so the command holds no connection while it is stored; the command is then
        /// handed back under its name.
        /// </summary>
        private ADODB.Recordset executeCommand(System.String commandName, ADODB.Command command)
        {
            attachConnection(command);
            // Execute is invoked through reflection with no arguments, leaving ADO to fill its
            // optional ones.
            ADODB.Recordset recordset = (ADODB.Recordset) command.GetType().InvokeMember("Execute",System.Reflection.BindingFlags.InvokeMethod ,null,command,new object[]{});
            detachConnection(command);

            dataAccessFacadeStorageStrategy.relinquishCommand(commandName, command);

            return recordset;
        }

        private ADODB.Command getCommand(System.String commandName)
        {
            return dataAccessFacadeStorageStrategy.requestCommand(commandName);
        }
        
        /// <summary>
        /// Binds values by position: the n-th parameter of the command gets
        /// commandParameterValues[commandParameterUsageOrder[n]]. For example, usage {2,0} gives
        /// parameter 0 the third value and parameter 1 the first. Parameters were appended at
        /// prepare time for each non-negative usage entry in order, so position n here corresponds
        /// to the n-th such entry of that earlier segment.
        /// </summary>
        private ADODB.Command setCommandParameterValues(ADODB.Command command, System.Object[] commandParameterValues, int[] commandParameterUsageOrder)
        {
            ADODB.Parameters commandParameters = command.Parameters;
            int commandParameterValueIndex = 0;

            foreach (ADODB.Parameter commandParameter in commandParameters)
            {
                commandParameter.Value = commandParameterValues[commandParameterUsageOrder[commandParameterValueIndex++]];
                
                // Runs after the value is assigned, since the size is taken from the new value.
                adjustParameterSizeForStringParameterValues(commandParameter);
            }
            
            return command;
        }

        /// <summary>
        /// Sizes string parameters to the text length, with a minimum of 1, since ADO rejects a
        /// zero size. The length measured is that of the parameter's current value as a string.
        /// </summary>
        private void adjustParameterSizeForStringParameterValues(ADODB.Parameter parameter)
        {
            int parameterDataType = (int) parameter.Type;
            if ((parameterDataType == STRING_TYPE) || (parameterDataType == STRING_TYPE_UNICODE))
            {
                System.String tempString = System.Convert.ToString(parameter.Value);
                System.Int32 dataLength = tempString.Length;

                // Example: "abc" gives size 3, while an empty string, or null (which
                // Convert.ToString turns into an empty string), gives size 1.
                if (dataLength == 0)
                    parameter.Size = 1;
                else
                    parameter.Size = dataLength;
            }
        }
        
        /// <summary>
        /// Order matters: recordsets are detached while the connection is still open, then the
        /// connection is closed and handed back to the strategy, and the field is cleared so that
        /// no later call uses it.
        /// </summary>
        public override void  disconnect()
        {
            disconnectRecordsets(recordsetQueue);
            closeConnection(currentConnection);
            dataAccessFacadeStorageStrategy.relinquishConnection(currentConnection);
            currentConnection = null;
        }
        
        private void  attachConnection(ADODB.Command command)
        {
            command.ActiveConnection = currentConnection;
        }
        
        private void  detachConnection(ADODB.Command command)
        {
            command.ActiveConnection = null;
        }
        
        /// <summary>
        /// Closed recordsets are skipped and never tracked.
        /// </summary>
        private void  saveForDisconnection(ADODB.Recordset recordset)
        {
            if (recordsetOpen(recordset))
            {
                recordsetQueue.push(recordset);
            }
        }
        
        private bool recordsetOpen(ADODB.Recordset recordset)
        {
            return recordset.State == ((int) ADODB.ObjectStateEnum.adStateOpen);
        }
        
        /// <summary>
        /// Drains the queue, so each tracked recordset is detached once and the queue is empty
        /// afterwards.
        /// </summary>
        private void  disconnectRecordsets(ADORecordsetQueue recordsetQueue)
        {
            while (recordsetQueue.notEmpty())
            {
                disconnectRecordset(recordsetQueue.pop());
            }
        }
        
        /// <summary>
        /// Clearing ActiveConnection turns a client-side recordset into a disconnected one that can
        /// still be read after the connection closes; connections from the pool use a client cursor
        /// location.
        /// </summary>
        private ADODB.Recordset disconnectRecordset(ADODB.Recordset recordset)
        {
            recordset.ActiveConnection = null;
            return recordset;
        }
        
        private ADODB.Connection closeConnection(ADODB.Connection connection)
        {
            connection.Close();
            return connection;
        }
        
        /// <summary>
        /// Virtual, so a subclass can install a different strategy; the default constructor calls
        /// it, and the injecting constructor does not.
        /// </summary>
        public virtual void  initializeDataAccessFacadeStorageStrategy()
        {
            dataAccessFacadeStorageStrategy = new SimpleADODataAccessFacadeStorageStrategy();
        }

        /// <summary>
        /// Splits bundled SQL into statements on the shared separator constant.
        /// </summary>
        private SupportClass.Tokenizer tokenizeCommandText(System.String commandText)
        {
            return new SupportClass.Tokenizer(commandText, SQL_BUNDLE_SEPARATOR);
        }

        /// <summary>
        /// Tokenizes the usage-order array with -1 as the separator value, giving one segment for
        /// each statement.
        /// </summary>
        private IntegerArrayTokenizer tokenizeCommandParameterUsageOrder(int[] commandParameterUsageOrder)
        {
            return new IntegerArrayTokenizer(commandParameterUsageOrder, SQL_BUNDLE_USAGE_LIST_SEPARATOR);
        }
    }
}
