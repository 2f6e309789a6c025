namespace com.rational.rose.dm.core.collaboration.model.store.mediation
{
	/// <summary>
	/// The codes of the check option of a view (CheckOptionTypeEnumeration_Fields), as the
	/// mediators read them from the transitory model.
	/// </summary>
	public struct CheckOption
	{
		public const sbyte NO = 0;
		public const sbyte LOCAL = 1;
		public const sbyte CASCADED = 2;
	}
}
