
/*
 * Referential-integrity rule kinds as sbyte codes 0 to 4; ENUMERATION_LENGTH (5) is their count,
 * and zero reads as CASCADE.
 */
namespace com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data
{
	public struct ReferentialIntegrityRuleTypeEnumeration_Fields
	{
		public const sbyte CASCADE = 0;
		public const sbyte NO_ACTION = 1;
		public const sbyte RESTRICT = 2;
		public const sbyte SET_DEFAULT = 3;
		public const sbyte SET_NULL = 4;
		public const sbyte ENUMERATION_LENGTH = 5;
	}
}
