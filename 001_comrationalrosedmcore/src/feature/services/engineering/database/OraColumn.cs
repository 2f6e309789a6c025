using System;

namespace com.rational.rose.dm.core.feature.services.engineering.database
{
	
	/// <summary>
	/// <p>Oracle extensions to Column data.</p>
	/// </summary>
	public class OraColumn:BaseColumn
	{
		/// <summary>
		/// Write-only: it records the value and marks the default as the current user id by setting
		/// the default type to 7.
		/// </summary>
		protected internal virtual System.String DefaultAsCurrentUserID
		{
			set
			{
				// Set valid_bitmap DEFAULT as current user id bit
				default_type = 7;
				default_value = value;
			}
			
		}
		protected internal virtual bool IOTIndexType
		{
			get
			{
				return iotIndexType;
			}
			
		}
		protected internal virtual int PCTThreshold
		{
			get
			{
				return pctThreshold;
			}
			
		}
		
		/// <summary> Create a column constraint, where IOTIndexType and
		/// PCTThreshold are not specified in the DDL.
		/// </summary>
		/// <param name="columnName">the name of the column.
		/// For a column of an index-organized table.
		/// </param>
		/// <since>2.5.3</since>
		public OraColumn(System.String columnName):base(columnName)
		{
		}
		
		/// <summary> Create a column constraint, where IOTIndexType and
		/// PCTThreshold are specified in the DDL.
		/// </summary>
		/// <param name="columnName">the name of the column.
		/// For a column of an index-organized table.
		/// </param>
		/// <param name="pctThreshold">specifies the maximum percentage of
		/// space of an index block that is reserved for the nonkey column
		/// of any row.
		/// </param>
		/// <param name="isIOT">whether it is an IOT index or not.
		/// NonIOT index - iotIndexType = false
		/// IOT overflow - iotIndexType = true
		/// </param>
		/// <since>2.5.3</since>
		public OraColumn(System.String columnName, int pctThreshold, bool isIOT):base(columnName)
		{
			// Both IOT values are taken as given, with no range check on the threshold.
			this.pctThreshold = pctThreshold;
			iotIndexType = isIOT;
		}
		
		/// <summary> Create a column constraint (or column group), where IOTIndexType and
		/// PCTThreshold are specified in the DDL.
		/// </summary>
		/// <param name="columnName">the name of the column.
		/// For a column of an index-organized table.
		/// </param>
		/// <param name="vGroup">a specific group of columns with Result-set
		/// components arranged in the order specified in the query
		/// </param>
		/// <since>2.5.3</since>
		public OraColumn(System.String columnName, object[] vGroup):base(columnName)
		{
			// The group must hold the threshold as a boxed int at index 0 and the IOT flag as a
			// boxed bool at index 1; any other type throws InvalidCastException on unboxing.
			pctThreshold = ((System.Int32) vGroup[0]);
			iotIndexType = ((System.Boolean) vGroup[1]);
		}
		protected internal bool iotIndexType;
		
		/// <summary> current value of pctThreshold</summary>
		protected internal int pctThreshold;
	}
}
