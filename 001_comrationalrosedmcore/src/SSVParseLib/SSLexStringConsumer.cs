// Replacement for the SSVParseLib parser runtime (an outside library no package serves): a
// lexer input read from a string.
namespace SSVParseLib
{
	public class SSLexStringConsumer : SSLexConsumer
	{
		public SSLexStringConsumer(string q_string)
		{
			m_text = q_string;
		}
	}
}
