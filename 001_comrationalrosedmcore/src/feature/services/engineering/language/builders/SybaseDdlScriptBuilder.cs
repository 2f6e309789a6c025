using IColumn = com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.IColumn;

namespace com.rational.rose.dm.core.feature.services.engineering.language.builders
{
	/// <summary>
	/// Builds Sybase Adaptive Server DDL, the SQL Server dialect without table comments. What
	/// SybaseDatabaseDefinition does not offer (computed columns, delete and update rules besides
	/// RESTRICT, INSTEAD OF triggers, functions, filegroups) the SQL Server builder leaves out.
	/// </summary>
	public class SybaseDdlScriptBuilder : SqlServerDdlScriptBuilder
	{
		public SybaseDdlScriptBuilder(IForwardEngineeringCallback callback):base(callback)
		{
		}

		/// <summary>
		/// Sybase's identity column takes no start or increment.
		/// </summary>
		protected internal override System.String getIdentityString(IColumn column)
		{
			return " IDENTITY";
		}
	}
}
