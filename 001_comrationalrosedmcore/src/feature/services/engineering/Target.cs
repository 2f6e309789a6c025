using System;
using System.Collections;
using com.rational.rose.dm.core.collaboration.connectivity;
using com.rational.rose.dm.core.collaboration.interaction.modelElements.iterators;
using com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data;
using com.rational.rose.dm.core.feature.invocation.construction;
using com.rational.rose.dm.core.feature.invocation.construction.iterators;

namespace com.rational.rose.dm.core.feature.services.engineering
{
	/// <summary>
	/// A database target of the engineering wizards: the DBMS (its ID is a
	/// DatabaseTypeEnumeration_Fields code), the connection details the wizard pages fill in, the
	/// reverse engineering options, and the OLE DB connection string built from them.
	/// </summary>
	public class Target : ITarget
	{
		/// <summary>
		/// Target names, indexed by ID.
		/// </summary>
		private static readonly string[] TARGET_NAMES = new string[]{
			DatabaseTypeNames_Fields.ANSI_SQL_92,
			DatabaseTypeNames_Fields.IBM_DB2_5x, DatabaseTypeNames_Fields.IBM_DB2_6x, DatabaseTypeNames_Fields.IBM_DB2_7x,
			DatabaseTypeNames_Fields.IBM_DB2_OS390_5x, DatabaseTypeNames_Fields.IBM_DB2_OS390_6x_7x,
			DatabaseTypeNames_Fields.MICROSOFT_SQL_SERVER_6x, DatabaseTypeNames_Fields.MICROSOFT_SQL_SERVER_7x, DatabaseTypeNames_Fields.MICROSOFT_SQL_SERVER_2000x,
			DatabaseTypeNames_Fields.ORACLE_7x, DatabaseTypeNames_Fields.ORACLE_8x, DatabaseTypeNames_Fields.ORACLE_9x,
			DatabaseTypeNames_Fields.SYBASE_ADAPTIVE_SERVER_12x};

		private const string SQLSERVER_PROVIDER = "SQLOLEDB.1";
		private const string ORACLE_PROVIDER = "MSDAORA.1";
		private const string ODBC_PROVIDER = "MSDASQL.1";
		private const string DB2_DRIVER = "DB2";
		private const string SYBASE_DRIVER = "SYBASE";

		private string name;
		private sbyte id;
		private string userName = "";
		private string password = "";
		private string dataSource = "";
		private string server = "";
		private string database = "";
		private string service = "";
		private string tableCreator = "";
		private int databaseVersion;
		private ISchemaIterator schemata = null;
		private IUserInteractionConnection userInteraction = null;
		private bool trigger = false;
		private bool storedProcedure = false;
		private bool view = false;
		private bool indicesIncluded = false;
		private bool commentsIncluded = false;
		private int reverseEngineeringType = 1;

		public Target(string name)
		{
			this.name = name;
			id = (sbyte) Array.IndexOf(TARGET_NAMES, name);
			databaseVersion = id;
		}

		public static string getNameByID(int id)
		{
			return TARGET_NAMES[id];
		}

		public static ITargetEnumerable getTargets()
		{
			return new TargetEnumerable(TARGET_NAMES);
		}

		public virtual string Name
		{
			get { return name; }
		}

		public virtual sbyte ID
		{
			get { return id; }
		}

		public virtual string UserName
		{
			get { return userName; }
			set { userName = value; }
		}

		public virtual string Password
		{
			get { return password; }
			set { password = value; }
		}

		/// <summary>
		/// The ODBC data sources whose driver suits the target (DB2 and Sybase go through ODBC).
		/// </summary>
		public virtual IDataSourceEnumerable DataSources
		{
			get { return new DataSourceEnumerable(new ODBCDataSource(isSybase() ? SYBASE_DRIVER : DB2_DRIVER).getODBCDataSource()); }
		}

		public virtual string DataSource
		{
			get { return dataSource; }
			set { dataSource = value; }
		}

		public virtual string Server
		{
			get { return server; }
			set { server = value; }
		}

		public virtual string Database
		{
			get { return database; }
			set { database = value; }
		}

		/// <summary>
		/// No network enumeration of servers is made: the list holds the server given, if any.
		/// </summary>
		public virtual IServerNameIterator Servers
		{
			get { return new ServerNameIterator(server == null || server.Equals("") ? new string[0] : new string[]{server}); }
		}

		/// <summary>
		/// The catalogs (SQL Server) or schemas (Oracle) the server reports for these connection
		/// details.
		/// </summary>
		public virtual IDatabaseNameIterator DatabaseNames
		{
			get
			{
				string[] names = new string[0];
				if (isSQLServer() || isOracle())
				{
					ConnectivityFacade connectivity = new ConnectivityFacade(formatConnectionString(), database, connectivityType());
					names = connectivity.enumerateDatabaseNames();
				}
				return new DatabaseNameIterator(new DatabaseNameEnumerable(names));
			}
		}

		public virtual string Service
		{
			get { return service; }
			set { service = value; }
		}

		public virtual string TableCreator
		{
			get { return tableCreator; }
			set { tableCreator = value; }
		}

		/// <summary>
		/// The schemas (owners) of the user's tables in the database these connection details
		/// reach.
		/// </summary>
		public virtual ISchemaIterator Schemas
		{
			get
			{
				SchemaNameHashMap schemaNames = new SchemaNameHashMap();
				string[] owners = new string[0];
				if (id != DatabaseTypeEnumeration_Fields.ANSI_SQL_92)
					owners = readOwners();
				for (int i = 0; i < owners.Length; i++)
					schemaNames.put(owners[i], new SchemaName(owners[i]));
				return new SchemaNameIterator(new SchemaNameEnumerable(schemaNames));
			}
		}

		public virtual ISchemaIterator Schemata
		{
			get { return schemata; }
			set { schemata = value; }
		}

		public virtual IUserInteractionConnection UserInteraction
		{
			set { userInteraction = value; }
		}

		public virtual bool HasTrigger
		{
			set { trigger = value; }
		}

		public virtual bool HasStoredProcedure
		{
			set { storedProcedure = value; }
		}

		public virtual bool HasView
		{
			set { view = value; }
		}

		public virtual bool IndicesIncluded
		{
			set { indicesIncluded = value; }
		}

		public virtual bool CommentsIncluded
		{
			set { commentsIncluded = value; }
		}

		public virtual int ReverseEngineeringType
		{
			set { reverseEngineeringType = value; }
		}

		public virtual int DatabaseVersion
		{
			get { return databaseVersion; }
			set { databaseVersion = value; }
		}

		public virtual bool queryRequireUserID()
		{
			return id != DatabaseTypeEnumeration_Fields.ANSI_SQL_92;
		}

		public virtual bool queryRequirePassword()
		{
			return id != DatabaseTypeEnumeration_Fields.ANSI_SQL_92;
		}

		public virtual bool queryRequireDataSource()
		{
			return isDB2() || isSybase();
		}

		public virtual bool queryRequireServer()
		{
			return isSQLServer();
		}

		/// <summary>
		/// SQL Server's and Sybase's catalog; DB2's schema and DB2 OS/390's database, which the
		/// database compare reads as the catalog.
		/// </summary>
		public virtual bool queryRequireDatabase()
		{
			return isSQLServer() || isSybase() || isDB2() || queryRequireTableCreator();
		}

		public virtual bool queryRequireService()
		{
			return isOracle();
		}

		public virtual bool queryRequireTableCreator()
		{
			return id == DatabaseTypeEnumeration_Fields.IBM_DB2_OS390_5x || id == DatabaseTypeEnumeration_Fields.IBM_DB2_OS390_6x;
		}

		public virtual bool querySupportsPerSchemaOps()
		{
			return id != DatabaseTypeEnumeration_Fields.ANSI_SQL_92;
		}

		public virtual bool querySupportDDLExecution()
		{
			return id != DatabaseTypeEnumeration_Fields.ANSI_SQL_92;
		}

		public virtual bool querySupportForwardSlashSQLDelimiter()
		{
			return isOracle();
		}

		public virtual bool querySupportTablespaces()
		{
			return isOracle() || isDB2() || isSQLServer();
		}

		/// <summary>
		/// Opens a connection with these details; true when it opened.
		/// </summary>
		public virtual bool testConnection()
		{
			ConnectivityFacade connectivity = new ConnectivityFacade(formatConnectionString(), database, connectivityType(), new com.rational.rose.dm.core.feature.services.engineering.database.ErrorHandler(null, userInteraction));
			bool opened = connectivity.IsInitializedDataServiceConsumer;
			connectivity.cleanUp();
			return opened;
		}

		/// <summary>
		/// The OLE DB connection string: SQL Server through SQLOLEDB with the server, Oracle
		/// through MSDAORA with the service, DB2 and Sybase through the ODBC provider with the
		/// data source.
		/// </summary>
		public virtual string formatConnectionString()
		{
			string provider;
			string source;
			if (isSQLServer())
			{
				provider = SQLSERVER_PROVIDER;
				source = server;
			}
			else if (isOracle())
			{
				provider = ORACLE_PROVIDER;
				source = service;
			}
			else
			{
				provider = ODBC_PROVIDER;
				source = dataSource;
			}
			return "Provider=" + provider + ";User ID=" + userName + ";Password=" + password + ";Data Source=" + source;
		}

		public virtual void resetTargets()
		{
			userName = "";
			password = "";
			dataSource = "";
			server = "";
			database = "";
			service = "";
			tableCreator = "";
			schemata = null;
		}

		public virtual bool hasTrigger()
		{
			return trigger;
		}

		public virtual bool hasStoredProcedure()
		{
			return storedProcedure;
		}

		public virtual bool hasView()
		{
			return view;
		}

		public virtual bool hasIndicesIncluded()
		{
			return indicesIncluded;
		}

		public virtual bool hasCommentsIncluded()
		{
			return commentsIncluded;
		}

		/// <summary>
		/// The version numbers of the target's DBMS, for the target whose DDL differs by version
		/// (DB2 OS/390 7 names the constraints it adds); null for the others.
		/// </summary>
		public virtual IDatabaseVersionEnumerable querySupportedDatabaseVersions()
		{
			if (id == DatabaseTypeEnumeration_Fields.IBM_DB2_OS390_6x)
				return new DatabaseVersionEnumerable(new int[]{6, 7});
			return null;
		}

		private bool isDB2()
		{
			return id >= DatabaseTypeEnumeration_Fields.IBM_DB2_5x && id <= DatabaseTypeEnumeration_Fields.IBM_DB2_7x;
		}

		private bool isSQLServer()
		{
			return id >= DatabaseTypeEnumeration_Fields.MICROSOFT_SQL_SERVER_6x && id <= DatabaseTypeEnumeration_Fields.MICROSOFT_SQL_SERVER_2000x;
		}

		private bool isOracle()
		{
			return id >= DatabaseTypeEnumeration_Fields.ORACLE_7x && id <= DatabaseTypeEnumeration_Fields.ORACLE_9x;
		}

		private bool isSybase()
		{
			return id == DatabaseTypeEnumeration_Fields.SYBASE_ADAPTIVE_SERVER_12x;
		}

		/// <summary>
		/// The ConnectivityFacade code of this target (the converted dbType the readers use).
		/// </summary>
		private int connectivityType()
		{
			return new com.rational.rose.dm.core.feature.services.engineering.database.util.Utilities().convertToDBType(id);
		}

		/// <summary>
		/// The owners of user tables, read from the DBMS catalogue; for DB2 OS/390 its databases,
		/// which its reader takes for the schema (the creator is the Table creator).
		/// </summary>
		private string[] readOwners()
		{
			string sql;
			if (isOracle())
				sql = "SELECT DISTINCT OWNER FROM ALL_TABLES";
			else if (isDB2())
				sql = "SELECT DISTINCT TABSCHEMA FROM SYSCAT.TABLES WHERE TYPE = 'T'";
			else if (id == DatabaseTypeEnumeration_Fields.IBM_DB2_OS390_5x || id == DatabaseTypeEnumeration_Fields.IBM_DB2_OS390_6x)
				sql = "SELECT NAME FROM SYSIBM.SYSDATABASE WHERE STGROUP <> ' '";
			else
				sql = "SELECT DISTINCT u.name FROM sysobjects o, sysusers u WHERE o.uid = u.uid AND o.type = 'U'";
			string connectionString = formatConnectionString();
			if (isSQLServer())
				connectionString += ";Initial Catalog=" + database;
			ConnectivityFacade connectivity = new ConnectivityFacade(connectionString, database, connectivityType());
			ArrayList owners = new ArrayList();
			ADODB.Recordset rs = (ADODB.Recordset) connectivity.executeSQL(sql);
			if (rs != null)
			{
				while (!rs.EOF)
				{
					owners.Add(rs.Fields[0].Value.ToString().Trim());
					rs.MoveNext();
				}
				rs.Close();
			}
			return (string[]) owners.ToArray(typeof(string));
		}

		/// <summary>
		/// Hands out the names it was given, in order.
		/// </summary>
		private class ServerNameIterator : IServerNameIterator
		{
			private IEnumerator names;

			internal ServerNameIterator(string[] names)
			{
				this.names = names.GetEnumerator();
			}

			public virtual bool hasMore()
			{
				return names.MoveNext();
			}

			public virtual string next()
			{
				return (string) names.Current;
			}
		}
	}
}
