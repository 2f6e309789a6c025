using System;
using com.rational.rose.dm.core.feature.invocation.construction;
namespace com.rational.rose.dm.core.feature.services.engineering
{
	/// <summary> The data source class.
	/// 
	/// </summary>
	public class DataSource:IDataSource
	{
		public virtual System.String Name
		{
			get
			{
				return DataSourceName;
			}
		}
		/// <summary>
		/// This value is stored only; it is not set by the registry scan shown here.
		/// </summary>
		protected internal virtual bool IsDB2Driver
		{
			get
			{
				return isDB2Driver;
			}
			set
			{
				isDB2Driver = value;
			}
		}
		/// <summary>
		/// The name is fixed at construction and is the only value returned by Name.
		/// </summary>
		private System.String DataSourceName = null;
		private System.String odbcDriverName = null;
        private bool isDB2Driver = false;
		/// <summary> The data source constructor.
		/// 
		/// </summary>
		protected internal DataSource(System.String name)
		{
			DataSourceName = name;
		}
		
		/// <summary> Get the ODBC driver name.
		/// 
		/// </summary>
		/// <seetype cref="IDataSource.getODBCDriverName">
		/// </seetype>
		public virtual System.String getODBCDriverName()
		{
			return odbcDriverName;
		}
		
		/// <summary> Set the ODBC driver name.
		/// 
		/// </summary>
		protected internal virtual void  setODBCDriverName(System.String name)
		{
			odbcDriverName = name;
		}
	}
}
