using ReferentialIntegrityRuleTypeEnumeration_Fields = com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.ReferentialIntegrityRuleTypeEnumeration_Fields;

namespace com.rational.rose.dm.core.feature.services.engineering.language.parser.ddl.oracle
{
	/// <summary>
	/// The referential integrity rules the parser gives relationships, in the model's values.
	/// </summary>
	internal struct AbstractRelationship_RefIntegrityTypes
	{
		internal const sbyte RI_DELETE_CASCADE = ReferentialIntegrityRuleTypeEnumeration_Fields.CASCADE;
		internal const sbyte RI_DELETE_NO_ACTION = ReferentialIntegrityRuleTypeEnumeration_Fields.NO_ACTION;
		internal const sbyte RI_UPDATE_NO_ACTION = ReferentialIntegrityRuleTypeEnumeration_Fields.NO_ACTION;
	}
}
