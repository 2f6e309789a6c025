/*
 * Keeps ADO command objects by name. ADOCommandMap is a string-keyed map backed by a Hashtable.
 * ADOCommandPool builds commands from SQL text, optionally with input parameters, and stores each
 * under the name it is offered with. It lends a command out by removing it from the map and takes
 * it back under the command's own Name. Offering a name that is already stored keeps the stored
 * command and discards the new one. Every public pool method locks the pool instance.
 */
using System;

namespace com.rational.rose.dm.core.collaboration.connectivity.executive.data.ado
{
	using IMap = com.rational.rose.dm.util.collections.IMap;
	
	public class ADOCommandMap : IMap
	{
		/// <summary>
		/// Keys are command names and values are ADO commands, so each name holds at most one
		/// command.
		/// </summary>
		private System.Collections.Hashtable commandHashtable = null;
		
		public virtual bool Empty
		{
			get
			{
				return commandHashtable.Count == 0;
			}
			
		}
		
		public ADOCommandMap()
		{
			commandHashtable = new System.Collections.Hashtable();
		}
		
		/// <summary>
		/// Returns null when nothing is stored under the key, as Hashtable indexing does.
		/// </summary>
		public virtual ADODB.Command get_Renamed(System.String commandMapKey)
		{
			return (ADODB.Command) commandHashtable[commandMapKey];
		}
		
		public virtual ADODB.Command put(System.String commandMapKey, ADODB.Command command)
		{
			return (ADODB.Command) SupportClass.PutElement(commandHashtable, commandMapKey, command);
		}
		
		public virtual ADODB.Command remove(System.String commandMapKey)
		{
			return (ADODB.Command) SupportClass.HashtableRemove(commandHashtable, commandMapKey);
		}
		
		public virtual int size()
		{
			return commandHashtable.Count;
		}
		
		public virtual void  clear()
		{
			commandHashtable.Clear();
		}
		
		public virtual System.Collections.IEnumerator elements()
		{
			return commandHashtable.Values.GetEnumerator();
		}
		
		/// <summary>
		/// The key is cast to string, so passing any other type throws InvalidCastException.
		/// </summary>
		public virtual bool containsKey(System.Object key)
		{
			return commandHashtable.ContainsKey((System.String) key);
		}
		
		public virtual bool contains(System.Object value_Renamed)
		{
			return commandHashtable.ContainsValue(value_Renamed);
		}
		
		public virtual System.Collections.IEnumerator keys()
		{
			return commandHashtable.Keys.GetEnumerator();
		}
	}
}
namespace com.rational.rose.dm.core.collaboration.connectivity.executive.data.ado
{
	using ADOConnection = ADODB.ConnectionClass;
	using ADOCommand = ADODB.CommandClass;
	using ADOParameter = ADODB.ParameterClass;
	using DataTypeEnum = ADODB.DataTypeEnum;
	using CommandTypeEnum = ADODB.CommandTypeEnum;
	using CursorLocationEnum = ADODB.CursorLocationEnum;
	using ConnectModeEnum = ADODB.ConnectModeEnum;
	
	public class ADOCommandPool
	{
		/// <summary>
		/// Starting size for every parameter; the facade resizes string parameters from their value
		/// before each execution.
		/// </summary>
		private const int DEFAULT_PARAMETER_SIZE = 255;
		
		private ADOCommandMap commandMap;
		
		public ADOCommandPool()
		{
			commandMap = new ADOCommandMap();
		}
		
		public virtual bool offerCommand(System.String commandName, System.String commandText, bool usePreparedStatements)
		{
            lock (this)
            {
                return offerCommand(commandName, createCommand(commandText, usePreparedStatements));
            }
		}
		
		public virtual bool offerCommand(System.String commandName, System.String commandText, System.Int32[] commandParameterTypes, int[] commandParameterUsageOrder, bool usePreparedStatements)
		{
            lock (this)
            {
                return offerCommand(commandName, createCommand(commandText, commandParameterTypes, commandParameterUsageOrder, usePreparedStatements));
            }
		}
		
		/// <summary>
		/// Lending is exclusive: the command is removed from the map, so another request for the
		/// same name gets null until the command is relinquished.
		/// </summary>
		public virtual ADODB.Command requestCommand(System.String commandName)
		{
            lock (this)
            {
                return detachCommand(commandName);
            }
		}
		
		/// <summary>
		/// Puts the command back under its own Name property, which is set to the name it was offered under.
		/// </summary>
		public virtual void  relinquishCommand(ADODB.Command command)
		{
            lock (this)
            {
                commandMap.put(getCommandMapKey(command.Name), command);
            }
		}
		
		/// <summary>
		/// Name is set on the command so that relinquishCommand can find its key later. Returns
		/// true even when an earlier command under this name kept its place.
		/// </summary>
		private bool offerCommand(System.String commandName, ADODB.Command command)
		{
			System.String commandMapKey = getCommandMapKey(commandName);
			command.Name = commandName;
			
			if (!commandMap.containsKey(commandMapKey))
				commandMap.put(commandMapKey, command);
			
			return true;
		}
		
		private ADODB.Command detachCommand(System.String commandName)
		{
			System.String commandMapKey = getCommandMapKey(commandName);
			ADODB.Command command = commandMap.get_Renamed(commandMapKey);
			
			commandMap.remove(getCommandMapKey(commandMapKey));
			
			return command;
		}
		
		private System.String getCommandMapKey(System.String commandName)
		{
			return commandName;
		}
		
		private ADODB.Command createCommand(System.String commandText, bool usePreparedStatements)
		{
			ADODB.Command command = new ADOCommand();

            command.CommandType = CommandTypeEnum.adCmdText;
            command.CommandText = commandText;
            // Prepared follows the caller's flag; the simple strategy always passes false.
            command.Prepared = usePreparedStatements;
			
			return command;
		}
		
		/// <summary>
		/// Adds one nullable input parameter for each non-negative usage entry, in usage order,
		/// named after its position i in the array and typed from commandParameterTypes[j].
		/// Example: usage {1,-1,0} with types {t0,t1} gives parameter "0" of type t1 and parameter
		/// "2" of type t0; the -1 adds nothing.
		/// </summary>
		private ADODB.Command createCommand(System.String commandText, int[] commandParameterTypes, int[] commandParameterUsageOrder, bool usePreparedStatements)
		{
			int i, j;
			
			ADODB.Command command = createCommand(commandText, usePreparedStatements);
			ADODB.Parameters parameters = command.Parameters;
			
			for (i = 0; i < commandParameterUsageOrder.Length; i++)
			{
				j = commandParameterUsageOrder[i];
				
				if (j >= 0)
				{
					int type = commandParameterTypes[j];
					
					ADODB.Parameter commandParameter = new ADOParameter();
					commandParameter.Attributes = (int)ADODB.ParameterAttributesEnum.adParamNullable;
					commandParameter.Name = System.Convert.ToString(i);
					commandParameter.Direction = ADODB.ParameterDirectionEnum.adParamInput;
					commandParameter.Type = (DataTypeEnum) type;
					commandParameter.Size = DEFAULT_PARAMETER_SIZE;
					
					parameters.Append(commandParameter);
				}
			}
			
			return command;
		}
	}
}
