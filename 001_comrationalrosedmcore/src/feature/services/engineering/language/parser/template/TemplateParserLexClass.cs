using SSVParseLib;

namespace com.rational.rose.dm.core.feature.services.engineering.language.parser.template
{
	/// <summary>
	/// Lexer of the trigger templates. Outside a macro everything up to the next % is text; a
	/// macro is %Name, a macro call %Name( arguments ) whose arguments are macros, macro calls
	/// or "strings" separated by commas, and %% stands for a percent sign.
	/// </summary>
	public class TemplateParserLexClass : SSLex
	{
		public const int TemplateParserLexExprMain = 0;
		public const int TemplateParserLexExprParameters = 1;

		public const int TemplateParserLexTokenText = 3;
		public const int TemplateParserLexTokenLiteral = 4;
		public const int TemplateParserLexTokenFunction = 5;
		public const int TemplateParserLexTokenDoublePercent = 6;
		public const int TemplateParserLexTokenString = 7;
		public const int TemplateParserLexTokenComma = 8;
		public const int TemplateParserLexTokenRParen = 9;

		public TemplateParserLexClass(SSLexTable q_table, SSLexConsumer q_consumer):base(q_table, q_consumer)
		{
		}
	}
}
