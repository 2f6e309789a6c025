using System;
using com.rational.rose.dm.core.feature.services.engineering.language;
namespace com.rational.rose.dm.core.feature.services.engineering.language
{
	
	/// <summary>
	/// Trigger Template File Name Registry
	/// Encapsulating Trigger Template Directories.
	/// Used to look for a trigger template file on behalf of the trigger validator.
    /// The trigger templates are expected to exist in the Template directory of the installation,
    /// in a file name corresponding to the constraint type and destructive change type queried.
	/// All query keys are integers.
	/// 
	/// </summary>
	public class TriggerTemplateRegistry:ITriggerTemplateRegistry
	{
		/// <summary>
		/// Lazy singleton without locking; two threads calling this at the same time could each
		/// create an instance.
		/// </summary>
		public static TriggerTemplateRegistry getTriggerTemplateRegistry()
		{
            if (registry == null)
                registry = new TriggerTemplateRegistry();
			return registry;
		}
		
        /// <summary>
        /// These start as relative suffixes and become full paths when the constructor prefixes
        /// them with the install Template directory.
        /// </summary>
        private string pathDb2 = "\\DB2";
        private string pathOracle = "\\Oracle";
        private string pathSqlServer = "\\SqlServer";
        private string pathSybase = "\\sybase";
		protected internal TriggerTemplateRegistry()
		{
            // Reads the install directory from HKLM; if the key or value is missing, the
            // constructor throws.
            Microsoft.Win32.RegistryKey basekey = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Rational Software\Rose\Addins\Data Modeler");
            String rootdir = (String)basekey.GetValue("InstallDir");

            rootdir += @"\Template";
			pathDb2    = rootdir + pathDb2;
			pathOracle = rootdir + pathOracle;
			pathSqlServer   = rootdir + pathSqlServer;
			pathSybase = rootdir + pathSybase;
		}
        static private TriggerTemplateRegistry registry = null;

		
		/// <summary> Method: getTriggerTemplateFileName (int, int) --
		/// Query for a trigger template file name corresponding to the given key pair.
		/// The lookup always takes database type and combines that to (constraint type + destructive change type combo).
		/// </summary>
		/// <param name="databaseType">              integer database identifier (DB2, Oracle, SQL Server or Sybase)
		/// </param>
		/// <param name="type">integer constraint and destructive change type combination (e.g. PARENTRESTRICT_CHILDINSERT )
		/// </param>
		/// <returns> string of the full file name of the template.
		/// <p>
		/// If the file does not exist, returns null
		/// </returns>
        virtual public System.String getTriggerTemplateFileName(int databaseType, int type)
        {
            System.String filename = null;

            // Database type codes are grouped by vendor: 1-5 map to DB2, 6-8 to SQL Server, 9-11
            // to Oracle and 12 to Sybase; any other code returns null.
            switch (databaseType)
            {
                case 9:
                case 10:
                case 11:
                    filename = pathOracle;
                    break;
                case 6:
                case 7:
                case 8:
                    filename = pathSqlServer;
                    break;
                case 1:
                case 2:
                case 3:
                case 4:
                case 5:
                    filename = pathDb2;
                    break;
                case 12:
                    filename = pathSybase;
                    break;

                default:
                    return null;
            }

            // Type codes 1-18 pick a template file; any other code leaves the vendor directory
            // path unchanged.
            switch (type)
            {
                case 1:
                    filename = filename + @"\ParentRestrictDelete.Template";
                    break;
                case 2:
                    filename = filename + @"\ParentSetNullDelete.Template";
                    break;
                case 3:
                    filename = filename + @"\ParentCascadeDelete.Template";
                    break;
                case 4:
                    filename = filename + @"\ParentSetDefaultDelete.Template";
                    break;
                case 5:
                    filename = filename + @"\ParentRestrictUpdate.Template";
                    break;
                case 6:
                    filename = filename + @"\ParentSetNullUpdate.Template";
                    break;
                case 7:
                    filename = filename + @"\ParentCascadeUpdate.Template";
                    break;
                case 8:
                    filename = filename + @"\ParentSetDefaultUpdate.Template";
                    break;
                case 9:
                    filename = filename + @"\ParentRestrict.Template";
                    break;
                case 10:
                    filename = filename + @"\ParentSetNull.Template";
                    break;
                case 11:
                    filename = filename + @"\ParentCascade.Template";
                    break;
                case 12:
                    filename = filename + @"\ParentSetDefault.Template";
                    break;
                case 13:         //ChildRestrict Insert Constraint
                    filename = filename + @"\ChildRestrictInsert.Template";
                    break;
                case 14:         //ChildRestrict Update Constraint
                    filename = filename + @"\ChildRestrictUpdate.Template";
                    break;
                case 15:           //ChildRestrict Insert and Update Constraint
                    filename = filename + @"\ChildRestrict.Template";
                    break;
                case 16:          //Multiplicity Update Constraint
                    filename = filename + @"\UpdateMultiplicity.Template";
                    break;
                case 17:          //Multiplicity Insert Constraint
                    filename = filename + @"\InsertMultiplicity.Template";
                    break;
                case 18:            //Multiplicity Delete or Update Constraint
                    filename = filename + @"\Multiplicity.Template";
                    break;
            }//end of selection grid

            // The check also accepts an existing directory, so an unmatched type code returns the
            // vendor directory itself. For example, database type 9 with type 1 gives
            // "<InstallDir>\Template\Oracle\ParentRestrictDelete.Template", with the system's
            // directory separator.
            filename = filename.Replace('\\', System.IO.Path.DirectorySeparatorChar);
            System.IO.FileInfo dir = new System.IO.FileInfo(filename);
            if (System.IO.File.Exists(dir.FullName) || System.IO.Directory.Exists(dir.FullName))
                return filename;
            else return null;
        }
	}
}
