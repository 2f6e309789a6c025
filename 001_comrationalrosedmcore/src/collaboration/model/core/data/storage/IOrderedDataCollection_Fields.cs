/*
 * Data type codes 0 to 7 for the values a position can hold. DATA_TYPE_COUNT, 8, equals the number
 * of codes, so an array of that length has one slot for each code.
 */
namespace com.rational.rose.dm.core.collaboration.model.core.data.storage
{
	public struct IOrderedDataCollection_Fields
	{
		public const sbyte DATA_TYPE_COUNT = 8;
		public const sbyte STRING_DATA_TYPE = 0;
		public const sbyte BYTE_DATA_TYPE = 1;
		public const sbyte SHORT_DATA_TYPE = 2;
		public const sbyte INTEGER_DATA_TYPE = 3;
		public const sbyte LONG_DATA_TYPE = 4;
		public const sbyte BOOLEAN_DATA_TYPE = 5;
		public const sbyte FLOAT_DATA_TYPE = 6;
		public const sbyte DOUBLE_DATA_TYPE = 7;
	}
}
