// Replacement for the SSVParseLib parser runtime (an outside library no package serves): the
// token the lexer hands the parser, with its text, token code and position.
namespace SSVParseLib
{
	public class SSLexLexeme
	{
		private char[] m_lexeme;
		private int m_token;
		private int m_line;
		private int m_offset;

		public SSLexLexeme(string q_text, int q_token, int q_line, int q_offset)
		{
			m_lexeme = q_text.ToCharArray();
			m_token = q_token;
			m_line = q_line;
			m_offset = q_offset;
		}

		/// <summary>	The matched text. </summary>
		public char[] lexeme()
		{
			return m_lexeme;
		}

		public int token()
		{
			return m_token;
		}

		public void setToken(int q_token)
		{
			m_token = q_token;
		}

		/// <summary>	Zero-based line of the first character. </summary>
		public int line()
		{
			return m_line;
		}

		/// <summary>	Zero-based column of the first character within its line. </summary>
		public int offset()
		{
			return m_offset;
		}
	}
}
