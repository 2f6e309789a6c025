namespace com.rational.rose.dm.core.collaboration.model.core.data.types.definition
{
	/// <summary>
	/// A character string, of constant or varying size, in single byte or unicode characters; the
	/// size may be left unspecified.
	/// </summary>
	public class GenericStringDataType : IGenericStringDataType
	{
		private bool unicode;
		private int size;
		private bool sizeSpecified;
		private bool sizeConstant;

		internal GenericStringDataType(bool unicode, bool sizeConstant, bool sizeSpecified, int size)
		{
			this.unicode = unicode;
			this.sizeConstant = sizeConstant;
			this.sizeSpecified = sizeSpecified;
			this.size = size;
		}

		public virtual bool Unicode { get { return unicode; } }
		public virtual int RepresentationSize { get { return size; } }
		public virtual bool RepresentationSizeSpecified { get { return sizeSpecified; } }
		public virtual bool RepresentationSizeConstant { get { return sizeConstant; } }
		public virtual string RepresentationSizeUnits { get { return "characters"; } }

		public virtual string getName()
		{
			return (sizeConstant ? "fixed" : "variable") + (unicode ? " unicode" : "") + " string" + (sizeSpecified ? "(" + size + ")" : "");
		}

		public virtual INativeDataType resolve(resolution.IDataTypeResolver dataTypeResolver)
		{
			return dataTypeResolver.resolve(this);
		}
	}
}
