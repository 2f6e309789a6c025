namespace com.rational.rose.dm.core.collaboration.model.store.mediation
{
	/// <summary>
	/// The codes of the kind of a stored procedure (procTypeEnumeration_Fields), as the mediators read them from the
	/// transitory model.
	/// </summary>
	public struct ProcedureType
	{
		public const sbyte PROCEDURE = 0;
		public const sbyte FUNCTION = 1;
	}
}
