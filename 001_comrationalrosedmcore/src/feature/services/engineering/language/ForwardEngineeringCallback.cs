using System;
using com.rational.rose.dm.core.user.messageID;
using com.rational.rose.dm.core.feature.services.engineering.language.builders;
using IForwardEngineeringWizardInteraction = com.rational.rose.dm.core.feature.invocation.construction.IForwardEngineeringWizardInteraction;
using IDdlScriptBuilderCallback = com.rational.rose.dm.core.feature.services.engineering.language.builders.IDdlScriptBuilderCallback;

namespace com.rational.rose.dm.core.feature.services.engineering.language
{
	
	/// <summary> This class represents an implementationn of the interface
	/// IForwardEngineeringCallback. It routes the functional calls to it to the
	/// appropriate callback methods in the connection-defined interface
	/// IForwardEngineeringWizardInteraction.
	/// </summary>
	public class ForwardEngineeringCallback:IForwardEngineeringCallback, IDdlScriptBuilderCallback, LanguageMessageID
	{
		/// <summary>
		/// Reads and writes go straight through to the wizard; this class keeps no copy.
		/// </summary>
		public  virtual int DatabaseVersion
		{
			get
			{
				return forwardEngineeringWizardInteraction.DatabaseVersion;
			}
			
			set
			{
				forwardEngineeringWizardInteraction.DatabaseVersion = value;
			}
			
		}
		private LanguageTranslationServices service;
		private IForwardEngineeringWizardInteraction forwardEngineeringWizardInteraction;
		
		public  ForwardEngineeringCallback(LanguageTranslationServices service, IForwardEngineeringWizardInteraction forwardEngineeringWizardInteraction)
		{
			this.service = service;
			this.forwardEngineeringWizardInteraction = forwardEngineeringWizardInteraction;
		}
		
		/// <summary> Does a drop statement need to be generated for each instance.
		/// 
		/// </summary>
		/// <returns> true if drop statements shoud be generated, otherwise false
		/// </returns>
		public  virtual bool generateDropStatements()
		{
			return forwardEngineeringWizardInteraction.DropStatements;
		}
		
		
		/// <summary> Does a "comment on" statement need to be generated on each instance .
		/// 
		/// </summary>
		/// <returns> true if "comment on" statements should be generated,
		/// otherwise false
		/// </returns>
		public virtual bool generateComments()
		{
			return forwardEngineeringWizardInteraction.Comments;
		}
		
		/// <summary> Should a "create table" statement be generated for each table.
		/// 
		/// </summary>
		/// <returns> true if a "create table" and associated constraint
		/// statements should be generated, otherwise false
		/// </returns>
		public virtual bool generateTables()
		{
			return forwardEngineeringWizardInteraction.Tables;
		}
		
		/// <summary> Should a "create tablespace" statement be generated for each tablespace.
		/// 
		/// </summary>
		/// <returns> true if a "create tablespace" and associated constraint
		/// statements should be generated, otherwise false
		/// </returns>
		public virtual bool generateTablespaces()
		{
			return forwardEngineeringWizardInteraction.Tablespaces;
		}
		
		/// <summary> Should a "create index" statement be generated for each index.
		/// 
		/// </summary>
		/// <returns> true of "create index" statements should be generated,
		/// otherwise false
		/// </returns>
		public virtual bool generateIndexes()
		{
			return forwardEngineeringWizardInteraction.Indexes;
		}
		
		/// <summary> Should a "create proc" statement be generated for each sp
		/// 
		/// </summary>
		/// <returns> true if "create proc" statements should be generated, otherwise
		/// false
		/// </returns>
		public virtual bool generateStoredProcedures()
		{
			return forwardEngineeringWizardInteraction.StoredProcedures;
		}
		
		/// <summary> Should a "create view" statement be generated for
		/// each view
		/// 
		/// </summary>
		/// <returns> true if "create view" statements should be generated,
		/// otherwise false
		/// </returns>
		public virtual bool generateViews()
		{
			return forwardEngineeringWizardInteraction.Views;
		}
		
		/// <summary> Should a "create trigger" statement be generated for
		/// each trigger
		/// 
		/// </summary>
		/// <returns> true if "create trigger" statements should be generated,
		/// otherwise false
		/// </returns>
		public virtual bool generateTriggers()
		{
			return forwardEngineeringWizardInteraction.Triggers;
		}
		
		/// <summary> Should owner name qualifiers be added to all database object
		/// names within a conntects, for example: owner_name.table_name.
		/// 
		/// </summary>
		/// <returns> true if owner name qualifiers should be generated, otherwise
		/// false
		/// </returns>
		public virtual bool generateFullyQualifiedNames()
		{
			return forwardEngineeringWizardInteraction.FullyQualifiedNames;
		}
		
		/// <summary> Should dqoutes be added to database object names.
		/// 
		/// </summary>
		/// <returns> true if double quoutes should be generated, otherwise
		/// false
		/// </returns>
		public virtual bool generateQuotedIdentifiers()
		{
			return forwardEngineeringWizardInteraction.QuotedIdentifiers;
		}
		
		/// <summary>
		/// Reads the wizard setting of the same name on each call.
		/// </summary>
		public virtual bool generateConsFromOtherSchemas()
		{
			return forwardEngineeringWizardInteraction.ConsFromOtherSchemas;
		}
		
		/// <summary> Called by a parser to inform this LanguageTranslationServices of the
		/// percentage of work it has comppleted.
		/// 
		/// </summary>
		/// <param name="percentComplete">
		/// </param>
		public virtual void update(int percentComplete)
		{
			service.update(percentComplete);
		}
		
		/// <summary> Called by a parser to inform this LanguageTranslationServices of the
		/// percentage of work it has comppleted and a stastus description
		/// message.
		/// 
		/// </summary>
		/// <param name="percentComplete">
		/// </param>
		/// <param name="statusMessageIdentity">
		/// </param>
		/// <param name="statusMessageParameters">
		/// </param>
		public virtual void updateWithMessage(int percentComplete, int statusMessageIdentity, System.String[] statusMessageParameters)
		{
			service.updateWithMessage(percentComplete, statusMessageIdentity, statusMessageParameters);
		}
		
		/// <summary> Called by a parser to inform this LanguageTranslationServices of an
		/// important event in its processing.
		/// </summary>
		/// <param name="message">
		/// </param>
		public virtual void  writeLogMessage(System.String message)
		{
			service.UserInteractionConnection.writeLogMessage(message);
		}
		
		/// <summary> Called by a parser to inform this LanguageTranslationServices of a
		/// message that it should display to the user.
		/// </summary>
		/// <param name="id">
		/// </param>
		/// <param name="params">
		/// </param>
		public virtual void  writeLogMessage(int id, System.String[] params_Renamed)
		{
			service.UserInteractionConnection.writeLogMessage(service, id, params_Renamed);
		}
		
		/// <summary> Called by a parser to inform this LanguageTranslationServices of a
		/// message that it should display to the user.
		/// </summary>
		/// <param name="id">the message identifier to be written</param>
		public virtual void  writeLogMessage(int id)
		{
			service.UserInteractionConnection.writeLogMessage(service, id);
		}
	}
}
