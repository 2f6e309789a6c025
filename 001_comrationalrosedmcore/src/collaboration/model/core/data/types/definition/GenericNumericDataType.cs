namespace com.rational.rose.dm.core.collaboration.model.core.data.types.definition
{
	/// <summary>
	/// A number, defined either by its size in bits (integral or floating point) or by its
	/// precision and scale in decimal digits.
	/// </summary>
	public class GenericNumericDataType : IGenericNumericDataType
	{
		private bool definedByBits;
		private bool floatingPoint;
		private bool signed;
		private int bits;
		private int precision;
		private int scale;

		internal GenericNumericDataType(bool definedByBits, bool floatingPoint, bool signed, int bits, int precision, int scale)
		{
			this.definedByBits = definedByBits;
			this.floatingPoint = floatingPoint;
			this.signed = signed;
			this.bits = bits;
			this.precision = precision;
			this.scale = scale;
		}

		public virtual bool DefinedByBits { get { return definedByBits; } }
		public virtual bool DefinedByDigits { get { return !definedByBits; } }
		public virtual bool FloatingPoint { get { return floatingPoint; } }
		public virtual bool Integral { get { return !floatingPoint && (definedByBits || scale == 0); } }
		public virtual bool Signed { get { return signed; } }
		public virtual int PrecisionRepresentationSize { get { return precision; } }
		public virtual int BitRepresentationSize { get { return bits; } }
		public virtual string RepresentationSizeUnits { get { return definedByBits ? "bits" : "digits"; } }
		public virtual int ScaleRepresentationSize { get { return scale; } }

		public virtual string getName()
		{
			if (definedByBits)
				return (floatingPoint ? "float" : "integer") + "(" + bits + " bits)";
			return "decimal(" + precision + "," + scale + ")";
		}

		public virtual INativeDataType resolve(resolution.IDataTypeResolver dataTypeResolver)
		{
			return dataTypeResolver.resolve(this);
		}
	}
}
