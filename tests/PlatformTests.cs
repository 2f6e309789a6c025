/*
 * Drives the add-in's host-side code through the in-memory host. Some tests call the factory
 * directly to create packages, classes, components and attributes. Others pick menu entries and
 * fire host events that go through the registered add-ins. PlatformHost registers the data modeler
 * and communicator add-ins, sets the dmItem default to False, and activates the data modeler.
 * Disposing it deactivates the add-in, so each test that needs menus or events wraps it in a using
 * block. Tests in the Host collection do not run in parallel with each other.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Win32;
using Interop.Rational.RationalRose;
using com.rational.rose.dm.core.collaboration.interaction;
using com.rational.rose.dm.core.collaboration.model.store.persistent.interfaces.uml;
using com.rational.rose.dm.core.feature.invocation.construction;
using com.rational.rose.dm.platform.dublin.collaboration.interaction;
using com.rational.rose.dm.platform.dublin.collaboration.model.store.persistent;
using Xunit;

namespace DataModeler.Tests
{
    /// <summary>The host's part, as the example does it, on the in-memory host stand-in.</summary>
    internal sealed class PlatformHost : IDisposable
    {
        public readonly RoseApplicationClass App = new RoseApplicationClass();
        public readonly RoseAddInClass DataModeler;
        public readonly RoseAddInClass Communicator;

        public PlatformHost()
        {
            // Both add-ins are registered, but only the data modeler is activated here.
            // ActivationActivatesTheCommunicatorAndAddsItsContextMenus shows that this activation
            // also activates the communicator.
            DataModeler = App.AddInManagerObject.Register(RegistryConsts_Fields.DATA_MODELER_TOOL_NAME, new RoseDataModeler());
            Communicator = App.AddInManagerObject.Register(RegistryConsts_Fields.ROSE_2_DM_COMM_TOOL_NAME, new Rose2DMCommunicator());
            App.SetDefaultPropertyValue("Data Modeler", "dmItem", "False");
            DataModeler.Activate();
        }

        public RoseModelClass Model
        {
            get { return App.CurrentModelObject; }
        }

        public RoseItemBase Find(string qualifiedName)
        {
            // Matches the full qualified name, such as Logical View::Schemas::S_0, and returns
            // null when nothing matches.
            return Model.AllElements().FirstOrDefault(e => e.GetQualifiedName() == qualifiedName);
        }

        /// <summary>Selects an item and returns the enabled entries of its context menu.</summary>
        public List<RoseContextMenuItemClass> EnabledEntries(RoseItemBase item)
        {
            Model.SetSelection(new[] { item });
            // Entries with an empty internal name are left out, as are disabled ones.
            return App.QueryContextMenu().Where(i => i.InternalName.Length > 0 && i.Enabled).ToList();
        }

        /// <summary>Selects an item and picks the enabled context-menu entry whose caption is given.</summary>
        public void Pick(RoseItemBase item, string caption)
        {
            // Single throws unless exactly one enabled entry has the caption, so a wrong or
            // ambiguous menu fails at the pick itself.
            App.SelectContextMenuItem(EnabledEntries(item).Single(e => e.Caption == caption));
        }

        /// <summary>A schema S_0 with a table T_0 of two columns COL_0 and COL_1, made through the menus.</summary>
        public RoseClassClass TableWithTwoColumns()
        {
            // Each step relies on the names the add-in gives in a fresh host: the first schema is
            // S_0 and its first table is T_0. This lets Find locate each one right after its pick.
            Pick((RoseItemBase) Model.RootCategory, "Schema");
            Pick(Find("Logical View::Schemas::S_0"), "Table");
            RoseClassClass table = (RoseClassClass) Find("Logical View::Schemas::S_0::T_0");
            Pick(table, "Column");
            Pick(table, "Column");
            return table;
        }

        public void Dispose()
        {
            DataModeler.Deactivate();
        }
    }

    /// <summary>
    /// The platform part: the add-in's host-side code on the in-memory host stand-in.
    /// </summary>
    [Collection("Host")]
    public class PlatformTests
    {
        /// <summary>
        /// Builds a factory over a persistent seed for the given application. One test calls it
        /// twice on the same application to show that a second factory sees what the first one
        /// created.
        /// </summary>
        private static DublinFactory factoryOn(RoseApplicationClass app)
        {
            return new DublinFactory(new PersistentModelStoreSeed(app));
        }

        [Fact]
        public void DatabaseIsAModuleInItsOwnSubsystemAndIsFoundById()
        {
            RoseApplicationClass app = new RoseApplicationClass();
            DublinFactory factory = factoryOn(app);

            // addComponent is expected to create a subsystem with a module of the same name inside
            // it, both named DB_0. findItemWithId then returns the module as a component by its
            // unique id.
            IUMLComponent database = factory.addComponent("DB_0", "DB_0");

            RoseSubsystemClass root = (RoseSubsystemClass) app.CurrentModelObject.RootSubsystem;
            RoseSubsystemClass subsystem = Assert.Single(root.Subsystems);
            Assert.Equal("DB_0", subsystem.Name);
            Assert.Equal("DB_0", Assert.Single(subsystem.Modules).Name);
            Assert.Equal("DB_0", Assert.IsAssignableFrom<IUMLComponent>(factory.findItemWithId(database.UniqueId)).Name);
            Assert.Single(factory.Components);
        }

        [Fact]
        public void PackageKeepsUtilityClassesApartFromClasses()
        {
            RoseApplicationClass app = new RoseApplicationClass();
            IUMLPackage schemas = factoryOn(app).addPackage("Schemas");
            IUMLPackage schema = schemas.addPackage("S_0");
            schema.addClass("T_0");
            IUMLUtilityClass container = schema.addUtilityClass("SP_0");

            Assert.Equal("S_0", Assert.Single(schemas.Packages).Name);
            // Classes and utility classes are listed apart: T_0 appears only among Classes, and
            // SP_0 only among UtilityClasses.
            Assert.Equal(new[] { "T_0" }, schema.Classes.Select(c => c.Name));
            Assert.Equal(new[] { "SP_0" }, schema.UtilityClasses.Select(c => c.Name));
            // A second factory on the same application still finds the utility class by its id.
            Assert.IsAssignableFrom<IUMLUtilityClass>(factoryOn(app).findItemWithId(container.UniqueId));
            // removeClass reports success, after which the schema has no classes left.
            Assert.True(schema.removeClass("T_0"));
            Assert.Empty(schema.Classes);
        }

        [Fact]
        public void AddPackageRefusesAReadOnlyModel()
        {
            RoseApplicationClass app = new RoseApplicationClass();
            app.CurrentModelObject.ReadOnly = true;

            // On a read-only model, addPackage returns null and adds nothing under the root
            // category.
            Assert.Null(factoryOn(app).addPackage("Schemas"));
            Assert.Empty(((RoseCategoryClass) app.CurrentModelObject.RootCategory).OwnedElements);
        }

        [Fact]
        public void ColumnKeyMarkingIsKeptInTheAttributesExportControl()
        {
            RoseApplicationClass app = new RoseApplicationClass();
            IUMLClass table = factoryOn(app).addPackage("S_0").addClass("T_0");
            IUMLAttribute column = table.addAttribute("C_0");
            RoseAttributeClass attribute = (RoseAttributeClass) column.PlatformObject;

            // Visibility codes map onto export control names: 1 is PrimaryKey, 2 is ForeignKey and
            // 3 is Neither.
            column.setVisibility(1);
            Assert.Equal("PrimaryKey", attribute.ExportControl.Name);
            column.setVisibility(2);
            Assert.Equal("ForeignKey", attribute.ExportControl.Name);
            column.setVisibility(3);
            Assert.Equal("Neither", attribute.ExportControl.Name);
            Assert.Equal(3, column.getVisibility());
            // Setting the export control to Both in the host reads back as visibility 0.
            attribute.ExportControl.Name = "Both";
            Assert.Equal(0, column.getVisibility());
        }

        [Fact]
        public void ActivationActivatesTheCommunicatorAndAddsItsContextMenus()
        {
            using (PlatformHost host = new PlatformHost())
            {
                Assert.True(host.Communicator.IsActive());
                // Item types are compared as integers. The communicator's named menu items use
                // exactly the types 2, 4, 5 and 7.
                var types = host.Communicator.ContextMenuItems.Where(i => i.InternalName.Length > 0).Select(i => (int) i.ItemType).Distinct().OrderBy(t => t);
                Assert.Equal(new[] { 2, 4, 5, 7 }, types);
            }
        }

        [Fact]
        public void NewSchemaOnTheLogicalViewAddsASchemaPackage()
        {
            using (PlatformHost host = new PlatformHost())
            {
                List<RoseContextMenuItemClass> entries = host.EnabledEntries((RoseItemBase) host.Model.RootCategory);
                // The logical-view root enables New Schema and New Domain Package only.
                Assert.Equal(2, entries.Count);
                // The schema entry is picked by a caption that contains Schema in any letter case.
                RoseContextMenuItemClass newSchema = entries.Single(e => e.Caption.IndexOf("Schema", StringComparison.OrdinalIgnoreCase) >= 0);
                host.App.SelectContextMenuItem(newSchema);

                RoseCategoryClass schemas = (RoseCategoryClass) host.Find("Logical View::Schemas");
                Assert.NotNull(schemas);
                // The new schema package is placed in a Schemas package created under the logical
                // view.
                RoseCategoryClass schema = Assert.Single(schemas.OwnedElements.OfType<RoseCategoryClass>());
                Assert.Equal("Schema", schema.Stereotype);
                // The new schema is selected in the host's browser.
                Assert.Same(schema, Assert.Single(host.Model.Selection));
            }
        }

        [Fact]
        public void PackageMenuFollowsTheSelectedRoot()
        {
            using (PlatformHost host = new PlatformHost())
            {
                // The component view root enables one entry, and the use-case view root enables
                // none.
                Assert.Single(host.EnabledEntries((RoseItemBase) host.Model.RootSubsystem));
                Assert.Empty(host.EnabledEntries((RoseItemBase) host.Model.RootUseCaseCategory));
            }
        }

        [Fact]
        public void OpeningAModelGivesSchemasTheShortenNameTag()
        {
            using (PlatformHost host = new PlatformHost())
            {
                RoseCategory schemas = host.Model.RootCategory.AddCategory("Schemas");
                RoseCategory tagged = schemas.AddCategory("S1");
                tagged.Stereotype = "Schema";
                tagged.OverrideProperty("Data Modeler", "ShortenNameEngine", "FALSE");
                RoseCategory untagged = schemas.AddCategory("S2");
                untagged.Stereotype = "Schema";

                // Opening a model sets ShortenNameEngine to TRUE on schemas that lack it and
                // leaves an existing FALSE alone.
                host.App.FireOpenModel();

                Assert.Equal("FALSE", tagged.GetPropertyValue("Data Modeler", "ShortenNameEngine"));
                Assert.Equal("TRUE", untagged.GetPropertyValue("Data Modeler", "ShortenNameEngine"));
            }
        }

        [Fact]
        public void RenamingAColumnInTheHostRenamesItInTheDataModel()
        {
            using (PlatformHost host = new PlatformHost())
            {
                RoseAttributeClass column = (RoseAttributeClass) host.TableWithTwoColumns().Attributes.GetFirst("COL_0");

                column.Name = "ID";
                // The rename reaches the add-in only through the modified-element event, which
                // carries the old name COL_0.
                host.App.FireModifiedModelElement(column, 1, "COL_0");

                // The add-in copies the new host name into the DMName property.
                Assert.Equal("ID", column.GetPropertyValue("Data Modeler", "DMName"));
            }
        }

        [Fact]
        public void OpeningAnOldModelTurnsKeyListsIntoDependencies()
        {
            // ForceSave is written under the current user's host preference key for this test only
            // and deleted in finally, so it does not outlast the test even when an assertion
            // fails.
            using (PlatformHost host = new PlatformHost())
            using (RegistryKey preferences = Registry.CurrentUser.CreateSubKey(@"SOFTWARE\Rational Software\Rose\Rose"))
            {
                preferences.SetValue("ForceSave", "yes");
                try
                {
                    // With the petal version at 50, the model is opened as an old one.
                    host.Model.PetalVersion = 50;
                    RoseClass table = host.Model.RootCategory.AddCategory("S_0").AddClass("T_0");
                    RoseAttribute column = table.AddAttribute("C_0", "", "");
                    RoseOperation key = table.AddOperation("PK_T_0", "");
                    // The key list joins the column's unique id and a second id with a comma.
                    key.OverrideProperty("Data Modeler", "KeyList", column.GetUniqueID() + ",0000DEADBEEF");

                    // Opening twice must not duplicate the dependency. The count stays 1, its
                    // supplier is the column, and only the column id remains in the key list.
                    host.App.FireOpenModel();
                    host.App.FireOpenModel();

                    RoseDependencyRelationCollection dependencies = key.GetDependencies();
                    Assert.Equal(1, dependencies.Count);
                    Assert.Same(column, dependencies.GetAt(1).GetSupplier());
                    Assert.Equal(column.GetUniqueID(), key.GetPropertyValue("Data Modeler", "KeyList"));
                }
                finally
                {
                    preferences.DeleteValue("ForceSave");
                }
            }
        }

        [Fact]
        public void NewDatabaseOnTheComponentViewAddsADatabaseModuleInItsSubsystem()
        {
            using (PlatformHost host = new PlatformHost())
            {
                // Picking Database on the component view root creates a subsystem that holds a
                // single Database-stereotyped module of the same name.
                host.Pick((RoseItemBase) host.Model.RootSubsystem, "Database");

                RoseSubsystemClass subsystem = Assert.Single(((RoseSubsystemClass) host.Model.RootSubsystem).Subsystems);
                RoseModuleClass database = Assert.Single(subsystem.Modules);
                Assert.Equal(subsystem.Name, database.Name);
                Assert.Equal("Database", database.Stereotype);
            }
        }

        [Fact]
        public void ATableDrawnInTheHostGetsTheDataModelersNameAndTags()
        {
            using (PlatformHost host = new PlatformHost())
            {
                host.Pick((RoseItemBase) host.Model.RootCategory, "Schema");
                RoseCategoryClass schema = (RoseCategoryClass) host.Find("Logical View::Schemas::S_0");
                RoseClass drawn = schema.AddClass("NewClass");
                drawn.Stereotype = "Table";

                // The new-element event lets the add-in rename a Table-stereotyped class drawn in
                // the host, so NewClass becomes T_0 and DMName is set to match.
                host.App.FireNewModelElement(drawn);

                Assert.Equal("T_0", drawn.Name);
                Assert.Equal("T_0", drawn.GetPropertyValue("Data Modeler", "DMName"));
            }
        }
    }
}
