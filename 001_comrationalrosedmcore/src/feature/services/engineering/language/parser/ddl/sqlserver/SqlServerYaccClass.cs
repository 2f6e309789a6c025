using SSVParseLib;

namespace com.rational.rose.dm.core.feature.services.engineering.language.parser.ddl.sqlserver
{
	/// <summary>
	/// Parser class of the SQL Server DDL grammar, whose lexer SqlServerLexClass is attached to.
	/// </summary>
	internal class SqlServerYaccClass : SSYacc
	{
		public SqlServerYaccClass(SSYaccTable q_table, SSLex q_lex):base(q_table, q_lex)
		{
		}
	}
}
