/*
 * Describes a number in one of two modes, by bit size or by decimal digits, chosen by
 * definedByBits. The other mode's fields are expected to be 0, as GenericDataTypeFactory passes
 * them. All fields are set only in the constructor and are read-only afterwards. The name is built
 * from the active mode's numbers, and resolve passes the type to the resolver's numeric overload.
 */
namespace com.rational.rose.dm.core.collaboration.model.core.data.types.definition
{
	/// <summary>
	/// A number, defined either by its size in bits (integers and floating point numbers) or by
	/// its digits (precision and scale).
	/// </summary>
	public class GenericNumericDataType : GenericDataType, IGenericNumericDataType
	{
		private bool definedByBits;
		private bool floatingPoint;
		private bool signed;
		private int bitRepresentationSize;
		private int precisionRepresentationSize;
		private int scaleRepresentationSize;
		
		/// <summary>
		/// A bit-defined 32-bit integer is named "Integer(32 bits)" and a floating one "Float(32
		/// bits)". Digit-defined (10, 2) is named "Decimal(10,2)".
		/// </summary>
		internal GenericNumericDataType(bool definedByBits, bool floatingPoint, bool signed, int bitRepresentationSize, int precisionRepresentationSize, int scaleRepresentationSize):base(definedByBits ? (floatingPoint ? "Float(" + bitRepresentationSize + " bits)" : "Integer(" + bitRepresentationSize + " bits)") : "Decimal(" + precisionRepresentationSize + "," + scaleRepresentationSize + ")")
		{
			this.definedByBits = definedByBits;
			this.floatingPoint = floatingPoint;
			this.signed = signed;
			this.bitRepresentationSize = bitRepresentationSize;
			this.precisionRepresentationSize = precisionRepresentationSize;
			this.scaleRepresentationSize = scaleRepresentationSize;
		}
		
		public virtual bool DefinedByBits
		{
			get { return definedByBits; }
		}
		/// <summary>
		/// It is always the opposite of DefinedByBits, so exactly one of the two is true.
		/// </summary>
		public virtual bool DefinedByDigits
		{
			get { return !definedByBits; }
		}
		public virtual bool FloatingPoint
		{
			get { return floatingPoint; }
		}
		/// <summary> True for whole numbers: bit-defined integers and decimals of scale 0.</summary>
		public virtual bool Integral
		{
			// Both conditions must hold. Decimal(10,0) and any bit-defined integer built with
			// scale 0 give true, while Decimal(10,2) and every floating-point type give false.
			get { return !floatingPoint && scaleRepresentationSize == 0; }
		}
		public virtual bool Signed
		{
			get { return signed; }
		}
		public virtual int PrecisionRepresentationSize
		{
			get { return precisionRepresentationSize; }
		}
		public virtual int BitRepresentationSize
		{
			get { return bitRepresentationSize; }
		}
		public virtual string RepresentationSizeUnits
		{
			// The unit goes with whichever size field is active: bits for BitRepresentationSize,
			// digits for PrecisionRepresentationSize.
			get { return definedByBits ? "bits" : "digits"; }
		}
		public virtual int ScaleRepresentationSize
		{
			get { return scaleRepresentationSize; }
		}
		
		public override INativeDataType resolve(resolution.IDataTypeResolver dataTypeResolver)
		{
			return dataTypeResolver.resolve(this);
		}
	}
}
