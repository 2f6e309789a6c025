/*
 * Extends the SSLex lexer so that a scan error tags the lexeme with token -2 and stores the
 * consumer's current value in it.
 */
#region  Using Directives

using SSVParseLib;

#endregion

namespace com.rational.rose.dm.core.feature.services.engineering.language.parser.ddl
{
	public class DdlLexClass : SSLex
	{
		private DdlLexeme prev;

		public DdlLexClass(SSLexTable q_table, SSLexConsumer q_consumer) : base(q_table, q_consumer)
		{
			return;
		}

		public override bool error ( SSLexLexeme q_lexeme )
		{
			q_lexeme.setToken(-2);
			// Only the lexeme's first element is overwritten; any later elements are left
			// unchanged.
			q_lexeme.lexeme()[0] = m_consumer.m_current;
			return true;
		}
	}
}
