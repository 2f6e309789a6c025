using ReferentialIntegrityRuleTypeEnumeration_Fields = com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.ReferentialIntegrityRuleTypeEnumeration_Fields;

namespace com.rational.rose.dm.core.feature.services.engineering.database
{
	/// <summary>
	/// The model referential integrity rules DB2390V6Graph gives a relationship; NONE is no
	/// action, SET_NULLABLE_COLUMNS sets the nullable foreign key columns to null, and
	/// NOT_APPLICABLE marks a rule not read yet.
	/// </summary>
	public sealed class ReferentialIntegrityRuleTypeEnum
	{
		public const sbyte NOT_APPLICABLE = -1;
		public const sbyte NONE = ReferentialIntegrityRuleTypeEnumeration_Fields.NO_ACTION;
		public const sbyte CASCADE = ReferentialIntegrityRuleTypeEnumeration_Fields.CASCADE;
		public const sbyte RESTRICTED = ReferentialIntegrityRuleTypeEnumeration_Fields.RESTRICT;
		public const sbyte SET_DEFAULT = ReferentialIntegrityRuleTypeEnumeration_Fields.SET_DEFAULT;
		public const sbyte SET_NULLABLE_COLUMNS = ReferentialIntegrityRuleTypeEnumeration_Fields.SET_NULL;

		private ReferentialIntegrityRuleTypeEnum()
		{
		}
	}
}
