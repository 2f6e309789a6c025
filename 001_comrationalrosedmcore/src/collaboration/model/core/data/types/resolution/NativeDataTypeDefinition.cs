namespace com.rational.rose.dm.core.collaboration.model.core.data.types.resolution
{
	/// <summary>
	/// One native type a resolver knows: its name, which of size, precision and scale it takes,
	/// and the kind of generic type it stands for. The order of the definitions in a resolver is
	/// its preference when a generic type is resolved.
	/// </summary>
	public class NativeDataTypeDefinition
	{
		// Parameters the type takes.
		public const sbyte NONE = 0;
		public const sbyte SIZE = 1;
		public const sbyte PRECISION = 2;
		public const sbyte PRECISION_SCALE = 3;
		
		// Kinds of generic type.
		public const sbyte INTEGER = 0;
		public const sbyte DECIMAL = 1;
		public const sbyte FLOAT = 2;
		public const sbyte CHAR = 3;
		public const sbyte VARCHAR = 4;
		public const sbyte LONG_TEXT = 5;
		public const sbyte DATE = 6;
		public const sbyte TIME = 7;
		public const sbyte DATE_TIME = 8;
		public const sbyte BOOLEAN = 9;
		public const sbyte BINARY = 10;
		public const sbyte VARBINARY = 11;
		public const sbyte LONG_BINARY = 12;
		public const sbyte CURRENCY = 13;
		public const sbyte UNIQUE_IDENTIFIER = 14;
		
		internal string name;
		internal sbyte parameterKind;
		internal sbyte genericKind;
		internal int bits;
		internal int maxSize;
		internal bool unicode;
		
		/// <param name="bits">size in bits of an integer or floating point type</param>
		/// <param name="maxSize">largest size (characters, bytes or digits); 0 when unbounded</param>
		public NativeDataTypeDefinition(string name, sbyte parameterKind, sbyte genericKind, int bits, int maxSize, bool unicode)
		{
			this.name = name;
			this.parameterKind = parameterKind;
			this.genericKind = genericKind;
			this.bits = bits;
			this.maxSize = maxSize;
			this.unicode = unicode;
		}
		
		public virtual string Name
		{
			get { return name; }
		}
		
		internal virtual bool fits(int size)
		{
			return maxSize == 0 || size <= maxSize;
		}
	}
}
