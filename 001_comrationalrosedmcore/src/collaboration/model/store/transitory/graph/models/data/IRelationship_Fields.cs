namespace com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data
{
	/// <summary>
	/// Referential integrity codes of a relationship under the names its users give them: rule
	/// types as ReferentialIntegrityRuleTypeEnumeration_Fields, enforcement methods as
	/// ReferentialIntegrityEnforcementMethodEnumeration_Fields (the declarative one is the
	/// external method, enforced by the database).
	/// </summary>
	public struct IRelationship_Fields
	{
		public const sbyte RI_CASCADE = ReferentialIntegrityRuleTypeEnumeration_Fields.CASCADE;
		public const sbyte RI_NO_ACTION = ReferentialIntegrityRuleTypeEnumeration_Fields.NO_ACTION;
		public const sbyte RI_RESTRICTED = ReferentialIntegrityRuleTypeEnumeration_Fields.RESTRICT;
		public const sbyte RI_SET_DEFAULT = ReferentialIntegrityRuleTypeEnumeration_Fields.SET_DEFAULT;
		public const sbyte RI_SET_NULL = ReferentialIntegrityRuleTypeEnumeration_Fields.SET_NULL;

		public const sbyte RI_METHOD_EXTERNAL = ReferentialIntegrityEnforcementMethodEnumeration_Fields.THROUGH_DRI;
		public const sbyte RI_METHOD_TRIGGER = ReferentialIntegrityEnforcementMethodEnumeration_Fields.THROUGH_TRIGGER;

		public const sbyte IR_UPDATE_CASCADE = ReferentialIntegrityRuleTypeEnumeration_Fields.CASCADE;
		public const sbyte IR_UPDATE_RESTRICT = ReferentialIntegrityRuleTypeEnumeration_Fields.RESTRICT;
		public const sbyte IR_UPDATE_SET_NULL = ReferentialIntegrityRuleTypeEnumeration_Fields.SET_NULL;
		public const sbyte IR_UPDATE_SET_DEFAULT = ReferentialIntegrityRuleTypeEnumeration_Fields.SET_DEFAULT;
		public const sbyte IR_UPDATE_NONE = ReferentialIntegrityRuleTypeEnumeration_Fields.NO_ACTION;
		public const sbyte IR_DELETE_CASCADE = ReferentialIntegrityRuleTypeEnumeration_Fields.CASCADE;
		public const sbyte IR_DELETE_RESTRICT = ReferentialIntegrityRuleTypeEnumeration_Fields.RESTRICT;
		public const sbyte IR_DELETE_SET_NULL = ReferentialIntegrityRuleTypeEnumeration_Fields.SET_NULL;
		public const sbyte IR_DELETE_SET_DEFAULT = ReferentialIntegrityRuleTypeEnumeration_Fields.SET_DEFAULT;
		public const sbyte IR_DELETE_NONE = ReferentialIntegrityRuleTypeEnumeration_Fields.NO_ACTION;
	}
}
