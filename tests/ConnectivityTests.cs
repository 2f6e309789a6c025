/*
 * Integration tests that build a small schema through the connectivity facade, then check what the
 * add-in's readers make of it. The schema has dept and emp with a primary key, a cascading foreign
 * key and a check constraint, plus a trigger and a procedure. xunit builds a new instance for each
 * test, so the constructor and Dispose give every test a freshly created dmct schema. The tests
 * work at three levels: the raw schema recordsets of ConnectivityFacade and BaseSchema, the
 * physical database model filled by loadOwner, and a full engine invocation that writes into a
 * host model. The nested classes implement the add-in's interaction interfaces just far enough for
 * those calls to run without dialogs.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using com.rational.rose.dm.core.collaboration.connectivity;
using com.rational.rose.dm.core.collaboration.interaction;
using com.rational.rose.dm.core.collaboration.interaction.modelElements;
using com.rational.rose.dm.core.collaboration.model.core.identifier;
using com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data;
using com.rational.rose.dm.core.feature.invocation.construction;
using com.rational.rose.dm.core.feature.services.engineering;
using com.rational.rose.dm.core.feature.services.engineering.database;
using com.rational.rose.dm.core.collaboration.interaction.modelElements.iterators;
using com.rational.rose.dm.core.collaboration.interaction.dmApplication;
using com.rational.rose.dm.core.collaboration.model.store.persistent.interfaces.data;
using com.rational.rose.dm.core.collaboration.model.store.persistent.models.data;
using com.rational.rose.dm.core.engine;
using com.rational.rose.dm.platform.dublin.collaboration.interaction.dmApplication;
using Interop.Rational.RationalRose;
using Xunit;

namespace DataModeler.Tests
{
    /// <summary>
    /// Connectivity and the database readers against the PostgreSQL stand-in (README: "ADODB
    /// replacement and the PostgreSQL stand-in"). The schema DMCT holds two tables with keys.
    /// </summary>
    public class ConnectivityTests : IDisposable
    {
        /// <summary>
        /// The DDL creates the schema as unquoted, so lower-case, dmct. The tests that compare
        /// against this constant expect the Oracle-facing readers to report the owner and its
        /// tables in upper case.
        /// </summary>
        private const string OWNER = "DMCT";
        /// <summary>
        /// Used with ADOConnection.ORA80 both to run DDL (owner null) and to read the schema (owner
        /// OWNER).
        /// </summary>
        private const string ORACLE = "Provider=MSDAORA.1;User ID=" + OWNER + ";Password=dm;Data Source=dm";
        /// <summary>
        /// A property rather than a constant because DATABASE is read from the environment each
        /// time. Its Schema key is what getSchemaName is expected to return.
        /// </summary>
        private static string SQLSERVER { get { return "Provider=SQLOLEDB.1;User ID=dm;Password=dm;Data Source=127.0.0.1;Database=" + DATABASE + ";Schema=dmct"; } }

        /// <summary>The database the stand-in is on, as the user names it to the add-in (DB2 OS/390's
        /// database in its stand-in, in upper case).</summary>
        private static string DATABASE
        {
            get { return (string) new System.Data.Common.DbConnectionStringBuilder { ConnectionString = Environment.GetEnvironmentVariable(ADODB.Connection.SERVER_VARIABLE) }["Database"]; }
        }

        /// <summary>
        /// Runs before any instance or static member is used, so every connection string derived
        /// from the server variable sees a value. A value already set in the environment is kept.
        /// </summary>
        static ConnectivityTests()
        {
            if (Environment.GetEnvironmentVariable(ADODB.Connection.SERVER_VARIABLE) == null)
                Environment.SetEnvironmentVariable(ADODB.Connection.SERVER_VARIABLE, "Host=127.0.0.1;Port=5432;Database=dm;Username=dm;Password=dm");
        }

        /// <summary>
        /// Recreates the schema before each test. The leading DROP also clears what an earlier run
        /// left behind, such as the bonus, site and move tables, when its Dispose did not run.
        /// </summary>
        public ConnectivityTests()
        {
            // No owner: this connection only runs statements and reads no schema.
            var con = new ConnectivityFacade(ORACLE, null, ADOConnection.ORA80);
            // Order matters: the schema comes before its tables, dept before emp whose foreign key
            // references it, and the trigger function before the trigger that executes it.
            foreach (var ddl in new[] {
                "DROP SCHEMA IF EXISTS dmct CASCADE",
                "CREATE SCHEMA dmct",
                "CREATE TABLE dmct.dept (deptno INTEGER CONSTRAINT dept_pk PRIMARY KEY, dname VARCHAR(30) NOT NULL)",
                "CREATE TABLE dmct.emp (empno INTEGER CONSTRAINT emp_pk PRIMARY KEY, ename VARCHAR(40), sal NUMERIC(8,2) CONSTRAINT emp_sal_ck CHECK (sal > 0), deptno INTEGER CONSTRAINT emp_dept_fk REFERENCES dmct.dept (deptno) ON DELETE CASCADE)",
                "CREATE FUNCTION dmct.emp_bi_f() RETURNS trigger LANGUAGE plpgsql AS $$ BEGIN RETURN NEW; END; $$",
                "CREATE TRIGGER emp_bi BEFORE INSERT ON dmct.emp FOR EACH ROW EXECUTE FUNCTION dmct.emp_bi_f()",
                "CREATE PROCEDURE dmct.raise_sal(p_empno numeric, p_pct numeric) LANGUAGE plpgsql AS $$ BEGIN UPDATE dmct.emp SET sal = sal * (1 + p_pct / 100) WHERE empno = p_empno; END; $$" })
                Assert.NotNull(con.executeSQL(ddl));
        }

        /// <summary>
        /// CASCADE takes the tables, trigger, function and procedure with the schema; the result is
        /// not checked.
        /// </summary>
        public void Dispose()
        {
            new ConnectivityFacade(ORACLE, null, ADOConnection.ORA80).executeSQL("DROP SCHEMA IF EXISTS dmct CASCADE");
        }

        /// <summary>
        /// Collects one field's string value from every row. It starts with MoveFirst whatever the
        /// current position, and leaves the recordset at EOF. That is why callers that read fields
        /// afterwards move back first, as the column test does.
        /// </summary>
        private static List<string> column(ADODB.Recordset rs, string name)
        {
            var values = new List<string>();
            rs.MoveFirst();
            while (!rs.EOF)
            {
                values.Add(rs.Fields[name].Value.ToString());
                rs.MoveNext();
            }
            return values;
        }

        [Fact]
        public void ReverseEngineeringReadsTablesColumnsAndKeysOfAnOracleOwner()
        {
            // Passing OWNER restricts executeBatchSchema to that owner's objects.
            var con = new ConnectivityFacade(ORACLE, OWNER, ADOConnection.ORA80);
            Assert.True(con.executeBatchSchema());
            var schema = new BaseSchema(ADOConnection.ORA80);
            // BaseSchema reads nothing until its recordsets are assigned here.
            schema.schemaRecordset = con.SchemaRecordset;

            // Table names come back in upper case and in name order, although the DDL created them
            // lower case.
            Assert.Equal(new[] { "DEPT", "EMP" }, schema.TableNames);
            Assert.Equal(new[] { "EMPNO" }, schema.getPrimaryKeyColumns("EMP"));
            // The test reads the fifth schema recordset as the foreign keys, going by the FK_NAME,
            // PK_TABLE_NAME and DELETE_RULE fields checked below.
            var foreignKeys = con.SchemaRecordset[4];
            Assert.Equal(new List<string> { "EMP_DEPT_FK" }, column(foreignKeys, "FK_NAME"));
            Assert.Equal(new List<string> { "DEPT" }, column(foreignKeys, "PK_TABLE_NAME"));
            // ON DELETE CASCADE in the DDL must come back as the rule name CASCADE.
            Assert.Equal(new List<string> { "CASCADE" }, column(foreignKeys, "DELETE_RULE"));

            // Written in the Oracle dictionary's form; the rows must come back in COLUMN_ID order,
            // which is the declaration order.
            var columns = (ADODB.Recordset) con.executeSQL("SELECT OWNER, TABLE_NAME,COLUMN_NAME,DATA_TYPE,DATA_LENGTH,DATA_PRECISION,DATA_SCALE,NULLABLE,COLUMN_ID,DEFAULT_LENGTH,DATA_DEFAULT FROM ALL_TAB_COLUMNS where OWNER='" + OWNER + "' AND TABLE_NAME='EMP' ORDER BY COLUMN_ID");
            Assert.Equal(new List<string> { "EMPNO", "ENAME", "SAL", "DEPTNO" }, column(columns, "COLUMN_NAME"));
            // INTEGER and NUMERIC both map to NUMBER, and VARCHAR maps to VARCHAR2.
            Assert.Equal(new List<string> { "NUMBER", "VARCHAR2", "NUMBER", "NUMBER" }, column(columns, "DATA_TYPE"));
            // After column() the recordset is at EOF, so it is rewound. One MoveNext then lands on
            // ENAME, a character column without precision, whose DATA_PRECISION must be empty.
            columns.MoveFirst();
            columns.MoveNext();
            Assert.Equal(0, columns.Fields["DATA_PRECISION"].ActualSize);
        }

        /// <summary>What the add-in writes to the user: log lines and message codes; no dialogs.</summary>
        internal class LogOnly : IUserInteraction
        {
            /// <summary>
            /// Every message, confirmation, error, notification, warning and localized log line is
            /// added here as text. loadOwner and the engine test show it when they fail.
            /// </summary>
            public readonly List<string> Log = new List<string>();
            /// <summary>
            /// Must be assigned before the engine calls reverseEngineer; an unset delegate throws
            /// there.
            /// </summary>
            public Func<IReverseEngWizardInteraction, int> OnReverseEngineer;
            public Func<IForwardEngWizardInteraction, int> OnForwardEngineer;
            public string queryFileName(bool isForSaving, string fileExtension) { throw new NotSupportedException(); }
            public string queryConnectionString(string initialConnection) { throw new NotSupportedException(); }
            /// <summary>
            /// Every confirmation is answered yes, so the add-in goes on wherever it would ask.
            /// </summary>
            public int requestConfirmation(int whichFeature, int requestNumber, object parameters) { Log.Add("confirm " + requestNumber); return UserInteractionResult_Fields.yes; }
            public int showError(int whichFeature, int errorMessageID, object parameters) { Log.Add("error " + errorMessageID); return UserInteractionResult_Fields.ok; }
            public int showNotification(int whichFeature, int notificationMessageID, object parameters) { Log.Add("note " + notificationMessageID); return UserInteractionResult_Fields.ok; }
            public int showWarning(int whichFeature, int warningMessageID, object parameters) { Log.Add("warning " + warningMessageID); return UserInteractionResult_Fields.ok; }
            /// <summary>
            /// Progress is accepted but not logged.
            /// </summary>
            public int updateProgress(int whichFeature, int progressMessageID, object parameters, int percentComplete) { return UserInteractionResult_Fields.ok; }
            public void writeLogMessage(string message) { Log.Add(message); }
            public void writeLocalizedLogMessage(int whichFeature, int warningMessageID, object parameters) { Log.Add("log " + warningMessageID); }
            /// <summary>
            /// Each dialog-style interaction throws NotSupportedException, so a code path that
            /// would open a dialog fails the test instead of waiting.
            /// </summary>
            public int interactWithCheckConstraint(ICheckConstraintInteraction configurator) { throw new NotSupportedException(); }
            public int interactWithColumn(IColumnInteraction configurator) { throw new NotSupportedException(); }
            public int interactWithDatabase(IDatabaseInteraction configurator) { throw new NotSupportedException(); }
            public int interactWithKeyConstraint(IKeyConstraintInteraction configurator) { throw new NotSupportedException(); }
            public int interactWithIndexConstraint(IIndexInteraction configurator) { throw new NotSupportedException(); }
            public int interactWithPackage(IPackageInteraction configurator) { throw new NotSupportedException(); }
            public int interactWithRelationship(IRelationshipInteraction configurator) { throw new NotSupportedException(); }
            public int interactWithSchema(ISchemaInteraction configurator) { throw new NotSupportedException(); }
            public int interactWithDomainPackage(IDomainPackageInteraction configurator) { throw new NotSupportedException(); }
            public int interactWithDomainCheckConstraint(ICheckConstraintInteraction configurator) { throw new NotSupportedException(); }
            public int interactWithSchemaRoot(ISchemaRootInteraction configurator) { throw new NotSupportedException(); }
            public int interactWithTable(ITableInteraction configurator) { throw new NotSupportedException(); }
            public int interactWithTableSpace(ITablespaceInteraction configurator) { throw new NotSupportedException(); }
            public int interactWithStoredProcedure(IStoredProcedureInteraction configurator) { throw new NotSupportedException(); }
            public int interactWithStoredProcedurePackage(IStoredProcedureContainerInteraction configurator) { throw new NotSupportedException(); }
            public int interactWithDomain(IDomainInteraction configurator) { throw new NotSupportedException(); }
            public int interactWithTrigger(ITriggerInteraction configurator) { throw new NotSupportedException(); }
            public int interactWithView(IViewInteraction configurator) { throw new NotSupportedException(); }
            public int interactWithViewColumn(IViewColumnInteraction configurator) { throw new NotSupportedException(); }
            public int interactWithViewTrigger(ITriggerInteraction configurator) { throw new NotSupportedException(); }
            /// <summary>
            /// Both wizard calls are handed to the test's delegate, which plays the user's part.
            /// </summary>
            public int forwardEngineer(IForwardEngWizardInteraction configurator) { return OnForwardEngineer(configurator); }
            public int reverseEngineer(IReverseEngWizardInteraction configurator) { return OnReverseEngineer(configurator); }
            public int transformToDataModel(IOMTransformerInteraction configurator) { throw new NotSupportedException(); }
            public int transformToObjectModel(IDMTransformerInteraction configurator) { throw new NotSupportedException(); }
            public int compare(ICompareAndSyncDMAndDatabaseWizardInteraction configurator) { throw new NotSupportedException(); }
            public int compare(ICompareDMAndOMWizardInteraction configurator) { throw new NotSupportedException(); }
        }

        private static Target oracleTarget()
        {
            // The Oracle 8 target with the same log-on as the ORACLE connection string. The
            // compare test reads through it.
            var target = new Target(DatabaseTypeNames_Fields.ORACLE_8x);
            target.UserName = "dm";
            target.Password = "dm";
            target.Service = "dm";
            return target;
        }

        private static IDatabase newDatabase(sbyte databaseType)
        {
            // A fresh, empty model per call, so databases built for one test never share elements.
            IDataModel model = new DataModelFactory().createDataModel();
            // Assigned before anything is added to the model.
            model.IdentifierDefinitionState = new IdentifierCounter();
            IDatabase database = model.addDatabase("DB");
            // The model's database type follows the target's ID, so the model and the reader agree
            // on the server.
            database.DatabaseType = databaseType;
            return database;
        }

        /// <summary>Reads the owner into the database as PhysicalDatabaseServiceExecutive.execute
        /// (and the database compare) have the reverse engineering do it: Oracle names the owner as
        /// Grantor Schema, SQL Server and Sybase as Schema after the database, DB2 the schema as the
        /// catalog, DB2 OS/390 the database as the catalog (the wizard lists the databases) and the
        /// schema as its table creator.</summary>
        private static void loadOwner(IDatabase database, IEngineeringWizardInteraction wizard, string owner = OWNER)
        {
            // Collects what the error handler reports, for the assertion message.
            var user = new LogOnly();
            sbyte id = wizard.Target.ID;
            // The suffix names where the owner lives for each server family. The SQL Server check
            // is a range, so both 6x and 2000x take the Initial Catalog form. With the default
            // environment and owner "dmct", SQL Server gets ";Initial Catalog='dm';Schema=dmct"
            // and DB2 OS/390 gets ";Initial Catalog=DM;TBCREATOR =dmct;". Oracle falls through to
            // the Grantor Schema form.
            string location = id == DatabaseTypeEnumeration_Fields.SYBASE_ADAPTIVE_SERVER_12x ? ";DB=" + DATABASE + ";Schema=" + owner
                : id >= DatabaseTypeEnumeration_Fields.MICROSOFT_SQL_SERVER_6x && id <= DatabaseTypeEnumeration_Fields.MICROSOFT_SQL_SERVER_2000x ? ";Initial Catalog='" + DATABASE + "';Schema=" + owner
                : id == DatabaseTypeEnumeration_Fields.IBM_DB2_7x ? ";Initial Catalog=" + owner
                : id == DatabaseTypeEnumeration_Fields.IBM_DB2_OS390_6x ? ";Initial Catalog=" + DATABASE.ToUpperInvariant() + ";TBCREATOR =" + owner + ";"
                : ";Grantor Schema=" + owner;
            // The target's own connection string plus the suffix. The error handler routes errors
            // through UserInteractionConnection to the LogOnly above.
            bool loaded = PhysicalDatabaseServiceExecutive.loadDatabaseModel(database, wizard.Target.formatConnectionString() + location,
                new com.rational.rose.dm.core.feature.services.engineering.database.util.Utilities().convertToDBType(wizard.Target.ID),
                null, new ErrorHandler(null, new UserInteractionConnection(user)), wizard, false, new System.Collections.ArrayList());
            // On failure, the message carries every line the add-in logged.
            Assert.True(loaded, string.Join("\n", user.Log));
        }

        /// <summary>Each server's reader on its catalog stand-in: Oracle's and DB2's names are upper
        /// case, SQL Server's and Sybase's keep PostgreSQL's; Sybase and DB2 go through their ODBC
        /// data sources; DB2 OS/390 reads into a schema named after its database, and asks for
        /// routines of a schema named as the database, which PostgreSQL's schema is not.</summary>
        [Theory]
        [InlineData(DatabaseTypeNames_Fields.ORACLE_8x, "Oracle Stored Procedures")]
        [InlineData(DatabaseTypeNames_Fields.MICROSOFT_SQL_SERVER_2000x, "SQL Server Stored Procedures")]
        [InlineData(DatabaseTypeNames_Fields.MICROSOFT_SQL_SERVER_6x, "SQL Server Stored Procedures")]
        [InlineData(DatabaseTypeNames_Fields.SYBASE_ADAPTIVE_SERVER_12x, "SYBASE Stored Procedures")]
        [InlineData(DatabaseTypeNames_Fields.IBM_DB2_7x, "DB2 Stored Procedures")]
        [InlineData(DatabaseTypeNames_Fields.IBM_DB2_OS390_6x_7x, null)]
        public void ReverseEngineeringAnOwnerBuildsItsTablesColumnsAndKeys(string targetName, string procedures)
        {
            var wizard = new ReverseEngineeringWizardInteraction(null);
            bool sybase = targetName == DatabaseTypeNames_Fields.SYBASE_ADAPTIVE_SERVER_12x;
            // Password, service and server are common to all targets; the user name and data
            // source depend on the server.
            wizard.Target = new Target(targetName) { Password = "dm", Service = "dm", Server = "127.0.0.1", TableCreator = "" };
            // DB2 targets log on as the owner itself; the others log on as dm.
            wizard.Target.UserName = targetName.Contains("DB2") ? OWNER : "dm";
            // Sybase uses the ODBC data source that InstalledAddIn registers; every other target
            // uses "DM".
            wizard.Target.DataSource = sybase ? InstalledAddIn.SYBASE_DATA_SOURCE : "DM";
            // Triggers and stored procedures are turned on; the assertions below look for both.
            wizard.Target.HasTrigger = true;
            wizard.Target.HasStoredProcedure = true;
            bool upper = targetName == DatabaseTypeNames_Fields.ORACLE_8x || targetName.Contains("DB2");
            // Maps an expected name to the server's case. For example, name("EMP_BI") is "EMP_BI"
            // for Oracle and DB2 but "emp_bi" for SQL Server and Sybase.
            Func<string, string> name = n => upper ? n : n.ToLowerInvariant();
            IDatabase database = newDatabase(wizard.Target.ID);
            loadOwner(database, wizard, name(OWNER));

            bool os390 = wizard.Target.ID == DatabaseTypeEnumeration_Fields.IBM_DB2_OS390_6x;
            // DB2 OS/390 files the tables under a schema named after the database in upper case,
            // "DM" by default, not under the owner.
            ISchema schema = database.getSchema(os390 ? DATABASE.ToUpperInvariant() : name(OWNER));
            // The BEFORE INSERT trigger must be read with its insert event set.
            Assert.True(schema.getTable(name("EMP")).getTrigger(name("EMP_BI")).InsertEvent);
            // Null only for DB2 OS/390, whose procedures this theory does not check.
            if (procedures != null)
            {
                IStoredProcedure procedure = schema.getStoredProcedurePackage(procedures).getStoredProcedure(name("RAISE_SAL"));
                // Oracle and DB2 name the parameter in upper case; SQL Server and Sybase keep the
                // lower-case name with an @ prefix.
                Assert.NotNull(procedure.getStoredProcedureParameter(upper ? "P_PCT" : "@p_pct"));
                // The action body must not end in a GO batch separator. The match ignores case,
                // and allows an optional semicolon and trailing whitespace.
                Assert.DoesNotMatch(@"(?i)\sGO;?\s*$", procedure.ActionBody);
            }
            ITable emp = schema.getTable(name("EMP"));
            foreach (var column in new[] { "EMPNO", "ENAME", "SAL", "DEPTNO" })
                Assert.NotNull(emp.getColumn(name(column)));
            // Assert.Single both checks that the key has one column and returns it; Assert.Same
            // then checks that it is the very column object of the table.
            Assert.Same(emp.getColumn(name("EMPNO")), Assert.Single(emp.PrimaryKeyConstraint.Columns));
            IForeignKeyConstraint foreignKey = emp.getForeignKeyConstraint(name("EMP_DEPT_FK"));
            Assert.Same(emp.getColumn(name("DEPTNO")), Assert.Single(foreignKey.Columns));
            // The delete rule is only checked for the upper-case targets, Oracle and DB2.
            if (upper)
                Assert.Equal(ReferentialIntegrityRuleTypeEnum.CASCADE, foreignKey.getRelationship().ReferentialIntegrityDeleteRuleType);
            Assert.NotNull(schema.getTable(name("DEPT")).PrimaryKeyConstraint);
        }

        /// <summary>Two foreign keys of two columns each from one table to another: SQL Server's
        /// reader keeps each key with its own columns.</summary>
        [Fact]
        public void ReverseEngineeringKeepsTwoCompositeForeignKeysBetweenTheSameTables()
        {
            var con = new ConnectivityFacade(ORACLE, null, ADOConnection.ORA80);
            // Added on top of the constructor's schema; Dispose's CASCADE drops it with the rest.
            Assert.NotNull(con.executeSQL("CREATE TABLE dmct.site (region INTEGER, code INTEGER, CONSTRAINT site_pk PRIMARY KEY (region, code))"));
            // Neither key lists referenced columns, so both reference site's primary key (region,
            // code). Both keys therefore join the same two tables, which is the case under test.
            Assert.NotNull(con.executeSQL("CREATE TABLE dmct.move (from_region INTEGER, from_code INTEGER, to_region INTEGER, to_code INTEGER, CONSTRAINT move_from_fk FOREIGN KEY (from_region, from_code) REFERENCES dmct.site, CONSTRAINT move_to_fk FOREIGN KEY (to_region, to_code) REFERENCES dmct.site)"));
            var wizard = new ReverseEngineeringWizardInteraction(null);
            wizard.Target = new Target(DatabaseTypeNames_Fields.MICROSOFT_SQL_SERVER_2000x) { UserName = "dm", Password = "dm", Server = "127.0.0.1", DataSource = "DM", TableCreator = "" };
            IDatabase database = newDatabase(wizard.Target.ID);
            // Lower-case owner, because the SQL Server reader keeps PostgreSQL's names.
            loadOwner(database, wizard, "dmct");

            ITable move = database.getSchema("dmct").getTable("move");
            // Each key must hold exactly its own two columns in declaration order, not all four of
            // move's key columns.
            Assert.Equal(new[] { "from_region", "from_code" }, Array.ConvertAll(move.getForeignKeyConstraint("move_from_fk").Columns, c => c.getName()));
            Assert.Equal(new[] { "to_region", "to_code" }, Array.ConvertAll(move.getForeignKeyConstraint("move_to_fk").Columns, c => c.getName()));
        }

        /// <summary>DB2 OS/390 reads the schema named as its database with its procedures: a foreign
        /// key to a table of another creator, whose keys the reader does not load, is left out, a
        /// character parameter is not for bit data, and a named parameter has its type.</summary>
        [Fact]
        public void ReverseEngineeringDb2Os390ReadsTheSchemaNamedAsItsDatabaseWithItsProcedures()
        {
            var con = new ConnectivityFacade(ORACLE, null, ADOConnection.ORA80);
            // Unquoted in the DDL below, so PostgreSQL stores it in lower case. The reader is then
            // asked for it in upper case.
            string schema = DATABASE.ToUpperInvariant();
            // These two schemas lie outside dmct, so Dispose would not drop them; the finally
            // block does.
            try
            {
                // dmcp.grade is created before note references it, and note before line references
                // it.
                foreach (var ddl in new[] {
                    "CREATE SCHEMA " + schema,
                    "CREATE SCHEMA dmcp",
                    "CREATE TABLE dmcp.grade (code INTEGER CONSTRAINT grade_pk PRIMARY KEY)",
                    "CREATE TABLE " + schema + ".note (id INTEGER PRIMARY KEY, grade INTEGER CONSTRAINT note_grade_fk REFERENCES dmcp.grade)",
                    "CREATE TABLE " + schema + ".line (note_id INTEGER CONSTRAINT line_note_fk REFERENCES " + schema + ".note)",
                    "CREATE PROCEDURE " + schema + ".put_note(p_text VARCHAR, p_id INTEGER) LANGUAGE plpgsql AS $$ BEGIN NULL; END; $$" })
                    Assert.NotNull(con.executeSQL(ddl));
                var wizard = new ReverseEngineeringWizardInteraction(null);
                // Logs on under the schema's own name, as the DB2 targets do in the theory above.
                wizard.Target = new Target(DatabaseTypeNames_Fields.IBM_DB2_OS390_6x_7x) { UserName = schema, Password = "dm", Server = "127.0.0.1", DataSource = "DM", TableCreator = "" };
                wizard.Target.HasStoredProcedure = true;
                IDatabase database = newDatabase(wizard.Target.ID);
                loadOwner(database, wizard, schema);
                ISchema read = database.getSchema(schema);
                // A foreign key between two tables of the schema being read is kept.
                Assert.NotNull(read.getTable("LINE").getForeignKeyConstraint("LINE_NOTE_FK"));
                // note's key points into dmcp, whose keys are not loaded, so the key must be left
                // out.
                Assert.Null(read.getTable("NOTE").getForeignKeyConstraint("NOTE_GRADE_FK"));
                IStoredProcedure procedure = read.getStoredProcedurePackage("DB2 Stored Procedures").getStoredProcedure("PUT_NOTE");
                // A VARCHAR parameter must not be flagged for bit data.
                Assert.False(procedure.getStoredProcedureParameter("P_TEXT").ForBitData);
                // The native type is rendered back through the database's type resolver and must
                // read INTEGER.
                Assert.Equal("INTEGER", database.getDatabaseDataTypeResolver().renderNativeDataType(procedure.getStoredProcedureParameter("P_ID").NativeDataType));
            }
            finally { con.executeSQL("DROP SCHEMA IF EXISTS " + schema + " CASCADE"); con.executeSQL("DROP SCHEMA IF EXISTS dmcp CASCADE"); }
        }

        internal class Events : IInteractionEvents
        {
            /// <summary>
            /// Starts enabled; the two methods below only flip this flag.
            /// </summary>
            public bool ExternalEventHandlingEnabled { get; private set; } = true;
            public void disableExternalEventHandling() { ExternalEventHandlingEnabled = false; }
            public void enableExternalEventHandling() { ExternalEventHandlingEnabled = true; }
        }

        /// <summary>What a command handler hands the engine: the job's (entity, operation) and its operands.</summary>
        internal class Descriptor : IFeatureDescriptor
        {
            private readonly IDataModelerApplication m_application;
            private readonly IDataModelerItem[] m_items;
            public Descriptor(IDataModelerApplication application, int entityType, int operation, params IDataModelerItem[] items)
            {
                m_application = application;
                EntityType = entityType;
                Operation = operation;
                // An empty operand list is stored as null, so DataModelerItems and getOperands
                // both give null, not an empty array, when no items are passed.
                m_items = items.Length == 0 ? null : items;
            }
            public int EntityType { get; private set; }
            public int Operation { get; private set; }
            /// <summary>
            /// Converted on each read from the wrapped application.
            /// </summary>
            public object RoseApplication { get { return m_application.toRoseApplication(); } }
            public IDataModelerItem[] DataModelerItems { get { return m_items; } }
            /// <summary>
            /// Converts each item to its Rose form in order.
            /// </summary>
            public object getOperands() { return m_items == null ? null : Array.ConvertAll(m_items, item => item.toRoseItem()); }
            public IAdditionalInvocationInfo getAdditionalInvocationInfo() { return null; }
        }

        internal class Status : com.rational.rose.dm.core.collaboration.interaction.modelElements.IStatusCallback
        {
            /// <summary>
            /// Progress is ignored; only commit's result matters to the engine test.
            /// </summary>
            public void update(int percentComplete) { }
            public void updateWithMessage(int percentComplete, int featureIdentification, int statusMessageIdentity, object statusMessageParameters) { }
        }

        [Fact]
        public void ReverseEngineeringAnOracleOwnerThroughTheEngineBuildsItsTablesAndKeysInTheHost()
        {
            // Set first, before any application or engine object is built.
            AddInInfo.queryAddInInfo().Platform = AddInInfo.ROSE_DUBLIN;
            var host = new RoseApplicationClass();
            var application = new DublinApplication(host);
            var user = new LogOnly();
            // Set from inside the delegate; the assertion after invoke reads it.
            bool committed = false;
            // The user, as the wizard's pages do: the Oracle 8 target, its log-on, the owner, then Finish.
            user.OnReverseEngineer = delegate(IReverseEngWizardInteraction wizard)
            {
                ITargetIterator targets = wizard.querySupportedTargets();
                // Scans the whole list and selects the Oracle 8 target. If several targets had
                // that name, the last one would win.
                while (targets.hasMore())
                {
                    ITargetInteraction target = targets.next();
                    if (target.Name == DatabaseTypeNames_Fields.ORACLE_8x)
                        wizard.setTarget(target);
                }
                wizard.ReverseEngineerType = ReverseEngineerType_Fields.reverseEngineerDatabase;
                ITargetInteraction chosen = wizard.getTarget();
                // The log-on is filled in before the schema list is read.
                chosen.UserName = "dm";
                chosen.Password = "dm";
                chosen.Service = "dm";
                var owners = new List<ISchemaInteraction>();
                ISchemaIterator schemas = chosen.Schemas;
                while (schemas.hasMore())
                {
                    ISchemaInteraction schema = schemas.next();
                    // Only the owner created by the constructor is selected.
                    if (schema.Name == OWNER)
                        owners.Add(schema);
                }
                wizard.Schemas = new SchemaArray(owners);
                // Commit does the reverse engineering; its result is kept for the assertion. The
                // delegate answers ok whatever happens, so failure shows only in committed.
                committed = wizard.commit(new Status());
                return UserInteractionResult_Fields.ok;
            };

            // A database-level reverseEngineer job with no operands. It reaches the wizard through
            // LogOnly.reverseEngineer.
            new RoseDataModelerEngine().invoke(new Descriptor(application, EntityType_Fields.database, EntityOperation_Fields.reverseEngineer), user, new Events());
            Assert.True(committed, string.Join("\n", user.Log));

            // Reads back from the host through a new seed, so the checks see what was written to
            // the host, not the engine's own objects.
            var seed = new PersistentModelStoreSeed(host, null, new InteractionEventController(new Events()));
            IDMPackage schemaInHost = new DMFactory(seed).SchemaRoot.getPackage(OWNER);
            IDMTable emp = schemaInHost.getTable("EMP");
            // Columns must arrive in declaration order.
            Assert.Equal(new[] { "EMPNO", "ENAME", "SAL", "DEPTNO" }, Array.ConvertAll(emp.Columns, c => c.Name));
            Assert.Equal("Table", host.CurrentModelObject.FindClasses("EMP").GetAt(1).Stereotype);
            IDMConstraint key = Assert.Single(emp.PrimaryKeyConstraints);
            // The primary key's key list holds the unique id of EMPNO and nothing else.
            Assert.Equal(emp.getColumn("EMPNO").UniqueId, Assert.Single(key.KeyListUniqueIdentities));
            IDMConstraint foreignKey = emp.getConstraint("EMP_DEPT_FK");
            Assert.True(foreignKey.ForeignKeyConstraint);
            Assert.Equal(emp.getColumn("DEPTNO").UniqueId, Assert.Single(foreignKey.KeyListUniqueIdentities));
            // The foreign key must resolve to the unique constraint of DEPT.
            Assert.Equal("DEPT", foreignKey.ReferencedUniqueConstraint.Table.Name);
        }

        private class SchemaArray : ISchemaIterator
        {
            /// <summary>
            /// A one-way iterator over the list; there is no reset. Calling next after hasMore is
            /// false throws from the list's indexer.
            /// </summary>
            private readonly List<ISchemaInteraction> m_schemas;
            private int m_next;
            public SchemaArray(List<ISchemaInteraction> schemas) { m_schemas = schemas; }
            public bool hasMore() { return m_next < m_schemas.Count; }
            public ISchemaInteraction next() { return m_schemas[m_next++]; }
        }

        [Fact]
        public void ComparingASchemaThatLacksAColumnWithTheDatabaseReportsThatColumn()
        {
            var wizard = new com.rational.rose.dm.core.feature.services.compare.CompareWizardInteraction(null);
            wizard.Target = oracleTarget();
            // The model side: DEPT and EMP with their keys, but without EMP's SAL column.
            IDatabase model = newDatabase(wizard.Target.ID);
            ISchema schema = model.addSchema(OWNER);
            ITable dept = schema.addTable("DEPT");
            dept.addPrimaryKeyConstraint("DEPT_PK", dept.addColumn("DEPTNO"));
            dept.addColumn("DNAME");
            ITable emp = schema.addTable("EMP");
            emp.addPrimaryKeyConstraint("EMP_PK", emp.addColumn("EMPNO"));
            emp.addColumn("ENAME");
            emp.addColumn("DEPTNO");
            IDatabase read = newDatabase(wizard.Target.ID);
            // The database side, read from the owner through the Oracle target.
            loadOwner(read, wizard);

            var compare = new com.rational.rose.dm.core.collaboration.model.core.extension.compare.CompareModel(model, read, wizard);
            compare.compareDatabase();

            Assert.False(compare.getNothingToCompare());
            // Column name items: an empty model value marks a column only the database has.
            var result = compare.CompareResult;
            var onlyInDatabase = new List<string>();
            // A column name item whose model value is empty marks a column found only in the
            // database.
            foreach (var item in result)
                if (item.AttributeType == com.rational.rose.dm.core.collaboration.model.core.extension.compare.ISynchItemTypeEnumeration_Fields.SYNCITEM_COLUMN_NAME && string.IsNullOrEmpty(item.DMValue))
                    onlyInDatabase.Add(item.DBValue);
            // The only difference must be SAL.
            Assert.Equal(new List<string> { "SAL" }, onlyInDatabase);
            // The database's NUMERIC(8,2) column is reported as NUMBER(8,2).
            Assert.Equal("NUMBER(8,2)", Array.Find(result, item => item.Name == "SAL" && item.AttributeType == com.rational.rose.dm.core.collaboration.model.core.extension.compare.ISynchItemTypeEnumeration_Fields.SYNCITEM_COLUMN_DATATYPE).DBValue);
        }

        [Fact]
        public void OracleOwnersAreListedForTheWizard()
        {
            // With no owner given, the facade lists owners, and the constructor's schema must be
            // among them in upper case.
            var names = new ConnectivityFacade(ORACLE, null, ADOConnection.ORA80).enumerateDatabaseNames();
            Assert.Contains(OWNER, names);
        }

        [Fact]
        public void DdlRunsStatementByStatementAndAFailingOneThrows()
        {
            var con = new ConnectivityFacade(ORACLE, null, ADOConnection.ORA80);
            // References dmct.emp, so the constructor's schema must exist first.
            var rs = (ADODB.Recordset) con.executeSQL("CREATE TABLE dmct.bonus (empno INTEGER REFERENCES dmct.emp (empno), amount NUMERIC(8,2))");
            Assert.NotNull(rs);
            // Creating the same table again fails, and executeSQL surfaces that failure as a
            // COMException.
            Assert.Throws<COMException>(() => con.executeSQL("CREATE TABLE dmct.bonus (empno INTEGER)"));
            var tables = (ADODB.Recordset) con.executeSQL("SELECT TABLE_NAME FROM ALL_TABLES WHERE OWNER='" + OWNER + "' ORDER BY TABLE_NAME");
            // BONUS appears once, next to the constructor's tables, and in name order.
            Assert.Equal(new List<string> { "BONUS", "DEPT", "EMP" }, column(tables, "TABLE_NAME"));
        }

        [Fact]
        public void SqlServerSchemaKeyIsCutOffAndItsConstraintsAreRead()
        {
            // SS70 with the SQL Server string, whose Schema key the facade takes off the
            // connection string.
            var con = new ConnectivityFacade(SQLSERVER, null, ADOConnection.SS70);
            // The Schema key's value comes back unchanged in case.
            Assert.Equal("dmct", con.getSchemaName());
            Assert.True(con.IsInitializedDataServiceConsumer);
            Assert.True(con.executeBatchSchema());
            var schema = new BaseSchema(ADOConnection.SS70);
            schema.schemaRecordset = con.SchemaRecordset;

            // dept has only its primary key.
            var constraints = schema.buildConstraintListForTable("dept");
            // The keys come from a collection with no fixed order, so they are sorted before
            // comparing.
            Assert.Equal(new[] { "dept_pk" }, sorted(constraints.Keys));
            constraints = schema.buildConstraintListForTable("emp");
            // The primary key, foreign key and check constraint of emp must all come back as
            // SSConstraint.
            Assert.IsType<SSConstraint>(constraints["emp_pk"]);
            Assert.IsType<SSConstraint>(constraints["emp_dept_fk"]);
            Assert.IsType<SSConstraint>(constraints["emp_sal_ck"]);
        }

        /// <summary>
        /// Casts each key to string and sorts ordinally; for example {"emp_sal_ck", "emp_pk"}
        /// becomes {"emp_pk", "emp_sal_ck"}. A key that is not a string throws
        /// InvalidCastException.
        /// </summary>
        private static string[] sorted(System.Collections.ICollection keys)
        {
            var list = new List<string>();
            foreach (object key in keys)
                list.Add((string) key);
            list.Sort(StringComparer.Ordinal);
            return list.ToArray();
        }
    }
}
