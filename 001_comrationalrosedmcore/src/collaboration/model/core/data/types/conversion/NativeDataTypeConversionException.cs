namespace com.rational.rose.dm.core.collaboration.model.core.data.types.conversion
{
	/// <summary>
	/// A native type could not be converted: its own resolver does not know it, or the target
	/// resolver has no type for it.
	/// </summary>
	public class NativeDataTypeConversionException : System.ApplicationException
	{
		public NativeDataTypeConversionException(string message):base(message)
		{
		}
	}
}
