namespace com.rational.rose.dm.core.collaboration.model.store.mediation
{
	/// <summary>
	/// The codes of how a relationship enforces referential integrity (ReferentialIntegrityEnforcementMethodEnumeration_Fields), as the mediators read them from the
	/// transitory model.
	/// </summary>
	public struct ReferentialIntegrityEnforcementMethod
	{
		public const sbyte DECLARATIVE = 0;
		public const sbyte TRIGGER = 1;
	}
}
