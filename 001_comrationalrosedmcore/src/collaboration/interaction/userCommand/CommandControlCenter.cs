using System;
using System.Resources;
using com.rational.rose.dm.core.collaboration.interaction.dmApplication;
using com.rational.rose.dm.core.collaboration.interaction.userCommand;
using com.rational.rose.dm.core.engine;

namespace com.rational.rose.dm.core.collaboration.interaction.userCommand
{
	
	/// <summary>Provides services to install commands, to manage commands on their life cycle, and to invoke commands.
	/// 
	/// </summary>
	public class CommandControlCenter
	{
		/// <summary>This is a map of available commands and their handlers. It is set in the constructor. 
		/// </summary>
		private CommandMap m_commands;
		
		// My one and only instance of CommandControlCenter. Holy Singleton!
		private static CommandControlCenter s_commandControlCenter = null;
		
		#region Command Names
		/// <summary>These are the command names, with no prefix
		/// </summary>
		public static System.String ADD_COLUMN = "addColumn";
		public static System.String ADD_DATABASE = "addDatabase";
		public static System.String ADD_DOMAIN_PACKAGE = "addDomainPackage";
		public static System.String ADD_DOMAIN = "addDomain";
		
		public static System.String ADD_DATAMODEL_DIAGRAM = "addDataModelDiagram";
		public static System.String ADD_RELATIONSHIP = "addRelationship";
		public static System.String ADD_SCHEMA = "addSchema";
		public static System.String ADD_TABLE = "addTable";
		public static System.String ADD_TABLESPACE = "addTablespace";
		public static System.String ADD_VIEW = "addView";
		public static System.String ADD_VIEW_DEPENDENCY = "addViewDependency";
		public static System.String ADD_TRIGGER = "addTrigger";
		public static System.String ADD_STORED_PROCEDURE_PACKAGE = "addStoredProcedurePackage";
		public static System.String ADD_STORED_PROCEDURE = "addStoredProcedure";
		public static System.String ADD_DEPENDENCY = "addDependency";
		
		public static System.String COMPARE_DATABASE = "compareDatabase";
		public static System.String COMPARE_SCHEMA  = "compareSchema";
		public static System.String COMPARE_DM_TO_OM = "compareDMToOM";
		
		public static System.String DELETE_CHECK_CONSTRAINT = "deleteCheckConstraint";
		public static System.String DELETE_COLUMN = "deleteColumn";
		public static System.String DELETE_DATABASE = "deleteDatabase";
		public static System.String DELETE_DOMAIN_PACKAGE = "deleteDomainPackage";
		public static System.String DELETE_DOMAIN = "deleteDomain";
		public static System.String DELETE_FOREIGN_KEY = "deleteForeignKey";
		public static System.String DELETE_RELATIONSHIP = "deleteRelationship";
		public static System.String DELETE_RELATIONSHIP_ROLE = "deleteRelationshipRole";
		public static System.String DELETE_SCHEMA = "deleteSchema";
		public static System.String DELETE_TABLE = "deleteTable";
		public static System.String DELETE_TABLESPACE = "deleteTablespace";
		public static System.String DELETE_TABLESPACE_DEPENDENCY = "deleteTablespaceDependency";
		public static System.String DELETE_VIEW = "deleteView";
		public static System.String DELETE_VIEW_DEPENDENCY = "deleteViewDependency";
		public static System.String DELETE_VIEW_TRIGGER = "deleteViewTrigger";
		public static System.String DELETE_TRIGGER = "deleteTrigger";
		public static System.String DELETE_UNIQUE_CONSTRAINT = "deleteUniqueConstraint";
		public static System.String DELETE_STORED_PROCEDURE_PACKAGE = "deleteStoredProcedurePackage";
		public static System.String DELETE_STORED_PROCEDURE = "deleteStoredProcedure";
		public static System.String DELETE_DEPENDENCY = "deleteDependency";
		public static System.String DELETE_VIEWCOLUMN = "deleteViewColumn";
		
		public static System.String EDIT_CHECK_CONSTRAINT = "editCheckConstraint";
		public static System.String EDIT_COLUMN = "editColumn";
		public static System.String EDIT_DATABASE = "editDatabase";
		public static System.String EDIT_DOMAIN_PACKAGE = "editDomainPackage";
		public static System.String EDIT_DOMAIN = "editDomain";
		public static System.String EDIT_DOMAIN_COLUMN = "editDomainColumn";
		public static System.String EDIT_DOMAIN_CHECK_CONSTRAINT = "editDomainCheckConstraint";
		public static System.String EDIT_FOREIGN_KEY = "editForeignKey";
		public static System.String EDIT_INDEX = "editIndex";
		public static System.String EDIT_RELATIONSHIP = "editRelationship";
		public static System.String EDIT_RELATIONSHIP_ROLE = "editRelationshipRole";
		public static System.String EDIT_SCHEMA = "editSchema";
		public static System.String EDIT_STORED_PROCEDURE = "editStoredProcedure";
		public static System.String EDIT_STORED_PROCEDURE_PACKAGE = "editStoredProcedurePackage";
		public static System.String EDIT_TABLE = "editTable";
		public static System.String EDIT_TABLESPACE = "editTablespace";
		public static System.String EDIT_TRIGGER = "editTrigger";
		public static System.String EDIT_UNIQUE_CONSTRAINT = "editUniqueConstraint";
		public static System.String EDIT_VIEW = "editView";
		public static System.String EDIT_VIEW_DEPENDENCY = "editViewDependency";
		public static System.String EDIT_VIEW_COLUMN = "editViewColumn";
		public static System.String EDIT_VIEW_TRIGGER = "editViewTrigger";
		
		public static System.String FORWARD_ENGINEER = "forwardEngineer";
		
		public static System.String REPORT_ON_SCHEMA = "reportOnSchema";
		public static System.String REVERSE_ENGINEER_DATABASE = "reverseEngineerDatabase";
		public static System.String REVERSE_ENGINEER_SCHEMA = "reverseEngineerSchema";
		public static System.String SET_ATTRIBUTE_AS_OBJECT_IDENTITY = "setAttributeAsObjectIdentity";
		public static System.String SET_ATTRIBUTE_AS_NOT_OBJECT_IDENTITY = "setAttributeAsNotObjectIdentity";

		/// <summary>
		/// The string value, not the field name, is the lookup key. TRANSFORM_TO_DM maps to
		/// "transformOMToDM". Note also the lower-case "to" in "transformDMtoOM" against
		/// "compareDMToOM"; a caller passing a literal must match each one exactly.
		/// </summary>
		public static System.String TRANSFORM_TO_DM = "transformOMToDM";
		public static System.String TRANSFORM_TO_OM = "transformDMtoOM";
		public static System.String UPDATE_CHECK_CONSTRAINT = "updateCheckConstraint";
		public static System.String UPDATE_COLUMN = "updateColumn";
		public static System.String UPDATE_DATABASE = "updateDatabase";
		public static System.String UPDATE_DOMAIN_PACKAGE = "updateDomainPackage";
		public static System.String UPDATE_DOMAIN = "updateDomain";
		public static System.String UPDATE_FOREIGN_KEY = "updateForeignKey";
		public static System.String UPDATE_RELATIONSHIP = "updateRelationship";
		public static System.String UPDATE_RELATIONSHIP_ROLE = "updateRelationshipRole";
		public static System.String UPDATE_SCHEMA = "updateSchema";
		public static System.String UPDATE_TABLE = "updateTable";
		public static System.String UPDATE_TABLESPACE = "updateTablespace";
		public static System.String UPDATE_TRIGGER = "updateTrigger";
		public static System.String UPDATE_VIEW_DEPENDENCY = "updateViewDependency";
		public static System.String UPDATE_UNIQUE_CONSTRAINT = "updateUniqueConstraint";
		public static System.String UPDATE_STORED_PROCEDURE_PACKAGE = "updateStoredProcedurePackage";
		public static System.String UPDATE_STORED_PROCEDURE = "updateStoredProcedure";

		#endregion

		/// <summary>
		/// This name sits outside the command region; the schema menu's name-shortening item sends it.
		/// </summary>
		public static System.String SHORTEN_NAME = "ShortenName";
		
		public virtual void  cleanUp()
		{
			// The map is emptied outside the lock. Code that still holds this instance can keep
			// calling it, but every name is then absent, so every invokeCommand throws
			// NoSuchCommandException.
			m_commands.clear();
			lock(typeof(CommandControlCenter))
			{
				// After this reset the next queryCommandControlCenter call builds a fresh instance
				// with new handler objects, so it again needs a non-null roseApp.
				s_commandControlCenter = null;
			}
		}
		
		/// <summary>Invokes the specified command upon the specified Rose Application. The command will use the data modeler's active item.</summary>
		/// <param name="commandName">A constant used to identify a specific available command.
		/// </param>
		/// <param name="roseApp">The Rose Application on which to invoke the command.
		/// </param>
		/// <exception cref="NoSuchCommandException">Thrown if a question is asked of a
		/// specifically named command, but that command does not exist.
		/// </exception>
		public virtual void  invokeCommand(System.String commandName, IDataModelerApplication roseApp)
		{
			// The four invokeCommand overloads share this lookup and error. They differ only in
			// which handler invoke overload receives the call, so the overload a caller picks
			// decides which handler entry point runs. Exceptions thrown by the handler pass
			// through unchanged.
			ICommandHandler command = m_commands.get_Renamed(commandName);
			if (command == null)
				throw new NoSuchCommandException("Command " + commandName + " doesn't exist!");
			command.invoke(roseApp);
		}
		
		/// <summary>Invokes the specified command upon the specified Rose Application. The command will use the supplied Rose Item.</summary>
		/// <param name="commandName">A constant used to identify a specific available command.
		/// </param>
		/// <param name="roseApp">The Rose Application on which to invoke the command.
		/// </param>
		/// <param name="roseItem">The Rose Item upon which to invoke the command.
		/// </param>
		/// <exception cref="NoSuchCommandException">Thrown if a question is asked of a
		/// specifically named command, but that command does not exist.
		/// </exception>
		public virtual void  invokeCommand(System.String commandName, IDataModelerApplication roseApp, IDataModelerItem roseItem)
		{
			// Same lookup as the application-only overload. The handler receives the supplied item
			// instead of the active one.
			ICommandHandler command = m_commands.get_Renamed(commandName);
			if (command == null)
				throw new NoSuchCommandException("Command " + commandName + " doesn't exist!");
			command.invoke(roseApp, roseItem);
		}
		
		/// <summary>Invokes the specified command upon the specified Rose Application. The command will use the supplied Rose Items.</summary>
		/// <param name="commandName">A constant used to identify a specific available command.
		/// </param>
		/// <param name="roseApp">The Rose Application on which to invoke the command.
		/// </param>
		/// <param name="roseItems">The Rose Items upon which to invoke the command.
		/// </param>
		/// <exception cref="NoSuchCommandException">Thrown if a question is asked of a
		/// specifically named command, but that command does not exist.
		/// </exception>
		public virtual void  invokeCommand(System.String commandName, IDataModelerApplication roseApp, IDataModelerItem[] roseItems)
		{
			// The array is passed to the handler as given. An empty or null array reaches the
			// handler unchecked.
			ICommandHandler command = m_commands.get_Renamed(commandName);
			if (command == null) throw new NoSuchCommandException("Command " + commandName + " doesn't exist!");
			command.invoke(roseApp, roseItems);
		}
		
		/// <summary>Invokes the specified command upon the specified Rose Application. The command will use the supplied Rose Item.</summary>
		/// <param name="commandName">A constant used to identify a specific available command.
		/// </param>
		/// <param name="roseApp">The Rose Application on which to invoke the command.
		/// </param>
		/// <param name="roseItem">The Rose Item on which to invoke the command.
		/// </param>
		/// <param name="additionalInfo">less common information to include
		/// in the operation
		/// </param>
		/// <exception cref="NoSuchCommandException">Thrown if a question is asked of a
		/// specifically named command, but that command does not exist.
		/// </exception>
		public virtual void  invokeCommand(System.String commandName, IDataModelerApplication roseApp, IDataModelerItem roseItem, IAdditionalInvocationInfo additionalInfo)
		{
			// additionalInfo is forwarded without inspection. Any meaning it carries is up to the
			// handler registered under commandName.
			ICommandHandler command = m_commands.get_Renamed(commandName);
			if (command == null)
				throw new NoSuchCommandException("Command " + commandName + " doesn't exist!");
			command.invoke(roseApp, roseItem, additionalInfo);
		}
		
		/// <summary>Gets a reference to the command control center. This method maintains
		/// singleton status. Use this method to obtain a reference to the
		/// command control center.
		/// </summary>
		/// <param name="roseApp">the Rose Application needed in order to
		/// create a new command control center
		/// </param>
		/// <returns> the singleton instance of the command control center.
		/// If the command control center does not exist, it is created.
		/// <p>ArgumentException is thrown if the command control center does not exist and
		/// the argument's value is null. If the argument's value is not null, and the
		/// command control center exists, it will simply be returned without modification
		/// </p>
		/// </returns>
		/// <example>
		/// CommandControlCenter.queryCommandControlCenter(roseApplication).invokeCommand(CommandControlCenter.ADD_SCHEMA, roseApplication);
		/// </example>
		public static CommandControlCenter queryCommandControlCenter(IDataModelerApplication roseApp)
		{
			// there are no concurrency issues on the Get so we don't have to synchronize; if there is an issue or if >1 instance is somehow created, then synchronize
			if (s_commandControlCenter == null)
			{
				// This is the same lock object cleanUp uses, so creating the instance and nulling
				// the static field never interleave.
				lock(typeof(CommandControlCenter))
				{
					// The second null check stops two threads that both passed the outer check
					// from each building an instance; only the first to take the lock constructs
					// one.
					if (s_commandControlCenter == null)
					{
						// roseApp is validated only when an instance is about to be created. Once
						// the singleton exists, any argument, including null, is ignored and the
						// existing instance is returned.
						if (roseApp == null)
							throw new System.ArgumentException("roseApp param must not be null on first query!");
						
						// The constructor runs the whole registration while the type lock is held.
						// Other first callers wait until every handler has been put and then see
						// the finished instance.
						s_commandControlCenter = new CommandControlCenter(roseApp);
					}
				}
			}
			return s_commandControlCenter;
		}
		
		~CommandControlCenter()
		{
		}
		
		/// <summary>Constructor for the CommandControlCenter.
		/// </summary>
		/// <param name="roseApp">the rose data modeler application that created this instance
		/// </param>
		private CommandControlCenter(IDataModelerApplication roseApp)
		{
			// The map must exist before initializeCommands runs, because every put writes into it.
			// Reversing these two lines fails with a NullReferenceException on the first put.
			m_commands = new CommandMap(this);
			initializeCommands();
		}
		
		/// <summary>Set up the list of available commands, to be installed into the Rose Model later.
		/// Each of these commands has a unique handle, defined as public fields within this class.
		/// <p>
		/// If you create a new command, add your command to this method to register your command.
		/// </p>
		/// </summary>
		/// <seealso cref="ICommandHandler">
		/// </seealso>
		private void  initializeCommands()
		{
			// A MissingManifestResourceException from any handler constructor ends registration at
			// that point and is swallowed. Names put before the failing handler stay registered,
			// later ones never are, and invoking them throws NoSuchCommandException rather than
			// the resource error.
			try
			{ 
                // Each name is registered with a single handler object created here. Lookups
                // return whatever the map holds, with no new handler per call, so state a handler
                // keeps on its fields carries over between invocations until cleanUp.
                m_commands.put(ADD_COLUMN,new AddColumnCommandHandler());
				m_commands.put(ADD_DATABASE,new AddDatabaseCommandHandler());
				m_commands.put(ADD_DOMAIN_PACKAGE, new AddDomainPackageCommandHandler());
				m_commands.put(ADD_DOMAIN,new AddDomainCommandHandler());
				m_commands.put(ADD_DATAMODEL_DIAGRAM, new AddDataModelDiagramCommandHandler());
				m_commands.put(ADD_RELATIONSHIP,new AddRelationshipCommandHandler());
				m_commands.put(ADD_SCHEMA,new AddSchemaCommandHandler());
				m_commands.put(ADD_TABLE,new AddTableCommandHandler());
				m_commands.put(ADD_TABLESPACE,new AddTablespaceCommandHandler());
				m_commands.put(ADD_VIEW,new AddViewCommandHandler());
				m_commands.put(ADD_VIEW_DEPENDENCY,new AddViewDependencyCommandHandler());
				m_commands.put(ADD_TRIGGER,new AddTriggerCommandHandler());
				m_commands.put(ADD_STORED_PROCEDURE_PACKAGE,new AddStoredProcedurePackageCommandHandler());
				m_commands.put(ADD_STORED_PROCEDURE,new AddStoredProcedureCommandHandler());
				m_commands.put(ADD_DEPENDENCY,new AddDependencyCommandHandler());
				
				m_commands.put(COMPARE_DATABASE,new CompareDatabaseCommandHandler());
				m_commands.put(COMPARE_SCHEMA, new CompareSchemaCommandHandler());
				m_commands.put(COMPARE_DM_TO_OM, new CompareDMToOMCommandHandler());
				
				m_commands.put(DELETE_CHECK_CONSTRAINT, new DeleteCheckConstraintCommandHandler());
				
				m_commands.put(DELETE_COLUMN, new DeleteColumnCommandHandler());
				m_commands.put(DELETE_DATABASE, new DeleteDatabaseCommandHandler());
				m_commands.put(DELETE_DOMAIN_PACKAGE, new DeleteDomainPackageCommandHandler());
				m_commands.put(DELETE_DOMAIN, new DeleteDomainCommandHandler());
				m_commands.put(DELETE_FOREIGN_KEY, new DeleteForeignKeyCommandHandler());
				m_commands.put(DELETE_RELATIONSHIP, new DeleteRelationshipCommandHandler());
				m_commands.put(DELETE_RELATIONSHIP_ROLE, new DeleteRelationshipRoleCommandHandler());
                m_commands.put(DELETE_SCHEMA, new DeleteSchemaCommandHandler());
				m_commands.put(DELETE_TABLE, new DeleteTableCommandHandler());
				m_commands.put(DELETE_TABLESPACE, new DeleteTablespaceCommandHandler());
				m_commands.put(DELETE_TABLESPACE_DEPENDENCY, new DeleteTablespaceDependencyCommandHandler());
				m_commands.put(DELETE_VIEW, new DeleteViewCommandHandler());
				m_commands.put(DELETE_VIEW_DEPENDENCY, new DeleteViewDependencyCommandHandler());
				m_commands.put(DELETE_VIEW_TRIGGER, new DeleteViewTriggerCommandHandler());
				m_commands.put(DELETE_TRIGGER, new DeleteTriggerCommandHandler());
				m_commands.put(DELETE_UNIQUE_CONSTRAINT, new DeleteUniqueConstraintCommandHandler());
				m_commands.put(DELETE_STORED_PROCEDURE_PACKAGE, new DeleteStoredProcedurePackageCommandHandler());
				m_commands.put(DELETE_STORED_PROCEDURE, new DeleteStoredProcedureCommandHandler());
				m_commands.put(DELETE_DEPENDENCY, new DeleteDependencyCommandHandler());
				m_commands.put(DELETE_VIEWCOLUMN, new DeleteViewColumnCommandHandler());
				
				m_commands.put(EDIT_CHECK_CONSTRAINT, new EditCheckConstraintCommandHandler());
				m_commands.put(EDIT_COLUMN, new EditColumnCommandHandler());
				m_commands.put(EDIT_DATABASE, new EditDatabaseCommandHandler());
				m_commands.put(EDIT_DOMAIN_PACKAGE, new EditDomainPackageCommandHandler());
				m_commands.put(EDIT_DOMAIN, new EditDomainCommandHandler());
				m_commands.put(EDIT_DOMAIN_COLUMN, new EditDomainColumnCommandHandler());
				m_commands.put(EDIT_DOMAIN_CHECK_CONSTRAINT, new EditDomainCheckConstraintCommandHandler());
				m_commands.put(EDIT_FOREIGN_KEY, new EditForeignKeyCommandHandler());
				m_commands.put(EDIT_INDEX, new EditIndexCommandHandler());
				m_commands.put(EDIT_STORED_PROCEDURE, new EditStoredProcedureCommandHandler());
				m_commands.put(EDIT_STORED_PROCEDURE_PACKAGE, new EditStoredProcedurePackageCommandHandler());
				m_commands.put(EDIT_RELATIONSHIP, new EditRelationshipCommandHandler());
				m_commands.put(EDIT_RELATIONSHIP_ROLE, new EditRelationshipRoleCommandHandler());
                m_commands.put(EDIT_SCHEMA, new EditSchemaCommandHandler());
	            m_commands.put(EDIT_TABLE, new EditTableCommandHandler());
				m_commands.put(EDIT_TABLESPACE, new EditTablespaceCommandHandler());
				m_commands.put(EDIT_VIEW, new EditViewCommandHandler());
				m_commands.put(EDIT_VIEW_DEPENDENCY,new EditViewDependencyCommandHandler());
				m_commands.put(EDIT_VIEW_COLUMN, new EditViewColumnCommandHandler());
	            m_commands.put(EDIT_VIEW_TRIGGER, new EditViewTriggerCommandHandler());
				m_commands.put(EDIT_TRIGGER, new EditTriggerCommandHandler());
				m_commands.put(EDIT_UNIQUE_CONSTRAINT, new EditUniqueConstraintCommandHandler());
				m_commands.put(FORWARD_ENGINEER, new ForwardEngineerCommandHandler());
				
				m_commands.put(REPORT_ON_SCHEMA, new ReportOnSchemaCommandHandler());
				m_commands.put(REVERSE_ENGINEER_DATABASE, new ReverseEngineerDatabaseCommandHandler());
				m_commands.put(REVERSE_ENGINEER_SCHEMA, new ReverseEngineerSchemaCommandHandler());
				// These two handlers do not follow the CommandHandler suffix used elsewhere; the
				// map accepts any ICommandHandler, so only the key strings must stay unique.
				m_commands.put(SET_ATTRIBUTE_AS_OBJECT_IDENTITY, new SetAttributeAsObjectIdentity());
				m_commands.put(SET_ATTRIBUTE_AS_NOT_OBJECT_IDENTITY, new SetAttributeAsNotObjectIdentity());
				m_commands.put(SHORTEN_NAME, new SetShortenNameEngineCommandHandler());

				// Registration order among different names does not matter for lookup. The
				// transform pair is listed as OM then DM, the reverse of the field order.
				m_commands.put(TRANSFORM_TO_OM,new TransformToOMCommandHandler());
				m_commands.put(TRANSFORM_TO_DM,new TransformToDMCommandHandler());
				
				m_commands.put(UPDATE_CHECK_CONSTRAINT, new UpdateCheckConstraintCommandHandler());
				m_commands.put(UPDATE_COLUMN, new UpdateColumnCommandHandler());
				m_commands.put(UPDATE_DATABASE, new UpdateDatabaseCommandHandler());
				m_commands.put(UPDATE_DOMAIN_PACKAGE, new UpdateDomainPackageCommandHandler());
				m_commands.put(UPDATE_DOMAIN, new UpdateDomainCommandHandler());
				m_commands.put(UPDATE_FOREIGN_KEY, new UpdateForeignKeyCommandHandler());
				m_commands.put(UPDATE_RELATIONSHIP, new UpdateRelationshipCommandHandler()); 
				m_commands.put(UPDATE_RELATIONSHIP_ROLE, new UpdateRelationshipRoleCommandHandler());
                m_commands.put(UPDATE_SCHEMA, new UpdateSchemaCommandHandler());
				m_commands.put(UPDATE_TABLE, new UpdateTableCommandHandler());
				m_commands.put(UPDATE_TABLESPACE, new UpdateTablespaceCommandHandler());
				m_commands.put(UPDATE_TRIGGER, new UpdateTriggerCommandHandler());
				m_commands.put(UPDATE_VIEW_DEPENDENCY, new UpdateViewDependencyCommandHandler());
				m_commands.put(UPDATE_UNIQUE_CONSTRAINT, new UpdateUniqueConstraintCommandHandler());
				m_commands.put(UPDATE_STORED_PROCEDURE_PACKAGE, new UpdateStoredProcedurePackageCommandHandler());
				m_commands.put(UPDATE_STORED_PROCEDURE, new UpdateStoredProcedureCommandHandler());
			}
			catch (MissingManifestResourceException)
			{
			}
		}
		
		// default map inner class
		private sealed class CommandMap
		{
			/// <summary>
			/// Back-reference to the owning control center. It is stored at construction and never
			/// reassigned.
			/// </summary>
			private CommandControlCenter enclosingInstance;
			private System.Collections.Hashtable m_map;
			
			private void  InitBlock(CommandControlCenter enclosingInstance)
			{
				this.enclosingInstance = enclosingInstance;
			}
			/// <summary>Returns the Enclosing_Instance.
			/// </summary>
			/// <returns> Enclosing_Instance
			/// </returns>
			public CommandControlCenter Enclosing_Instance
			{
				get
				{
					return enclosingInstance;
				}
				
			}
			/// <summary>Create a map to hold the command handlers</summary>
			/// <param name="enclosingInstance">the command control center that owns this map
			/// </param>
			public CommandMap(CommandControlCenter enclosingInstance)
			{
				InitBlock(enclosingInstance);
				// A non-generic Hashtable holds the handlers, so get_Renamed must cast each value
				// back to ICommandHandler.
				m_map = new System.Collections.Hashtable();
			}
			
			/// <summary>Remove all command handlers from the Map</summary>
			public void  clear()
			{
				// Empties the map in place without replacing it. The same CommandMap object stays
				// attached to this control center after cleanUp.
				m_map.Clear();
			}
			
			/// <summary>Returns the command handler registered under the specified command name.
			/// </summary>
			/// <param name="commandName">the name under which the handler was registered
			/// </param>
			/// <returns> the command handler corresponding to the specified name, or null if there is none
			/// 
			/// </returns>
			public ICommandHandler get_Renamed(System.String commandName)
			{
				// Hashtable returns null for an absent key, which invokeCommand turns into
				// NoSuchCommandException. A null commandName makes Hashtable throw
				// ArgumentNullException here instead. Keys compare by ordinal string equality, so
				// "addColumn" and "AddColumn" are different commands.
				return (ICommandHandler) m_map[commandName];
			}
			
			/// <summary>Adds a command name and its handler as a (key, value) mapping into the Map.
			/// This method is used in the registration of commands.
			/// </summary>
			/// <param name="commandName">the command name
			/// </param>
			/// <param name="commandHandler">the command handler
			/// </param>
			public void  put(System.String commandName, ICommandHandler commandHandler)
			{
				// Registration goes through this single method. A new command needs both a name
				// field above and a put call in initializeCommands, or lookups for it fail.
				SupportClass.PutElement(m_map, commandName, commandHandler);
			}
		}
	}
}
