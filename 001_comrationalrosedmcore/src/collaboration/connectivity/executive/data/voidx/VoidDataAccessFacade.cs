/*
 * Provides the facade used for the NONE type code and, through the factory's default branch, for
 * any unrecognized code. Every operation returns at once, and openSchema and query return null, so
 * callers can run the usual connect, prepare, execute and disconnect sequence with no data source
 * behind it.
 */
using System;
namespace com.rational.rose.dm.core.collaboration.connectivity.executive.data.voidx
{
	using DataAccessFacade = com.rational.rose.dm.core.collaboration.connectivity.executive.data.DataAccessFacade;
	
	public class VoidDataAccessFacade : DataAccessFacade
	{
		/// <summary>
		/// Reports NONE, so Equals matches only the boxed NONE code.
		/// </summary>
		public override System.SByte DataAccessFacadeType
		{
			get
			{
				return (System.SByte) com.rational.rose.dm.core.collaboration.connectivity.executive.data.DataAccessFacadeType.NONE;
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
