namespace com.rational.rose.dm.core.collaboration.model.core.data.types.conversion
{
	/// <summary>
	/// Creates converters into the native types of a target resolver.
	/// </summary>
	public class NativeDataTypeConverterFactory
	{
		public static INativeDataTypeConverter createNativeDataTypeConverter(resolution.IDataTypeResolver targetDataTypeResolver)
		{
			return new NativeDataTypeConverter(targetDataTypeResolver);
		}
	}
}
