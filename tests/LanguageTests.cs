/*
 * Tests the language services that turn a data model into DDL text and DDL text back into a data
 * model. LanguageTests checks the referential-integrity trigger template expander, using a small
 * macro store and a template written to a temporary file. LanguageJobTests mostly builds two
 * related tables in a data model that lives only in memory. It forward engineers them through a
 * script builder driven by a director, with the switches an Options callback reports, and compares
 * the resulting text. One test instead runs the whole forward-engineering job through the host
 * application, with a scripted wizard, and reads the script file back statement by statement. The
 * rest parse DDL through a parser whose interaction object collects errors, and check how a view's
 * SELECT is broken into columns, dependencies and a WHERE clause.
 */
using System.Collections.Generic;
using System.IO;
using com.rational.rose.dm.core.feature.services.engineering.language.parser.template;
using com.rational.rose.dm.core.feature.services.engineering.language.parser.template.macro;
using Xunit;
using com.rational.rose.dm.core.collaboration.interaction;
using com.rational.rose.dm.core.collaboration.interaction.dmApplication;
using com.rational.rose.dm.core.collaboration.interaction.modelElements;
using com.rational.rose.dm.core.collaboration.model.store.persistent.interfaces.data;
using com.rational.rose.dm.core.collaboration.model.store.persistent.models.data;
using com.rational.rose.dm.core.engine;
using com.rational.rose.dm.platform.dublin.collaboration.interaction.dmApplication;
using Interop.Rational.RationalRose;
using com.rational.rose.dm.core.collaboration.model.core.identifier;
using com.rational.rose.dm.core.collaboration.model.store;
using com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data;
using com.rational.rose.dm.core.collaboration.model.store.transitory.graph.visitors;
using com.rational.rose.dm.core.feature.services.engineering.language;
using com.rational.rose.dm.core.feature.services.engineering.language.builders;
using com.rational.rose.dm.core.feature.services.engineering.language.parser;
using com.rational.rose.dm.core.feature.services.engineering.language.parser.ddl;
using com.rational.rose.dm.core.feature.services.engineering.language.script;
using com.rational.rose.dm.core.user.messageID;
using com.rational.rose.dm.core.collaboration.model.store.connection;
using com.rational.rose.dm.core.collaboration.model.store.transitory.graph.configuration;
using com.rational.rose.dm.core.feature.invocation.construction;
using com.rational.rose.dm.core.feature.services.engineering;

namespace DataModeler.Tests
{
    /// <summary>
    /// Each test passes template text through expand and compares the expanded string, or null,
    /// with what the registered macros should produce.
    /// </summary>
    public class LanguageTests
    {
        /// <summary>
        /// A minimal macro store keyed by each macro's Name, which is the name a %Name reference in
        /// a template looks up.
        /// </summary>
        private class Macros : IMacroStore
        {
            private readonly Dictionary<string, ITemplateMacro> macros = new Dictionary<string, ITemplateMacro>();
            /// <summary>
            /// An unknown name gives null, because TryGetValue leaves the out variable at its
            /// default when the key is missing.
            /// </summary>
            public ITemplateMacro getMacro(string name) { ITemplateMacro m; macros.TryGetValue(name, out m); return m; }
            /// <summary>
            /// Uses indexer assignment rather than Add, so registering a second macro under the
            /// same name replaces the first instead of throwing.
            /// </summary>
            public void addMacro(ITemplateMacro macro) { macros[macro.Name] = macro; }
        }

        /// <summary>
        /// Expands a template the way the parser expands a trigger template file. The parser reads
        /// from a path, so the text is first written to a temporary file. The finally block deletes
        /// that file whether expansion returns or throws.
        /// </summary>
        private static string expand(string template)
        {
            var store = new Macros();
            store.addMacro(new ConcatMacro());
            store.addMacro(new JoinMacro());
            store.addMacro(new IdentifierMacro());
            // Parent expands to the bare DEPT and Child to the quoted and qualified "S"."EMP",
            // which lets the first test show Identifier reducing a quoted name to a plain one.
            store.addMacro(new LiteralMacro("Parent", "DEPT"));
            store.addMacro(new LiteralMacro("Child", "\"S\".\"EMP\""));
            string file = Path.GetTempFileName();
            File.WriteAllText(file, template);
            // The macro store is assigned in the initializer before getRITriggerFromTemplate runs,
            // so every %Name in the template resolves against the five macros registered above.
            try { return new TemplateParser { MacroStore = store }.getRITriggerFromTemplate(file); }
            finally { File.Delete(file); }
        }

        [Fact]
        public void RITriggerTemplateExpandsMacrosCallsAndPercentSigns()
        {
            // Trace: %Child gives "S"."EMP", %Concat appends _ins, and %Identifier turns that into
            // S_EMP_ins. A doubled %% becomes one literal %. %Concat(%Parent, ".ID") gives
            // DEPT.ID, and %Join over that single item returns it with no separator added.
            Assert.Equal("CREATE TRIGGER S_EMP_ins BEFORE INSERT ON \"S\".\"EMP\" -- 100% DEPT.ID\n",
                expand("CREATE TRIGGER %Identifier(%Concat(%Child, \"_ins\")) BEFORE INSERT ON %Child -- 100%% %Join(%Concat(%Parent, \".ID\"), \", \")\n"));
        }

        [Fact]
        public void RITriggerTemplateWithASyntaxErrorGivesNoTrigger()
        {
            // An unclosed call, and a % followed by a space that starts no macro name, are both
            // syntax errors, and the tests expect null rather than partly expanded text.
            Assert.Null(expand("ON %Join(%Parent, \", \" x"));
            Assert.Null(expand("a % b"));
        }
    }
}

namespace DataModeler.Tests
{
    /// <summary>
    /// Forward and reverse engineering tests. Most of them work on a data model built in memory by
    /// twoRelatedTables or filled by the DDL parser. One runs the full job inside the host.
    /// </summary>
    public class LanguageJobTests
    {
        /// <summary>
        /// The forward-engineering callback. Quoted and Qualified drive the two name options. Units
        /// switches comments, stored procedures, views and triggers on or off together. Tables,
        /// indexes and constraints from other schemas are fixed on, while drop statements and
        /// tablespaces are fixed off.
        /// </summary>
        private class Options : IForwardEngineeringCallback, LanguageMessageID
        {
            public bool Quoted, Qualified, Units;
            /// <summary>
            /// Collects log messages. The numeric overloads record only the message id as text and
            /// discard any parameters.
            /// </summary>
            public readonly List<string> Log = new List<string>();
            public int DatabaseVersion { get; set; }
            public bool generateFullyQualifiedNames() { return Qualified; }
            public bool generateQuotedIdentifiers() { return Quoted; }
            public bool generateDropStatements() { return false; }
            public bool generateComments() { return Units; }
            public bool generateTables() { return true; }
            public bool generateTablespaces() { return false; }
            public bool generateIndexes() { return true; }
            public bool generateStoredProcedures() { return Units; }
            public bool generateViews() { return Units; }
            public bool generateTriggers() { return Units; }
            public bool generateConsFromOtherSchemas() { return true; }
            /// <summary>
            /// Progress reports are ignored, because the tests check only the generated text.
            /// </summary>
            public void update(int percentComplete) { }
            public void updateWithMessage(int percentComplete, int statusMessageIdentity, string[] statusMessageParameters) { }
            public void writeLogMessage(string message) { Log.Add(message); }
            public void writeLogMessage(int id, string[] params_Renamed) { Log.Add(id + ""); }
            public void writeLogMessage(int id) { Log.Add(id + ""); }
        }

        /// <summary>
        /// Every model the tests build or parse into comes from here: a fresh model from the
        /// factory, given an IdentifierCounter as its identifier-definition state before anything
        /// is added to it.
        /// </summary>
        private static IDataModel newModel()
        {
            IDataModel model = new DataModelFactory().createDataModel();
            model.IdentifierDefinitionState = new IdentifierCounter();
            return model;
        }

        /// <summary>DEPT(DEPTNO) with a primary key, EMP(EMPNO, DEPTNO) with its own key and a foreign key to DEPT.</summary>
        private static ISchema twoRelatedTables(sbyte databaseType)
        {
            IDatabase database = newModel().addDatabase("DB");
            // The database type is set before any column type is created below, because each
            // native type comes from this database's own data type resolver.
            database.DatabaseType = databaseType;
            ISchema schema = database.addSchema("S");
            ITable dept = schema.addTable("DEPT", UniqueIdentityFactory.createUniqueIdentity("3C1F0001"));
            IColumn deptno = dept.addColumn("DEPTNO");
            deptno.NativeDataType = database.getDatabaseDataTypeResolver().createNativeDataType("INTEGER");
            // The key columns are made not nullable before they join a primary key. EMP's DEPTNO
            // below is left nullable.
            deptno.setAsNotNullable();
            IPrimaryKeyConstraint deptKey = dept.addPrimaryKeyConstraint("PK_DEPT", deptno);
            ITable emp = schema.addTable("EMP", UniqueIdentityFactory.createUniqueIdentity("3C1F0002"));
            IColumn empno = emp.addColumn("EMPNO");
            empno.NativeDataType = database.getDatabaseDataTypeResolver().createNativeDataType("INTEGER");
            empno.setAsNotNullable();
            emp.addPrimaryKeyConstraint("PK_EMP", empno);
            IColumn empDept = emp.addColumn("DEPTNO");
            empDept.NativeDataType = database.getDatabaseDataTypeResolver().createNativeDataType("INTEGER");
            // The foreign key refers to DEPT's primary key object itself. Later tests reach the
            // relationship between the tables through getRelationship on this constraint.
            emp.addForeignKeyConstraint("FK_EMP_DEPT", deptKey, empDept);
            return schema;
        }

        private static string forwardEngineer(ISchema schema, Options options)
        {
            // A builder for the schema's database type, configured by the options, plus an empty
            // script that is attached to the builder before the visit. The director writes into
            // whatever script the builder holds.
            IDdlScriptBuilder builder = DdlScriptBuilderFactory.createDdlScriptBuilder(schema.OwningDatabase.DatabaseType, options);
            IDdlScript script = DdlScriptFactory.createDdlScriptForForwardEngineering();
            builder.setDdlScript(script);
            // The schema accepts a director that walks its tables, keys and units and drives the
            // builder. The reader then joins the finished script into one string.
            schema.accept(new ForwardEngineeringDirector(options, builder, 10));
            return new DdlScriptReader().read(builder.getDdlScript());
        }

        /// <summary>
        /// End-to-end forward engineering through the engine. The model is created in the host
        /// through DMFactory, the wizard is answered by a delegate, and the script file is split on
        /// Oracle's statement terminator and checked piece by piece.
        /// </summary>
        [Fact]
        public void ForwardEngineeringASchemaOfTheHostWritesItsTablesKeysRelationshipTriggerProcedureAndPackageToAFile()
        {
            // Selects the Dublin platform for the add-in before the host application and any model
            // objects are created.
            AddInInfo.queryAddInInfo().Platform = AddInInfo.ROSE_DUBLIN;
            var host = new RoseApplicationClass();
            var application = new DublinApplication(host);
            // Elements created through this factory go into the host's model, which is where the
            // job later finds category S.
            var factory = new DMFactory(new PersistentModelStoreSeed(host, null, new InteractionEventController(new ConnectivityTests.Events())));
            IDMDatabase database = factory.addDatabase("DB");
            database.setTargetDatabase("Oracle 9i");
            IDMPackage schema = factory.SchemaRoot.addPackage("S");
            schema.Database = database;
            IDMTable dept = schema.addTable("DEPT");
            IDMColumn deptno = dept.addColumn("DEPTNO");
            deptno.Type = "INTEGER";
            IDMConstraint deptKey = dept.addPKConstraint("PK_DEPT");
            deptKey.addKey(deptno.UniqueId, 1);
            IDMTable emp = schema.addTable("EMP");
            IDMColumn empno = emp.addColumn("EMPNO");
            empno.Type = "INTEGER";
            emp.addPKConstraint("PK_EMP").addKey(empno.UniqueId, 1);
            IDMColumn empDept = emp.addColumn("DEPTNO");
            empDept.Type = "INTEGER";
            IDMConstraint foreignKey = emp.addFKConstraint("FK_EMP_DEPT");
            foreignKey.addKey(empDept.UniqueId, 1);
            // The relationship is tied to its keys by constraint unique id on each role: the
            // parent role to DEPT's primary key and the child role to EMP's foreign key. The
            // cascade parent delete rule is what puts ON DELETE CASCADE into the expected ALTER
            // TABLE.
            IDMRelationship relationship = dept.addRelationship(emp);
            relationship.ParentRole.setConstraintUniqueIdentity(deptKey.UniqueId);
            relationship.ChildRole.setConstraintUniqueIdentity(foreignKey.UniqueId);
            relationship.setParentDeleteRule(TriggerRule_Fields.cascade);
            // A row trigger, a procedure with an OUT parameter and a package, as a script's reverse engineering leaves them.
            IDMTrigger trigger = emp.addTrigger("EMP_BU");
            // A before-update row trigger on EMP.DEPTNO with the new row aliased N. The expected
            // statement combines these into BEFORE UPDATE OF DEPTNO ON EMP REFERENCING NEW AS N
            // FOR EACH ROW, followed by the when clause and then the body on its own lines.
            trigger.setType(com.rational.rose.dm.core.collaboration.model.store.persistent.interfaces.data.TriggerType_Fields.Before);
            trigger.setUpdateEvent(true);
            trigger.addKey(empDept.UniqueId, 1);
            trigger.setIsRow(true);
            trigger.RefNewRow = "N";
            trigger.WhenClause = "WHEN ( N.DEPTNO > 0 )";
            trigger.TriggerBody = "BEGIN\r\n  :N.DEPTNO := ABS(:N.DEPTNO);\r\nEND;";
            // The package named Oracle Stored Procedures is not marked as a package, and GET_DEPT
            // in it is expected as a standalone CREATE PROCEDURE.
            IDMStoredProcedure procedure = schema.addStoredProcedurePackage("Oracle Stored Procedures").addStoredProcedure("GET_DEPT");
            procedure.setProcType("Procedure");
            procedure.StoredProcedureBody = "BEGIN\r\n  SELECT DEPTNO INTO P_DEPT FROM EMP WHERE EMPNO = P_EMPNO;\r\nEND;";
            IDMParameter inParameter = procedure.addParameter("P_EMPNO", 1);
            inParameter.Type = "INTEGER";
            inParameter.setOrdinal(1);
            IDMParameter outParameter = procedure.addParameter("P_DEPT", 2);
            outParameter.Type = "INTEGER";
            outParameter.setOrdinal(2);
            // The second parameter is switched from in to out, which the expected text renders as
            // P_DEPT OUT INTEGER after P_EMPNO IN INTEGER.
            outParameter.setInParameter(false);
            outParameter.setOutParameter(true);
            IDMStoredProcedurePackage package = schema.addStoredProcedurePackage("EMP_API");
            package.setAsPackage(true);
            // EMP_API is marked as a package, so it is expected twice: as a CREATE PACKAGE
            // specification declaring HIRE and as a CREATE PACKAGE BODY holding HIRE's body.
            IDMStoredProcedure hire = package.addStoredProcedure("HIRE");
            hire.setProcType("Procedure");
            hire.StoredProcedureBody = "BEGIN\r\n  NULL;\r\nEND;";
            IDMParameter hireParameter = hire.addParameter("P_EMPNO", 1);
            hireParameter.Type = "INTEGER";
            hireParameter.setOrdinal(1);
            string file = Path.GetTempFileName();
            var user = new ConnectivityTests.LogOnly();
            // Set inside the wizard delegate and checked after the job. If commit fails, the
            // assertion message shows the user's log.
            bool committed = false;
            // The user, as the wizard's pages do: the script file and the options, then Finish.
            user.OnForwardEngineer = delegate(IForwardEngWizardInteraction wizard)
            {
                wizard.ScriptPath = file;
                wizard.GenerateComments = false;
                wizard.GenerateTriggers = true;
                wizard.GenerateStoredProcedures = true;
                // commit writes the script to the chosen path with these options. With comments
                // off, the script should hold only the seven statements counted below.
                committed = wizard.commit(new ConnectivityTests.Status());
                return UserInteractionResult_Fields.ok;
            };
            // The host category that the factory created for schema S. Host collections are
            // indexed from 1.
            RoseCategory category = host.CurrentModelObject.FindCategories("S").GetAt(1);

            // The engine chooses the job from the descriptor's schema entity and forward-engineer
            // operation, and calls the user's forwardEngineer, which runs the delegate above.
            new RoseDataModelerEngine().invoke(new ConnectivityTests.Descriptor(application, EntityType_Fields.schema, EntityOperation_Fields.forwardEngineer, application.fromRoseItem(category)), user, new ConnectivityTests.Events());

            try
            {
                Assert.True(committed, string.Join("\n", user.Log));
                // Oracle statements end with a line "/"; the tables come in either order, the foreign key after both,
                // then the package, its body and the procedure, the trigger last.
                var statements = new List<string>(File.ReadAllText(file).TrimEnd().Split(new[] { "\r\n/\r\n" }, System.StringSplitOptions.None));
                // TrimEnd removes only the trailing line break, so the last piece still ends in a
                // line break and the slash, three characters that the next line cuts off before
                // comparison.
                Assert.Equal(7, statements.Count);
                statements[6] = statements[6].Substring(0, statements[6].Length - "\r\n/".Length);
                Assert.Equal("ALTER TABLE EMP ADD CONSTRAINT FK_EMP_DEPT FOREIGN KEY (DEPTNO) REFERENCES DEPT (DEPTNO) ON DELETE CASCADE", statements[2]);
                Assert.Equal("CREATE TRIGGER EMP_BU BEFORE UPDATE OF DEPTNO ON EMP REFERENCING NEW AS N FOR EACH ROW WHEN ( N.DEPTNO > 0 )\r\nBEGIN\r\n  :N.DEPTNO := ABS(:N.DEPTNO);\r\nEND;", statements[6]);
                // Pieces 3 to 5 hold the package specification, the package body and the
                // procedure, in an order the test does not fix, so they are sorted ordinally.
                // "CREATE PACKAGE B" sorts before "CREATE PACKAGE E", which puts the body before
                // the specification.
                var procedures = statements.GetRange(3, 3);
                procedures.Sort(System.StringComparer.Ordinal);
                Assert.Equal(new List<string> {
                    "CREATE PACKAGE BODY EMP_API AS\r\n\tPROCEDURE HIRE (P_EMPNO IN INTEGER) IS\r\nBEGIN\r\n  NULL;\r\nEND;\r\nEND EMP_API;",
                    "CREATE PACKAGE EMP_API AS\r\n\tPROCEDURE HIRE (P_EMPNO IN INTEGER);\r\nEND EMP_API;",
                    "CREATE PROCEDURE GET_DEPT (P_EMPNO IN INTEGER, P_DEPT OUT INTEGER) IS\r\nBEGIN\r\n  SELECT DEPTNO INTO P_DEPT FROM EMP WHERE EMPNO = P_EMPNO;\r\nEND;" }, procedures);
                // Removing five pieces starting at index 2 leaves only the two CREATE TABLE
                // statements. They are sorted so that either table order passes.
                statements.RemoveRange(2, 5);
                statements.Sort(System.StringComparer.Ordinal);
                Assert.Equal(new List<string> {
                    "CREATE TABLE DEPT (\r\n\tDEPTNO INTEGER NOT NULL,\r\n\tCONSTRAINT PK_DEPT PRIMARY KEY (DEPTNO)\r\n\t)",
                    "CREATE TABLE EMP (\r\n\tEMPNO INTEGER NOT NULL,\r\n\tDEPTNO INTEGER,\r\n\tCONSTRAINT PK_EMP PRIMARY KEY (EMPNO)\r\n\t)" }, statements);
            }
            finally { File.Delete(file); }
        }

        /// <summary>SQL Server's DDL: an identity column, the delete rule, a trigger, a procedure
        /// with an OUTPUT parameter and its comment in front, and no COMMENT ON.</summary>
        [Fact]
        public void ForwardEngineeringQuotesAndQualifiesNamesForTheTarget()
        {
            ISchema schema = twoRelatedTables(DatabaseTypeEnumeration_Fields.MICROSOFT_SQL_SERVER_2000x);
            ITable emp = schema.getTable("EMP");
            // The identity EMPNO is expected as IDENTITY(1, 1) in its column definition.
            emp.getColumn("EMPNO").setAsIdentity();
            // Comments are enabled through Units, yet this column comment is expected to give no
            // COMMENT ON statement for SQL Server, as the later assertions check.
            emp.getColumn("DEPTNO").setComment("Department");
            // The foreign key's relationship gets cascade on delete and no action on update. Only
            // ON DELETE CASCADE appears in the expected ALTER TABLE, preceded by two spaces.
            emp.getColumn("DEPTNO").ForeignKeyConstraints[0].getRelationship().ReferentialIntegrityDeleteRuleType = ReferentialIntegrityRuleTypeEnumeration_Fields.CASCADE;
            emp.getColumn("DEPTNO").ForeignKeyConstraints[0].getRelationship().ReferentialIntegrityUpdateRuleType = ReferentialIntegrityRuleTypeEnumeration_Fields.NO_ACTION;
            ITrigger trigger = emp.addTrigger("EMP_TU");
            // An update-event trigger. The expected statement reads FOR INSERT, UPDATE AS followed
            // by the body, with a semicolon appended after RETURN.
            trigger.setAsUpdateEvent();
            trigger.ActionBody = "RETURN";
            IStoredProcedure procedure = schema.addStoredProcedurePackage("P").addStoredProcedure("EMP_COUNT");
            procedure.setComment("Counts");
            procedure.ActionBody = "SELECT @CNT = COUNT(*) FROM S.EMP";
            IStoredProcedureParameter count = procedure.addStoredProcedureParameter("CNT");
            count.NativeDataType = schema.OwningDatabase.getDatabaseDataTypeResolver().createNativeDataType("INT");
            count.ParameterDirectionType = 1;
            // A view whose SQL the parser does not read (a JOIN in parentheses) is written as it stands.
            schema.addView("V_JOIN").SQLStatement = "SELECT E.EMPNO FROM (S.EMP E JOIN S.DEPT D ON E.DEPTNO = D.DEPTNO)";
            // V_ABS has a qualified column inside a function call. The assertion at the end checks
            // that it stays second in the select list after the view is written.
            schema.addView("V_ABS").SQLStatement = "SELECT E.EMPNO, ABS(E.DEPTNO) FROM S.EMP E";
            // All three switches are on: quoted names, schema-qualified names, and units, meaning
            // comments, procedures, views and triggers.
            string ddl = forwardEngineer(schema, new Options { Quoted = true, Qualified = true, Units = true });
            // DEPT is written first, so the script starts with its quoted, qualified CREATE TABLE.
            Assert.StartsWith("CREATE TABLE \"S\".\"DEPT\" (\r\n\t\"DEPTNO\" INTEGER NOT NULL,\r\n\tCONSTRAINT \"PK_DEPT\" PRIMARY KEY (\"DEPTNO\")", ddl);
            Assert.Contains("\"EMPNO\" INTEGER IDENTITY(1, 1) NOT NULL,", ddl);
            Assert.Contains("ALTER TABLE \"S\".\"EMP\" ADD CONSTRAINT \"FK_EMP_DEPT\" FOREIGN KEY (\"DEPTNO\") REFERENCES \"S\".\"DEPT\" (\"DEPTNO\")  ON DELETE CASCADE;", ddl);
            Assert.Contains("CREATE TRIGGER \"S\".\"EMP_TU\" ON \"S\".\"EMP\" FOR INSERT, UPDATE AS\r\nRETURN;", ddl);
            Assert.Contains("\n/*Counts*/\nCREATE PROCEDURE \"S\".\"EMP_COUNT\" @CNT INT OUTPUT AS\r\nSELECT @CNT = COUNT(*) FROM S.EMP;", ddl);
            Assert.DoesNotContain("COMMENT ON", ddl);
            Assert.Contains("SELECT E.EMPNO FROM (S.EMP E JOIN S.DEPT D ON E.DEPTNO = D.DEPTNO)", ddl);
            // A select item qualified inside a function call keeps its place in the list.
            Assert.Contains("SELECT E.EMPNO, ABS(E.DEPTNO) FROM", ddl);
        }

        [Fact]
        public void ForwardEngineeringATriggerEnforcedRelationshipWritesTheShippedTemplatesTriggersAndNoForeignKey()
        {
            ISchema schema = twoRelatedTables(DatabaseTypeEnumeration_Fields.ORACLE_9x);
            IRelationship relationship = schema.getTable("EMP").getReferenceConstraint("FK_EMP_DEPT").getRelationship();
            // Enforcing through triggers replaces the foreign key with triggers built from the
            // templates, one for each rule set here: cascade on delete, restrict on update, and
            // the insert restriction.
            relationship.ReferentialIntegrityEnforcementMethod = ReferentialIntegrityEnforcementMethodEnumeration_Fields.THROUGH_TRIGGER;
            relationship.ReferentialIntegrityDeleteRuleType = ReferentialIntegrityRuleTypeEnumeration_Fields.CASCADE;
            relationship.ReferentialIntegrityUpdateRuleType = ReferentialIntegrityRuleTypeEnumeration_Fields.RESTRICT;
            relationship.setWithReferentialIntegrityInsertRestriction();

            // Units is on so that triggers are generated. Names are neither quoted nor qualified,
            // so the expected text uses plain DEPT and EMP.
            string ddl = forwardEngineer(schema, new Options { Units = true });

            Assert.DoesNotContain("FOREIGN KEY", ddl);
            // The delete-cascade trigger: after a DEPT row is deleted, the EMP rows whose DEPTNO
            // equals the old key are deleted.
            Assert.Contains("AFTER DELETE ON DEPT\r\nFOR EACH ROW\r\nBEGIN\r\n\tDELETE FROM EMP\r\n\tWHERE EMP.DEPTNO = :OLD.DEPTNO;\r\nEND;", ddl);
            Assert.Contains("BEFORE UPDATE OF DEPTNO ON DEPT\r\n", ddl);
            // The update-restrict trigger on DEPT refuses a changed key value while child rows
            // exist.
            Assert.Contains("IF children > 0 AND (:NEW.DEPTNO <> :OLD.DEPTNO) THEN", ddl);
            Assert.Contains("BEFORE INSERT ON EMP\r\n", ddl);
            // The insert-restriction trigger on EMP looks up its parent by the new DEPTNO.
            Assert.Contains("WHERE DEPT.DEPTNO = :NEW.DEPTNO;", ddl);
            // Splitting on CREATE TRIGGER gives one more piece than there are occurrences, so
            // subtracting one counts the triggers, which must be three.
            Assert.Equal(3, ddl.Split(new[] { "CREATE TRIGGER" }, System.StringSplitOptions.None).Length - 1);
        }

        /// <summary>
        /// The parser callbacks. The parser fills a fresh model as Oracle 9 with no default schema
        /// name. Each ParseException is recorded with true returned, and the next test expects
        /// parsing to carry on past the error. The string overload records nothing.
        /// </summary>
        private class Interaction : IDdlParserInteraction
        {
            public readonly IDataModel Model = newModel();
            public readonly List<ParseException> Errors = new List<ParseException>();
            public IDataModel DataModel { get { return Model; } }
            public sbyte DatabaseType { get { return DatabaseTypeEnumeration_Fields.ORACLE_9x; } }
            public string DefaultSchemaName { get { return null; } }
            public bool parseError(ParseException exception) { Errors.Add(exception); return true; }
            public bool parseError(string errorMessage) { return true; }
            public void updateStatus(int percentComplete) { }
        }

        /// <summary>
        /// Parses DDL text through a temporary file, because the parser reads from a path. The
        /// parser is created for the interaction's database type and given the interaction before
        /// parseDdlScriptFile runs. The file is deleted in finally.
        /// </summary>
        private static IDatabase reverseEngineer(string ddl, Interaction interaction)
        {
            string file = Path.GetTempFileName();
            File.WriteAllText(file, ddl);
            try
            {
                IDdlParser parser = DdlParserFactory.createDdlParser(interaction.DatabaseType);
                parser.DdlParserInteraction = interaction;
                return parser.parseDdlScriptFile(file);
            }
            finally { File.Delete(file); }
        }

        [Fact]
        public void ReverseEngineeringReportsABadStatementAndReadsOn()
        {
            var interaction = new Interaction();
            IDatabase database = reverseEngineer(
                "CREATE TABLE S.A (X NUMBER(2));\n" +
                "CREATE TABLE S.B (Y NUMBER(2) BOGUS);\n" +
                "ALTER TABLE S.C ADD PRIMARY KEY (Z);\n" +
                "CREATE VIEW S.V AS SELECT X FROM S.A;\n" +
                "CREATE TABLE S.D (Z DATE);", interaction);
            // Two errors are expected, each known by the token current when it was raised: BOGUS
            // in B's column definition, and S in the ALTER TABLE on S.C, a table the script never
            // creates.
            Assert.Equal(new[] { "BOGUS", "S" }, interaction.Errors.ConvertAll(e => e.currentToken.image));
            Assert.Equal(2, interaction.Errors[0].currentToken.beginLine);
            ISchema schema = database.getSchema("S");
            // The tables before and after the failed statements are both created, but B, whose
            // statement failed, is not.
            Assert.True(schema.containsTable("A") && schema.containsTable("D"));
            Assert.False(schema.containsTable("B"));
            IView view = schema.getView("V");
            // The view's single column and its dependency come from its SELECT: column X, and a
            // dependency named A whose supplier is table A.
            Assert.Equal("X", view.ViewColumns[0].getName());
            Assert.Same(schema.getTable("A"), view.getExplicitViewDependency("A").getSupplier());
        }

        [Fact]
        public void AViewStatementGivesTheViewItsColumnsTheirTableAndTheWhereClause()
        {
            ISchema schema = twoRelatedTables(DatabaseTypeEnumeration_Fields.ORACLE_9x);
            IView view = schema.addView("V");
            // An empty select list is rejected.
            Assert.False(view.isSQLStatementValid("SELECT FROM EMP"));
            // A valid statement is applied to the view as well: E.* expands to EMP's columns in
            // table order, the alias E names the dependency on EMP, and the WHERE clause is kept
            // together with its keyword.
            Assert.True(view.isSQLStatementValid("SELECT E.* FROM EMP E WHERE E.EMPNO > 10"));
            Assert.Equal(new[] { "EMPNO", "DEPTNO" }, System.Array.ConvertAll(view.ViewColumns, c => c.getName()));
            Assert.Same(schema.getTable("EMP"), view.getExplicitViewDependency("E").getSupplier());
            Assert.Equal("WHERE E.EMPNO > 10", view.WhereClause);
            Assert.True(view.isSqlStatementDecomposeable());
        }
    }
}
