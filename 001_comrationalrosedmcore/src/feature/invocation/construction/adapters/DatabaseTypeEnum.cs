using IDatabaseDefinition_Fields = com.rational.rose.dm.core.collaboration.model.core.data.definition.IDatabaseDefinition_Fields;

namespace com.rational.rose.dm.core.feature.invocation.construction.adapters
{
	/// <summary>
	/// Database products by name, valued as a database's DatabaseType code for the same product.
	/// Products the model has no type code for (SQL Server 2005 and CE, the direct-connection DB2
	/// and Oracle variants) take codes past the model's last one, so no database matches them.
	/// </summary>
	public enum DatabaseTypeEnum
	{
		ANSI_2000_CORE_SQL_INFORMATION_SCHEMA = IDatabaseDefinition_Fields.ANSISQL92,
		IBM_DB2_UNIVERSA_DATABASE = IDatabaseDefinition_Fields.DB2_7_X,
		IBM_DB2_UNIVERSAL_DATABASE_ZOS = IDatabaseDefinition_Fields.DB2OS390_6_X,
		MS_SQL_7 = IDatabaseDefinition_Fields.MSSQLServer7_X,
		MS_SQL_2000 = IDatabaseDefinition_Fields.MSSQLServer2000_X,
		ORACLE_73 = IDatabaseDefinition_Fields.ORACLE7_X,
		ORACLE_8 = IDatabaseDefinition_Fields.ORACLE8_X,
		IBM_DB2_UNIVERSAL_DATABASE_DIRECT = IDatabaseDefinition_Fields.SYBASE_ADAPTIVE12_X + 1,
		MS_SQL_2005,
		MS_SQL_CE_2000,
		MS_SQL_CE_2005,
		ORACLE_DIRECT
	}
}
