/*
 * Reports lexer and parser error counts, both of which are always zero.
 */
namespace com.rational.rose.dm.core.feature.services.engineering.language.parser.ddl.oracle
{
	class Oracl8SqlParser
	{
		public int NumOfLexerErrors
		{
			get
			{
				return 0;
			}
			
		}
		public int NumOfParserErrors
		{
			get
			{
				return 0;
			}
			
		}
	}
}
