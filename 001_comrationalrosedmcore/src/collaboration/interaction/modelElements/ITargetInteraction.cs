namespace com.rational.rose.dm.core.collaboration.interaction.modelElements
{
	/// <summary>
	/// Summary description for ITargetInteraction.
	/// </summary>
	public interface ITargetInteraction : IElementInteraction, IInteraction
	{
		/// <summary>
		/// Comment associated with this element.
		/// </summary>
		string Comment
		{
			get;
			set;
		}
		string UserName
		{
			get;
			set;
		}
		/// <summary>
		/// Kept as plain text in a string property.
		/// </summary>
		string Password
		{
			get;
			set;
		}
		/// <summary>
		/// Data source name.
		/// </summary>
		string DataSource
		{
			get;
			set;
		}
		/// <summary>
		/// List of data source names.
		/// </summary>
		com.rational.rose.dm.core.collaboration.interaction.modelElements.iterators.IDataSourceIterator DataSources
		{
			get;
		}
		/// <summary>
		/// Server name.
		/// </summary>
		string Server
		{
			get;
			set;
		}
		/// <summary>
		/// Table creator name.
		/// </summary>
		string TableCreator
		{
			get;
			set;
		}
		/// <summary>
		/// Target database name.
		/// </summary>
		string Database
		{
			get;
			set;
		}
		/// <summary>
		/// Specifies the service to which to connect.
		/// </summary>
		string Service
		{
			get;
			set;
		}
		com.rational.rose.dm.core.collaboration.interaction.modelElements.iterators.IServerNameIterator Servers
		{
			get;
		}
		com.rational.rose.dm.core.collaboration.interaction.modelElements.iterators.IDatabaseNameIterator DatabaseNames
		{
			get;
		}
		com.rational.rose.dm.core.collaboration.interaction.modelElements.iterators.ISchemaIterator Schemas
		{
			get;
		}
		int DatabaseVersion
		{
			get;
			set;
		}
		bool abort();
		bool commit();
		int queryMaxNameLength();
		int queryMaxCommentLength();
		/// <summary>
		/// Tries a connection using the properties currently set on this target.
		/// </summary>
		bool testConnection();
		// Policy methods to indicate whether this target supports optional database properties.
		bool queryRequireDatabase();
		bool queryRequireDataSource();
		bool queryRequirePassword();
		bool queryRequireServer();
		bool queryRequireTableCreator();
		bool queryRequireService();
		bool queryRequireUserID();
		bool querySupportComments();
		/// <summary>
		/// Controls whether GenerateConsFromOtherSchemas is offered.
		/// </summary>
		bool queryConsFromOtherSchemas();
		bool querySupportDropStatements();
		bool querySupportForwardSlashSQLDelimiter();
		bool querySupportFullyQualifiedNames();
		bool querySupportIndices();
		bool querySupportQuotedIdentifiers();
		bool querySupportTables();
		bool querySupportTablespaces();
		bool querySupportTriggers();
		bool querySupportsPerSchemaOps();
		bool querySupportDDLExecution();
		bool querySupportsStoredProcedures();
		bool querySupportsViews();
	}
}
