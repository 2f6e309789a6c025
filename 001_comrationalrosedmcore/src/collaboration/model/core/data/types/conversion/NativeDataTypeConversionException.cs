namespace com.rational.rose.dm.core.collaboration.model.core.data.types.conversion
{
	/// <summary>
	/// A native data type has no counterpart for the converter: its own resolver does not know
	/// it, or the target resolver has no type for it.
	/// </summary>
	public class NativeDataTypeConversionException : System.Exception
	{
		public NativeDataTypeConversionException(string message) : base(message)
		{
		}
	}
}
