namespace com.rational.rose.dm.core.feature.services.compare
{
	using IErrorHandler = com.rational.rose.dm.core.feature.services.engineering.database.IErrorHandler;
	using DatabaseMessageID_Fields = com.rational.rose.dm.core.user.messageID.DatabaseMessageID_Fields;
	using FeatureID_Fields = com.rational.rose.dm.core.engine.FeatureID_Fields;

	/// <summary>
	/// Error handler of the synchronization DDL run against the target database: every connection
	/// or command failure and every message goes to the log of the compare service's user
	/// interaction connection, under the database feature.
	/// </summary>
	public class DDLErrorHandler : IErrorHandler
	{
		private CompareServices service;

		public DDLErrorHandler(CompareServices service)
		{
			this.service = service;
		}

		public virtual int dbConnectionError()
		{
			int msgID = DatabaseMessageID_Fields.DB_ERR_CONNECTION_DB_NO_TABLE;
			writeLogMessageWithID(msgID);
			return msgID;
		}

		public virtual int dbAdoCursorError()
		{
			int msgID = DatabaseMessageID_Fields.DB_ERR_ADO_CURSOR_NO_RECORD;
			writeLogMessageWithID(msgID);
			return msgID;
		}

		public virtual int dbAdoCommandError()
		{
			int msgID = DatabaseMessageID_Fields.DB_ERR_ADO_SQL_COMMAND_FAILED;
			writeLogMessageWithID(msgID);
			return msgID;
		}

		public virtual void writeLogMessage(System.String msg)
		{
			service.UserInteractionConnection.writeLogMessage(msg);
		}

		public virtual void writeLogMessageWithID(int id)
		{
			service.UserInteractionConnection.writeLogMessage(FeatureID_Fields.databaseFeature, id, new System.String[]{""});
		}

		public virtual void writeLogMessageWithParam(int code, System.String[] messages)
		{
			service.UserInteractionConnection.writeLogMessage(FeatureID_Fields.databaseFeature, code, messages);
		}
	}
}
