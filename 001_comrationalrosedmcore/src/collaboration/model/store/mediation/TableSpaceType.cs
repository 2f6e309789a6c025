namespace com.rational.rose.dm.core.collaboration.model.store.mediation
{
	/// <summary>
	/// The codes of the type of a tablespace (ITableSpace_TableSpaceTypeEnumeration), as the mediators read them from the
	/// transitory model.
	/// </summary>
	public struct TableSpaceType
	{
		public const sbyte REGULAR = 1;
		public const sbyte SYSTEM_TEMPORARY = 2;
		public const sbyte USER_TEMPORARY = 3;
		public const sbyte PERMANENT = 4;
		public const sbyte TEMPORARY = 5;
		public const sbyte LONG = 6;
		public const sbyte LARGE = 8;
		public const sbyte LOB = 9;
	}
}
