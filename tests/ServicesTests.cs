/*
 * Tests the feature services behind the data modeler's commands, most of them end to end. A
 * typical test creates the host application, builds a schema in the host's model through DMFactory
 * and runs one job through RoseDataModelerEngine. A Descriptor names the job's entity, operation
 * and operands, and a User answers the job's dialogs, with delegates acting as the wizard pages.
 * The jobs covered are adding tables and columns, transforming between the object model and the
 * data model, comparing a schema with the object model or with a DDL script, and forward
 * engineering. The last tests call the data type resolvers and converters directly, to check how
 * language types become column types and back, how long strings resolve, and how rendered types
 * parse.
 */
using System;
using System.Collections.Generic;
using com.rational.rose.dm.core.collaboration.interaction;
using com.rational.rose.dm.core.collaboration.interaction.dmApplication;
using com.rational.rose.dm.core.collaboration.interaction.modelElements;
using com.rational.rose.dm.core.collaboration.interaction.modelElements.iterators;
using com.rational.rose.dm.core.collaboration.model.store.persistent.interfaces.data;
using com.rational.rose.dm.core.collaboration.model.store.persistent.models.data;
using com.rational.rose.dm.core.engine;
using com.rational.rose.dm.core.feature.invocation.construction;
using com.rational.rose.dm.platform.dublin.collaboration.interaction.dmApplication;
using com.rational.rose.dm.core.collaboration.model.core.extension.compare;
using com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data;
using Interop.Rational.RationalRose;
using com.rational.rose.dm.core.collaboration.model.core.data.types.conversion;
using com.rational.rose.dm.core.collaboration.model.core.data.types.definition;
using com.rational.rose.dm.core.collaboration.model.core.data.types.resolution;
using com.rational.rose.dm.core.collaboration.model.core.data.types.resolution.database;
using com.rational.rose.dm.core.collaboration.model.core.data.types.resolution.language;
using Xunit;

namespace DataModeler.Tests
{
    /// <summary>
    /// Feature services: the type conversions the transformations and the compare rest on.
    /// </summary>
    public class ServicesTests
    {
        /// <summary>
        /// The interaction events, with the external-handling switch kept as a plain flag that
        /// starts enabled.
        /// </summary>
        private class Events : IInteractionEvents
        {
            public bool ExternalEventHandlingEnabled { get; private set; } = true;
            public void disableExternalEventHandling() { ExternalEventHandlingEnabled = false; }
            public void enableExternalEventHandling() { ExternalEventHandlingEnabled = true; }
        }

        /// <summary>What a command handler hands the engine: the job's (entity, operation) and its operands.</summary>
        private class Descriptor : IFeatureDescriptor
        {
            private readonly IDataModelerApplication m_application;
            private readonly IDataModelerItem[] m_items;
            public Descriptor(IDataModelerApplication application, int entityType, int operation, params IDataModelerItem[] items)
            {
                m_application = application;
                EntityType = entityType;
                Operation = operation;
                // An empty item list is stored as null, so DataModelerItems and getOperands return
                // null rather than an empty array for a job with no operands.
                m_items = items.Length == 0 ? null : items;
            }
            public int EntityType { get; private set; }
            public int Operation { get; private set; }
            /// <summary>
            /// Read through the application's toRoseApplication each time the property is used.
            /// </summary>
            public object RoseApplication { get { return m_application.toRoseApplication(); } }
            public IDataModelerItem[] DataModelerItems { get { return m_items; } }
            public object getOperands()
            {
                if (m_items == null)
                    return null;
                // Each operand is the host object behind the item, in the same order as the items.
                object[] operands = new object[m_items.Length];
                for (int i = 0; i < m_items.Length; i++)
                    operands[i] = m_items[i].toRoseItem();
                return operands;
            }
            public IAdditionalInvocationInfo getAdditionalInvocationInfo() { return null; }
        }

        /// <summary>The user: answers the dialogs of the jobs under test as told, logs the rest.</summary>
        private class User : IUserInteraction
        {
            /// <summary>
            /// Confirmations, errors, notifications, warnings and log messages are all recorded
            /// here as short strings. Tests assert that it is empty to show a job ran without any
            /// of them.
            /// </summary>
            public readonly List<string> Log = new List<string>();
            /// <summary>
            /// The wizard handlers are delegates that each test sets. A job that reaches a handler
            /// left unset fails with a NullReferenceException when the delegate is invoked.
            /// </summary>
            public Func<IOMTransformerInteraction, int> OnTransformToDataModel;
            public Func<ICompareAndSyncDMAndDatabaseWizardInteraction, int> OnCompare;
            /// <summary>
            /// Dialogs that no test expects throw NotSupportedException, so a job that opens one
            /// fails the test.
            /// </summary>
            public string queryFileName(bool isForSaving, string fileExtension) { throw new NotSupportedException(); }
            public string queryConnectionString(string initialConnection) { throw new NotSupportedException(); }
            /// <summary>
            /// Every confirmation is logged with its request number and answered yes.
            /// </summary>
            public int requestConfirmation(int whichFeature, int requestNumber, object parameters) { Log.Add("confirm " + requestNumber); return UserInteractionResult_Fields.yes; }
            public int showError(int whichFeature, int errorMessageID, object parameters) { Log.Add("error " + errorMessageID); return UserInteractionResult_Fields.ok; }
            public int showNotification(int whichFeature, int notificationMessageID, object parameters) { Log.Add("note " + notificationMessageID); return UserInteractionResult_Fields.ok; }
            public int showWarning(int whichFeature, int warningMessageID, object parameters) { Log.Add("warning " + warningMessageID); return UserInteractionResult_Fields.ok; }
            public int updateProgress(int whichFeature, int progressMessageID, object parameters, int percentComplete) { return UserInteractionResult_Fields.ok; }
            public void writeLogMessage(string message) { Log.Add(message); }
            public void writeLocalizedLogMessage(int whichFeature, int warningMessageID, object parameters) { Log.Add("log " + warningMessageID); }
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
            public Func<IForwardEngWizardInteraction, int> OnForwardEngineer;
            public int forwardEngineer(IForwardEngWizardInteraction configurator) { return OnForwardEngineer(configurator); }
            public int reverseEngineer(IReverseEngWizardInteraction configurator) { throw new NotSupportedException(); }
            public int transformToDataModel(IOMTransformerInteraction configurator) { return OnTransformToDataModel(configurator); }
            public Func<IDMTransformerInteraction, int> OnTransformToObjectModel;
            public int transformToObjectModel(IDMTransformerInteraction configurator) { return OnTransformToObjectModel(configurator); }
            public int compare(ICompareAndSyncDMAndDatabaseWizardInteraction configurator) { return OnCompare(configurator); }
            public Func<ICompareDMAndOMWizardInteraction, int> OnCompareWithObjectModel;
            public int compare(ICompareDMAndOMWizardInteraction configurator) { return OnCompareWithObjectModel(configurator); }
        }

        /// <summary>
        /// Lists every class in the host model as its qualified name followed by its stereotype in
        /// angle brackets, comma separated, for use in assertion messages. The host collection
        /// counts from 1, so the loop runs from 1 to Count inclusive.
        /// </summary>
        private static string allClasses(RoseApplicationClass host)
        {
            var names = new List<string>();
            var all = host.CurrentModelObject.GetAllClasses();
            for (short i = 1; i <= all.Count; i++)
                names.Add(all.GetAt(i).GetQualifiedName() + "<" + all.GetAt(i).Stereotype + ">");
            return string.Join(",", names);
        }

        private static void run(IDataModelerApplication application, User user, int entityType, int operation, params IDataModelerItem[] items)
        {
            // Each call gets fresh Events, while the User passed in is shared across calls, so its
            // log and delegates carry over from one job to the next.
            new RoseDataModelerEngine().invoke(new Descriptor(application, entityType, operation, items), user, new Events());
        }

        [Fact]
        public void AddingATableAndItsColumnsToASchemaCreatesThemInTheHostModel()
        {
            // Selects the Dublin platform for the add-in before the host application and its model
            // are created.
            AddInInfo.queryAddInInfo().Platform = AddInInfo.ROSE_DUBLIN;
            var host = new RoseApplicationClass();
            var application = new DublinApplication(host);
            var seed = new PersistentModelStoreSeed(host, null, new InteractionEventController(new Events()));
            // Adding a package through the factory creates schema SALES as a host category, which
            // the next line finds by name.
            new DMFactory(seed).SchemaRoot.addPackage("SALES");
            RoseCategory schema = host.CurrentModelObject.FindCategories("SALES").GetAt(1);
            var user = new User();

            // Adding a table to the schema creates one class in its category. Each column added to
            // that table then becomes one attribute.
            run(application, user, EntityType_Fields.table, EntityOperation_Fields.add, application.fromRoseItem(schema));
            Assert.Equal(1, schema.Classes.Count);
            RoseClass table = schema.Classes.GetAt(1);
            run(application, user, EntityType_Fields.column, EntityOperation_Fields.add, application.fromRoseItem(table));
            run(application, user, EntityType_Fields.column, EntityOperation_Fields.add, application.fromRoseItem(table));

            Assert.Empty(user.Log);
            Assert.Equal("Table", table.Stereotype);
            Assert.Equal(2, table.Attributes.Count);
            // Two columns added without names are expected to get different default names.
            Assert.NotEqual(table.Attributes.GetAt(1).Name, table.Attributes.GetAt(2).Name);
            // A second factory over the same seed reads the table back from the host model by the
            // class's name, and the second column is expected not nullable.
            IDMTable readBack = new DMFactory(seed).SchemaRoot.getPackage("SALES").getTable(table.Name);
            Assert.False(readBack.getColumn(table.Attributes.GetAt(2).Name).Null);
        }

        [Fact]
        public void TransformingAClassWithAttributesGivesATableWithTheirColumns()
        {
            AddInInfo.queryAddInInfo().Platform = AddInInfo.ROSE_DUBLIN;
            var host = new RoseApplicationClass();
            var application = new DublinApplication(host);
            var seed = new PersistentModelStoreSeed(host, null, new InteractionEventController(new Events()));
            var factory = new DMFactory(seed);
            // The ANSI SQL-92 schema SALES must exist before the dialog lists the available
            // schemas. The object model's Java default language drives the attribute type
            // conversion.
            addSchema(factory, DatabaseTypeNames_Fields.ANSI_SQL_92, "SALES");
            host.CurrentModelObject.DefaultLanguage = "Java";
            RoseCategory package = host.CurrentModelObject.RootCategory.AddCategory("Orders");
            RoseClass customer = package.AddClass("Customer");
            customer.Persistence = true;
            customer.AddAttribute("name", "String", "");
            customer.AddAttribute("age", "int", "18");
            var user = new User();
            // The transformer dialog picks SALES from the available schemas, sets the prefix T_
            // and commits. The prefix is why the table is T_Customer.
            user.OnTransformToDataModel = delegate(IOMTransformerInteraction transformer)
            {
                ISchemaIterator schemas = transformer.queryAllAvailableSchemas();
                while (schemas.hasMore())
                {
                    ISchemaInteraction schema = schemas.next();
                    if (schema.Name == "SALES")
                        transformer.DestinationSchema = schema;
                }
                transformer.Prefix = "T_";
                transformer.commit();
                return UserInteractionResult_Fields.ok;
            };

            run(application, user, EntityType_Fields.objectModelPackage, EntityOperation_Fields.transformOM2DM, application.fromRoseItem(package));

            // The table is found by its prefixed name. On failure, the message shows the user's
            // log and every class in the host.
            Assert.True(host.CurrentModelObject.FindClasses("T_Customer").Count == 1, string.Join(" | ", user.Log) + " | " + allClasses(host));
            RoseClass table = host.CurrentModelObject.FindClasses("T_Customer").GetAt(1);
            Assert.Equal("Table", table.Stereotype);
            Assert.Equal("SALES", table.ParentCategory.Name);
            var columns = new Dictionary<string, string>();
            for (short i = 1; i <= table.Attributes.Count; i++)
                columns[table.Attributes.GetAt(i).Name] = table.Attributes.GetAt(i).Type;
            // Java int becomes INTEGER, and String becomes a VARCHAR of some length, under ANSI
            // SQL-92.
            Assert.Equal("INTEGER", columns["age"]);
            Assert.StartsWith("VARCHAR", columns["name"]);
            // A class without an object identity gets a surrogate key column.
            Assert.Contains("T_Customer_ID", columns.Keys);
            Assert.Empty(user.Log);

            // Forward engineered, only the attribute with an initial value gives a DEFAULT.
            string file = System.IO.Path.GetTempFileName();
            // Forward engineering reuses the same user and writes to a temporary file. The commit
            // must succeed with a fresh Progress.
            user.OnForwardEngineer = delegate(IForwardEngWizardInteraction wizard)
            {
                wizard.ScriptPath = file;
                Assert.True(wizard.commit(new Progress()));
                return UserInteractionResult_Fields.ok;
            };
            run(application, user, EntityType_Fields.schema, EntityOperation_Fields.forwardEngineer, application.fromRoseItem(table.ParentCategory));
            string ddl = System.IO.File.ReadAllText(file);
            System.IO.File.Delete(file);
            Assert.Contains("age INTEGER DEFAULT 18", ddl);
            // Contains has already found a DEFAULT, and its first and last positions are equal, so
            // there is exactly one: age's, because name had an empty initial value.
            Assert.Equal(ddl.IndexOf("DEFAULT"), ddl.LastIndexOf("DEFAULT"));

            // A boolean initial value gives the matching default, TRUE 1 and FALSE 0.
            customer.AddAttribute("active", "boolean", "TRUE");
            customer.AddAttribute("deleted", "boolean", "FALSE");
            // Transforming the same package again adds the two boolean columns to T_Customer,
            // which is read back through a fresh factory.
            run(application, user, EntityType_Fields.objectModelPackage, EntityOperation_Fields.transformOM2DM, application.fromRoseItem(package));
            IDMTable readBack = new DMFactory(seed).SchemaRoot.getPackage("SALES").getTable("T_Customer");
            Assert.Equal("1", readBack.getColumn("active").getDefaultValue());
            Assert.Equal("0", readBack.getColumn("deleted").getDefaultValue());

            // A class selected on its own is transformed as well, attributes and all.
            RoseClass invoice = package.AddClass("Invoice");
            invoice.Persistence = true;
            invoice.AddAttribute("total", "int", "");
            // Here the operand is the class itself rather than its package, under the same entity
            // and operation.
            run(application, user, EntityType_Fields.objectModelPackage, EntityOperation_Fields.transformOM2DM, application.fromRoseItem(invoice));
            // The new class's total column is expected in T_Invoice and not nullable.
            Assert.False(new DMFactory(seed).SchemaRoot.getPackage("SALES").getTable("T_Invoice").getColumn("total").Null);
        }

        [Fact]
        public void TransformingASchemaGivesAPersistentClassPerTableWithAnAttributePerColumn()
        {
            AddInInfo.queryAddInInfo().Platform = AddInInfo.ROSE_DUBLIN;
            var host = new RoseApplicationClass();
            // With Java as the default language, the NAME column's VARCHAR(20) is expected to come
            // back as a String attribute.
            host.CurrentModelObject.DefaultLanguage = "Java";
            var application = new DublinApplication(host);
            var seed = new PersistentModelStoreSeed(host, null, new InteractionEventController(new Events()));
            var factory = new DMFactory(seed);
            IDMPackage sales = addSchema(factory, DatabaseTypeNames_Fields.MICROSOFT_SQL_SERVER_2000x, "SALES");
            IDMTable customers = sales.addTable("CUSTOMERS");
            IDMColumn id = customers.addColumn("ID");
            id.Type = "INT";
            customers.addPKConstraint("PK_CUSTOMERS").addKey(id.UniqueId, 1);
            customers.addColumn("NAME").Type = "VARCHAR(20)";
            RoseCategory schema = host.CurrentModelObject.FindCategories("SALES").GetAt(1);
            var user = new User();
            // The transformer dialog is committed with its default settings.
            user.OnTransformToObjectModel = delegate(IDMTransformerInteraction transformer)
            {
                transformer.commit();
                return UserInteractionResult_Fields.ok;
            };

            run(application, user, EntityType_Fields.schema, EntityOperation_Fields.transformDM2OM, application.fromRoseItem(schema));

            // The table and its schema are expected to come back as a class and package named with
            // the OM_ prefix.
            Assert.True(host.CurrentModelObject.FindClasses("OM_CUSTOMERS").Count == 1, string.Join(" | ", user.Log) + " | " + allClasses(host));
            RoseClass customer = host.CurrentModelObject.FindClasses("OM_CUSTOMERS").GetAt(1);
            Assert.Equal("OM_SALES", customer.ParentCategory.Name);
            Assert.True(customer.Persistence);
            // The key column stays out unless the user includes primary keys.
            Assert.Equal(1, customer.Attributes.Count);
            Assert.Equal("NAME", customer.Attributes.GetAt(1).Name);
            Assert.Equal("String", customer.Attributes.GetAt(1).Type);

            // A column added to the table since is the difference the compare with the object
            // model reports.
            new DMFactory(seed).SchemaRoot.getPackage("SALES").getTable("CUSTOMERS").addColumn("EMAIL").Type = "VARCHAR(40)";
            // EMAIL now exists only in the data model, because the object model was transformed
            // before the column was added.
            var differences = new List<string>();
            // The compare wizard picks OM_SALES as the package to compare against, runs the
            // comparison and records each difference as its type, the data model value and the
            // object model value.
            user.OnCompareWithObjectModel = delegate(ICompareDMAndOMWizardInteraction wizard)
            {
                IOMPackageIterator packages = wizard.queryAllAvailablePackages();
                while (packages.hasMore())
                {
                    IOMPackageInteraction package = packages.next();
                    if (package.Name == "OM_SALES")
                        wizard.DestinationPackage = package;
                }
                // A failed comparison cancels the job, which leaves the list empty and makes the
                // EMAIL assertion fail.
                if (!wizard.commitCompareAndDiff(new Progress()))
                    return UserInteractionResult_Fields.cancel;
                foreach (ITransformationDifferenceItem item in wizard.getTransformDiffItems())
                    differences.Add(item.getType() + ":" + item.DMValue + "/" + item.OMValue);
                return UserInteractionResult_Fields.ok;
            };
            run(application, user, EntityType_Fields.schema, EntityOperation_Fields.compareDM2OM, application.fromRoseItem(schema));
            Assert.Contains(differences, d => d.Contains("EMAIL"));
            // NAME was transformed earlier, so it is expected to show no difference.
            Assert.DoesNotContain(differences, d => d.Contains("NAME"));
        }

        /// <summary>
        /// Keeps the last percentage reported. Both overloads store it and drop any message.
        /// </summary>
        private class Progress : com.rational.rose.dm.core.collaboration.interaction.modelElements.IStatusCallback
        {
            public int Percent;
            public void update(int percentComplete) { Percent = percentComplete; }
            public void updateWithMessage(int percentComplete, int featureID, int messageID, object parameters) { Percent = percentComplete; }
        }

        /// <summary>A script's table qualified with the schema's name, and one it leaves unqualified,
        /// which belongs to the schema being compared.</summary>
        [Theory]
        [InlineData("S.ORDERS")]
        [InlineData("ORDERS")]
        public void ComparingASchemaWithAScriptThatHasAnotherColumnListsThatColumn(string tableName)
        {
            AddInInfo.queryAddInInfo().Platform = AddInInfo.ROSE_DUBLIN;
            var host = new RoseApplicationClass();
            var application = new DublinApplication(host);
            var seed = new PersistentModelStoreSeed(host, null, new InteractionEventController(new Events()));
            var factory = new DMFactory(seed);
            // Schema S targets ANSI SQL-92 and holds ORDERS keyed on ID, ITEMS keyed on CODE as
            // SMALLINT, and a package SPP with a procedure OLDPROC that the script lacks.
            IDMPackage sales = addSchema(factory, DatabaseTypeNames_Fields.ANSI_SQL_92, "S");
            IDMTable ordersTable = sales.addTable("ORDERS");
            IDMColumn id = ordersTable.addColumn("ID");
            id.Type = "INT";
            ordersTable.addPKConstraint("PK_ORDERS").addKey(id.UniqueId, 1);
            IDMTable itemsTable = sales.addTable("ITEMS");
            IDMColumn code = itemsTable.addColumn("CODE");
            code.Type = "SMALLINT";
            itemsTable.addPKConstraint("PK_ITEMS").addKey(code.UniqueId, 1);
            sales.addStoredProcedurePackage("SPP").addStoredProcedure("OLDPROC");
            RoseCategory schema = host.CurrentModelObject.FindCategories("S").GetAt(1);
            string script = System.IO.Path.GetTempFileName();
            // The script's ORDERS, qualified or not depending on the case, adds the column NOTE.
            // Its ITEMS has no key and declares CODE as INTEGER. It also defines a procedure
            // NEWPROC that the model lacks.
            System.IO.File.WriteAllText(script, "CREATE TABLE " + tableName + " (ID INT NOT NULL CONSTRAINT PK_ORDERS PRIMARY KEY, NOTE VARCHAR(20));\n"
                + "CREATE TABLE ITEMS (CODE INTEGER NOT NULL);\n"
                + "CREATE PROCEDURE NEWPROC (P_X IN INTEGER) IS BEGIN NULL; END;\n/\n");
            var user = new User();
            var progress = new Progress();
            var compared = new List<string>();
            string summary = null;
            user.OnCompare = delegate(ICompareAndSyncDMAndDatabaseWizardInteraction wizard)
            {
                // The wizard's pages: a DDL script of the chosen DBMS (ANSI SQL-92, which has no
                // server), compared, then every difference ignored but the new column and the new
                // procedure, which are imported.
                chooseScript(wizard, DatabaseTypeNames_Fields.ANSI_SQL_92, script);
                if (!wizard.commitCompare(progress))
                    return UserInteractionResult_Fields.cancel;
                // Each sync item is recorded as its type, model value and database value, and is
                // then imported or ignored.
                ISyncItemIterator items = wizard.SyncItems;
                while (items.hasMore())
                {
                    ISyncItemInteraction item = items.next();
                    compared.Add(item.AttributeType + ":" + item.ModelValue + "/" + item.DatabaseValue);
                    // The new column arrives with no model value and NOTE as its database value.
                    bool newColumn = item.AttributeType == ISynchItemTypeEnumeration_Fields.SYNCITEM_COLUMN_NAME && item.DatabaseValue == "NOTE";
                    bool newProcedure = item.AttributeType == ISynchItemTypeEnumeration_Fields.SYNCITEM_STOREDPROCEDURE_NAME && item.DatabaseValue == "NEWPROC";
                    // ITEMS' key without its column and CODE's type, as the script has them.
                    bool itemsChange = item.AttributeType == ISynchItemTypeEnumeration_Fields.SYNCITEM_PRIMARYKEY_CONSTRAINT_COLUMNLIST || item.DatabaseValue == "INTEGER";
                    // Anything not picked out above is ignored.
                    item.SyncAction = newColumn || newProcedure || itemsChange ? ISyncAction_Fields.IMPORT : ISyncAction_Fields.IGNORE;
                }
                // The change summary is read before commit. An import into the model is expected
                // to generate no DDL.
                summary = wizard.ChangeSummary;
                Assert.False(wizard.hasGeneratedDDL());
                Assert.True(wizard.commit());
                return UserInteractionResult_Fields.ok;
            };
            try
            {
                run(application, user, EntityType_Fields.schema, EntityOperation_Fields.compareDB, application.fromRoseItem(schema));
            }
            finally { System.IO.File.Delete(script); }

            // The comparison's progress is expected to end at 100.
            Assert.Equal(100, progress.Percent);
            // The recorded strings join type, model value and database value with a colon and a
            // slash, so a column-name type followed by :/NOTE means an empty model value and NOTE
            // from the script.
            Assert.Contains(ISynchItemTypeEnumeration_Fields.SYNCITEM_COLUMN_NAME + ":/NOTE", compared);
            // ID exists on both sides, so no item should report it with a model value and no
            // database value.
            Assert.DoesNotContain(ISynchItemTypeEnumeration_Fields.SYNCITEM_COLUMN_NAME + ":ID/", compared);
            // The script's types are ANSI SQL-92's as written, not the Oracle layer's.
            Assert.DoesNotContain(compared, c => c.StartsWith(ISynchItemTypeEnumeration_Fields.SYNCITEM_COLUMN_DATATYPE + ":INT/"));
            Assert.Contains("NOTE", summary);
            // The new procedure gets a package of its own, not the model's unrelated one.
            Assert.Equal(1, schema.Classes.GetAt(3).Operations.Count);
            Assert.Equal("NEWPROC", schema.Classes.GetAt(4).Operations.GetAt(1).Name);
            RoseClass orders = schema.Classes.GetAt(1);
            // ORDERS gains NOTE after ID, with the script's VARCHAR(20).
            Assert.Equal(2, orders.Attributes.Count);
            Assert.Equal("NOTE", orders.Attributes.GetAt(2).Name);
            Assert.Equal("VARCHAR(20)", orders.Attributes.GetAt(2).Type);
            // The column leaves the key and stays in its table, with the script's type.
            Assert.Equal("CODE", schema.Classes.GetAt(2).Attributes.GetAt(1).Name);
            Assert.Equal("INTEGER", schema.Classes.GetAt(2).Attributes.GetAt(1).Type);
        }

        /// <summary>Exporting to a SQL Server script, every difference or only the identity, a type, the
        /// index and the key: the model's identity column and type, its two-column index over the
        /// script's one-column one, and no key where the script has one, which keeps its column.</summary>
        [Theory]
        [InlineData(true)]
        [InlineData(false)]
        public void ComparingASchemaWithAScriptAndExportingWritesTheModelAsDdl(bool everything)
        {
            AddInInfo.queryAddInInfo().Platform = AddInInfo.ROSE_DUBLIN;
            var host = new RoseApplicationClass();
            var application = new DublinApplication(host);
            var factory = new DMFactory(new PersistentModelStoreSeed(host, null, new InteractionEventController(new Events())));
            // Schema S on SQL Server 2000 holds table T with ID as an INT identity, NAME as INT,
            // and an index IX_T over both columns. It has no primary key.
            IDMPackage sales = addSchema(factory, DatabaseTypeNames_Fields.MICROSOFT_SQL_SERVER_2000x, "S");
            IDMTable table = sales.addTable("T");
            IDMColumn id = table.addColumn("ID");
            id.Type = "INT";
            id.setIdentity(true);
            IDMColumn name = table.addColumn("NAME");
            name.Type = "INT";
            IDMIndex index = table.addIndex("IX_T");
            index.addKey(id.UniqueId);
            index.addKey(name.UniqueId);
            RoseCategory schema = host.CurrentModelObject.FindCategories("S").GetAt(1);
            string script = System.IO.Path.GetTempFileName(), ddl = System.IO.Path.GetTempFileName();
            // The script's T has ID without identity, NAME as SMALLINT, a key PK_T on ID, and IX_T
            // on ID alone. GO lines separate its batches.
            System.IO.File.WriteAllText(script, "CREATE TABLE T (ID INT NOT NULL, NAME SMALLINT NULL, CONSTRAINT PK_T PRIMARY KEY (ID))\nGO\nCREATE INDEX IX_T ON T (ID)\nGO\n");
            var user = new User();
            user.OnCompare = delegate(ICompareAndSyncDMAndDatabaseWizardInteraction wizard)
            {
                chooseScript(wizard, DatabaseTypeNames_Fields.MICROSOFT_SQL_SERVER_2000x, script);
                // Index comparison is switched on so that IX_T's differing columns produce items.
                // The DDL for exported changes is written to the second temporary file.
                wizard.CompareIndexes = true;
                wizard.SaveDDLScriptPath = ddl;
                if (!wizard.commitCompare(new Progress()))
                    return UserInteractionResult_Fields.cancel;
                ISyncItemIterator items = wizard.SyncItems;
                while (items.hasMore())
                {
                    ISyncItemInteraction item = items.next();
                    int type = item.AttributeType;
                    // The chosen types are identity, data type, index name and the two primary key
                    // items. With everything set to true, every item is exported whatever its
                    // type.
                    bool chosen = type == ISynchItemTypeEnumeration_Fields.SYNCITEM_COLUMN_IDENTITY || type == ISynchItemTypeEnumeration_Fields.SYNCITEM_COLUMN_DATATYPE || type == ISynchItemTypeEnumeration_Fields.SYNCITEM_INDEX_NAME
                        || type == ISynchItemTypeEnumeration_Fields.SYNCITEM_PRIMARYKEY_CONSTRAINT_NAME || type == ISynchItemTypeEnumeration_Fields.SYNCITEM_PRIMARYKEY_CONSTRAINT_COLUMNLIST;
                    item.SyncAction = everything || chosen ? ISyncAction_Fields.EXPORT : ISyncAction_Fields.IGNORE;
                }
                Assert.NotNull(wizard.ChangeSummary);
                // Exporting differences, unlike importing them in the other theory, is expected to
                // generate DDL.
                Assert.True(wizard.hasGeneratedDDL());
                Assert.True(wizard.commit());
                return UserInteractionResult_Fields.ok;
            };
            string written;
            try
            {
                run(application, user, EntityType_Fields.schema, EntityOperation_Fields.compareDB, application.fromRoseItem(schema));
                // The DDL is read before the finally block deletes both files.
                written = System.IO.File.ReadAllText(ddl);
            }
            finally { System.IO.File.Delete(script); System.IO.File.Delete(ddl); }
            // In both cases the written DDL is expected to carry the model's identity column and
            // INT type, and no primary key.
            Assert.Contains("ID INT IDENTITY(1, 1) NOT NULL", written);
            Assert.Contains("NAME INT", written);
            Assert.DoesNotContain("PRIMARY KEY", written);
        }

        /// <summary>A schema on a database "DB" of the given target DBMS.</summary>
        private static IDMPackage addSchema(DMFactory factory, string targetDatabase, string name)
        {
            IDMDatabase database = factory.addDatabase("DB");
            database.setTargetDatabase(targetDatabase);
            IDMPackage schema = factory.SchemaRoot.addPackage(name);
            // The schema refers to its database through the identifier of the database's unique id
            // rather than through the database object.
            schema.setDatabaseId(database.UniqueId.Identifier);
            return schema;
        }

        /// <summary>The wizard's first pages: a DDL script of the chosen DBMS.</summary>
        private static void chooseScript(ICompareAndSyncDMAndDatabaseWizardInteraction wizard, string targetName, string script)
        {
            // Set first, before the target is chosen.
            wizard.ReverseEngineerType = 1;
            // Target selection is reached through the adapter class, so the wizard has to be an
            // EngineeringWizardInteractionAdapter, or the cast throws InvalidCastException.
            var engineering = (com.rational.rose.dm.core.feature.invocation.construction.adapters.EngineeringWizardInteractionAdapter) wizard;
            ITargetIterator targets = engineering.querySupportedTargets();
            // Targets are matched by exact name. With no match no target is set, and if names
            // repeat the last match wins.
            while (targets.hasMore())
            {
                ITargetInteraction target = targets.next();
                if (target.Name == targetName)
                    engineering.setTarget(target);
            }
            // The script path becomes the chosen target's data source, which the comparison reads.
            wizard.Target.DataSource = script;
        }

        /// <summary>
        /// Converts a language type name into a rendered column type. The language resolver turns
        /// the name into a native type, a converter built for the database resolver maps it, and
        /// that resolver renders the result. For example, Java int becomes INT for SQL Server.
        /// </summary>
        private static string toDatabase(int language, string languageType, int databaseCategory)
        {
            ILanguageDataTypeResolver languageResolver = DataTypeResolverFactory.createLanguageDataTypeResolver(language);
            IDatabaseDataTypeResolver databaseResolver = DataTypeResolverFactory.createDatabaseDataTypeResolver(databaseCategory);
            INativeDataType converted = NativeDataTypeConverterFactory.createNativeDataTypeConverter(databaseResolver).convert(languageResolver.createNativeDataType(languageType));
            return databaseResolver.renderNativeDataType(converted);
        }

        /// <summary>
        /// Maps a column type to a language type name with a converter built on the language
        /// resolver, taking the converted type's ToString as the name.
        /// </summary>
        private static string toLanguage(IDatabaseDataTypeResolver databaseResolver, INativeDataType columnType, int language)
        {
            ILanguageDataTypeResolver languageResolver = DataTypeResolverFactory.createLanguageDataTypeResolver(language);
            return NativeDataTypeConverterFactory.createNativeDataTypeConverter(languageResolver).convert(columnType).ToString();
        }

        [Fact]
        public void AttributeTypesOfAJavaClassBecomeColumnTypesOfTheTargetDatabase()
        {
            int sqlServer = DataTypeResolverFactory.DatabaseCategory.SQLSERVER;
            Assert.Equal("INT", toDatabase(DataTypeResolverFactory_Fields.JAVA, "int", sqlServer));
            Assert.Equal("BIGINT", toDatabase(DataTypeResolverFactory_Fields.JAVA, "long", sqlServer));
            Assert.Equal("VARCHAR(255)", toDatabase(DataTypeResolverFactory_Fields.JAVA, "String", sqlServer));
            Assert.Equal("BIT", toDatabase(DataTypeResolverFactory_Fields.JAVA, "boolean", sqlServer));
            Assert.Equal("DATETIME", toDatabase(DataTypeResolverFactory_Fields.JAVA, "java.util.Date", sqlServer));
            // SQL Server 6.x has no 64 bit integer: a long takes a decimal of 20 digits there.
            Assert.Equal("DECIMAL(20,0)", toDatabase(DataTypeResolverFactory_Fields.JAVA, "long", DataTypeResolverFactory.DatabaseCategory.SQLSERVER6));
            int oracle = DataTypeResolverFactory.DatabaseCategory.ORACLE;
            // Oracle renders differently: int as NUMBER(10,0) and String as VARCHAR2(255).
            Assert.Equal("NUMBER(10,0)", toDatabase(DataTypeResolverFactory_Fields.JAVA, "int", oracle));
            Assert.Equal("VARCHAR2(255)", toDatabase(DataTypeResolverFactory_Fields.JAVA, "String", oracle));
            // Visual Basic's Integer converts to SMALLINT on DB2.
            Assert.Equal("SMALLINT", toDatabase(DataTypeResolverFactory_Fields.VISUAL_BASIC, "Integer", DataTypeResolverFactory.DatabaseCategory.DB2));
        }

        [Fact]
        public void ColumnTypesBecomeAttributeTypesOfTheClassLanguage()
        {
            IDatabaseDataTypeResolver sqlServer = DataTypeResolverFactory.createDatabaseDataTypeResolver(DataTypeResolverFactory.DatabaseCategory.SQLSERVER);
            // Length, precision and scale play no part in the Java names: varchar(20) gives String
            // and DECIMAL(10, 2) gives java.math.BigDecimal.
            Assert.Equal("String", toLanguage(sqlServer, sqlServer.createNativeDataType("varchar", 20), DataTypeResolverFactory_Fields.JAVA));
            Assert.Equal("short", toLanguage(sqlServer, sqlServer.createNativeDataType("SMALLINT"), DataTypeResolverFactory_Fields.JAVA));
            Assert.Equal("java.math.BigDecimal", toLanguage(sqlServer, sqlServer.createNativeDataType("DECIMAL", 10, 2), DataTypeResolverFactory_Fields.JAVA));
            Assert.Equal("Integer", toLanguage(sqlServer, sqlServer.createNativeDataType("SMALLINT"), DataTypeResolverFactory_Fields.VISUAL_BASIC));
            // MONEY maps to Visual Basic's Currency.
            Assert.Equal("Currency", toLanguage(sqlServer, sqlServer.createNativeDataType("MONEY"), DataTypeResolverFactory_Fields.VISUAL_BASIC));
            // TINYINT is 8 bits: the 8 bit C++ type.
            Assert.Equal("BYTE", toLanguage(sqlServer, sqlServer.createNativeDataType("TINYINT"), DataTypeResolverFactory_Fields.CPLUSPLUS));
        }

        [Fact]
        public void StringsLongerThanTheDatabaseAllowsBecomeLongText()
        {
            IDatabaseDataTypeResolver oracle = DataTypeResolverFactory.createDatabaseDataTypeResolver(DataTypeResolverFactory.DatabaseCategory.ORACLE);
            // A length of 4000 still renders as VARCHAR2 on Oracle, while 4001 resolves to CLOB.
            Assert.Equal("VARCHAR2(4000)", oracle.renderNativeDataType(GenericDataTypeFactory.createGenericVariableSizeStringDataType(4000).resolve(oracle)));
            Assert.Equal("CLOB", oracle.renderNativeDataType(GenericDataTypeFactory.createGenericVariableSizeStringDataType(4001).resolve(oracle)));
            IDatabaseDataTypeResolver sqlServer6 = DataTypeResolverFactory.createDatabaseDataTypeResolver(DataTypeResolverFactory.DatabaseCategory.SQLSERVER6);
            // On SQL Server 6.x a 300-character string already resolves to TEXT.
            Assert.Equal("TEXT", sqlServer6.renderNativeDataType(GenericDataTypeFactory.createGenericVariableSizeStringDataType(300).resolve(sqlServer6)));
        }

        [Fact]
        public void UnknownTypesFailTheConversionAndTheDefaultColumnTypeIsASmallInteger()
        {
            IDatabaseDataTypeResolver sqlServer = DataTypeResolverFactory.createDatabaseDataTypeResolver(DataTypeResolverFactory.DatabaseCategory.SQLSERVER);
            ILanguageDataTypeResolver java = DataTypeResolverFactory.createLanguageDataTypeResolver(DataTypeResolverFactory_Fields.JAVA);
            INativeDataTypeConverter converter = NativeDataTypeConverterFactory.createNativeDataTypeConverter(sqlServer);
            // An unknown Java type name such as Customer makes convert throw
            // NativeDataTypeConversionException.
            Assert.Throws<NativeDataTypeConversionException>(() => converter.convert(java.createNativeDataType("Customer")));
            // A new column starts as the 16 bit numeric type of its database.
            INativeDataType columnDefault = GenericDataTypeFactory.createGenericBitDefinedNumericDataType(16).resolve(sqlServer);
            // Read with the IDENTITY key, getString gives the resolved type's name on its own.
            Assert.Equal("SMALLINT", columnDefault.getString(IDatabaseDataTypeResolver_Fields.IDENTITY));
        }

        [Fact]
        public void RenderedTypesParseBackToNameSizePrecisionAndScale()
        {
            IDatabaseDataTypeResolver db2 = DataTypeResolverFactory.createDatabaseDataTypeResolver(DataTypeResolverFactory.DatabaseCategory.DB2);
            // The lower-case name and the space after the comma are accepted on parsing. Rendering
            // gives the upper-case name with no space.
            INativeDataType dec = db2.parseRenderedNativeDataType("decimal(10, 2)");
            Assert.Equal("DECIMAL", db2.getIdentity(dec));
            Assert.Equal(10, db2.getPrecision(dec));
            Assert.Equal(2, db2.getScale(dec));
            // A decimal carries precision and scale but no size.
            Assert.False(db2.hasSize(dec));
            Assert.Equal("DECIMAL(10,2)", db2.renderNativeDataType(dec));
            INativeDataType chars = db2.parseRenderedNativeDataType("CHAR(8)");
            Assert.Equal(8, db2.getSize(chars));
            // The clone is independent of the original: resizing it to 9 leaves the original still
            // rendering as CHAR(8).
            INativeDataType copy = chars.cloneNativeDataType();
            db2.setSize(copy, 9);
            Assert.Equal("CHAR(8)", db2.renderNativeDataType(chars));
        }
    }
}
