namespace com.rational.rose.dm.core.collaboration.model.store.mediation
{
	/// <summary>
	/// The codes of how an identity column is generated (GeneratedTypeEnumeration_Fields), as the mediators read them from the
	/// transitory model.
	/// </summary>
	public struct GeneratedType
	{
		public const sbyte ALWAYS = 1;
		public const sbyte BY_DEFAULT = 2;
	}
}
