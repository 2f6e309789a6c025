/*
 * Collects the ODBC data sources whose driver matches a given name by reading the Windows
 * registry, first under HKEY_LOCAL_MACHINE and then under HKEY_CURRENT_USER. For each name listed
 * under ODBC.INI\ODBC Data Sources, it opens that name's own key under ODBC.INI and reads its
 * Driver value. On a match it stores a DataSource carrying the upper-cased driver string in this
 * instance's map, keyed by the data source name. The map is created once per instance and returned
 * by getODBCDataSource, so a second call adds to the same map.
 */
using System;
using Microsoft.Win32;
namespace com.rational.rose.dm.core.feature.services.engineering
{
    /// <summary> The data source class.
    /// 
    /// </summary>
    public class ODBCDataSource : com.rational.rose.dm.core.feature.invocation.construction.IODBCDataSource
    {
        private const string FILE_DSN = "ODBC File DSN";
        private const string DRIVER = "Driver";
        /// <summary>
        /// This is compared as given against the upper-cased Driver value, so its letters must be
        /// upper case to match. An empty name matches every data source that has a Driver value.
        /// </summary>
        private string odbcDriverName = "";
        private DataSourceHashMap dataSourceHashTable = null;

        /// <summary> The ODBC data source constructor.
        /// 
        /// </summary>
        public ODBCDataSource(string driverName)
        {
            odbcDriverName = driverName;
            dataSourceHashTable = new DataSourceHashMap();
        }

        /// <summary> Get the data sources for an ODBC driver.
        /// 
        /// </summary>
        public virtual DataSourceHashMap getODBCDataSource()
        {
            // Both hives are read inside one try block. Any exception, such as one from a missing
            // key that left a RegistryKey null, stops the scan and is written to standard error.
            // The map is then returned holding only the entries added before it.
            try
            {
                //
                // Check both the local machine and current user for data sources.
                //

                //
                // Set up the connection key.
                //

                RegistryKey localMachine_odbcKey = null;
                localMachine_odbcKey = Registry.LocalMachine.OpenSubKey("SOFTWARE\\ODBC\\ODBC.INI");
                RegistryKey key = null;
                key = Registry.LocalMachine.OpenSubKey("SOFTWARE\\ODBC\\ODBC.INI\\ODBC Data Sources");
                int k_Count = key.ValueCount;
                System.String[] dsNames = new System.String[k_Count];
                dsNames = key.GetValueNames();
                for (int idx = 0; idx < dsNames.Length; idx++)
                {
                    // A listed name with no subkey of its own leaves keyPair null, and the
                    // resulting exception ends the whole scan through the catch below.
                    RegistryKey keyPair = localMachine_odbcKey.OpenSubKey(dsNames[idx]);
                    String sPair = (String)keyPair.GetValue(DRIVER);
                    if (sPair != null)
                        sPair = sPair.ToUpper();
                    // Example: a Driver value of "Db2 Driver" becomes "DB2 DRIVER", and a driver
                    // name of "DB2" is found at index 0, so the data source is kept.
                    if (sPair != null && sPair.IndexOf(odbcDriverName) != -1)
                    {
                        DataSource DSN = new DataSource(dsNames[idx]);
                        DSN.setODBCDriverName(sPair);
                        dataSourceHashTable.put(dsNames[idx], DSN);
                    }
                }

                if (localMachine_odbcKey != null)
                    localMachine_odbcKey.Close();
                if (key != null)
                    key.Close();

                //
                // Set up the connection key.
                //
                RegistryKey currUser_odbcKey = null;
                // Current-user data sources are put into the same map, under their own names,
                // after the machine-wide ones.
                currUser_odbcKey = Registry.CurrentUser.OpenSubKey("SOFTWARE\\ODBC\\ODBC.INI");
                key = null;
                key = Registry.CurrentUser.OpenSubKey("SOFTWARE\\ODBC\\ODBC.INI\\ODBC Data Sources");
                k_Count = key.ValueCount;
                dsNames = new System.String[k_Count];
                dsNames = key.GetValueNames();
                for (int idx = 0; idx < dsNames.Length; idx++)
                {
                    RegistryKey keyPair = currUser_odbcKey.OpenSubKey(dsNames[idx]);
                    String sPair = (String)keyPair.GetValue(DRIVER);
                    if (sPair != null)
                        sPair = sPair.ToUpper();
                    if (sPair != null && sPair.IndexOf(odbcDriverName) != -1)
                    {
                        DataSource DSN = new DataSource(dsNames[idx]);
                        DSN.setODBCDriverName(sPair);
                        dataSourceHashTable.put(dsNames[idx], DSN);
                    }
                }
                if (currUser_odbcKey != null)
                    currUser_odbcKey.Close();
                if (key != null)
                    key.Close();
            }
            catch (System.Exception ee)
            {
                System.Console.Error.WriteLine(ee.Message);
            }
            return dataSourceHashTable;
        }
    }
}
