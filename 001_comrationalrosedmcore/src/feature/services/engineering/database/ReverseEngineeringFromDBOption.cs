/*
 * Reads reverse-engineering options from an INI file in the add-in's install directory. The
 * constructor reads that directory from the add-in's registry key under the local machine hive.
 * Each option getter then calls GetPrivateProfileString on the directory plus the file name,
 * reusing one buffer, and compares the text it gets back. Values are read again on every call, so
 * edits to the file show up without a new instance.
 */
namespace com.rational.rose.dm.core.feature.services.engineering.database
{
	
	using System.Runtime.InteropServices;
	
	using REAL = System.Double;
	
	/// <summary> It provides the options for reverse engineering from a db,
	/// read from the data modeler ini file.
	/// 
	/// </summary>
	public class ReverseEngineeringFromDBOption:IReverseEngineeringFromDBOption
	{
		
		/// <summary>
		/// The leading backslash is needed because the install directory is joined directly in
		/// front of it.
		/// </summary>
		private const System.String DATA_MODELER_INI_FILE_NAME = "\\RoseDataModeler.ini";
		
		private const System.String OPTION_SECTION = "Reverse Engineering Options";
		
		// -----------------------------------------------------------------------------------
		// Implementation
		// -----------------------------------------------------------------------------------
		// Private Fields
		// -----------------------------------------------------------------------------------
		
		private System.Text.StringBuilder selection;
		private System.String fileName = null;
		/// <summary>
		/// nSize counts characters including the terminating null, so at most 14 characters of a
		/// value are read, which fits the buffer capacity of 16.
		/// </summary>
		private int size = 15;
		
		internal ReverseEngineeringFromDBOption()
		{
			InitBlock();
			Microsoft.Win32.RegistryKey root = Microsoft.Win32.Registry.LocalMachine;
			Microsoft.Win32.RegistryKey rootKey = root.OpenSubKey("SOFTWARE\\Rational Software\\Rose\\Addins\\Data Modeler");
			fileName = (System.String)rootKey.GetValue("InstallDir");
		}
		
		public virtual System.String PDSFilePath
		{
			get
			{
				return fileName;
			}
			
		}
		public virtual int DatabaseCompareOption
		{
			get
			{
				// Only the exact text "0" gives 0 and any other text gives 1. A missing key or
				// file falls back to "0".
				GetPrivateProfileString(OPTION_SECTION, "DBCompareOutputOption", "0", selection, size, fileName + DATA_MODELER_INI_FILE_NAME);
				if (selection.ToString().Equals("0"))
					return 0;
				else
					return 1;
			}
			
		}
		public virtual bool createPDSFile()
		{
			// A missing key or file defaults to Yes. The match is case-sensitive, so "yes" returns
			// false.
			GetPrivateProfileString(OPTION_SECTION, "CreatePDSFile", "Yes", selection, size, fileName + DATA_MODELER_INI_FILE_NAME);
			if (selection.ToString().Equals("Yes"))
				return true;
			else
				return false;
		}
		private void  InitBlock()
		{
			selection = new System.Text.StringBuilder(16);
		}
		
		/// <summary>
		/// CharSet.Auto selects the Unicode entry point on Windows NT-family systems, so the
		/// strings are marshalled as UTF-16.
		/// </summary>
		[DllImport("KERNEL32", EntryPoint="GetPrivateProfileString", CharSet=CharSet.Auto)]
		private static extern int GetPrivateProfileString(System.String lpAppName, System.String lpKeyName, System.String lpDefault, System.Text.StringBuilder lpReturnedString, int nSize, System.String lpFileName);
	}
}
