/*
 * Wraps a text literal token with a flag for national (N'...') form. Equality needs both the token
 * text and the flag to match.
 */
using System;
namespace com.rational.rose.dm.core.feature.services.engineering.language.parser.ddl.oracle
{
	class LiteralText
	{
		internal virtual bool National
		{
			get
			{
				return national;
			}
			
		}
		private Token litText;
		private bool national;
		
		internal LiteralText(Token text, bool national)
		{
			litText = text;
			this.national = national;
		}
		
		virtual internal Token getLiteralText()
		{
			return litText;
		}
		
		virtual internal bool compareLiteralText(LiteralText filename)
		{
			return getLiteralText().image.Equals(filename.getLiteralText().image) && National == filename.National;
		}
		
		override public string ToString()
		{
			// With national set, an image x renders as N'x'; otherwise the image is returned
			// exactly as stored.
			if (National)
				return "N'" + getLiteralText().image + "'";
			else
				return getLiteralText().image;
		}
	}
}
