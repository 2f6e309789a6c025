/*
 * Defines the abstract contract for a data back end: connect with a connection string, register
 * named commands with prepare, run them with execute or query, read schema data with openSchema,
 * and disconnect. Each subclass identifies itself with a signed-byte type code. The constants give
 * the separators used when several SQL statements and their parameter usage lists are bundled into
 * one call.
 */
using System;
namespace com.rational.rose.dm.core.collaboration.connectivity.executive.data
{
	
	public abstract class DataAccessFacade
	{
		public abstract System.SByte DataAccessFacadeType{get;}
		/// <summary>
		/// The ADO facade splits bundled command text on this string, storing one command per
		/// statement.
		/// </summary>
		protected internal const System.String SQL_BUNDLE_SEPARATOR = ";";
		/// <summary>
		/// Value that marks where one statement's parameter index list ends and the next begins
		/// inside a combined usage-order array.
		/// </summary>
		protected internal const int SQL_BUNDLE_USAGE_LIST_SEPARATOR = - 1;
		protected internal const int DBMS_SQL_SERVER_65 = 0;
		protected internal const int DBMS_SQL_SERVER_70 = 1;
		protected internal const int DBMS_ORACLE_70 = 2;
		protected internal const int DBMS_ORACLE_80 = 3;
		protected internal const int DBMS_DB2_5X = 4;
		
		public abstract void  connect(System.String dataConnectionString);
		public abstract void  prepare(System.String commandName, System.String commandText);
		public abstract void  prepare(System.String commandName, System.String commandText, int[] commandParameterTypes, int[] commandParameterUsageOrder);
		public abstract void  execute(System.String commandName);
		public abstract void  execute(System.String commandName, System.Object[] commandParameterValues, int[] commandParameterUsageOrder);
		public abstract Object[] openSchema(System.Object[] restrictionsArray, int[] SchemaType);
		public abstract Object[] query(System.String commandName);
		public abstract Object[] query(System.String commandName, System.Object[] commandParameterValues, int[] commandParameterUsageOrder);
		public abstract void  disconnect();
		/// <summary>
		/// Compares this facade's type code with the argument unboxed as an SByte, so callers pass
		/// a type code here, not another facade.
		/// </summary>
		public override bool Equals(System.Object object_Renamed)
		{
			return DataAccessFacadeType == (System.SByte) object_Renamed;
		}
	}
}
