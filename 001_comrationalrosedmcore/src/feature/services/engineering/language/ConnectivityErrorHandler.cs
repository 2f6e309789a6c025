using System;
using IErrorHandler = com.rational.rose.dm.core.feature.services.engineering.database.IErrorHandler;
using IUserInteractionConnection = com.rational.rose.dm.core.feature.invocation.construction.IUserInteractionConnection;
using DatabaseMessageID = com.rational.rose.dm.core.user.messageID.DatabaseMessageID;

namespace com.rational.rose.dm.core.feature.services.engineering.language
{
	/// <summary>This class is the concrete implementation of the IErrorHandler used for 
	/// error handling with the database connectivity APIs.
	/// </summary>
	public class ConnectivityErrorHandler:IErrorHandler, DatabaseMessageID
	{
		/// <summary>
		/// Set before each statement runs so any later log message carries the SQL text that was
		/// executing.
		/// </summary>
		internal virtual string CurrentStatement
		{
			set
			{
				currentStatement = value;
			}
			
		}
		private IUserInteractionConnection userInteractionConnection;
		
		/// <summary>
		/// Starts empty so a log written before any statement is set still works, with only a
		/// trailing newline added.
		/// </summary>
		private System.String currentStatement = "";


        /// <summary>
        /// The user interaction connection is captured once; later changes on the service are not
        /// seen by this handler.
        /// </summary>
        public  ConnectivityErrorHandler(LanguageTranslationServices service)
        {
            userInteractionConnection = service.UserInteractionConnection;
        }


		/// called by the driver before the termination of the program
		public virtual void close()
		{
		}

		/// process a database connection error must implement as return value > 0 or
		/// termination
		public virtual int dbConnectionError()
		{
			// a database error has ocrooured
			return 1;
		}

		///<summary> process database Cursor Error must implement as return value > 0 or termination </summary>
		public virtual int dbAdoCursorError()
		{
			// a database error has ocrooured
			return 1;
		}

		/// process Database Command Error must implement as return value > 0 or
		/// termination
		public virtual int dbAdoCommandError()
		{
			// a database error has ocrooured
			return 1;
		}

		/// process Logging a message without putting up a message box
		/// <param name="message">string message to be logged </param>
		public virtual void  writeLogMessage(System.String message)
		{
			// Appends the current statement on its own line so the log shows which SQL the message
			// belongs to.
			userInteractionConnection.writeLogMessage(message + "\n" + currentStatement);
		}

		/// process Displaying a message without putting up a message box using a
		/// message ID
		/// <param name="id">message ID to be displayed </param>
		public virtual void  writeLogMessageWithID(int id)
		{
		}

		/// process Displaying a message without putting up a message box while taking
		/// a message ID and a vars
		/// <param name="messages">string[] of messages </param>
		/// <param name="code">id </param>
		public virtual void  writeLogMessageWithParam(int code, System.String[] messages)
		{
		}
	}
}
