/*
 * Connects a compare wizard's DDL script file to the DDL parser. It answers the parser's questions
 * about database type, data model, default schema and which object kinds to include by asking the
 * wizard and the compare services. It sends progress to the wizard's status callback and errors to
 * the user-interaction log. The constructor opens the script for reading, and close releases it.
 * That reader is used only to fetch source lines for parse-error messages, and it reads forward
 * through the file.
 */
using System;
using System.IO;
using System.Text;
using com.rational.rose.dm.core.engine;
using com.rational.rose.dm.core.feature.invocation.construction;
using com.rational.rose.dm.core.feature.services.engineering.language.parser.ddl;
using com.rational.rose.dm.core.user;
using com.rational.rose.dm.core.user.messageID;

namespace com.rational.rose.dm.core.feature.services.compare {
	
	/// <summary>
	/// A parser interaction for compare sync on a DDL Script File
	/// </summary>
	public class CompareSyncDdlParserInteraction : IDdlParserInteraction, LanguageMessageID {
		private IUserInteractionConnection userInteractionConnection;

		/// <summary>
		/// Reader position for getLine: previousLine counts the lines already consumed, and buf
		/// holds the last line read.
		/// </summary>
		StreamReader reader = null;
		string buf = "";
		int previousLine = 0;

		string script;

		CompareServices service;

		public virtual sbyte DatabaseType {
			get {
				return wizard.Target.ID;
			}
		}

		public virtual com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.IDataModel DataModel {
			get {
				// Each read asks the services for a disconnected transitory data model rather than
				// returning the services' DataModel.
				com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.IDataModel dataModel = service.getTransitoryDisconnectedDataModel();
				return dataModel;
			}
		}

		/// <summary> The focal schema, the one being compared.</summary>
		public virtual string DefaultSchemaName {
			get {
				// Returns null when no schema has focus, so the parser gets no default schema
				// name.
				return service.DataModel.schemaHasFocus() ? service.DataModel.FocalSchema.getName() : null;
			}
		}

		ICompareWizardInteraction wizard;

		/// <summary> Constructs a parser interaction on the wizard's DDL script file.</summary>
		/// <param name="service">The compare services to use.
		/// </param>
		/// <param name="wizard">The wizard interaction to use.
		/// </param>
		internal CompareSyncDdlParserInteraction(CompareServices service, ICompareWizardInteraction wizard) {
			this.service = service;
			this.wizard = wizard;
			this.script = wizard.Target.DataSource;
			userInteractionConnection = service.UserInteractionConnection;
			try {
				FileStream fileStream = new FileStream(script, FileMode.Open, FileAccess.Read);
				// The file stream is wrapped in a StreamReader only to reach its base stream,
				// which is then read with UTF-7 decoding.
				reader = new StreamReader(new StreamReader(fileStream).BaseStream, Encoding.UTF7);
			}
			catch(Exception e) {
			}
		}

		public virtual bool hasIndicesIncluded() {
			return wizard.hasIndicesIncluded();
		}

		public virtual bool hasTriggersIncluded() {
			return wizard.hasTriggersIncluded();
		}

		public virtual bool hasStoredProceduresIncluded() {
			return wizard.hasStoredProcedureIncluded();
		}

		public virtual void updateStatus(int percentComplete) {
			// Every update sends the same parsing-DDL message with one empty parameter; only the
			// percentage changes.
			String[] statusMessageParameters = {""};
			wizard.getStatusCallBack().updateWithMessage(percentComplete, FeatureID_Fields.languageFeature, LanguageMessageID_Fields.LTS_PARSING_DDL, statusMessageParameters);
		}

		public virtual bool parseError(com.rational.rose.dm.core.feature.services.engineering.language.parser.ParseException exception) {
			com.rational.rose.dm.core.user.GUIResources guiResources = com.rational.rose.dm.core.user.GUIResources.queryGUIResources();
			com.rational.rose.dm.util.resources.ResourceLoader resourceLoader = guiResources.queryResourceLoader();
			String[] parameters = {exception.Message};
			String message = String.Format(resourceLoader.queryString(FeatureID_Fields.languageFeature + LanguageMessageID_Fields.LTS_PARSE_ERROR), parameters);
			// When the exception has a current token, the source text of that token's starting
			// line is added on a new line.
			if (exception.currentToken != null) {
				message += "\n" + getLine(exception.currentToken.beginLine);
			}
			userInteractionConnection.writeLogMessage(message);
			return true;
		}

		public virtual bool semanticError(int id, String[] params_Renamed) {
			String[] statusMessageParameters = {""};
			if (params_Renamed == null) {
				userInteractionConnection.writeLogMessage(FeatureID_Fields.languageFeature, id, statusMessageParameters);
			}
			else {
				userInteractionConnection.writeLogMessage(FeatureID_Fields.languageFeature, id, params_Renamed);
			}
			return true;
		}

		public virtual void logMessage(int id, System.String[] params_Renamed) {
			String[] statusMessageParameters = {""};
			if (params_Renamed == null) {
				userInteractionConnection.writeLogMessage(FeatureID_Fields.languageFeature, id, statusMessageParameters);
			}
			else {
				userInteractionConnection.writeLogMessage(FeatureID_Fields.languageFeature, id, params_Renamed);
			}
		}

		internal virtual void close() {
			if (reader != null) {
				try {
					reader.Close();
				}
				catch(Exception e) {
				}
			}
		}

		String getLine(int line) {
			if (reader != null) {
				try {
					for (int i = 0; i < (line - previousLine); i++) {
						buf = reader.ReadLine();
					}
				}
				catch(Exception e) {
				}
			}

			previousLine = line;

			return buf;
		}

		public virtual bool parseError(System.String errorMessage) {
			userInteractionConnection.writeLogMessage(errorMessage);
			return true;
		}
	} // end class
} // end namespace
