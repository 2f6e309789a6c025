/*
 * These tests drive jobs the way a user and the host would: by picking menu entries on host items
 * and by firing the host's new, deleted and modified element events. The tests then read the host
 * model back by qualified name, such as "Logical View::Schemas::S_0::T_0". Each test owns a
 * PlatformHost inside a using block. Message boxes are answered by a WinForms timer that records
 * and closes every open form. parentAndChild builds the primary key and foreign key layout that
 * the delete and move tests share.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Interop.Rational.RationalRose;
using com.rational.rose.dm.core.collaboration.interaction.dmApplication;
using com.rational.rose.dm.core.collaboration.interaction.userCommand;
using com.rational.rose.dm.core.collaboration.model.store.persistent.interfaces.data;
using com.rational.rose.dm.core.collaboration.model.store.persistent.models.data;
using com.rational.rose.dm.core.feature.invocation.construction;
using Xunit;

namespace DataModeler.Tests
{
    /// <summary>
    /// Jobs driven as the host drives them: context-menu picks and host events on the host
    /// stand-in, through the command handlers, the engine and its executives to the host model.
    /// </summary>
    [Collection("Host")]
    public class JobsTests
    {
        /// <summary>Picks a menu entry; a message box the job shows is answered OK and its text kept.</summary>
        private static List<string> pick(PlatformHost host, RoseItemBase item, string caption)
        {
            return answeringDialogs(() => host.Pick(item, caption));
        }

        private static List<string> answeringDialogs(Action action)
        {
            List<string> shown = new List<string>();
            // This is the WinForms timer, which ticks only while a message loop pumps; if the
            // action shows no box, it never ticks and the list stays empty.
            Timer closer = new Timer();
            closer.Interval = 200;
            closer.Tick += delegate
            {
                // OpenForms is copied before closing, because each Close removes a form from it.
                foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
                {
                    shown.Add(form.Text);
                    form.Close();
                }
            };
            closer.Start();
            try
            {
                action();
            }
            finally
            {
                // Stopped in finally so the timer cannot tick into a later test after a failing
                // action.
                closer.Stop();
            }
            // Captions come back in the order the forms were closed.
            return shown;
        }

        private static string stereotypeOf(PlatformHost host, string qualifiedName)
        {
            RoseItemBase item = host.Find(qualifiedName);
            // A missing element yields null, so a stereotype assert fails on the value instead of
            // throwing.
            return item == null ? null : item.Stereotype;
        }

        [Fact]
        public void NewMenuEntriesAddTheirElementsToTheHostModel()
        {
            using (PlatformHost host = new PlatformHost())
            {
                RoseClassClass table = host.TableWithTwoColumns();
                RoseItemBase schema = host.Find("Logical View::Schemas::S_0");
                // The domain package is added with a warning that it has no DBMS yet.
                Assert.Single(pick(host, (RoseItemBase) host.Model.RootCategory, "Domain Package"));
                pick(host, host.Find("Logical View::Global Data Types::DP_0"), "Domain");
                pick(host, schema, "View");
                pick(host, table, "Trigger");
                pick(host, schema, "Stored Procedure Package");
                pick(host, host.Find("Logical View::Schemas::S_0::SPP_0"), "Stored Procedure");
                // Picked without answering dialogs; a box left open here is closed by
                // NoModalWindowLeftOpen, which then fails the test.
                host.Pick((RoseItemBase) host.Model.RootSubsystem, "Database");
                RoseItemBase database = host.Find("Component View::DB_0::DB_0");
                // Tablespaces need a DBMS that has them; the default SQL-92 target has none.
                database.OverrideProperty("Data Modeler", "TargetDatabase", "Oracle 9i");
                // The target set just above is the one the tablespace job checks before adding a
                // tablespace.
                pick(host, database, "Tablespace");

                Assert.Equal("Domain Package", stereotypeOf(host, "Logical View::Global Data Types::DP_0"));
                Assert.Equal("Domain", stereotypeOf(host, "Logical View::Global Data Types::DP_0::DOM_0"));
                Assert.Equal("View", stereotypeOf(host, "Logical View::Schemas::S_0::V_0"));
                Assert.Equal("Trigger", stereotypeOf(host, "Logical View::Schemas::S_0::T_0::TR_T_00"));
                Assert.Equal("SP Container", stereotypeOf(host, "Logical View::Schemas::S_0::SPP_0"));
                // The true argument makes the class kind comparison ignore case.
                Assert.Equal("Utility", ((RoseClassClass) host.Find("Logical View::Schemas::S_0::SPP_0")).ClassKind.Name, true);
                Assert.Equal("SP", stereotypeOf(host, "Logical View::Schemas::S_0::SPP_0::SP_SPP_00"));
                // Two stored procedures exist in the package after the single Stored Procedure
                // pick.
                Assert.Equal("SP", stereotypeOf(host, "Logical View::Schemas::S_0::SPP_0::SP_SPP_01"));
                RoseModuleClass tablespace = (RoseModuleClass) host.Find("Component View::DB_0::TS_0");
                Assert.Equal("Tablespace", tablespace.Stereotype);
                // The tablespace job also adds exactly one module visibility relationship under
                // the database.
                Assert.Single(database.OwnedElements.OfType<RoseModuleVisibilityRelationshipClass>());
            }
        }

        [Fact]
        public void NewDataModelDiagramIsAClassDiagramMarkedAsDataModelItem()
        {
            using (PlatformHost host = new PlatformHost())
            {
                host.Pick((RoseItemBase) host.Model.RootCategory, "Schema");
                RoseCategoryClass schema = (RoseCategoryClass) host.Find("Logical View::Schemas::S_0");

                host.Pick(schema, "Data Model Diagram");

                // Assert.Single checks that the pick added exactly one class diagram; its dmItem
                // property must read "True".
                Assert.Equal("True", Assert.Single(schema.ClassDiagrams).GetPropertyValue("Data Modeler", "dmItem"));
            }
        }

        /// <summary>
        /// T_0(COL_0, COL_1) with a primary key over both columns, as the column specification
        /// sets it, and T_1(COL_2) related to it by a non-identifying relationship drawn in the
        /// host, which migrates both key columns into T_1.
        /// </summary>
        private static RoseClassClass[] parentAndChild(PlatformHost host)
        {
            RoseClassClass parent = host.TableWithTwoColumns();
            host.Pick(host.Find("Logical View::Schemas::S_0"), "Table");
            RoseClassClass child = (RoseClassClass) host.Find("Logical View::Schemas::S_0::T_1");
            host.Pick(child, "Column");
            // The key is set through the data model API on the host model rather than by a menu
            // pick.
            IDMTable table = new DMFactory(new PersistentModelStoreSeed(host.App)).SchemaRoot.getPackage("S_0").getTable("T_0");
            IDMConstraint key = table.addPKConstraint("PK_T_0");
            // Positions 1 and 2 order the key as COL_0 then COL_1, and both columns are also
            // flagged PrimaryKey.
            key.addKey(table.getColumn("COL_0").UniqueId, 1);
            key.addKey(table.getColumn("COL_1").UniqueId, 2);
            table.getColumn("COL_0").PrimaryKey = true;
            table.getColumn("COL_1").PrimaryKey = true;
            RoseItemBase relationship = (RoseItemBase) parent.AddAssociation("", child.GetQualifiedName());
            relationship.Stereotype = "Non-Identifying";
            // Firing the new-element event lets the add-in handle the association as a drawn
            // relationship, migrating the key columns into T_1.
            host.App.FireNewModelElement(relationship);
            // This confirms the migration happened before the tables are handed to a test.
            Assert.NotNull(host.Find("Logical View::Schemas::S_0::T_1::COL_0"));
            return new[] { parent, child };
        }

        [Fact]
        public void DeletingAPrimaryKeyColumnDeletesTheForeignKeyColumnItMigrated()
        {
            using (PlatformHost host = new PlatformHost())
            {
                RoseClassClass parent = parentAndChild(host)[0];
                RoseItemBase column = host.Find("Logical View::Schemas::S_0::T_0::COL_0");

                // The three steps follow the host's order: the prepare event, the removal from the
                // model, then the deleted event naming the former parent.
                host.App.FirePrepareToDelete(column);
                host.Model.DeleteElement(column);
                host.App.FireDeletedModelElement(column, parent);

                // Only the foreign key column migrated from COL_0 goes; COL_1's copy stays, and
                // FK_T_10 keeps a single dependency.
                Assert.Null(host.Find("Logical View::Schemas::S_0::T_1::COL_0"));
                Assert.NotNull(host.Find("Logical View::Schemas::S_0::T_1::COL_1"));
                Assert.Equal(1, ((RoseOperation) host.Find("Logical View::Schemas::S_0::T_1::FK_T_10")).GetDependencies().Count);
            }
        }

        [Fact]
        public void AColumnMovedToAnotherTableLeavesTheKeyOfItsOldTable()
        {
            using (PlatformHost host = new PlatformHost())
            {
                RoseClassClass[] tables = parentAndChild(host);
                RoseAttributeClass column = (RoseAttributeClass) host.Find("Logical View::Schemas::S_0::T_0::COL_1");
                // What the host's browser does when the user drags the attribute onto another class.
                tables[1].RelocateAttribute(column);

                host.App.FireModifiedModelElement(column, 10, tables[0]);

                RoseOperation key = (RoseOperation) host.Find("Logical View::Schemas::S_0::T_0::PK_T_0");
                // Both the key's KeyList property and its dependencies must drop the moved column,
                // leaving one dependency.
                Assert.DoesNotContain(column.GetUniqueID(), key.GetPropertyValue("Data Modeler", "KeyList"));
                Assert.Equal(1, key.GetDependencies().Count);
            }
        }
    
        [Fact]
        public void SchemaReportIsWrittenThroughTheFixedStylesheetToTheFixedFile()
        {
            // Under Mono the fixed c: paths name files in the working directory: the stylesheet
            // URL file:///c:/SchemaReport.xsl the file "c:\SchemaReport.xsl", the report the file
            // "c:\report.html". The stylesheet is not in the tree; a copying one stands in for it.
            File.WriteAllText(@"c:\SchemaReport.xsl", "<xsl:stylesheet version=\"1.0\" xmlns:xsl=\"http://www.w3.org/1999/XSL/Transform\"><xsl:template match=\"/\"><xsl:copy-of select=\".\"/></xsl:template></xsl:stylesheet>");
            // Any earlier report is removed first, so an old file cannot satisfy the asserts
            // below.
            File.Delete(@"c:\report.html");
            try
            {
                using (PlatformHost host = new PlatformHost())
                {
                    host.TableWithTwoColumns();
                    IDataModelerApplication dmApp = DataModelerApplicationFactory.queryApplication(host.App);

                    // The report command runs on the schema's item, and any box it shows is
                    // answered and recorded.
                    List<string> shown = answeringDialogs(() => CommandControlCenter.queryCommandControlCenter(dmApp).invokeCommand(CommandControlCenter.REPORT_ON_SCHEMA, dmApp, dmApp.fromRoseItem(host.Find("Logical View::Schemas::S_0"))));

                    Assert.Empty(shown);
                    string report = File.ReadAllText(@"c:\report.html");
                    // The stylesheet copies its input through unchanged, so the report holds the
                    // schema, table and column names.
                    Assert.Contains("S_0", report);
                    Assert.Contains("T_0", report);
                    Assert.Contains("COL_1", report);
                }
            }
            finally
            {
                // Both files are removed in finally, even when an assert fails.
                File.Delete(@"c:\report.html");
                File.Delete(@"c:\SchemaReport.xsl");
            }
        }
    }
}
