/*
 * Supplies the facade for the JDBC type code, whose methods take no action. connect, prepare,
 * execute and disconnect return at once, while openSchema and query return null instead of a
 * result array, so callers must handle a null result while this facade is in use.
 */
using System;
namespace com.rational.rose.dm.core.collaboration.connectivity.executive.data.jdbc
{
	using DataAccessFacade = com.rational.rose.dm.core.collaboration.connectivity.executive.data.DataAccessFacade;
	
	public class JDBCDataAccessFacade : DataAccessFacade
	{
		/// <summary>
		/// Equals compares a facade's code with a boxed type code, so this facade equals the boxed
		/// JDBC code.
		/// </summary>
		public override System.SByte DataAccessFacadeType
		{
			get
			{
				return (System.SByte) com.rational.rose.dm.core.collaboration.connectivity.executive.data.DataAccessFacadeType.JDBC;
			}
			
		}
		public override void  connect(System.String dataConnectionString)
		{
		}
		public override void  prepare(System.String commandName, System.String commandText)
		{
		}
		public override void  prepare(System.String commandName, System.String commandText, int[] commandParameterTypes, int[] commandParameterUsageOrder)
		{
		}
		public override void  execute(System.String commandName)
		{
		}
		public override void  execute(System.String commandName, System.Object[] commandParameterValues, int[] commandParameterUsageOrder)
		{
		}
		public override Object[] openSchema(System.Object[] restrictionsArray, int[] SchemaType)
		{
			return null;
		}
		public override Object[] query(System.String commandName)
		{
			return null;
		}
		public override Object[] query(System.String commandName, System.Object[] commandParameterValues, int[] commandParameterUsageOrder)
		{
			return null;
		}
		public override void  disconnect()
		{
		}
	}
}
