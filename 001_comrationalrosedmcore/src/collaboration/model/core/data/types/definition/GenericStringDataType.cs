/*
 * Describes a character string type by three facts fixed at construction: unicode or single byte,
 * a size in characters where 0 means unspecified, and fixed or varying size. It gets its native
 * form by passing itself to the resolver's string overload.
 */
namespace com.rational.rose.dm.core.collaboration.model.core.data.types.definition
{
	/// <summary>
	/// Character data of fixed (constant) or varying size, in single byte or unicode
	/// characters; a size of 0 means unspecified.
	/// </summary>
	public class GenericStringDataType : GenericDataType, IGenericStringDataType
	{
		private bool unicode;
		private int representationSize;
		private bool representationSizeConstant;
		
		/// <summary>
		/// The base name is built from the three facts: (true, 20, false) gives "Variable Unicode
		/// String(20)", and a size of 0 adds no parentheses.
		/// </summary>
		internal GenericStringDataType(bool unicode, int representationSize, bool representationSizeConstant):base((representationSizeConstant ? "Fixed " : "Variable ") + (unicode ? "Unicode String" : "String") + (representationSize > 0 ? "(" + representationSize + ")" : ""))
		{
			this.unicode = unicode;
			this.representationSize = representationSize;
			this.representationSizeConstant = representationSizeConstant;
		}
		
		public virtual bool Unicode
		{
			get { return unicode; }
		}
		public virtual int RepresentationSize
		{
			get { return representationSize; }
		}
		public virtual bool RepresentationSizeSpecified
		{
			get { return representationSize > 0; }
		}
		public virtual bool RepresentationSizeConstant
		{
			get { return representationSizeConstant; }
		}
		public virtual string RepresentationSizeUnits
		{
			get { return "characters"; }
		}
		
		public override INativeDataType resolve(resolution.IDataTypeResolver dataTypeResolver)
		{
			return dataTypeResolver.resolve(this);
		}
	}
}
