/*
 * The two parameter style keywords, each a single upper-case word.
 */
namespace com.rational.rose.dm.core.collaboration.model.store.persistent.interfaces.data
{
	public struct ParameterStyleType_Fields
	{
		public static readonly string Db2Sql = "DB2SQL";
		public static readonly string Db2General = "DB2GENERAL";
	}
}
