// Stand-in for the ADODB COM interop assembly: Connection. It speaks to a PostgreSQL server through
// Npgsql. The OLE DB connection string the add-in builds is turned into an Npgsql one: the server
// comes from the environment variable ADODB_POSTGRESQL (an Npgsql connection string, default
// Host=127.0.0.1), User ID and Password (and Initial Catalog / Database, if the variable names no
// database) come from the OLE DB string; every other key, among them the add-in's own pseudo-keys
// (Schema=, DB=, TBCREATOR, Grantor Schema=), never reaches the server. A SQL Server provider, or
// an ODBC data source of the Sybase driver, puts that server's catalog stand-in
// (stubs/SqlServerCatalog.sql, stubs/SybaseCatalog.sql) first on the search path.
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Text.RegularExpressions;
using Microsoft.Win32;
using Npgsql;

namespace ADODB
{
    public class _Connection
    {
        public const string SERVER_VARIABLE = "ADODB_POSTGRESQL";

        private NpgsqlConnection connection;
        private bool foldToUpperCase;

        public virtual string ConnectionString { get; set; }

        public virtual CursorLocationEnum CursorLocation { get; set; } = CursorLocationEnum.adUseServer;

        public virtual ConnectModeEnum Mode { get; set; } = ConnectModeEnum.adModeUnknown;

        public virtual int State
        {
            get { return connection != null ? (int)ObjectStateEnum.adStateOpen : (int)ObjectStateEnum.adStateClosed; }
        }

        public virtual void Open(string ConnectionString)
        {
            Open(ConnectionString, null, null, -1);
        }

        public virtual void Open(string ConnectionString, string UserID, string Password, int Options)
        {
            if (connection != null)
                throw new COMException("Operation is not allowed when the object is open.");
            if (ConnectionString != null)
                this.ConnectionString = ConnectionString;
            Dictionary<string, string> oleDb = parse(this.ConnectionString);
            string provider;
            oleDb.TryGetValue("provider", out provider);
            // An Oracle provider shows the catalogue with Oracle's upper-case names, as the
            // dictionary views of stubs/OracleDictionary.sql do.
            foldToUpperCase = provider != null && (provider.StartsWith("MSDAORA", StringComparison.OrdinalIgnoreCase) || provider.StartsWith("OraOLEDB", StringComparison.OrdinalIgnoreCase));

            NpgsqlConnectionStringBuilder server = new NpgsqlConnectionStringBuilder(Environment.GetEnvironmentVariable(SERVER_VARIABLE) ?? "Host=127.0.0.1");
            string value;
            if (server.Username == null && (!string.IsNullOrEmpty(UserID) || oleDb.TryGetValue("user id", out UserID)))
                server.Username = UserID;
            if (server.Password == null && (!string.IsNullOrEmpty(Password) || oleDb.TryGetValue("password", out Password)))
                server.Password = Password;
            if (server.Database == null && (oleDb.TryGetValue("initial catalog", out value) || oleDb.TryGetValue("database", out value)))
                server.Database = value;
            string catalog = catalogSchema(provider, oleDb);
            if (catalog != null)
                server.SearchPath = catalog + ", \"$user\", public, dm_oracle";
            try
            {
                NpgsqlConnection opened = new NpgsqlConnection(server.ConnectionString);
                opened.Open();
                connection = opened;
            }
            catch (Exception e)
            {
                throw new COMException(e.Message);
            }
        }

        /// <summary>Closes the connection; a closed one stays closed (ConnectivityFacade's finalizer
        /// closes whatever it holds).</summary>
        public virtual void Close()
        {
            if (connection == null)
                return;
            connection.Dispose();
            connection = null;
        }

        public virtual Recordset Execute(string CommandText)
        {
            object recordsAffected;
            return Execute(CommandText, out recordsAffected, (int)CommandTypeEnum.adCmdText);
        }

        public virtual Recordset Execute(string CommandText, out object RecordsAffected, int Options)
        {
            return execute(CommandText, null, out RecordsAffected);
        }

        /// <summary>A statement on DB2's catalog (SYSCAT., SYSIBM.) in PostgreSQL's forms: CHAR(x) and
        /// LONG_VARCHAR(x) as x, a bare DEFAULT or CHECK in the select list as the quoted column name.</summary>
        private static string db2Dialect(string sql)
        {
            if (sql == null || !Regex.IsMatch(sql, @"\bSYS(CAT|IBM)\.", RegexOptions.IgnoreCase))
                return sql;
            sql = Regex.Replace(sql, @"\b(LONG_VARCHAR|CHAR)\(([^()]*)\)", "($2)", RegexOptions.IgnoreCase);
            return Regex.Replace(sql, @"(?<=[\s,])(DEFAULT|CHECK)(?=\s*(,|\bFROM\b))", m => "\"" + m.Value.ToLowerInvariant() + "\"", RegexOptions.IgnoreCase);
        }

        /// <summary>The schema of the server whose system tables the provider reads: dm_sqlserver for
        /// SQL Server's provider, dm_sybase for an ODBC data source whose driver is Sybase's.</summary>
        private static string catalogSchema(string provider, Dictionary<string, string> oleDb)
        {
            string dataSource;
            if (provider != null && provider.StartsWith("SQLOLEDB", StringComparison.OrdinalIgnoreCase))
                return "dm_sqlserver";
            if (provider == null || !provider.StartsWith("MSDASQL", StringComparison.OrdinalIgnoreCase) || !oleDb.TryGetValue("data source", out dataSource))
                return null;
            string driver = (Registry.GetValue(@"HKEY_LOCAL_MACHINE\SOFTWARE\ODBC\ODBC.INI\" + dataSource, "Driver", null)
                             ?? Registry.GetValue(@"HKEY_CURRENT_USER\SOFTWARE\ODBC\ODBC.INI\" + dataSource, "Driver", null)) as string;
            return driver != null && driver.ToUpperInvariant().Contains("SYBASE") ? "dm_sybase" : null;
        }

        /// <summary>Puts what the SQL Server and Sybase readers send that PostgreSQL does not take in its
        /// form: "use db" (the connection is on its database), "[exec] sp_x @a = v, ..." or
        /// sp_x "v" (a call of the catalog stand-in's function), "db".INFORMATION_SCHEMA.X (the
        /// stand-in's view X).</summary>
        private static string sqlServerToPostgreSql(string sql)
        {
            if (Regex.IsMatch(sql, @"^\s*use\s", RegexOptions.IgnoreCase))
                return "select current_database()";
            Match call = Regex.Match(sql, @"^\s*(?:exec(?:ute)?\s+)?(sp_\w+)\s*(.*?)\s*$", RegexOptions.IgnoreCase | RegexOptions.Singleline);
            if (call.Success)
                return "select * from " + call.Groups[1].Value + "(" + Regex.Replace(Regex.Replace(call.Groups[2].Value, @"@(\w+)\s*=", "$1 =>"), "\"([^\"]*)\"", "'$1'") + ")";
            return Regex.Replace(sql, "\"[^\"]*\"\\.INFORMATION_SCHEMA\\.", "", RegexOptions.IgnoreCase);
        }

        /// <summary>Returns the OLE DB schema rowset of the given kind (a SchemaEnum number),
        /// computed from PostgreSQL's catalogue and narrowed by the restriction values given.</summary>
        public virtual Recordset OpenSchema(object Schema, object Restrictions)
        {
            object[] restrictions = Restrictions as object[] ?? new object[0];
            List<object> values = new List<object>();
            string sql = SchemaRowsets.query(Convert.ToInt32(Schema), restrictions, foldToUpperCase, values);
            object recordsAffected;
            return execute(sql, values, out recordsAffected);
        }

        internal Recordset execute(string sql, IList<object> parameters, out object recordsAffected)
        {
            if (connection == null)
                throw new COMException("Operation is not allowed when the object is closed.");
            try
            {
                using (NpgsqlCommand command = new NpgsqlCommand(sqlServerToPostgreSql(db2Dialect(sql)), connection))
                {
                    if (parameters != null)
                        for (int i = 0; i < parameters.Count; i++)
                            command.Parameters.AddWithValue("p" + i, parameters[i] ?? DBNull.Value);
                    using (NpgsqlDataReader reader = command.ExecuteReader())
                    {
                        Recordset recordset = _Recordset.FromReader(reader, this);
                        while (reader.NextResult())
                        {
                        }
                        recordsAffected = reader.RecordsAffected;
                        return recordset;
                    }
                }
            }
            catch (COMException)
            {
                throw;
            }
            catch (Exception e)
            {
                throw new COMException(e.Message);
            }
        }

        /// <summary>Splits an OLE DB string into its keys (lower case, trimmed) and values (trimmed,
        /// surrounding quotes taken off).</summary>
        internal static Dictionary<string, string> parse(string connectionString)
        {
            Dictionary<string, string> keys = new Dictionary<string, string>();
            if (connectionString == null)
                return keys;
            foreach (string part in connectionString.Split(';'))
            {
                int equals = part.IndexOf('=');
                if (equals <= 0)
                    continue;
                string value = part.Substring(equals + 1).Trim();
                if (value.Length >= 2 && (value[0] == '\'' || value[0] == '"') && value[value.Length - 1] == value[0])
                    value = value.Substring(1, value.Length - 2);
                keys[part.Substring(0, equals).Trim().ToLowerInvariant()] = value;
            }
            return keys;
        }
    }

    public class Connection : _Connection
    {
    }

    public class ConnectionClass : Connection
    {
    }
}
