/*
 * Holds an optional size and scale for a money amount and lets the resolver pick the native type
 * through resolve. Both numbers are fixed at construction and can only be read afterwards.
 */
namespace com.rational.rose.dm.core.collaboration.model.core.data.types.definition
{
	/// <summary>
	/// An amount of money; size and scale of 0 mean the database's own money type.
	/// </summary>
	public class GenericCurrencyDataType : GenericDataType, IGenericCurrencyDataType
	{
		private int representationSize;
		private int representationScale;
		
		/// <summary>
		/// The name is always "Currency" whatever the size and scale, so currency types built with
		/// different numbers print the same name.
		/// </summary>
		internal GenericCurrencyDataType(int representationSize, int representationScale):base("Currency")
		{
			this.representationSize = representationSize;
			this.representationScale = representationScale;
		}
		
		/// <summary>
		/// Any size of 0 or below reads as undefined.
		/// </summary>
		public virtual bool RepresentationSizeDefined
		{
			get { return representationSize > 0; }
		}
		public virtual bool RepresentationScaleDefined
		{
			get { return representationSize > 0; }
		}
		public virtual int RepresentationSize
		{
			get { return representationSize; }
		}
		public virtual int RepresentationScale
		{
			get { return representationScale; }
		}
		
		public override INativeDataType resolve(resolution.IDataTypeResolver dataTypeResolver)
		{
			return dataTypeResolver.resolve(this);
		}
	}
}
