
/*
 * Join kinds as sbyte codes 0 to 2; ENUMERATION_LENGTH (3) bounds them, and zero reads as INNER.
 */
namespace com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data
{
	public struct JoinTypeEnumeration_Fields
	{
		public const sbyte INNER = 0;
		public const sbyte LEFT_OUTER = 1;
		public const sbyte RIGHT_OUTER = 2;
		public const sbyte ENUMERATION_LENGTH = 3;
	}
}
