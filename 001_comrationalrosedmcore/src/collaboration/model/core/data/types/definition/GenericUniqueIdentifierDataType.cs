namespace com.rational.rose.dm.core.collaboration.model.core.data.types.definition
{
	/// <summary>
	/// A globally unique identifier (128 bits).
	/// </summary>
	public class GenericUniqueIdentifierDataType : IGenericUniqueIdentifierDataType
	{
		internal GenericUniqueIdentifierDataType()
		{
		}

		public virtual int RepresentationSize { get { return 128; } }
		public virtual string RepresentationSizeUnits { get { return "bits"; } }

		public virtual string getName()
		{
			return "unique identifier";
		}

		public virtual INativeDataType resolve(resolution.IDataTypeResolver dataTypeResolver)
		{
			return dataTypeResolver.resolve(this);
		}
	}
}
