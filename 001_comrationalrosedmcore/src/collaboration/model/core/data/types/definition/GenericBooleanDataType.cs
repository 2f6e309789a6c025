namespace com.rational.rose.dm.core.collaboration.model.core.data.types.definition
{
	/// <summary>
	/// A true/false value.
	/// </summary>
	public class GenericBooleanDataType : IGenericBooleanDataType
	{
		internal GenericBooleanDataType()
		{
		}

		public virtual string getName()
		{
			return "boolean";
		}

		public virtual INativeDataType resolve(resolution.IDataTypeResolver dataTypeResolver)
		{
			return dataTypeResolver.resolve(this);
		}
	}
}
