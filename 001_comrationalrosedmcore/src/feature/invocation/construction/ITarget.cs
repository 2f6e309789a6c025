/*
 * Describes one database target and its connection. The read-write settings are user, password,
 * data source, server, database, service and table creator, and the queryRequire methods report
 * which of them are needed. It also offers testConnection, formatConnectionString and capability
 * queries, and lists data sources, servers, database names and versions through enumerables or
 * iterators.
 */
using com.rational.rose.dm.core.collaboration.interaction.modelElements.iterators;

namespace com.rational.rose.dm.core.feature.invocation.construction
{
	/// <summary>
	/// Summary description for ITarget.
	/// </summary>
	public interface ITarget
	{
		string Name { get; }
		sbyte ID { get; }
		string UserName { get; set; }
		string Password { get; set; }
		IDataSourceEnumerable DataSources { get; }
		string DataSource { get; set; }
		string Server { get; set; }
		string Database { get; set; }
		IServerNameIterator Servers { get; }
		IDatabaseNameIterator DatabaseNames { get; }
		string Service { get; set; }
		string TableCreator { get; set; }
		/// <summary>
		/// Schemas is read-only while Schemata can also be set; both are ISchemaIterator.
		/// </summary>
		ISchemaIterator Schemas { get; }
		ISchemaIterator Schemata { get; set; }

		IUserInteractionConnection UserInteraction 
		{
			set;
		}

		/// <summary>
		/// These include flags are write-only and are read back through hasTrigger,
		/// hasStoredProcedure, hasView, hasIndicesIncluded and hasCommentsIncluded.
		/// </summary>
		bool HasTrigger { set; }
		bool HasStoredProcedure { set; }
		bool HasView { set; }
		bool IndicesIncluded { set; }
		bool CommentsIncluded { set; }
		int ReverseEngineeringType { set; }
		int DatabaseVersion { get; set; }

		// Query...
		bool queryRequireUserID();
		bool queryRequirePassword();
		bool queryRequireDataSource();
		bool queryRequireServer();
		bool queryRequireDatabase();
		bool queryRequireService();
		bool queryRequireTableCreator();
		bool querySupportsPerSchemaOps();
		bool querySupportDDLExecution();
		bool querySupportForwardSlashSQLDelimiter();

		// Test...
		bool testConnection();

		// Format...
		string formatConnectionString();

		// Reset...
		void resetTargets();

		// Has...
		bool hasTrigger();
		bool hasStoredProcedure();
		bool hasView();
		bool hasIndicesIncluded();
		bool hasCommentsIncluded();

		//query...
		bool querySupportTablespaces();
		IDatabaseVersionEnumerable querySupportedDatabaseVersions();
	}
}
