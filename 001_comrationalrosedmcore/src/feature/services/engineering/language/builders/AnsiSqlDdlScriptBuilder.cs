namespace com.rational.rose.dm.core.feature.services.engineering.language.builders
{
	/// <summary>
	/// Builds ANSI SQL-92 DDL, the general builder's statements as they stand.
	/// </summary>
	public class AnsiSqlDdlScriptBuilder : DdlScriptBuilder
	{
		public AnsiSqlDdlScriptBuilder(IForwardEngineeringCallback callback):base(callback)
		{
		}
	}
}
