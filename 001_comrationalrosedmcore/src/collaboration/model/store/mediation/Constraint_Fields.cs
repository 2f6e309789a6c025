namespace com.rational.rose.dm.core.collaboration.model.store.mediation
{
	/// <summary>
	/// The codes of the kind of default value of a column, domain or parameter (DefaultValueTypeEnumeration_Fields), as the mediators read them from the
	/// transitory model.
	/// </summary>
	public struct Constraint_Fields
	{
		public const sbyte Date = 0;
		public const sbyte Id = 1;
		public const sbyte timestamp = 3;
		public const sbyte Time = 4;
		public const sbyte User2 = 5;
		public const sbyte User = 6;
		public const sbyte EUIUinitialized = 7;
		public const sbyte Null = 9;
	}
}
