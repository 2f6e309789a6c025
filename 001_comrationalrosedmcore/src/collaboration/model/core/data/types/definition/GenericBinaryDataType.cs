namespace com.rational.rose.dm.core.collaboration.model.core.data.types.definition
{
	/// <summary>
	/// A string of bytes, of constant or varying size; the size may be left undefined.
	/// </summary>
	public class GenericBinaryDataType : IGenericBinaryDataType
	{
		private bool sizeVarying;
		private int size;

		internal GenericBinaryDataType(bool sizeVarying, int size)
		{
			this.sizeVarying = sizeVarying;
			this.size = size;
		}

		public virtual bool SizeVarying { get { return sizeVarying; } }
		public virtual int RepresentationSize { get { return size; } }
		public virtual bool RepresentationSizeDefined { get { return size > 0; } }

		public virtual string getName()
		{
			return (sizeVarying ? "variable" : "fixed") + " binary" + (size > 0 ? "(" + size + ")" : "");
		}

		public virtual INativeDataType resolve(resolution.IDataTypeResolver dataTypeResolver)
		{
			return dataTypeResolver.resolve(this);
		}
	}
}
