using SSVParseLib;
using AddInInfo = com.rational.rose.dm.core.collaboration.interaction.AddInInfo;
using FeatureID_Fields = com.rational.rose.dm.core.engine.FeatureID_Fields;

namespace com.rational.rose.dm.core.feature.services.engineering.language.parser
{
	/// <summary>
	/// A DDL parse error: the token it was found at and a language message (LanguageMessageID_Fields)
	/// with its parameters, worded like the log messages of the language feature.
	/// </summary>
	public class ParseException : System.Exception
	{
		/// <summary>
		/// Token the error was found at; null when not known.
		/// </summary>
		public Token currentToken;
		private int messageID;
		private string[] parameters;

		public ParseException(Token token, int messageID, string[] parameters)
		{
			this.currentToken = token;
			this.messageID = messageID;
			this.parameters = parameters;
		}

		public ParseException(SSLexLexeme lexeme, int messageID, string[] parameters):this(toToken(lexeme), messageID, parameters)
		{
		}

		private static Token toToken(SSLexLexeme lexeme)
		{
			Token token = new Token(new string(lexeme.lexeme()));
			token.beginLine = lexeme.line();
			token.beginColumn = lexeme.offset();
			return token;
		}

		public override string Message
		{
			get
			{
				string format = AddInInfo.queryAddInInfo().queryGuiResourceLoader().queryString(FeatureID_Fields.languageFeature + messageID);
				return System.String.Format(format, parameters);
			}
		}
	}
}
