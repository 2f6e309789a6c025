/*
 * Turns database failures into user messages and returns the message code to the caller. With no
 * physical database service, report is false and the show calls are skipped, yet every method
 * still returns its code, so callers can branch on it either way. Connection and command errors
 * are shown as errors, cursor errors as warnings, and status codes as notifications. The
 * parameterless overloads supply a fixed message ID.
 */
namespace com.rational.rose.dm.core.feature.services.engineering.database
{
    using DatabaseMessageID = com.rational.rose.dm.core.user.messageID.DatabaseMessageID;
    using IUserInteractionConnection = com.rational.rose.dm.core.feature.invocation.construction.IUserInteractionConnection;
    public class ErrorHandler:IErrorHandler, DatabaseMessageID
    {
        /// <summary>
        /// Not checked for null; every show and log call goes through it.
        /// </summary>
        private IUserInteractionConnection userInteractionConnection;
        private IPhysicalDatabaseServices physicalDBS;
        internal bool report = true;
        public ErrorHandler(IPhysicalDatabaseServices physicalDBService, IUserInteractionConnection uiConnection)
        {
            userInteractionConnection = uiConnection;
            // The show calls pass physicalDBS, so they are enabled only when a service exists.
            if (physicalDBService == null)
                report = false;
            else
                physicalDBS = physicalDBService;
        }
        public virtual int dbConnectionError()
        {
            int msgid = com.rational.rose.dm.core.user.messageID.DatabaseMessageID_Fields.DB_ERR_CONNECTION_DB_NO_TABLE;
            if (report)
                userInteractionConnection.showError(physicalDBS, msgid);
            return msgid;
        }
        public virtual int dbConnectionError(int code)
        {
            // The code is returned unchanged, whether or not it was shown.
            if (report)
                userInteractionConnection.showError(physicalDBS, code);
            return code;
        }
        public virtual int dbAdoCursorError()
        {
            int msgID = com.rational.rose.dm.core.user.messageID.DatabaseMessageID_Fields.DB_ERR_ADO_CURSOR_NO_RECORD;
            if (report)
                userInteractionConnection.showWarning(physicalDBS, msgID);
            return msgID;
        }
        public virtual int dbAdoCursorError(int adoCode)
        {
            if (report)
                userInteractionConnection.showWarning(physicalDBS, adoCode);
            return adoCode;
        }
        public virtual int dbAdoCommandError()
        {
            int msgID = com.rational.rose.dm.core.user.messageID.DatabaseMessageID_Fields.DB_ERR_ADO_SQL_COMMAND_FAILED;
            if (report)
                userInteractionConnection.showError(physicalDBS, msgID);
            return msgID;
        }
        public virtual int dbAdoCommandError(int adoCode)
        {
            if (report)
                userInteractionConnection.showError(physicalDBS, adoCode);
            return adoCode;
        }
        public virtual int dbStatus(int code)
        {
            if (report)
                userInteractionConnection.showNotification(physicalDBS, code);
            return code;
        }
        public virtual void  writeLogMessage(string message)
        {
            // Logging ignores report and runs even without a service.
            userInteractionConnection.writeLogMessage(message);
        }
        public virtual void  writeLogMessageWithID(int id)
        {
            // physicalDBS is null here when the handler was built without a service.
            userInteractionConnection.writeLogMessage(physicalDBS, id);
        }
        public virtual void writeLogMessageWithParam(int code, string[] messages)
        {
            userInteractionConnection.writeLogMessage(physicalDBS, code, messages);
        }
    }
}
