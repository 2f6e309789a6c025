namespace com.rational.rose.dm.core.collaboration.model.core.data.types.conversion
{
	using definition = com.rational.rose.dm.core.collaboration.model.core.data.types.definition;
	using IDataTypeResolver = com.rational.rose.dm.core.collaboration.model.core.data.types.resolution.IDataTypeResolver;

	/// <summary>
	/// Converts native data types of any resolver to the native types of its target resolver,
	/// through the generic type each stands for.
	/// </summary>
	public class NativeDataTypeConverter : INativeDataTypeConverter
	{
		private IDataTypeResolver targetDataTypeResolver;

		public NativeDataTypeConverter(IDataTypeResolver targetDataTypeResolver)
		{
			this.targetDataTypeResolver = targetDataTypeResolver;
		}

		public virtual definition.INativeDataType convert(definition.INativeDataType nativeDataType)
		{
			definition.IGenericDataType genericDataType = nativeDataType.resolve();
			if (genericDataType == null)
				throw new NativeDataTypeConversionException(nativeDataType.ToString());
			definition.INativeDataType converted = genericDataType.resolve(targetDataTypeResolver);
			if (converted == null)
				throw new NativeDataTypeConversionException(nativeDataType.ToString());
			return converted;
		}

		public virtual definition.INativeDataType[] convert(definition.INativeDataType[] nativeDataTypes)
		{
			definition.INativeDataType[] converted = new definition.INativeDataType[nativeDataTypes.Length];
			for (int i = 0; i < nativeDataTypes.Length; i++)
				converted[i] = convert(nativeDataTypes[i]);
			return converted;
		}
	}
}
