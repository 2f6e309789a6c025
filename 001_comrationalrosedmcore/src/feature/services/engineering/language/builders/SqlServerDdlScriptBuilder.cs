namespace com.rational.rose.dm.core.feature.services.engineering.language.builders
{
	/// <summary>
	/// Builds SQL Server DDL; the director has it write table comments into the CREATE TABLE
	/// statement instead of COMMENT ON statements.
	/// </summary>
	public class SqlServerDdlScriptBuilder : DdlScriptBuilder
	{
		public SqlServerDdlScriptBuilder(IForwardEngineeringCallback callback):base(callback)
		{
		}
	}
}
