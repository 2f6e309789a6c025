namespace com.rational.rose.dm.core.collaboration.model.store.mediation
{
	/// <summary>
	/// The codes of the unit of an index piece size (PieceSizeTypeEnumeration_Fields), as the mediators read them from the
	/// transitory model.
	/// </summary>
	public struct PieceSizeType
	{
		public const sbyte K = 0;
		public const sbyte M = 1;
		public const sbyte G = 2;
	}
}
