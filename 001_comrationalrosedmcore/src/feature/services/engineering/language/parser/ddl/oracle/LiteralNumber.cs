/*
 * Wraps a numeric literal token and reads its text as an int whenever the value is needed.
 * Negating it rewrites the token text itself.
 */
using System;
namespace com.rational.rose.dm.core.feature.services.engineering.language.parser.ddl.oracle
{
	class LiteralNumber
	{
		virtual internal int LiteralIntegerValue
		{
			get
			{
				return System.Int32.Parse(getLiteralNumber().image);
			}
			
		}
		private Token litNumber;
		
		internal LiteralNumber(Token number)
		{
			litNumber = number;
		}
		
		virtual internal Token getLiteralNumber()
		{
			return litNumber;
		}
		
		virtual internal bool equals(LiteralNumber litNumber)
		{
			// Compares parsed values, not text, so images "007" and "7" are equal; an image
			// Int32.Parse rejects throws instead of returning false.
			return System.Int32.Parse(getLiteralNumber().image) == System.Int32.Parse(litNumber.getLiteralNumber().image);
		}
		
		virtual internal void  setAsNegative()
		{
			// Mutates the token's image, so anything else holding this token also sees the leading
			// minus.
			getLiteralNumber().image = "-" + getLiteralNumber().image;
		}
		
		override public string ToString()
		{
			return "" + getLiteralNumber();
		}
	}
}
