using com.rational.rose.dm.core.feature.invocation.construction.iterators;

namespace com.rational.rose.dm.core.feature.invocation.construction.adapters
{
	/// <summary>
	/// Adapts a target to the target interaction interface.
	/// </summary>
	public class TargetInteractionAdapter
		: com.rational.rose.dm.core.collaboration.interaction.modelElements.ITargetInteraction
	{
		/// <summary>
		/// 
		/// </summary>
		private ITarget target;

		/// <summary>
		/// 
		/// </summary>
		/// <param name="target"></param>
		public TargetInteractionAdapter( ITarget target )
		{
			this.target = target;
		}
		/// <summary>
		/// Gives callers the native target behind this adapter.
		/// </summary>
		public virtual ITarget Target
		{
			get { return target; }
		}

		#region ITargetInteraction 
		/////
		//ElementInteraction Implementation
		/////
		public virtual string Name
		{
			get { return target.Name; }
			// The target's name cannot be changed through this adapter; assignments are ignored.
			set {}
		}

		/////
		//TargetInteraction Implementation
		/////

		/// <summary> Supported by RoseDb API.
		/// 
		/// Property definition: userName
		/// 
		/// </summary>
		public virtual string UserName
		{
			get
			{
				return target.UserName;
			}
			set
			{
				target.UserName = value;
			}
		}

		/// <summary> Supported by RoseDb API.
		/// 
		/// Property definition: password
		/// 
		/// </summary>
		public virtual string Password
		{
			get
			{
				return target.Password;
			}
			set
			{
				// The password is passed straight through to the target; this adapter stores no
				// copy.
				target.Password = value;
			}
		}

		/// <summary> Supported by RoseDb API.
		/// 
		/// Property definition: dataSource
		/// 
		/// </summary>
		public virtual string DataSource
		{
			get
			{
				return target.DataSource;
			}
			set
			{
				target.DataSource = value;
			}
		}

		public virtual com.rational.rose.dm.core.collaboration.interaction.modelElements.iterators.IDataSourceIterator DataSources
		{
			get
			{
				// The target's data source list is wrapped in a new iterator on each read.
				return new DataSourceIterator(target.DataSources);
			}
		}

		/// <summary> Supported by RoseDb API.
		/// 
		/// Property definition: server
		/// 
		/// </summary>
		public virtual string Server
		{
			get
			{
				return target.Server;
			}
			set
			{
				target.Server = value;
			}
		}

		/// <summary> Supported by RoseDb API.
		/// 
		/// Property definition: tableCreator
		/// 
		/// </summary>
		public virtual string TableCreator
		{
			get
			{
				return target.TableCreator;
			}
			set
			{
				target.TableCreator = value;
			}
		}

		/// <summary> Supported by RoseDb API.
		/// 
		/// Property definition: database
		/// 
		/// </summary>
		public virtual string Database
		{
			get
			{
				return target.Database;
			}
			set
			{
				target.Database = value;
			}
		}

		/// <summary> Supported by RoseDb API.
		/// 
		/// Property definition: schemas
		/// 
		/// </summary>
		public virtual com.rational.rose.dm.core.collaboration.interaction.modelElements.iterators.ISchemaIterator Schemas
		{
			get
			{
				// Unlike DataSources, schemas, servers and database names are returned as the
				// target gives them, without wrapping.
				return target.Schemas;
			}
		}

		/// <summary> Supported by RoseDb API.
		/// 
		/// Property definition: databaseVersion
		/// 
		/// </summary>
		public virtual int DatabaseVersion
		{
			get
			{
				return target.DatabaseVersion;
			}
			set
			{
				target.DatabaseVersion = value;
			}
		}

		/// <summary> Supported by RoseDb API.
		/// 
		/// </summary>
		public virtual com.rational.rose.dm.core.collaboration.interaction.modelElements.iterators.IServerNameIterator Servers
		{
			get
			{
				return target.Servers;
			}
		}

		/// <summary> Supported by RoseDb API.
		/// 
		/// </summary>
		public virtual com.rational.rose.dm.core.collaboration.interaction.modelElements.iterators.IDatabaseNameIterator DatabaseNames
		{
			get
			{
				return target.DatabaseNames;
			}
		}

		/// <summary> Supported by RoseDb API.
		/// 
		/// Property definition: service
		/// 
		/// </summary>
		public virtual string Service
		{
			get
			{
				return target.Service;
			}
			set
			{
				target.Service = value;
			}
		}


		/// <summary>
		/// 
		/// Property definition: shortenNameEngine
		/// 
		/// </summary>
		public virtual bool ShortenNameEngine
		{
			get
			{
				// Always true; the target is not consulted.
				return true;
			}
		}

		/// <summary>
		/// Property: Comment
		/// </summary>
		public virtual string Comment
		{
			get
			{
				// Comments and short names are not kept for a target: these always read as empty
				// and ignore assignments.
				return "";
			}
			set
			{
			}
		}
		
		/// <summary>
		/// Property: ShortenName
		/// </summary>
		public virtual string ShortenName
		{
			get
			{
				return "";
			}
			set
			{
			}
		}


		/// <summary> testConnection
		/// 
		/// </summary>
		public virtual bool testConnection()
		{
			// Connection tests and the "require" queries below go to the target, because they
			// depend on its database type.
			return target.testConnection();
		}
		/// <summary> queryRequireDatabase();
		/// 
		/// </summary>
		public virtual bool queryRequireDatabase()
		{
			return target.queryRequireDatabase();
		}
		/// <summary> queryRequireDataSource();
		/// 
		/// </summary>
		public virtual bool queryRequireDataSource()
		{
			return target.queryRequireDataSource();
		}
		/// <summary> queryRequirePassword();
		/// 
		/// </summary>
		public virtual bool queryRequirePassword()
		{
			return target.queryRequirePassword();
		}
		/// <summary> queryRequireServer();
		/// 
		/// </summary>
		public virtual bool queryRequireServer()
		{
			return target.queryRequireServer();
		}
		/// <summary> queryRequireService();
		/// 
		/// </summary>
		public virtual bool queryRequireService()
		{
			return target.queryRequireService();
		}
		/// <summary> queryRequireTableCreator();
		/// 
		/// </summary>
		public virtual bool queryRequireTableCreator()
		{
			return target.queryRequireTableCreator();
		}
		/// <summary> queryRequireUserID();
		/// 
		/// </summary>
		public virtual bool queryRequireUserID()
		{
			return target.queryRequireUserID();
		}
		/// <summary> querySupportComments();
		/// 
		/// </summary>
		public virtual bool querySupportComments()
		{
			// Fixed answers from here on are the same for every target; only the calls that go to
			// the target vary.
			return true;
		}
		/// <summary> queryConsFromOtherSchemas();
		/// 
		/// </summary>
		public virtual bool queryConsFromOtherSchemas()
		{
			return true;
		}
		/// <summary> querySupportDDLExecution();
		/// 
		/// </summary>
		public virtual bool querySupportDDLExecution()
		{
			return target.querySupportDDLExecution();
		}
		/// <summary> querySupportDropStatements();
		/// 
		/// </summary>
		public virtual bool querySupportDropStatements()
		{
			return true;
		}
		/// <summary> querySupportForwardSlashSQLDelimiter();
		/// 
		/// </summary>
		public virtual bool querySupportForwardSlashSQLDelimiter()
		{
			return target.querySupportForwardSlashSQLDelimiter();
		}
		/// <summary> querySupportFullyQualifiedNames();
		/// 
		/// </summary>
		public virtual bool querySupportFullyQualifiedNames()
		{
			return true;
		}
		/// <summary> querySupportIndices();
		/// 
		/// </summary>
		public virtual bool querySupportIndices()
		{
			return true;
		}
		/// <summary> querySupportQuotedIdentifiers();
		/// 
		/// </summary>
		public virtual bool querySupportQuotedIdentifiers()
		{
			return true;
		}
		/// <summary> querySupportsStoredProcedures();
		/// 
		/// </summary>
		public virtual bool querySupportsStoredProcedures()
		{
			return true;
		}
		/// <summary> querySupportTables();
		/// 
		/// </summary>
		public virtual bool querySupportTables()
		{
			return true;
		}
		/// <summary> querySupportTablespaces();
		/// 
		/// </summary>
		public virtual bool querySupportTablespaces()
		{
			return target.querySupportTablespaces();
		}
		/// <summary> querySupportTriggers();
		/// 
		/// </summary>
		public virtual bool querySupportTriggers()
		{
			return true;
		}
		/// <summary> querySupportsViews();
		/// 
		/// </summary>
		public virtual bool querySupportsViews()
		{
			return true;
		}
		/// <summary> querySupportsPerSchemaOps();
		/// 
		/// </summary>
		public virtual bool querySupportsPerSchemaOps()
		{
			return target.querySupportsPerSchemaOps();
		}
		/// <summary> abort();
		/// 
		/// </summary>
		public virtual bool abort()
		{
			// Both abort and commit always report success without doing anything.
			return true;
		}
		/// <summary> commit();
		/// 
		/// </summary>
		public virtual bool commit()
		{
			return true;
		}
		/// <summary> queryMaxNameLength();
		/// 
		/// </summary>
		public virtual int queryMaxNameLength()
		{
			// Both limits are always zero; callers cannot read a real maximum from them.
			return 0;
		}
		/// <summary> queryMaxCommentLength();
		/// 
		/// </summary>
		public virtual int queryMaxCommentLength()
		{
			return 0;
		}
		/// <summary> queryNameLengthValid();
		/// 
		/// </summary>
		public virtual bool queryNameLengthValid()
		{
			// Always valid, whatever the name.
			return true;
		}
		#endregion
	}
}
