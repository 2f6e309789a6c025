namespace com.rational.rose.dm.core.collaboration.model.store.mediation
{
	/// <summary>
	/// The codes of the return type of a function (IReturnTypeEnumeration_Fields), as the mediators read them from the
	/// transitory model.
	/// </summary>
	public struct ReturnType
	{
		public const sbyte SCALAR = 0;
	}
}
