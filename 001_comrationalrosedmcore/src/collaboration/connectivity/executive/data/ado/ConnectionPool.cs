/*
 * Keeps a stack of idle ADO connection objects with client-side cursors, starting with one. A
 * request that finds fewer than three idle connections first adds two more, and throws
 * ADOConnectionPoolException if that would bring the idle count above seven. A returned connection
 * is kept if fewer than three are idle and closed otherwise. Requests and returns lock the pool.
 */
using System;
using System.Collections;
namespace com.rational.rose.dm.core.collaboration.connectivity.executive.data.ado
{
	using ADOConnection = ADODB.ConnectionClass;
	using CursorLocationEnum = ADODB.CursorLocationEnum;
	using ConnectModeEnum = ADODB.ConnectModeEnum;
	
	public class ADOConnectionPool
	{
		private const int ON_DEMAND_POOL_INITIAL_SIZE = 1;
		private const int ON_DEMAND_POOL_EQUILIBRIUM_SIZE = 3;
		private const int ON_DEMAND_POOL_SIZE_INCREMENT = 2;
		private const int ON_DEMAND_POOL_CONCURRENT_CONNECTION_LIMIT = 7;
		
		private ConnectionStack idleConnections;
		
		public ADOConnectionPool()
		{
            lock (this)
            {
                idleConnections = new ConnectionStack(this);
                addConnectionsToPool(ON_DEMAND_POOL_INITIAL_SIZE);
            }
		}
		
		private void  addConnectionsToPool(int newConnectionsToAdd)
		{
			for (int i = 0; i < newConnectionsToAdd; i++)
				idleConnections.push(createConnection());
		}
		
		/// <summary>
		/// The limit is checked against idle connections only: it throws if the idle count plus two
		/// would exceed seven.
		/// </summary>
		private void  expandPool()
		{
			if ((idleConnections.size() + ON_DEMAND_POOL_SIZE_INCREMENT) > ON_DEMAND_POOL_CONCURRENT_CONNECTION_LIMIT)
				throw new ADOConnectionPoolException();
			
			addConnectionsToPool(ON_DEMAND_POOL_SIZE_INCREMENT);
		}
		
		private ADODB.Connection createConnection()
		{
			ADODB.Connection connection = new ADOConnection();
			connection.CursorLocation = ADODB.CursorLocationEnum.adUseClient;
			connection.Mode = ADODB.ConnectModeEnum.adModeUnknown;
			
			return connection;
		}

        /// <summary>
        /// Example: a new pool holds 1 idle connection; the first request sees 1 &lt; 3, adds 2,
        /// and returns one of the 3, leaving 2 idle. Connections are handed out unopened, and the
        /// caller opens them.
        /// </summary>
        public virtual ADODB.Connection requestConnection()
        {
            lock (this) 
            {
                if (idleConnections.size() < ON_DEMAND_POOL_EQUILIBRIUM_SIZE)
                    expandPool();

                return idleConnections.pop();
            }
        }

        /// <summary>
        /// The facade closes a connection before returning it, so kept connections sit closed until
        /// a later connect reopens them.
        /// </summary>
        public virtual void relinquishConnection(ADODB.Connection connection)
        {
            lock (this)
            {
                if (idleConnections.size() < ON_DEMAND_POOL_EQUILIBRIUM_SIZE)
                    idleConnections.push(connection);
                else
                    connection.Close();
            }
        }
		
		/// <summary>
		/// Wraps a LIFO Stack, so the most recently returned connection is the next one handed out.
		/// </summary>
		private class ConnectionStack
		{
			internal ConnectionStack(ADOConnectionPool enclosingInstance)
			{
				InitBlock(enclosingInstance);
				connectionStack = new System.Collections.Stack();
			}
			private void  InitBlock(ADOConnectionPool enclosingInstance)
			{
				this.enclosingInstance = enclosingInstance;
			}
			internal virtual bool Empty
			{
				get
				{
					return connectionStack.Count == 0;
				}
				
			}
			private System.Collections.Stack connectionStack = null;
			public ADOConnectionPool Enclosing_Instance
			{
				get
				{
					return enclosingInstance;
				}
				
			}
			private ADOConnectionPool enclosingInstance;
			
			internal virtual void  push(ADODB.Connection connection)
			{
				connectionStack.Push(connection);
			}
			
			internal virtual ADODB.Connection pop()
			{
				return (ADODB.Connection) connectionStack.Pop();
			}
			
			internal virtual int size()
			{
				return connectionStack.Count;
			}
		}
	}

	/// <summary>
	/// Thrown when growing the pool would pass the concurrent connection limit.
	/// </summary>
	public class ADOConnectionPoolException : System.SystemException
	{
		public ADOConnectionPoolException():base()
		{
		}
	}
}
