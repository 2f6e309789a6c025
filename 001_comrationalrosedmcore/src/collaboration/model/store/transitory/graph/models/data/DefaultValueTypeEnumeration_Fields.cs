/*
 * Sbyte codes for how a default value is supplied: one of several current system values, an
 * expression, a literal, none, or null.
 */
namespace com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data
{
	
	public struct DefaultValueTypeEnumeration_Fields
	{
		public const sbyte CURRENT_DATE_VALUE = 0;
		public const sbyte CURRENT_ID = 1;
		public const sbyte CURRENT_PATH_VALUE = 2;
		public const sbyte CURRENT_TIME_STAMP_VALUE = 3;
		public const sbyte CURRENT_TIME_VALUE = 4;
		public const sbyte CURRENT_USER_VALUE = 5;
		public const sbyte EXPRESSION_VALUE = 6;
		public const sbyte LITERAL_VALUE = 7;
		/// <summary>
		/// NO_DEFAULT_VALUE is 8 rather than 0, so a field left at zero reads as
		/// CURRENT_DATE_VALUE.
		/// </summary>
		public const sbyte NO_DEFAULT_VALUE = 8;
		public const sbyte NULL_VALUE = 9;
		
		/// <summary>
		/// Count of the codes above, so valid values run from 0 to 9.
		/// </summary>
		public const sbyte ENUMERATION_LENGTH = 10;
	}
}
