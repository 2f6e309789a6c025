namespace com.rational.rose.dm.core.collaboration.model.store.mediation
{
	/// <summary>
	/// The codes of the delete and update rules of a relationship (ReferentialIntegrityRuleTypeEnumeration_Fields), as the mediators read them from the
	/// transitory model.
	/// </summary>
	public struct ReferentialIntegrityRuleType
	{
		public const sbyte CASCADES = 0;
		public const sbyte NO_ACTION = 1;
		public const sbyte RESTRICTED = 2;
		public const sbyte SET_DEFAULT = 3;
		public const sbyte SET_NULL = 4;
	}
}
