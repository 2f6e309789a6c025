/*
 * Builds one DDL script builder for a target database type. ANSI_SQL_92, IBM_DB2 5x to 7x,
 * IBM_DB2_OS390 5x and 6x, MICROSOFT_SQL_SERVER 6x, 7x and 2000x, ORACLE 7x to 9x, and
 * SYBASE_ADAPTIVE_SERVER_12x each get their own builder class. Any other code returns null, so
 * callers must check the result.
 */
using com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data;

namespace com.rational.rose.dm.core.feature.services.engineering.language.builders
{
	/// <summary>
	/// Picks the script builder for a target database type (DatabaseTypeEnumeration_Fields); an
	/// unknown type gives null.
	/// </summary>
	public class DdlScriptBuilderFactory
	{
		public static IDdlScriptBuilder createDdlScriptBuilder(int databaseType, IDdlScriptBuilderCallback callback)
		{
			// The cast runs before the switch. A callback that is not an
			// IForwardEngineeringCallback throws InvalidCastException even for an unknown type,
			// while a null callback casts to null and is passed on to the builder.
			IForwardEngineeringCallback forwardEngineeringCallback = (IForwardEngineeringCallback) callback;
			// Versions of one database share a case; for example, IBM_DB2_6x falls through to the
			// DB2 case and gets a Db2DdlScriptBuilder.
			switch (databaseType)
			{
				case DatabaseTypeEnumeration_Fields.ANSI_SQL_92:
					return new AnsiSqlDdlScriptBuilder(forwardEngineeringCallback);
				case DatabaseTypeEnumeration_Fields.IBM_DB2_5x:
				case DatabaseTypeEnumeration_Fields.IBM_DB2_6x:
				case DatabaseTypeEnumeration_Fields.IBM_DB2_7x:
					return new Db2DdlScriptBuilder(forwardEngineeringCallback);
				case DatabaseTypeEnumeration_Fields.IBM_DB2_OS390_5x:
				case DatabaseTypeEnumeration_Fields.IBM_DB2_OS390_6x:
					return new Db2Os390DdlScriptBuilder(forwardEngineeringCallback);
				case DatabaseTypeEnumeration_Fields.MICROSOFT_SQL_SERVER_6x:
				case DatabaseTypeEnumeration_Fields.MICROSOFT_SQL_SERVER_7x:
				case DatabaseTypeEnumeration_Fields.MICROSOFT_SQL_SERVER_2000x:
					return new SqlServerDdlScriptBuilder(forwardEngineeringCallback);
				case DatabaseTypeEnumeration_Fields.ORACLE_7x:
				case DatabaseTypeEnumeration_Fields.ORACLE_8x:
				case DatabaseTypeEnumeration_Fields.ORACLE_9x:
					return new OracleDdlScriptBuilder(forwardEngineeringCallback);
				case DatabaseTypeEnumeration_Fields.SYBASE_ADAPTIVE_SERVER_12x:
					return new SybaseDdlScriptBuilder(forwardEngineeringCallback);
				default:
					return null;
			}
		}
	}
}
