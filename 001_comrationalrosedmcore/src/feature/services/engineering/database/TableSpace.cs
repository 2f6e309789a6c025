/*
 * Holds the settings of one database table space: a name fixed at construction, a default flag,
 * array-valued container and size settings, and a one-byte data type that starts at 1. Properties
 * read and write the fields directly, and array setters keep the caller's array reference. Two
 * pairs of properties split one field between a setter and a getter.
 */
namespace com.rational.rose.dm.core.feature.services.engineering.database
{
	
	public class TableSpace
	{
		virtual public string Name
		{
			get
			{
				return name;
			}
			
		}
		/// <summary>
		/// Write-only; the value is read back through Default.
		/// </summary>
		virtual public bool IsDefault
		{
			set
			{
				isDefault_Renamed_Field = value;
			}
			
		}
		virtual public bool Default
		{
			get
			{
				return isDefault_Renamed_Field;
			}
			
		}
		virtual public string[] Containers
		{
			get
			{
				return containers;
			}
			
			set
			{
				containers = value;
			}
			
		}
		virtual public string[] ContainerNames
		{
			get
			{
				return containerNames;
			}
			
			set
			{
				containerNames = value;
			}
			
		}
		/// <summary>
		/// Read-only; the array is set through IniSizes, so both names reach the same field.
		/// </summary>
		virtual public int[] InitSizes
		{
			get
			{
				return iniSizes;
			}
			
		}
		virtual public int[] IniSizes
		{
			set
			{
				iniSizes = value;
			}
			
		}
		virtual public int[] MaxSizes
		{
			get
			{
				return maxSizes;
			}
			
			set
			{
				maxSizes = value;
			}
			
		}
		virtual public int[] Growth
		{
			get
			{
				return growth;
			}
			
			set
			{
				growth = value;
			}
			
		}
		virtual public int[] ExtentSizes
		{
			get
			{
				return extentSizes;
			}
			
			set
			{
				extentSizes = value;
			}
			
		}
		virtual public sbyte TableSpaceDataType
		{
			get
			{
				return tableSpaceDataType;
			}
			
			set
			{
				tableSpaceDataType = value;
			}
			
		}
		virtual public int[] FileSizes
		{
			get
			{
				return fileSizes;
			}
			
			set
			{
				fileSizes = value;
			}
			
		}
		private string name = "";
		private bool isDefault_Renamed_Field = false;
		/// <summary>
		/// These array fields stay null until their setters are called, so readers must handle
		/// null.
		/// </summary>
		private string[] containers = null;
		private string[] containerNames = null;
		private int[] iniSizes = null;
		private int[] maxSizes = null;
		private int[] growth = null;
		private int[] extentSizes = null;
		private int[] fileSizes = null;
		private sbyte tableSpaceDataType;
		/// <summary>
		/// Called first in the constructor so tableSpaceDataType starts at 1 instead of the sbyte
		/// default of 0.
		/// </summary>
		private void  InitBlock()
		{
			tableSpaceDataType = 1;
		}
		
		/// <summary>
		/// Name has no setter, so tsName, stored as given, is the only way to set it.
		/// </summary>
		public TableSpace(string tsName)
		{
			InitBlock();
			name = tsName;
		}
	}
}
