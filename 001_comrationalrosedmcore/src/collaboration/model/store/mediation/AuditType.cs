namespace com.rational.rose.dm.core.collaboration.model.store.mediation
{
	/// <summary>
	/// The codes of the audit option of a table (ITable_AuditEnumeration), as the mediators read them from the
	/// transitory model.
	/// </summary>
	public struct AuditType
	{
		public const sbyte ALL = 1;
		public const sbyte CHANGES = 2;
		public const sbyte NONE = 3;
	}
}
