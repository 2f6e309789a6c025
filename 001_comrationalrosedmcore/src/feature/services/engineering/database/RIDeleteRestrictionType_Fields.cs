using ReferentialIntegrityRuleTypeEnumeration_Fields = com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.ReferentialIntegrityRuleTypeEnumeration_Fields;

namespace com.rational.rose.dm.core.feature.services.engineering.database
{
	/// <summary>
	/// The model referential integrity rules Sybase12Graph gives a relationship's delete rule;
	/// NONE is no action.
	/// </summary>
	public struct RIDeleteRestrictionType_Fields
	{
		public const sbyte CASCADE = ReferentialIntegrityRuleTypeEnumeration_Fields.CASCADE;
		public const sbyte RESTRICT = ReferentialIntegrityRuleTypeEnumeration_Fields.RESTRICT;
		public const sbyte NONE = ReferentialIntegrityRuleTypeEnumeration_Fields.NO_ACTION;
		public const sbyte SET_NULL = ReferentialIntegrityRuleTypeEnumeration_Fields.SET_NULL;
		public const sbyte SET_DEFAULT = ReferentialIntegrityRuleTypeEnumeration_Fields.SET_DEFAULT;
	}
}
