namespace com.rational.rose.dm.core.collaboration.model.core.data.types.conversion
{
	using IDataTypeResolver = com.rational.rose.dm.core.collaboration.model.core.data.types.resolution.IDataTypeResolver;

	/// <summary>
	/// Creates the converter to the native types of a target resolver.
	/// </summary>
	public class NativeDataTypeConverterFactory
	{
		public NativeDataTypeConverterFactory()
		{
		}

		public static INativeDataTypeConverter createNativeDataTypeConverter(IDataTypeResolver targetDataTypeResolver)
		{
			return new NativeDataTypeConverter(targetDataTypeResolver);
		}
	}
}
