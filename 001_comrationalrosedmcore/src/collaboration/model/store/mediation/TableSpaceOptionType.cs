namespace com.rational.rose.dm.core.collaboration.model.store.mediation
{
	/// <summary>
	/// The codes of a yes or no option of a tablespace (ITableSpace_DefineEnumeration and the like), as the mediators read them from the
	/// transitory model.
	/// </summary>
	public struct TableSpaceOptionType
	{
		public const sbyte YES = 1;
		public const sbyte NO = 2;
	}
}
