/*
 * Initial-value kinds as sbyte codes 0 to 9; ENUMERATION_LENGTH (10) is their count, so a valid
 * code c satisfies 0 <= c < 10.
 */
namespace com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data
{
	public struct InitValueTypeEnumeration_Fields
	{
		/// <summary>
		/// A zero-initialised sbyte reads as CURRENT_DATE_VALUE here, not as NO_DEFAULT_VALUE,
		/// which is 8.
		/// </summary>
		public const sbyte CURRENT_DATE_VALUE = 0;
		public const sbyte CURRENT_ID = 1;
		public const sbyte CURRENT_PATH_VALUE = 2;
		public const sbyte CURRENT_TIME_STAMP_VALUE = 3;
		public const sbyte CURRENT_TIME_VALUE = 4;
		public const sbyte CURRENT_USER_VALUE = 5;
		public const sbyte EXPRESSION_VALUE = 6;
		public const sbyte LITERAL_VALUE = 7;
		public const sbyte NO_DEFAULT_VALUE = 8;
		public const sbyte NULL_VALUE = 9;
		public const sbyte ENUMERATION_LENGTH = 10;
	}
}
