using SSVParseLib;

namespace com.rational.rose.dm.core.feature.services.engineering.language.parser.ddl
{
	/// <summary>
	/// A lexeme of the DDL lexers.
	/// </summary>
	public class DdlLexeme : SSLexLexeme
	{
		public DdlLexeme(string text, int token, int line, int offset):base(text, token, line, offset)
		{
		}
	}
}
