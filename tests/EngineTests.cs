/*
 * Each test drives the add-in from a fresh PlatformHost. The constructor looks up the data modeler
 * application for the host's Rose application, then the command control center for that
 * application. The helpers invoke the add commands and find the result in the host model by
 * stereotype. identify asks the Rose engine which entity type an element counts as. Where a
 * command opens a modal dialog, a WinForms timer ticks inside the dialog's message loop to close
 * it or to act while it is open. The last test builds executives directly from the factory to
 * check which one each entity and operation pair selects.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Win32;
using Interop.Rational.RationalRose;
using com.rational.rose.dm.core.collaboration.interaction;
using com.rational.rose.dm.core.collaboration.interaction.dmApplication;
using com.rational.rose.dm.core.collaboration.interaction.userCommand;
using com.rational.rose.dm.core.engine;
using com.rational.rose.dm.core.feature.invocation.construction;
using com.rational.rose.dm.core.feature.services;
using com.rational.rose.dm.platform.dublin.collaboration.interaction;
using Xunit;

namespace DataModeler.Tests
{
    /// <summary>
    /// The spine every job runs through: a command invoked through CommandControlCenter builds its
    /// feature descriptor, the engine hands it to the feature executive factory, and the executive
    /// it picks changes the model of the host stand-in. The add-in is activated on the stand-in as
    /// the host does it.
    /// </summary>
    [Collection("Host")]
    public class EngineTests : IDisposable
    {
        /// <summary>
        /// xunit builds a new instance of the class for each test, so every test gets its own host,
        /// and Dispose releases it afterwards.
        /// </summary>
        private readonly PlatformHost m_host = new PlatformHost();
        private readonly RoseApplicationClass m_app;
        private readonly IDataModelerApplication m_dmApp;
        private readonly CommandControlCenter m_commands;

        public EngineTests()
        {
            m_app = m_host.App;
            m_dmApp = DataModelerApplicationFactory.queryApplication(m_app);
            m_commands = CommandControlCenter.queryCommandControlCenter(m_dmApp);
        }

        public void Dispose()
        {
            m_host.Dispose();
        }

        private IEnumerable<RoseItemBase> elements()
        {
            return m_app.CurrentModelObject.AllElements();
        }

        private RoseCategoryClass addSchema()
        {
            m_commands.invokeCommand(CommandControlCenter.ADD_SCHEMA, m_dmApp);
            // Single throws unless exactly one "Schema" category exists, so a test may call
            // addSchema, directly or through addTableWithColumn, only once.
            return elements().OfType<RoseCategoryClass>().Single(c => c.Stereotype == "Schema");
        }

        private RoseClassClass addTableWithColumn()
        {
            RoseCategoryClass schema = addSchema();
            // The schema's data modeler item is the focal object, so the table is created inside
            // that schema.
            m_commands.invokeCommand(CommandControlCenter.ADD_TABLE, m_dmApp, m_dmApp.fromRoseItem(schema));
            RoseClassClass table = elements().OfType<RoseClassClass>().Single(c => c.Stereotype == "Table");
            // The table is the focal object, so the column is added to it; the method returns the
            // table holding that single column.
            m_commands.invokeCommand(CommandControlCenter.ADD_COLUMN, m_dmApp, m_dmApp.fromRoseItem(table));
            return table;
        }

        private int identify(RoseItemBase element)
        {
            // The result is one of the EntityType_Fields constants, which the tests compare
            // against.
            return ((IRoseElementIdentifier) AddInInfo.queryRoseEngine()).identifyRoseElement(element, m_app);
        }

        [Fact]
        public void AddCommandsBuildSchemaTableAndColumnInTheHostModel()
        {
            RoseClassClass table = addTableWithColumn();

            Assert.Equal("Schema", ((RoseCategoryClass) table.Owner).Stereotype);
            Assert.Equal(EntityType_Fields.table, identify(table));
            // The host's collections count from 1, so GetAt(1) is the one column added.
            Assert.Equal(EntityType_Fields.column, identify((RoseItemBase) table.Attributes.GetAt(1)));
        }

        [Fact]
        public void UpdateCommandCarriesARenameIntoTheDataModel()
        {
            RoseAttributeClass column = (RoseAttributeClass) addTableWithColumn().Attributes.GetAt(1);
            string oldName = column.Name;
            // The rename is made in the host model first; the update command then carries it into
            // the data model.
            column.Name = "CUSTOMER_ID";

            // The old name travels inside the reason code built by translateModifyReasonCode,
            // after the column's item.
            m_commands.invokeCommand(CommandControlCenter.UPDATE_COLUMN, m_dmApp, m_dmApp.fromRoseItem(column),
                m_dmApp.translateModifyReasonCode(1, oldName));

            Assert.Equal("CUSTOMER_ID", column.GetPropertyValue("Data Modeler", "DMName"));
        }

        [Fact]
        public void SetCommandsMarkAndUnmarkAnAttributeAsObjectIdentity()
        {
            // A plain class with no Data Modeler stereotype; its attribute can still be switched
            // between the two identity kinds.
            RoseClassClass omClass = (RoseClassClass) m_app.CurrentModelObject.RootCategory.AddClass("Customer");
            RoseAttributeClass id = (RoseAttributeClass) omClass.AddAttribute("id", "int", "");

            m_commands.invokeCommand(CommandControlCenter.SET_ATTRIBUTE_AS_OBJECT_IDENTITY, m_dmApp, m_dmApp.fromRoseItem(id));
            Assert.Equal(EntityType_Fields.attributeAsObjectIdentity, identify(id));

            // The second command undoes the first, so identify moves from the object-identity type
            // to the not-object-identity type.
            m_commands.invokeCommand(CommandControlCenter.SET_ATTRIBUTE_AS_NOT_OBJECT_IDENTITY, m_dmApp, m_dmApp.fromRoseItem(id));
            Assert.Equal(EntityType_Fields.attributeAsNotObjectIdentity, identify(id));
        }

        [Fact]
        public void ShortenNameCommandTogglesTheSchemasNameShortening()
        {
            RoseCategoryClass schema = addSchema();
            // A new schema starts with name shortening on; the comparison ignores case because
            // only the word, not its case, is checked.
            Assert.Equal("True", schema.GetPropertyValue("Data Modeler", "ShortenNameEngine"), StringComparer.OrdinalIgnoreCase);

            m_commands.invokeCommand(CommandControlCenter.SHORTEN_NAME, m_dmApp, m_dmApp.fromRoseItem(schema));

            Assert.Equal("False", schema.GetPropertyValue("Data Modeler", "ShortenNameEngine"), StringComparer.OrdinalIgnoreCase);
        }

        [Fact]
        public void EditCommandOpensTheElementsSpecificationAndUnlocksItAfterwards()
        {
            RoseClassClass table = addTableWithColumn();
            IDataModelerItem item = m_dmApp.fromRoseItem(table);
            // As the host's specification request does, the item is locked while it is edited.
            item.lock_Renamed();
            // The lock holds this item only; its schema stays free to edit.
            Assert.False(m_dmApp.fromRoseItem(table.Owner).Locked);
            List<string> shown = new List<string>();
            // The dialog is modal; the timer runs inside its message loop and closes it as Cancel.
            System.Windows.Forms.Timer closer = new System.Windows.Forms.Timer();
            // The timer fires only while a message loop runs, which here is the loop of the dialog
            // that EDIT_TABLE opens.
            closer.Interval = 200;
            closer.Tick += delegate
            {
                // OpenForms is copied with ToList before forms are closed, because closing a form
                // removes it from that collection during the loop.
                foreach (System.Windows.Forms.Form form in System.Windows.Forms.Application.OpenForms.Cast<System.Windows.Forms.Form>().ToList())
                {
                    shown.Add(form.Text);
                    form.Close();
                }
            };
            closer.Start();
            try
            {
                // invokeCommand returns only once the modal dialog has been closed.
                m_commands.invokeCommand(CommandControlCenter.EDIT_TABLE, m_dmApp, item);
            }
            finally
            {
                // Stopping in finally keeps the timer from ticking into later tests if the command
                // throws.
                closer.Stop();
            }

            // Exactly one dialog, titled for this table, was shown. Cancel still unlocks the item
            // and leaves the column count at one.
            Assert.Equal(new[] { "Table Specification for " + table.Name }, shown);
            Assert.False(item.Locked);
            Assert.Equal(1, table.Attributes.Count);
        }

        [Fact]
        public void DeleteCommandCancelsTheOpenSpecificationOfTheItem()
        {
            RoseClassClass table = addTableWithColumn();
            // The delete command receives the parent schema's item first and then the table's.
            IDataModelerItem[] parentAndTable = { m_dmApp.fromRoseItem(table.Owner), m_dmApp.fromRoseItem(table) };
            IDataModelerItem item = m_dmApp.fromRoseItem(table);
            item.lock_Renamed();
            bool deleted = false;
            List<string> leftOpen = new List<string>();
            // Runs inside the modal loop of the specification dialog: the host deletes the table
            // while its dialog is open; anything the delete leaves open is closed on a later tick.
            System.Windows.Forms.Timer host = new System.Windows.Forms.Timer();
            host.Interval = 200;
            host.Tick += delegate
            {
                // The first tick performs the delete and returns. Only later ticks close forms, so
                // anything closed there was left open by the delete.
                if (!deleted)
                {
                    deleted = true;
                    // Deleting the table should close its open specification dialog, ending the
                    // modal loop so that EDIT_TABLE returns.
                    m_commands.invokeCommand(CommandControlCenter.DELETE_TABLE, m_dmApp, parentAndTable);
                    return;
                }
                foreach (System.Windows.Forms.Form form in System.Windows.Forms.Application.OpenForms.Cast<System.Windows.Forms.Form>().ToList())
                {
                    leftOpen.Add(form.Text);
                    form.Close();
                }
            };
            host.Start();
            try
            {
                m_commands.invokeCommand(CommandControlCenter.EDIT_TABLE, m_dmApp, item);
            }
            finally
            {
                host.Stop();
            }

            Assert.True(deleted);
            // An empty list means the delete closed the dialog itself before a second tick could
            // find it.
            Assert.Empty(leftOpen);
        }

        [Fact]
        public void UnknownCommandNamesAreRefused()
        {
            // A name the control center does not know throws NoSuchCommandException rather than
            // doing nothing.
            Assert.Throws<NoSuchCommandException>(() => m_commands.invokeCommand("addNothing", m_dmApp));
            Assert.Throws<NoSuchCommandException>(() => m_commands.invokeCommand("AddSchema", m_dmApp));
        }

        [Fact]
        public void EditingAnElementThatIsNoDataModelItemIsNotAvailable()
        {
            RoseClassClass omClass = (RoseClassClass) m_app.CurrentModelObject.RootCategory.AddClass("Customer");
            // The class is no data model item, so edit on its item throws
            // CommandNotAvailableException.
            Assert.Throws<CommandNotAvailableException>(() => m_dmApp.fromRoseItem(omClass).edit());
        }

        private string executiveFor(int entityType, int operation, params RoseItemBase[] focalObjects)
        {
            // Each focal object is wrapped as a data modeler item. The seed joins these items with
            // the application and with an event controller over the add-in's interaction events.
            IDataModelerItem[] items = focalObjects.Select(o => m_dmApp.fromRoseItem(o)).ToArray();
            PersistentModelStoreSeed seed = new PersistentModelStoreSeed(m_app, items,
                new InteractionEventController(AddInInfo.queryAddInInfo().queryInteractionEvents()));
            // The factory chooses the executive from the entity type and operation in the
            // ActionContext; only the class name is returned, so tests compare by name.
            IFeatureExecutive executive = new FeatureExecutiveFactory(new ActionContext(entityType, operation, null), seed, null, null).createFeatureExecutive();
            return executive.GetType().Name;
        }

        [Fact]
        public void TheEntityAndOperationPairPicksTheExecutive()
        {
            RoseClassClass table = addTableWithColumn();
            RoseItemBase column = (RoseItemBase) table.Attributes.GetAt(1);
            // Taken with no focal objects, dependency plus add yields the executive that does
            // nothing; its name is the reference for the cases below.
            string voidExecutive = executiveFor(EntityType_Fields.dependency, EntityOperation_Fields.add);

            Assert.Equal("AddSchemaExecutive", executiveFor(EntityType_Fields.schema, EntityOperation_Fields.add));
            Assert.Equal("AddColumnExecutive", executiveFor(EntityType_Fields.column, EntityOperation_Fields.add, table));
            Assert.Equal("RemoveColumnExecutive", executiveFor(EntityType_Fields.column, EntityOperation_Fields.delete, table, column));
            Assert.Equal("UpdateColumnExecutive", executiveFor(EntityType_Fields.column, EntityOperation_Fields.update, column));
            Assert.Equal("EditTableExecutive", executiveFor(EntityType_Fields.table, EntityOperation_Fields.edit, table));
            // Known operations on entities they have no case for (an added dependency, an edited
            // view dependency, a deleted view trigger) run nothing.
            Assert.NotEqual("AddSchemaExecutive", voidExecutive);
            Assert.Equal(voidExecutive, executiveFor(EntityType_Fields.viewDependency, EntityOperation_Fields.edit, table));
            Assert.Equal(voidExecutive, executiveFor(EntityType_Fields.viewTrigger, EntityOperation_Fields.delete, table, column));
            // An operation the factory has no case for is not implemented.
            Assert.Throws<SystemException>(() => executiveFor(EntityType_Fields.schema, EntityOperation_Fields.analyze));
        }
    }
}
