namespace com.rational.rose.dm.core.collaboration.model.store.mediation
{
	/// <summary>
	/// The codes of the lock size of a tablespace (ITableSpace_LockSizeEnumeration), as the mediators read them from the
	/// transitory model.
	/// </summary>
	public struct LockSizeType
	{
		public const sbyte ANY = 1;
		public const sbyte TABLESPACE = 2;
		public const sbyte TABLE = 3;
		public const sbyte PAGE = 4;
		public const sbyte ROW = 5;
		public const sbyte LOB = 6;
	}
}
