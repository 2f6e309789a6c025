/*
 * Gives database code one place to report failures. Three methods return the error code for
 * connection, ADO cursor and ADO command failures, and three write a log entry from plain text,
 * from a message ID alone, or from a code with string parameters.
 */
using System;
using System.Collections;
using com.rational.rose.dm.core.user.messageID;
using com.rational.rose.dm.core.feature.services.engineering.language.builders;
using com.rational.rose.dm.core.feature.services.engineering.language.script;
using com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data;
using com.rational.rose.dm.core.collaboration.model.core.data.types.definition;
namespace com.rational.rose.dm.core.feature.services.engineering.database
{
	
	/// <summary>
	/// Because it extends DatabaseMessageID, implementers also carry that interface's message
	/// identifiers.
	/// </summary>
	public interface IErrorHandler : DatabaseMessageID
	{
		int dbConnectionError();
		int dbAdoCursorError();
		int dbAdoCommandError();
		void  writeLogMessage(System.String msg);
		void  writeLogMessageWithID(int id);
		void  writeLogMessageWithParam(int code, System.String[] messages);
	}
}
