// Replacement for the SSVParseLib parser runtime (an outside library no package serves): the
// character source the lexer reads, keeping the read position, line and column.
namespace SSVParseLib
{
	public abstract class SSLexConsumer
	{
		/// <summary>	The character last read. </summary>
		public char m_current;

		/// <summary>	Number of characters read so far. </summary>
		public int m_index;

		internal string m_text;
		internal int m_line;
		internal int m_offset;

		internal bool atEnd()
		{
			return m_index >= m_text.Length;
		}

		/// <summary>	Reads the given number of characters. </summary>
		internal virtual void consume(int q_count)
		{
			for (int i = 0; i < q_count; i++)
			{
				m_current = m_text[m_index++];
				if (m_current == '\n')
				{
					m_line++;
					m_offset = 0;
				}
				else
					m_offset++;
			}
		}
	}
}
