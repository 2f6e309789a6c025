using System;
using com.rational.rose.dm.core.feature.services.engineering.language.parser.ddl;
using com.rational.rose.dm.core.user.messageID;
using IReverseEngineeringWizardInteraction = com.rational.rose.dm.core.feature.invocation.construction.IReverseEngineeringWizardInteraction;
using IUserInteractionConnection = com.rational.rose.dm.core.feature.invocation.construction.IUserInteractionConnection;
using IDataModel = com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.IDataModel;
using com.rational.rose.dm.core.feature.services.engineering.language.parser;
using System.IO;

namespace com.rational.rose.dm.core.feature.services.engineering.language
{
	
	/// <summary> This class connects the DDL parser with the language translation
	/// services: it reports progress, logs parse errors together with the offending
	/// line of the DDL file and gives access to the data model being built.
	/// </summary>
	internal class DdlParserInteraction:IDdlParserInteraction, LanguageMessageID
	{
		/// <summary>
		/// Taken from the wizard target on each read; the same ID selects the parser in the reverse
		/// engineering executive.
		/// </summary>
		virtual public sbyte DatabaseType
		{
			get
			{
				return wizard.Target.ID;
			}
			
		}
		virtual public IDataModel DataModel
		{
			get
			{
				return service.DataModel;
			}
			
		}
		virtual public string DefaultSchemaName
		{
			get
			{
				return null;
			}
			
		}
		private IUserInteractionConnection userInteractionConnection;
		private System.String script;//string with the path to the DDLfile
		private LanguageTranslationServices service;
		private IReverseEngineeringWizardInteraction wizard;
		/// <summary>
		/// Opens the DDL file only to echo offending lines in parse error logs; if it cannot be
		/// opened the reader stays null and errors are logged without the line.
		/// </summary>
		internal DdlParserInteraction(LanguageTranslationServices service, IReverseEngineeringWizardInteraction wizard)
		{
			this.service = service;
			this.wizard = wizard;
			this.script = wizard.Target.DataSource;
			userInteractionConnection = service.UserInteractionConnection;
			
			try
			{
                // The outer reader wraps the inner reader's base stream and decodes it as UTF-7;
                // the inner reader is never closed directly, only the shared stream through the
                // outer one.
                reader = new System.IO.StreamReader(new System.IO.StreamReader(new System.IO.FileStream(script, System.IO.FileMode.Open, System.IO.FileAccess.Read)).BaseStream, System.Text.Encoding.UTF7);
			}
			catch (System.Exception)
			{
			}
		}
		/// called by the parser whenever it has some interesting data to be displayed 
		virtual public void  updateStatus(int percentComplete)
		{
			service.updateWithMessage(percentComplete, LanguageMessageID_Fields.LTS_PARSING_DDL, null);
		}
		/// called by the parser whenever a recoverable parse error is encountered 
		virtual public bool parseError(ParseException exception)
		{
			System.String parseErrorMessage = exception.Message;
			// Without a current token there is no line to quote, so only the exception message is
			// logged.
			if(exception.currentToken != null)
				parseErrorMessage+="\n" + getLine(exception.currentToken.beginLine);
			userInteractionConnection.writeLogMessage(parseErrorMessage);
			//continue parsing
			return true;
		}
		
		/// called by the parser whenever a recoverable parse error is encountered 
		virtual public bool parseError(System.String errorMessage)
		{
			userInteractionConnection.writeLogMessage(errorMessage);
			//continue parsing
			return true;
		}
		
		/// called by the parser whenever other forms of logging are required 
		virtual public void  logMessage(int id, System.String[] params_Renamed)
		{
			if (params_Renamed == null)
				userInteractionConnection.writeLogMessage(service, id);
			else
				userInteractionConnection.writeLogMessage(service, id, params_Renamed);
		}
		
		/// <summary>
		/// Swallows failures, including a null reader when the file could not be opened.
		/// </summary>
		internal virtual void  close()
		{
			try
			{
				reader.Close();
			}
			catch (System.Exception)
			{
			}
		}

		/// <summary>
		/// Reads forward only, from the last line read to the requested one. Example: after line 3,
		/// a request for line 7 reads four more lines. A request for an earlier or the same line
		/// reads nothing and returns the last line read.
		/// </summary>
		private string getLine(int line)
		{
			try
			{
				//move from current to the latest request line
				for (int i = 0; i < (line - previousLine); i++)
					buf = reader.ReadLine();
			}
			catch(System.Exception)
			{
			}
			// Updated even when reading failed, so later requests count from here.
			previousLine = line;
			return buf;
		}
		/// <summary>
		/// Null until the constructor opens the file; getLine then throws inside its try and
		/// returns the previous buffer.
		/// </summary>
		private System.IO.StreamReader reader = null;
		private System.String buf = "";
		private int previousLine = 0;
	}
}
