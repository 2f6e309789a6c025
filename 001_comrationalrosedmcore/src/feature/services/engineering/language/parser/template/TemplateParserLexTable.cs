/*
 * Sets up the template lexer's two states: main separates plain text, %% and %-prefixed macro
 * names, and a name followed by ( switches to the parameters state until the matching ) pops back.
 */
using SSVParseLib;

namespace com.rational.rose.dm.core.feature.services.engineering.language.parser.template
{
	/// <summary>
	/// Lexer table of the trigger templates (see TemplateParserLexClass).
	/// </summary>
	public class TemplateParserLexTable : SSLexTable
	{
		private const string NAME = "%[A-Za-z_][A-Za-z0-9_]*";

		public TemplateParserLexTable()
		{
			int main = TemplateParserLexClass.TemplateParserLexExprMain;
			int parameters = TemplateParserLexClass.TemplateParserLexExprParameters;
			addRule(main, "[^%]+", TemplateParserLexClass.TemplateParserLexTokenText);
			addRule(main, "%%", TemplateParserLexClass.TemplateParserLexTokenDoublePercent);
			addRule(main, NAME, TemplateParserLexClass.TemplateParserLexTokenLiteral);
			addPushRule(main, NAME + " *\\(", TemplateParserLexClass.TemplateParserLexTokenFunction, parameters);
			addRule(parameters, "\\s+", IGNORE);
			addRule(parameters, NAME, TemplateParserLexClass.TemplateParserLexTokenLiteral);
			// Pushing again for a nested call makes each ) pop one level, so %A(%B("x"), %C)
			// returns to main only after its last ).
			addPushRule(parameters, NAME + " *\\(", TemplateParserLexClass.TemplateParserLexTokenFunction, parameters);
			// A quoted string ends at the next double quote, so it cannot hold one.
			addRule(parameters, "\"[^\"]*\"", TemplateParserLexClass.TemplateParserLexTokenString);
			addRule(parameters, ",", TemplateParserLexClass.TemplateParserLexTokenComma);
			addPopRule(parameters, "\\)", TemplateParserLexClass.TemplateParserLexTokenRParen);
		}
	}
}
