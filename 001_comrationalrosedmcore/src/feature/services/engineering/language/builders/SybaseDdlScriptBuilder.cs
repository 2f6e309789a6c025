namespace com.rational.rose.dm.core.feature.services.engineering.language.builders
{
	/// <summary>
	/// Builds Sybase Adaptive Server DDL, the SQL Server dialect without table comments.
	/// </summary>
	public class SybaseDdlScriptBuilder : SqlServerDdlScriptBuilder
	{
		public SybaseDdlScriptBuilder(IForwardEngineeringCallback callback):base(callback)
		{
		}
	}
}
