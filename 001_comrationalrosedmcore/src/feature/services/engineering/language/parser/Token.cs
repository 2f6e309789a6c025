namespace com.rational.rose.dm.core.feature.services.engineering.language.parser
{
	/// <summary>
	/// A token of the DDL parsers: its text and where it starts (zero-based line, column).
	/// </summary>
	public class Token
	{
		public int beginLine;
		public int beginColumn;
		public string image;

		public Token()
		{
		}

		public Token(string image)
		{
			this.image = image;
		}
	}
}
