namespace com.rational.rose.dm.core.collaboration.model.core.data.types.definition
{
	/// <summary>
	/// An amount of money, with a size (digits) and scale when they are defined.
	/// </summary>
	public class GenericCurrencyDataType : IGenericCurrencyDataType
	{
		private int size;
		private int scale;

		internal GenericCurrencyDataType(int size, int scale)
		{
			this.size = size;
			this.scale = scale;
		}

		public virtual bool RepresentationSizeDefined { get { return size > 0; } }
		public virtual bool RepresentationScaleDefined { get { return scale > 0; } }
		public virtual int RepresentationSize { get { return size; } }
		public virtual int RepresentationScale { get { return scale; } }

		public virtual string getName()
		{
			return "currency";
		}

		public virtual INativeDataType resolve(resolution.IDataTypeResolver dataTypeResolver)
		{
			return dataTypeResolver.resolve(this);
		}
	}
}
