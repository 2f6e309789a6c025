/*
 * Wraps a parsed name token together with its text. It offers an original-case image for the model
 * and an upper-cased key, which is used for case-insensitive comparison and for display. The
 * nested Quoted variant produces the same keys but prints itself inside double quotes.
 */
namespace com.rational.rose.dm.core.feature.services.engineering.language.parser.ddl.oracle
{
	using System;
	
	internal class Identifier
	{
		virtual internal int LineNumber
		{
			get
			{
				return getIdentifier().beginLine;
			}
			
		}
		virtual internal string IdentifierImage
		{
			get
			{
				return getIdentifierAsString();
			}
			
		}
		virtual internal string IdentifierKey
		{
			get
			{
				return getIdentifierAsString().ToUpper();
			}
			
		}
		virtual internal string IdentifierKeyForModel
		{
			get
			{
				return IdentifierImage;
			}
			
		}
		
		private Token id;
		private string sid;
		
		public Identifier(string id)
		{
			this.id = new Token(id);
			sid = id;
		}
		
		internal Identifier(Token id)
		{
			this.id = id;
			this.sid = id.image;
		}
		
		internal virtual Token getIdentifier()
		{
			return id;
		}
		
		public string getIdentifierAsString()
		{
			return sid;
		}
		
		public override string ToString()
		{
			return IdentifierKey;
		}
		
		/// <summary>
		/// obj is cast to Identifier, so it has to be one. Equality compares the upper-cased keys,
		/// so emp equals EMP.
		/// </summary>
		public  override bool Equals(System.Object obj)
		{
			return equals((Identifier) obj);
		}
		
		public virtual bool equals(Identifier id)
		{
			return IdentifierKey.Equals(id.IdentifierKey);
		}
		
		internal class Quoted:Identifier
		{
			internal override string IdentifierKey
			{
				get
				{
					return base.IdentifierImage.ToUpper();
				}
				
			}
			internal override string IdentifierKeyForModel
			{
				get
				{
					return base.IdentifierImage;
				}
				
			}
			internal Quoted(Token id):base(id)
			{
			}
			
			/// <summary>
			/// The key is upper-cased here as well, so a token emp prints as "EMP".
			/// </summary>
			public override string ToString()
			{
				return "\"" + IdentifierKey + "\"";
			}
		}
	}
}
