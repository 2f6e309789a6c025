// Replacement for the SSVParseLib parser runtime (an outside library no package serves): an
// element of the parse stack, holding the lexeme of a shifted token.
namespace SSVParseLib
{
	public class SSYaccStackElement
	{
		protected SSLexLexeme m_lexeme;
		internal int m_state;

		public SSLexLexeme lexeme()
		{
			return m_lexeme;
		}

		public void setLexeme(SSLexLexeme q_lexeme)
		{
			m_lexeme = q_lexeme;
		}
	}
}
