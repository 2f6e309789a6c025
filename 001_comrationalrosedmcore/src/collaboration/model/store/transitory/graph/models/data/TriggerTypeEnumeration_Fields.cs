/*
 * Trigger timing kinds as sbyte codes 0 to 2; ENUMERATION_LENGTH (3) bounds them, and zero reads
 * as AFTER.
 */
namespace com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data
{
	public struct TriggerTypeEnumeration_Fields
	{
		public const sbyte AFTER = 0;
		public const sbyte BEFORE = 1;
		public const sbyte INSTEAD_OF = 2;
		public const sbyte ENUMERATION_LENGTH = 3;
	}
}
