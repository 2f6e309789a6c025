namespace com.rational.rose.dm.core.collaboration.model.store.mediation
{
	/// <summary>
	/// The codes of a yes or no option of an index (YesNoEnumeration_Fields), as the mediators read them from the
	/// transitory model.
	/// </summary>
	public struct YesNoType
	{
		public const sbyte NO_KEYWORD = 0;
		public const sbyte YES = 1;
		public const sbyte NO = 2;
	}
}
