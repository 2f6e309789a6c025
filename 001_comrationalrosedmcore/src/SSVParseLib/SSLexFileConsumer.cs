// Replacement for the SSVParseLib parser runtime (an outside library no package serves): a
// lexer input read from a file, one byte per character; the stream position follows the
// characters read.
using System.IO;
using System.Text;

namespace SSVParseLib
{
	public class SSLexFileConsumer : SSLexConsumer
	{
		public object m_fileStream;

		public SSLexFileConsumer(string q_fileName)
		{
			Stream stream = new FileStream(q_fileName, FileMode.Open, FileAccess.Read);
			byte[] bytes = new byte[stream.Length];
			stream.Read(bytes, 0, bytes.Length);
			m_text = Encoding.GetEncoding(28591).GetString(bytes);
			stream.Position = 0;
			m_fileStream = stream;
		}

		internal override void consume(int q_count)
		{
			base.consume(q_count);
			((Stream) m_fileStream).Position = m_index;
		}
	}
}
