using System.Linq;
using Interop.Rational.RationalRose;
using com.rational.rose.dm.core.collaboration.model.store.persistent.interfaces.uml;
using com.rational.rose.dm.core.feature.invocation.construction;
using com.rational.rose.dm.platform.dublin.collaboration.model.store.persistent;
using Xunit;

namespace DataModeler.Tests
{
    /// <summary>
    /// The platform part (issue 3): the add-in's host-side code on the in-memory host stand-in.
    /// </summary>
    public class PlatformTests
    {
        private static DublinFactory factoryOn(RoseApplicationClass app)
        {
            return new DublinFactory(new PersistentModelStoreSeed(app));
        }

        [Fact]
        public void DatabaseIsAModuleInItsOwnSubsystemAndIsFoundById()
        {
            RoseApplicationClass app = new RoseApplicationClass();
            DublinFactory factory = factoryOn(app);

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
            Assert.Equal(new[] { "T_0" }, schema.Classes.Select(c => c.Name));
            Assert.Equal(new[] { "SP_0" }, schema.UtilityClasses.Select(c => c.Name));
            Assert.IsAssignableFrom<IUMLUtilityClass>(factoryOn(app).findItemWithId(container.UniqueId));
            Assert.True(schema.removeClass("T_0"));
            Assert.Empty(schema.Classes);
        }

        [Fact]
        public void AddPackageRefusesAReadOnlyModel()
        {
            RoseApplicationClass app = new RoseApplicationClass();
            app.CurrentModelObject.ReadOnly = true;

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

            column.setVisibility(1);
            Assert.Equal("PrimaryKey", attribute.ExportControl.Name);
            column.setVisibility(2);
            Assert.Equal("ForeignKey", attribute.ExportControl.Name);
            column.setVisibility(3);
            Assert.Equal("Neither", attribute.ExportControl.Name);
            Assert.Equal(3, column.getVisibility());
            attribute.ExportControl.Name = "Both";
            Assert.Equal(0, column.getVisibility());
        }
    }
}
