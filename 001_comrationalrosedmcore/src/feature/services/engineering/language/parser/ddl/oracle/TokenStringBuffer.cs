/*
 * Collects text in a StringBuilder, plus an optional pending first token, and returns it trimmed
 * of blanks, tabs and line breaks. Reading the result empties the buffer. The number given at
 * construction picks the behaviour: only buffer 1 puts the first token's image in front, and drops
 * that token when a new StringBuilder is assigned.
 */
using System;

namespace com.rational.rose.dm.core.feature.services.engineering.language.parser.ddl.oracle
{
	internal class TokenStringBuffer
	{
		private int number;
		private Token firstToken;
		private System.Text.StringBuilder stringBuffer;
		internal virtual System.Text.StringBuilder StringBuffer
		{
			get
			{
				return stringBuffer;
			}
			
			set
			{
				if (number == 1)
					firstToken = null;
				stringBuffer = value;
			}
			
		}
		internal virtual Token FirstToken
		{
			get
			{
				return firstToken;
			}
			
			set
			{
				firstToken = value;
			}
			
		}
		internal virtual System.String StringBufferString
		{
			get
			{
				// For buffer 1, the pending token's image is inserted at the start of the text
				// before trimming. StringBuffer must be non-null here, or this throws.
				if (number == 1 && FirstToken != null)
					StringBuffer.Insert(0, FirstToken.image);
				FirstToken = null;
				int firstCharEnd, lastCharEnd;
				// Example: "  abc \n" gives firstCharEnd 2 and lastCharEnd 4, so abc is copied.
				// Text made only of blanks leaves firstCharEnd at Length and lastCharEnd at -1,
				// producing an empty string.
				for (firstCharEnd = 0; firstCharEnd < StringBuffer.Length; firstCharEnd++)
				{
					if (StringBuffer[firstCharEnd] != ' ' && StringBuffer[firstCharEnd] != '\t' && StringBuffer[firstCharEnd] != '\n' && StringBuffer[firstCharEnd] != '\r')
					{
						break;
					}
				}
				for (lastCharEnd = StringBuffer.Length - 1; lastCharEnd >= 0; lastCharEnd--)
				{
					if (StringBuffer[lastCharEnd] != ' ' && StringBuffer[lastCharEnd] != '\t' && StringBuffer[lastCharEnd] != '\n' && StringBuffer[lastCharEnd] != '\r')
					{
						break;
					}
				}
				System.Text.StringBuilder returnBuffer = new System.Text.StringBuilder();
				while (firstCharEnd <= lastCharEnd)
				{
					returnBuffer.Append(StringBuffer[firstCharEnd++]);
				}
				FirstToken = null;
				// Reading consumes the text: the builder is dropped, so a new one must be assigned
				// before the next read.
				StringBuffer = null;
				return returnBuffer.ToString();
			}
			
		}
		internal TokenStringBuffer(int number)
		{
			firstToken = null;
			this.stringBuffer = null;
			this.number = number;
		}
	}
}
