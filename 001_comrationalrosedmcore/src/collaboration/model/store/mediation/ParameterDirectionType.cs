namespace com.rational.rose.dm.core.collaboration.model.store.mediation
{
	/// <summary>
	/// The codes of the direction of a stored procedure parameter (ParameterDirectionEnumeration_Fields), as the mediators read them from the
	/// transitory model.
	/// </summary>
	public struct ParameterDirectionType
	{
		public const sbyte IN = 0;
		public const sbyte OUT = 1;
		public const sbyte INOUT = 2;
	}
}
