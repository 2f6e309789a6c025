namespace com.rational.rose.dm.core.collaboration.model.store.mediation
{
	/// <summary>
	/// The codes of who manages a tablespace (ITableSpace_ManagedByEnumeration), as the mediators read them from the
	/// transitory model.
	/// </summary>
	public struct ManagedByType
	{
		public const sbyte DATABASE = 0;
		public const sbyte SYSTEM = 1;
	}
}
