namespace com.rational.rose.dm.core.collaboration.model.store.mediation
{
	/// <summary>
	/// The codes of when a trigger fires (TriggerTypeEnumeration_Fields), as the mediators read them from the
	/// transitory model.
	/// </summary>
	public struct TriggerType
	{
		public const sbyte AFTER = 0;
		public const sbyte BEFORE = 1;
		public const sbyte INSTEAD_OF = 2;
	}
}
