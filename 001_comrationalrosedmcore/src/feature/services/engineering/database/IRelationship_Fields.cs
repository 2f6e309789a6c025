/*
 * Renames the model's referential integrity rule values under update and delete prefixes, so each
 * IR_UPDATE constant equals its IR_DELETE twin. A rule read for either event can be stored
 * straight into the model.
 */
using ReferentialIntegrityRuleTypeEnumeration_Fields = com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.ReferentialIntegrityRuleTypeEnumeration_Fields;

namespace com.rational.rose.dm.core.feature.services.engineering.database
{
	/// <summary>
	/// The model referential integrity rules SS70Graph gives a relationship's update and delete
	/// rules; NONE is no action.
	/// </summary>
	public struct IRelationship_Fields
	{
		/// <summary>
		/// These are const aliases, so callers compile the model's values into their own code; if
		/// ReferentialIntegrityRuleTypeEnumeration_Fields changes, those callers must be rebuilt to
		/// match.
		/// </summary>
		public const sbyte IR_UPDATE_CASCADE = ReferentialIntegrityRuleTypeEnumeration_Fields.CASCADE;
		public const sbyte IR_UPDATE_RESTRICT = ReferentialIntegrityRuleTypeEnumeration_Fields.RESTRICT;
		public const sbyte IR_UPDATE_SET_NULL = ReferentialIntegrityRuleTypeEnumeration_Fields.SET_NULL;
		public const sbyte IR_UPDATE_SET_DEFAULT = ReferentialIntegrityRuleTypeEnumeration_Fields.SET_DEFAULT;
		/// <summary>
		/// NONE is the model's NO_ACTION; there is no separate code here for a relationship without
		/// a rule.
		/// </summary>
		public const sbyte IR_UPDATE_NONE = ReferentialIntegrityRuleTypeEnumeration_Fields.NO_ACTION;
		public const sbyte IR_DELETE_CASCADE = ReferentialIntegrityRuleTypeEnumeration_Fields.CASCADE;
		public const sbyte IR_DELETE_RESTRICT = ReferentialIntegrityRuleTypeEnumeration_Fields.RESTRICT;
		public const sbyte IR_DELETE_SET_NULL = ReferentialIntegrityRuleTypeEnumeration_Fields.SET_NULL;
		public const sbyte IR_DELETE_SET_DEFAULT = ReferentialIntegrityRuleTypeEnumeration_Fields.SET_DEFAULT;
		public const sbyte IR_DELETE_NONE = ReferentialIntegrityRuleTypeEnumeration_Fields.NO_ACTION;
	}
}
