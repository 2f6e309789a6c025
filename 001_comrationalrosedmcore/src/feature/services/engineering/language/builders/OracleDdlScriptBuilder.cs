namespace com.rational.rose.dm.core.feature.services.engineering.language.builders
{
	/// <summary>
	/// Builds Oracle DDL; the general builder already words the statements for Oracle where it
	/// differs (clustered primary keys).
	/// </summary>
	public class OracleDdlScriptBuilder : DdlScriptBuilder
	{
		public OracleDdlScriptBuilder(IForwardEngineeringCallback callback):base(callback)
		{
		}
	}
}
