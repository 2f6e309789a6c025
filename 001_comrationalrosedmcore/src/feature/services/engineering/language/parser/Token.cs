namespace com.rational.rose.dm.core.feature.services.engineering.language.parser
{
	/// <summary>
	/// A token of the DDL parsers: its text and the line and column (from 1) where it starts.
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

		public override string ToString()
		{
			return image;
		}
	}
}
