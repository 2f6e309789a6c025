/*
 * Abstracts where an ADO facade gets its connections and commands, so several facades can either
 * share pools or keep their own. The simple strategy forwards each call to a single connection
 * pool and a single command pool, serializes calls with a lock on the strategy instance, and
 * builds every command unprepared.
 */
using System;
namespace com.rational.rose.dm.core.collaboration.connectivity.executive.data.ado.strategies
{
	
	public abstract class ADODataAccessFacadeStorageStrategy
	{
		public abstract ADODB.Connection requestConnection(System.String dataConnectionString);
		public abstract void  relinquishConnection(ADODB.Connection connection);
		public abstract bool offerCommand(System.String commandName, System.String commandText);
		public abstract bool offerCommand(System.String commandName, System.String commandText, System.Int32[] commandParameterTypes, System.Int32[] commandParameterUsageOrder);
		public abstract ADODB.Command requestCommand(System.String commandName);
		public abstract void  relinquishCommand(System.String commandName, ADODB.Command command);
	}
}
namespace com.rational.rose.dm.core.collaboration.connectivity.executive.data.ado.strategies
{
	
	public class SimpleADODataAccessFacadeStorageStrategy : ADODataAccessFacadeStorageStrategy
	{
		/// <summary>
		/// Passed as the Prepared flag for every command this strategy creates.
		/// </summary>
		private const bool USE_PREPARED_STATEMENT = false;
		
		private ADOConnectionPool connectionPool;
		private ADOCommandPool commandPool;
		
		public SimpleADODataAccessFacadeStorageStrategy()
		{
			connectionPool = new ADOConnectionPool();
			commandPool = new ADOCommandPool();
		}
		
		/// <summary>
		/// The connection string is not used: any pooled connection is returned, and the facade
		/// opens it.
		/// </summary>
		public override ADODB.Connection requestConnection(System.String dataConnectionString)
		{
            lock (this)
            {
                return connectionPool.requestConnection();
            }
		}
		
		public override void  relinquishConnection(ADODB.Connection connection)
		{
            lock (this)
            {
                connectionPool.relinquishConnection(connection);
            }
		}
		
		/// <summary>
		/// The pool's result is ignored and true is returned; a name already in the pool keeps its
		/// earlier command.
		/// </summary>
		public override bool offerCommand(System.String commandName, System.String commandText)
		{
            lock (this)
            {
                commandPool.offerCommand(commandName, commandText, USE_PREPARED_STATEMENT);
                return true;
            }
		}
		
		public override bool offerCommand(System.String commandName, System.String commandText, System.Int32[] commandParameterTypes, int[] commandParameterUsageOrder)
		{
            lock (this)
            {
                commandPool.offerCommand(commandName, commandText, commandParameterTypes, commandParameterUsageOrder, USE_PREPARED_STATEMENT);
                return true;
            }
		}
		
		/// <summary>
		/// Returns null when no command is stored under the name.
		/// </summary>
		public override ADODB.Command requestCommand(System.String commandName)
		{
            lock (this)
            {
                return commandPool.requestCommand(commandName);
            }
		}
		
		public override void  relinquishCommand(System.String commandName, ADODB.Command command)
		{
            lock (this)
            {
            }
		}
	}
}
