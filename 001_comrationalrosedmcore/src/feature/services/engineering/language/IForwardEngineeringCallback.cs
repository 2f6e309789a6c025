/*
 * Lets the DDL generator ask which kinds of object to emit and report progress back. It extends
 * IDdlScriptBuilderCallback, so the same object also answers the questions about qualified and
 * quoted names, and it extends LanguageMessageID for message identifiers. The generate methods are
 * yes/no switches, one per object kind; update, updateWithMessage and the writeLogMessage
 * overloads carry progress and log output.
 */
using System;
using System.Collections;
using com.rational.rose.dm.core.user.messageID;
using com.rational.rose.dm.core.feature.services.engineering.language.builders;
using com.rational.rose.dm.core.feature.services.engineering.language.script;
using com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data;
using com.rational.rose.dm.core.collaboration.model.core.data.types.definition;
namespace com.rational.rose.dm.core.feature.services.engineering.language
{
	
	public interface IForwardEngineeringCallback :
		IDdlScriptBuilderCallback,
		LanguageMessageID
	{
		/// <summary>
		/// The version is held as an int and can be written as well as read.
		/// </summary>
		int DatabaseVersion
		{
			set;
			
			get;
			
		}
		System.Boolean generateDropStatements();
		System.Boolean generateComments();
		System.Boolean generateTables();
		System.Boolean generateTablespaces();
		System.Boolean generateIndexes();
		System.Boolean generateStoredProcedures();
		System.Boolean generateViews();
		System.Boolean generateTriggers();
		System.Boolean generateConsFromOtherSchemas();
		void  update(int percentComplete);
		void  updateWithMessage(int percentComplete, int statusMessageIdentity, System.String[] statusMessageParameters);
		void  writeLogMessage(System.String message);
		/// <summary>
		/// This overload logs a message ID with parameters; the next one logs an ID alone.
		/// </summary>
		void  writeLogMessage(int id, System.String[] params_Renamed);
		void  writeLogMessage(int id);
		
	}
}
