/*
 * Registers the template grammar's productions, each under its production number, then builds the
 * parse table with RITriggerTemplate as the start symbol. A template is one or more islands. Each
 * island is a text run, %%, a macro name or a macro call. A call is the function token, one or
 * more comma-separated parameters and the closing parenthesis. A parameter is a name, a nested
 * call or a quoted string.
 */
using SSVParseLib;

namespace com.rational.rose.dm.core.feature.services.engineering.language.parser.template
{
	/// <summary>
	/// Parse table of the trigger templates; the production numbers are the
	/// TemplateParserYaccProd constants of TemplateParserYaccClass.
	/// </summary>
	public class TemplateParserYaccTable : SSYaccTable
	{
		public TemplateParserYaccTable()
		{
			// The terminals are the lexer's token codes, so the two tables must agree on that
			// numbering.
			int text = TemplateParserLexClass.TemplateParserLexTokenText;
			int literal = TemplateParserLexClass.TemplateParserLexTokenLiteral;
			int function = TemplateParserLexClass.TemplateParserLexTokenFunction;
			int doublePercent = TemplateParserLexClass.TemplateParserLexTokenDoublePercent;
			int str = TemplateParserLexClass.TemplateParserLexTokenString;
			int comma = TemplateParserLexClass.TemplateParserLexTokenComma;
			int rParen = TemplateParserLexClass.TemplateParserLexTokenRParen;
			addProduction(TemplateParserYaccClass.TemplateParserYaccProdRITriggerTemplate1, "RITriggerTemplate", "IslandList");
			addProduction(TemplateParserYaccClass.TemplateParserYaccProdRITriggerTemplateIslandList1, "IslandList", "IslandList", "Island");
			addProduction(TemplateParserYaccClass.TemplateParserYaccProdRITriggerTemplateIslandList2, "IslandList", "Island");
			addProduction(TemplateParserYaccClass.TemplateParserYaccProdRITriggerTemplateIslandText, "Island", text);
			addProduction(TemplateParserYaccClass.TemplateParserYaccProdRITriggerTemplateIslandLit, "Island", literal);
			addProduction(TemplateParserYaccClass.TemplateParserYaccProdRITriggerTemplateIslandFunc, "Island", "Function");
			addProduction(TemplateParserYaccClass.TemplateParserYaccProdRITriggerTemplateIslandDPcnt, "Island", doublePercent);
			// The function token already takes in the opening parenthesis, so this rule has none
			// of its own. Since Parameters has no empty rule, an empty call such as %F() does not
			// match.
			addProduction(TemplateParserYaccClass.TemplateParserYaccProdFunction, "Function", function, "Parameters", rParen);
			addProduction(TemplateParserYaccClass.TemplateParserYaccProdParameters1, "Parameters", "Parameter");
			addProduction(TemplateParserYaccClass.TemplateParserYaccProdParameters2, "Parameters", "Parameters", comma, "Parameter");
			addProduction(TemplateParserYaccClass.TemplateParserYaccProdParameterLit, "Parameter", literal);
			addProduction(TemplateParserYaccClass.TemplateParserYaccProdParameterFunc, "Parameter", "Function");
			addProduction(TemplateParserYaccClass.TemplateParserYaccProdParameterStr, "Parameter", str);
			build("RITriggerTemplate");
		}
	}
}
