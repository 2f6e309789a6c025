/*
 * Drives the data modeling screens and wizards from xUnit tests, either against proxy fakes of
 * interaction interfaces or against a PlatformHost model. Fake, a RealProxy, answers every
 * interface call from a dictionary of values or a queue of iterator items and counts the calls, so
 * a test can preset what a screen reads and then check what it wrote, committed or aborted. Drive
 * shows a modal screen and, on each Application.Idle tick, hands the topmost visible form to a
 * callback that clicks, types or reads controls, until the callback returns false. All and Tabs
 * walk the control tree to find controls by type, and test captions are compared against the
 * strings Texts returns.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Remoting.Proxies;
using System.Windows.Forms;
using com.rational.rose.dm.core.collaboration.interaction;
using com.rational.rose.dm.core.collaboration.interaction.modelElements;
using com.rational.rose.dm.core.collaboration.interaction.modelElements.iterators;
using com.rational.rose.dm.core.collaboration.model.store.connection;
using com.rational.rose.dm.core.collaboration.model.store.persistent.interfaces.data;
using com.rational.rose.dm.core.collaboration.model.store.persistent.models.data;
using com.rational.rose.dm.core.collaboration.model.store.transitory.graph.configuration;
using com.rational.rose.dm.core.engine;
using com.rational.rose.dm.core.feature.invocation.construction;
using com.rational.rose.dm.core.user;
using com.rational.rose.dm.core.user.foundation;
using com.rational.rose.dm.core.user.messageID;
using com.rational.rose.dm.util.resources;
using Interop.Rational.RationalRose;
using Xunit;

namespace DataModeler.Tests
{
    /// <summary>
    /// Reads the DMResource set directly: plain strings, a format string keyed by a feature prefix
    /// joined to a message ID, a bitmap, an icon, and an integer query that falls back to its
    /// default.
    /// </summary>
    public class ResourceTests
    {
        [Fact]
        public void ResourceFileGivesTextsMessagesAndPlaceholderArt()
        {
            var loader = new ResourceLoader("DMResource");
            Assert.Equal("OK", loader.queryString("OK_BUTTON_TEXT"));
            Assert.Equal("Data Modeler", loader.queryString("DATA_MODEL_MENU"));
            // The message key is the feature prefix concatenated with the message ID, and its text
            // carries a {0} slot that string.Format fills, here with "x".
            Assert.Equal("Error parsing the DDL: x", string.Format(loader.queryString(FeatureID_Fields.languageFeature + LanguageMessageID_Fields.LTS_PARSE_ERROR), "x"));
            Assert.NotNull(loader.queryBitmap("INSERT_BITMAP"));
            Assert.NotNull(loader.queryIcon("CRITICAL_LARGE_ICON").ToBitmap());
            // A key with no entry returns the supplied default, 7 here, rather than failing.
            Assert.Equal(7, loader.queryInteger("NO_SUCH_LAYOUT_KEY", 7));
        }
    }

    /// <summary>The screens run one at a time: Windows Forms under Mono is not thread safe.</summary>
    [CollectionDefinition("Windows Forms", DisableParallelization = true)]
    public class WindowsFormsCollection { }

    /// <summary>
    /// Joins the non-parallel collection defined above, so no two of these screens are ever open at
    /// once.
    /// </summary>
    [Collection("Windows Forms")]
    public class UserInterfaceTests
    {
        /// <summary>
        /// An element's interaction for the screens: properties keep what is set (Values holds the
        /// starting ones), methods answer from Values or with false/0/""/an empty iterator, other
        /// interfaces are fakes of their own, and every call is counted.
        /// </summary>
        class Fake : RealProxy
        {
            /// <summary>
            /// Keyed by property name with any get_/set_ or get/set prefix removed, so set_Name and
            /// getName share the entry "Name". Names without such a prefix are used whole, e.g.
            /// "queryAvailableDataTypes".
            /// </summary>
            public readonly Dictionary<string, object> Values = new Dictionary<string, object>();
            /// <summary>What an iterator fake yields.</summary>
            public readonly Queue<object> Items = new Queue<object>();
            /// <summary>
            /// Every method name invoked, in order and with repeats. Count tallies one name, so
            /// after OK Count("commit") is 1.
            /// </summary>
            readonly List<string> calls = new List<string>();
            public Fake(Type t) : base(t) { }
            /// <summary>
            /// Hands out the transparent proxy typed as T, and every call made through it lands in
            /// Invoke.
            /// </summary>
            public T As<T>() { return (T) GetTransparentProxy(); }
            public int Count(string name) { return calls.Count(c => c == name); }
            /// <summary>
            /// Routes each call by name, in priority order. Iterator calls come first: hasMore is
            /// true and next dequeues while Items is non-empty. Setters then store their single
            /// argument, and everything else is answered from Values. Once Items is empty, hasMore
            /// and next fall through to the last branch, so hasMore gives false unless preset.
            /// </summary>
            public override IMessage Invoke(IMessage msg)
            {
                var call = (IMethodCallMessage) msg;
                var method = (MethodInfo) call.MethodBase;
                string name = method.Name, key = name;
                calls.Add(name);
                object result;
                // With two data types queued, a screen's loop sees hasMore true, next INTEGER,
                // hasMore true, next VARCHAR, then hasMore false.
                if (name == "hasMore" && Items.Count > 0) result = true;
                else if (name == "next" && Items.Count > 0) result = Items.Dequeue();
                else if (name.StartsWith("set_") || (name.StartsWith("set") && call.ArgCount == 1 && method.ReturnType == typeof(void)))
                {
                    // The prefix is cut before storing, so set_Name("Orders") and
                    // setName("Orders") both write Values["Name"]. A set-named method with other
                    // than one argument, or with a return value, falls to the query branch
                    // instead.
                    Values[name.Substring(name.StartsWith("set_") ? 4 : 3)] = call.Args[0];
                    result = null;
                }
                else
                {
                    // A get_ property or a parameterless getX method reads the key its setter
                    // writes. A method with arguments keeps its full name as key, so every
                    // argument list shares one answer.
                    if (name.StartsWith("get_")) key = name.Substring(4);
                    else if (name.StartsWith("get") && call.ArgCount == 0) key = name.Substring(3);
                    // A first miss is filled from standard and stored, so later calls return the
                    // same object, for instance the same child fake each time.
                    if (!Values.TryGetValue(key, out result))
                        Values[key] = result = standard(method.ReturnType, key);
                }
                // No out or ref values are handed back: outArgs is null and its count 0.
                return new ReturnMessage(result, null, 0, call.LogicalCallContext, call);
            }
            /// <summary>
            /// Gives the default answer by return type. A string gets "". A bool is true only for
            /// commit or abort. Other value types get their zero value, and void gets null. An
            /// interface gets a new nested fake, and classes and arrays get null.
            /// </summary>
            static object standard(Type t, string key)
            {
                if (t == typeof(string)) return "";
                if (t == typeof(bool)) return key == "commit" || key == "abort";
                if (t.IsValueType) return t == typeof(void) ? null : Activator.CreateInstance(t);
                return t.IsInterface ? new Fake(t).GetTransparentProxy() : null;
            }
        }

        /// <summary>
        /// Returns the shared GUI resource loader. Tests match button, radio and label captions
        /// against its strings rather than literal text.
        /// </summary>
        static ResourceLoader Texts()
        {
            return GUIResources.queryGUIResources().queryResourceLoader();
        }

        /// <summary>Runs a modal screen, calling act with the top window each time the loop is idle
        /// until act returns false; a screen still open after many rounds is closed.</summary>
        static void Drive(Action show, Func<Form, bool> act)
        {
            // Counts only ticks that found a visible form. Past 100, the form is closed on each
            // tick instead of acted on, so a screen the callback cannot finish still ends the
            // modal loop.
            int rounds = 0;
            // Declared before assignment so the lambda can unhook itself by reference.
            EventHandler idle = null;
            idle = (s, e) =>
            {
                // The last visible entry of OpenForms is the most recently opened form, so a
                // dialog raised by the screen becomes the target ahead of its owner.
                var form = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Visible);
                // Ticks with no visible form, such as before show has displayed anything, are
                // skipped and not counted.
                if (form == null) return;
                if (++rounds > 100) form.Close();
                else if (!act(form)) Application.Idle -= idle;
            };
            // Attached before show, because show blocks in the modal loop until the screen closes.
            Application.Idle += idle;
            // The finally removes the handler even when act already did or show throws, so none is
            // left to fire in a later test.
            try { show(); } finally { Application.Idle -= idle; }
        }

        /// <summary>
        /// Depth-first walk that yields each descendant before its own children, without c itself,
        /// entering tab pages, panels and group boxes alike.
        /// </summary>
        static IEnumerable<Control> All(Control c)
        {
            return c.Controls.Cast<Control>().SelectMany(x => new[] { x }.Concat(All(x)));
        }

        /// <summary>
        /// Expects exactly one TabControl directly on the form (Single throws otherwise) and
        /// returns its page captions in order.
        /// </summary>
        static string[] Tabs(Form f)
        {
            return f.Controls.OfType<TabControl>().Single().TabPages.Cast<TabPage>().Select(p => p.Text).ToArray();
        }

        /// <summary>
        /// The table fake has only a Name preset. Every other getter gets the standard defaults, so
        /// each iterator it hands out is empty.
        /// </summary>
        [Fact]
        public void TableSpecificationOpensWithItsPagesAndTexts()
        {
            // The returned loader is discarded here; the call only reaches the GUI resources
            // before the screen is built.
            Texts();
            var table = new Fake(typeof(ITableInteraction));
            table.Values["Name"] = "CUSTOMER";
            string title = null; string[] tabs = null, editable = null;
            int columnsWidth = 0, listWidth = 0;
            Drive(() => new EditTableUI().display(table.As<IInteraction>(), 0, false), f =>
            {
                title = f.Text; tabs = Tabs(f);
                // TabPages[1] is the Columns page, second in the asserted order.
                var list = All(f.Controls.OfType<TabControl>().Single().TabPages[1]).OfType<ListView>().First();
                columnsWidth = list.Columns.Cast<ColumnHeader>().Sum(c => c.Width); listWidth = list.Width;
                // Collects the captions of the parents (the page or group holding each button) of
                // every enabled Rename or Delete button anywhere on the form.
                editable = All(f).OfType<Button>().Where(b => b.Enabled && (b.Text == Texts().queryString("RENAME_BUTTON_TEXT") || b.Text == Texts().queryString("DELETE_BUTTON_TEXT"))).Select(b => b.Parent.Text).ToArray();
                ((Button) f.CancelButton).PerformClick();
                // Returning false unhooks the idle handler after this one pass. Cancel has already
                // closed the screen, so show returns.
                return false;
            });
            Assert.Equal("Table Specification for CUSTOMER", title);
            Assert.Equal(new[] { "General", "Columns", "Key Constraints", "Index", "Relationships", "Triggers" }, tabs);
            // The table has no key constraint, index or trigger, so there is nothing to rename or delete.
            Assert.Empty(editable);
            // The Columns page shows all its columns side by side in the list's width.
            Assert.InRange(columnsWidth, 1, listWidth);
        }

        [Fact]
        public void ClickingAColumnsDataTypeEditsItInPlace()
        {
            Texts();
            var table = new Fake(typeof(ITableInteraction));
            var columns = new Fake(typeof(IColumnIterator));
            var column = new Fake(typeof(IColumnInteraction));
            var types = new Fake(typeof(IDataTypeIterator));
            // Each data type is its own fake queued on the iterator fake, so the screen sees
            // INTEGER, then VARCHAR, then hasMore false.
            foreach (string name in new[] { "INTEGER", "VARCHAR" })
            {
                var type = new Fake(typeof(IDataTypeInteraction));
                type.Values["Name"] = name;
                types.Items.Enqueue(type.As<IDataTypeInteraction>());
            }
            column.Values["Name"] = "ID";
            column.Values["DataType"] = "INTEGER";
            // Used whole as the key since the name has no get prefix; true is what the screen
            // reads for this query.
            column.Values["queryIsDataTypeChangeble"] = true;
            column.Values["queryAvailableDataTypes"] = types.As<IDataTypeIterator>();
            columns.Items.Enqueue(column.As<IColumnInteraction>());
            // get_Columns or getColumns both map to this key. The iterator's queue is consumed
            // once, so a second walk over it would find nothing.
            table.Values["Columns"] = columns.As<IColumnIterator>();
            string[] offered = null; string current = null;
            Drive(() => new EditTableUI().display(table.As<IInteraction>(), 0, false), f =>
            {
                var tabs = f.Controls.OfType<TabControl>().Single();
                // Switches to the Columns page, whose list holds the single row for ID.
                tabs.SelectedIndex = 1;
                var list = All(tabs.SelectedTab).OfType<ListView>().First();
                list.Items[0].Selected = true;
                int x = 0;
                // Sums the first three column widths to reach the left edge of the fourth column,
                // and the click lands 5 pixels into it. For example, widths 100, 80 and 60 put x
                // at 240 and the click at 245.
                for (int i = 0; i < 3; i++) x += list.Columns[i].Width;
                // OnClick receives plain EventArgs with no position, so the cursor is first placed
                // over the cell, 3 pixels below the first row's top, for any handler that reads
                // where the click happened.
                Cursor.Position = list.PointToScreen(new System.Drawing.Point(x + 5, list.Items[0].Bounds.Y + 3));
                // OnClick is protected, so it is invoked through reflection to raise Click without
                // a real mouse event.
                typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(list, new object[] { EventArgs.Empty });
                // The in-place editor is sought among the list's own child controls, and only a
                // visible one counts. Null means no editor opened.
                var editor = list.Controls.OfType<ComboBox>().FirstOrDefault(c => c.Visible);
                offered = editor == null ? null : editor.Items.Cast<object>().Select(o => o.ToString()).ToArray();
                current = editor == null ? null : editor.Text;
                ((Button) f.CancelButton).PerformClick();
                return false;
            });
            Assert.Equal(new[] { "INTEGER", "VARCHAR" }, offered);
            // The editor opens on the column's type, and opening it writes nothing back.
            Assert.Equal("INTEGER", current);
            Assert.Equal(0, column.Count("set_DataType"));
        }

        [Fact]
        public void ColumnSpecificationOffersTheColumnsDataTypes()
        {
            Texts();
            var column = new Fake(typeof(IColumnInteraction));
            var types = new Fake(typeof(IDataTypeIterator));
            foreach (string name in new[] { "INTEGER", "VARCHAR" })
            {
                var type = new Fake(typeof(IDataTypeInteraction));
                type.Values["Name"] = name;
                types.Items.Enqueue(type.As<IDataTypeInteraction>());
            }
            column.Values["Name"] = "ID";
            column.Values["DataType"] = "INTEGER";
            column.Values["queryAvailableDataTypes"] = types.As<IDataTypeIterator>();
            string[] tabs = null; string offered = null;
            // Console.Error goes to a buffer, so anything the screen writes there fails the
            // empty-output assert. The old writer comes back in finally even if Drive throws.
            var err = new StringWriter(); var old = Console.Error; Console.SetError(err);
            try
            {
                Drive(() => new EditColumnUI().display(column.As<IInteraction>(), 0, false), f =>
                {
                    tabs = Tabs(f);
                    var page = f.Controls.OfType<TabControl>().Single().TabPages[1];
                    // Joins each combo box's items with commas and keeps the first list containing
                    // VARCHAR, passing over combos with other contents.
                    offered = All(page).OfType<ComboBox>().Select(c => string.Join(",", c.Items.Cast<object>())).FirstOrDefault(t => t.Contains("VARCHAR"));
                    ((Button) f.CancelButton).PerformClick();
                    return false;
                });
            }
            finally { Console.SetError(old); }
            Assert.Equal("", err.ToString());
            Assert.Equal(new[] { "General", "Type" }, tabs);
            Assert.Equal("INTEGER,VARCHAR", offered);
        }

        [Fact]
        public void PartsOpenTheirOwnersSheetOnTheirPage()
        {
            Texts();
            var view = new Fake(typeof(IViewInteraction));
            var database = new Fake(typeof(IDatabaseInteraction));
            // The trigger reaches its view, and the view its database, through these preset
            // getters. The database answers true when asked whether view triggers are supported.
            database.Values["querySupportsViewTriggers"] = true;
            view.Values["Database"] = database.As<IDatabaseInteraction>();
            view.Values["Name"] = "V1";
            var trigger = new Fake(typeof(ITriggerInteraction));
            trigger.Values["View"] = view.As<IViewInteraction>();
            string title = null, page = null;
            Drive(() => new EditViewTriggerUI().display(trigger.As<IInteraction>(), 0, false), f =>
            {
                title = f.Text; page = f.Controls.OfType<TabControl>().Single().SelectedTab.Text;
                ((Button) f.CancelButton).PerformClick();
                return false;
            });
            Assert.Equal("View Specification for V1", title);
            Assert.Equal("Triggers", page);
        }

        [Fact]
        public void AnEditIsCommittedOnOkAndAbortedOnCancel()
        {
            Texts();
            // Two runs on fresh fakes, first pressing OK, then Cancel.
            foreach (bool ok in new[] { true, false })
            {
                var package = new Fake(typeof(IPackageInteraction));
                package.Values["Name"] = "Pkg1";
                Drive(() => new EditPackageUI().display(package.As<IInteraction>(), 0, false), f =>
                {
                    // The name box is found by its starting text, which the screen read from the
                    // fake's Name.
                    var name = All(f).OfType<TextBox>().First(t => t.Text == "Pkg1");
                    // Focus moves to the box and then to the button as a user's would, so anything
                    // tied to leaving the box runs before the click.
                    name.Focus();
                    name.Text = "Orders";
                    var button = (Button) (ok ? f.AcceptButton : f.CancelButton);
                    button.Focus();
                    button.PerformClick();
                    return false;
                });
                // The new name reaches the fake in both runs, so this line does not tell OK from
                // Cancel; the commit and abort counts below do.
                Assert.Equal("Orders", package.Values["Name"]);
                Assert.Equal(ok ? 1 : 0, package.Count("commit"));
                Assert.Equal(ok ? 0 : 1, package.Count("abort"));
            }
        }

        /// <summary>The host's Reverse Engineer entry, through the wizard's pages as the user goes:
        /// a DDL script, first with no path (refused), then picked with its target; Finish. The
        /// Oracle family takes the Oracle layer's types, another target its own as written. A SQL
        /// Server script ends its statements with GO lines and has its trigger and procedure forms.</summary>
        [Theory]
        [InlineData("Oracle 9.x", "Oracle 9i", "NUMBER(7,2)", false)]
        [InlineData("Microsoft SQL Server 7.x", "SQL Server 7.0", "DECIMAL(7,2)", false)]
        [InlineData("Microsoft SQL Server 2000.x", "SQL Server 2000", "DECIMAL(7,2)", true)]
        public void ReverseEngineeringWizardReadsTheScriptPickedOnItsPagesIntoTheHostModel(string targetName, string targetDatabase, string salType, bool sqlServerForms)
        {
            var texts = Texts();
            string script = Path.GetTempFileName();
            // sqlServerForms picks the GO-separated script with an identity column, a FOR INSERT
            // trigger and @-prefixed parameters. Otherwise the script ends statements with
            // semicolons, closes blocks with a slash line, and adds a table comment, a function
            // and a package.
            File.WriteAllText(script, sqlServerForms ?
                "CREATE TABLE DEPT (DEPTNO NUMERIC(2) NOT NULL, DNAME VARCHAR(14), CONSTRAINT PK_DEPT PRIMARY KEY (DEPTNO))\nGO\n" +
                "CREATE TABLE EMP (EMPNO INT IDENTITY(1,1) PRIMARY KEY, SAL DECIMAL(7,2) DEFAULT 0,\n  DEPTNO NUMERIC(2) CONSTRAINT FK_EMP_DEPT REFERENCES DEPT ON DELETE CASCADE)\nGO\n" +
                "CREATE VIEW V_EMP AS SELECT EMPNO FROM EMP\nGO\n" +
                "CREATE INDEX EMP_SAL ON EMP (SAL)\nGO\n" +
                "CREATE TRIGGER EMP_BI ON EMP FOR INSERT, UPDATE AS\nUPDATE EMP SET SAL = 0 WHERE EMPNO IN (SELECT EMPNO FROM inserted)\nGO\n" +
                "CREATE PROCEDURE RAISE_SAL @P_EMPNO INT, @P_NEW DECIMAL(7,2) OUTPUT AS\nSELECT @P_NEW = 0\nGO\n" :
                "CREATE TABLE DEPT (DEPTNO NUMBER(2) NOT NULL, DNAME VARCHAR2(14), CONSTRAINT PK_DEPT PRIMARY KEY (DEPTNO));\n" +
                "CREATE TABLE EMP (EMPNO NUMBER(4) PRIMARY KEY, SAL DECIMAL(7,2) DEFAULT 0,\n" +
                "  DEPTNO NUMBER(2) CONSTRAINT FK_EMP_DEPT REFERENCES DEPT ON DELETE CASCADE);\n" +
                "CREATE INDEX EMP_SAL ON EMP (SAL);\nCOMMENT ON TABLE EMP IS 'Employees';\n" +
                "CREATE TRIGGER EMP_BI BEFORE INSERT OR UPDATE OF SAL ON EMP FOR EACH ROW\nBEGIN\n  :NEW.SAL := 0;\nEND;\n/\n" +
                "CREATE PROCEDURE RAISE_SAL (P_EMPNO IN NUMBER, P_NEW OUT NUMBER) IS\nBEGIN\n  NULL;\nEND;\n/\n" +
                "CREATE FUNCTION EMP_COUNT RETURN NUMBER AS\nBEGIN\n  RETURN 0;\nEND;\n/\n" +
                "CREATE PACKAGE EMP_API AS\n  PROCEDURE HIRE (P_ENAME VARCHAR2);\nEND;\n/\n");
            // For each form the loop reaches, seen records its bold visible header or "no header",
            // and "refused" for any form that is not a WizardSheet.
            var seen = new List<string>();
            int step = 0;
            // The host is disposed at the end of the using block, after every assert has read its
            // model.
            using (var host = new PlatformHost())
            {
                try
                {
                    // Invokes the OnReverseEngineer entry by name on the add-in's COM object,
                    // passing the application.
                    Drive(() => host.App.Invoke(host.DataModeler.ComObject, "OnReverseEngineer", host.App), f =>
                    {
                        // A form other than the wizard, here the refusal raised by Next with no
                        // path, is logged and closed, and returning true keeps driving the wizard
                        // behind it.
                        if (!(f is WizardSheet)) { seen.Add("refused"); f.Close(); return true; }
                        Func<string, Button> button = key => f.Controls.OfType<Button>().First(b => b.Visible && b.Text == texts.queryString(key));
                        // The page header is taken to be the first visible bold label.
                        seen.Add(f.Controls.OfType<Label>().Where(l => l.Visible && l.Font.Bold).Select(l => l.Text).FirstOrDefault() ?? "no header");
                        // step counts wizard pages. Step 0 is the opening page, 1 chooses the DDL
                        // script option, and 2 is the file page clicked through empty, which is
                        // refused. Step 3 is that page again, with target and path filled, and 4
                        // is the options page. Any later page clicks Finish and stops.
                        switch (step++)
                        {
                            case 0: case 2: case 4: break;
                            case 1: All(f).OfType<RadioButton>().First(r => r.Text == texts.queryString("A_DDL_SCRIPT_RADIOBUTTON_TEXT")).Checked = true; break;
                            case 3:
                                var target = All(f).OfType<ComboBox>().First(c => c.Visible);
                                // FindStringExact gives -1 for an unlisted name, which clears the
                                // selection instead of failing here.
                                target.SelectedIndex = target.FindStringExact(targetName);
                                // The first visible text box on the page takes the script path.
                                All(f).OfType<TextBox>().First(t => t.Visible).Text = script;
                                break;
                            default: button("FINISH_BUTTON_TEXT").PerformClick(); return false;
                        }
                        button("NEXT_BUTTON_TEXT").PerformClick();
                        return true;
                    });
                }
                finally { File.Delete(script); }
                // Pages in the order visited, with "refused" between the two visits of Select
                // File.
                Assert.Equal(new[] { "no header", "Select Type", "Select File", "refused", "Select File", "Select Options", "no header" }, seen);
                // Parameter names keep their @ prefix in the GO-separated script family, so
                // lookups add it there.
                string at = sqlServerForms ? "@" : "";
                // The index and trigger sit under their table, and the standalone procedure under
                // the default stored procedure package named in the path.
                Assert.Equal(new[] { "Index", "Trigger", "SP" }, new[] { "EMP::EMP_SAL", "EMP::EMP_BI", "Oracle Stored Procedures::RAISE_SAL" }.Select(n => host.Find("Logical View::Schemas::S_0::" + n).Stereotype));
                Assert.Equal("True", host.Find("Logical View::Schemas::S_0::Oracle Stored Procedures::RAISE_SAL::" + at + "P_NEW").GetPropertyValue("Data Modeler", "isOutParameter"));
                if (sqlServerForms)
                    Assert.Equal("True", host.Find("Logical View::Schemas::S_0::EMP::EMPNO").GetPropertyValue("Data Modeler", "IsIdentity"));
                else
                {
                    Assert.Equal("Employees", host.Find("Logical View::Schemas::S_0::EMP").Documentation);
                    Assert.Equal(new[] { "SP", "SP" }, new[] { "Oracle Stored Procedures::EMP_COUNT", "EMP_API::HIRE" }.Select(n => host.Find("Logical View::Schemas::S_0::" + n).Stereotype));
                    // The trigger's KeyList holds the unique ID of SAL, the column named in its
                    // UPDATE OF clause.
                    Assert.Equal(host.Find("Logical View::Schemas::S_0::EMP::SAL").GetUniqueID(), host.Find("Logical View::Schemas::S_0::EMP::EMP_BI").GetPropertyValue("Data Modeler", "KeyList"));
                }
                // The stored target is the model's own name for the picked entry, e.g. "Oracle 9i"
                // for the wizard's "Oracle 9.x".
                Assert.Equal(targetDatabase, host.Find("Component View::DB_0::DB_0").GetPropertyValue("Data Modeler", "TargetDatabase"));
                // Reads the model again through DMFactory over the host application to check
                // columns, types and constraints.
                IDMTable emp = new DMFactory(new PersistentModelStoreSeed(host.App)).SchemaRoot.getPackage("S_0").getTable("EMP");
                Assert.Equal(new[] { "EMPNO", "SAL", "DEPTNO" }, Array.ConvertAll(emp.Columns, c => c.Name));
                // Type and initial value joined by a space, e.g. salType plus " 0" from DEFAULT 0.
                // The first row expects NUMBER(7,2) although its script wrote DECIMAL(7,2).
                Assert.Equal(salType + " 0", emp.getColumn("SAL").Type + " " + emp.getColumn("SAL").InitialValue);
                // Assert.Single checks there is exactly one primary key with exactly one key
                // column, and returns that column's ID, EMPNO's here.
                Assert.Equal(emp.getColumn("EMPNO").UniqueId, Assert.Single(Assert.Single(emp.PrimaryKeyConstraints).KeyListUniqueIdentities));
                IDMConstraint foreignKey = emp.getConstraint("FK_EMP_DEPT");
                Assert.Equal(emp.getColumn("DEPTNO").UniqueId, Assert.Single(foreignKey.KeyListUniqueIdentities));
                // The inline REFERENCES DEPT names no column, and the key is resolved to DEPT's
                // primary key constraint.
                Assert.Equal("PK_DEPT", foreignKey.ReferencedUniqueConstraint.Name);
                Assert.Equal("DEPT", foreignKey.ReferencedUniqueConstraint.Table.Name);
                // Read back from the host, as forward engineering does, the procedure keeps its parameters.
                IModelStoreDataModelConnection connection = new ModelStoreConnectionFactory().createModelStoreDataModelConnection(
                    new PersistentModelStoreSeed(host.App, null, new InteractionEventController(new ConnectivityTests.Events())), new TransitoryModelStoreSeed(IGraphConfigurationFactory_Fields.GRAPH_CONFIGURATION_COMPLETE, 0, 25, 0));
                // The refresh copies the persistent host model into the transitory one before the
                // procedure is looked up.
                connection.refreshTransitoryModelStoreFromPersistentModelStore();
                Assert.NotNull(connection.TransitoryDataModel.getDatabase("DB_0").getSchema("S_0").getStoredProcedurePackage("Oracle Stored Procedures").getStoredProcedure("RAISE_SAL").getStoredProcedureParameter(at + "P_NEW"));
            }
        }

        /// <summary>A schema's sheet shows the database it has, and OK on another one picked moves
        /// it there (after the message that it is migrated).</summary>
        [Fact]
        public void SchemaSheetShowsItsDatabaseAndMovesTheSchemaToTheOnePicked()
        {
            Texts();
            using (var host = new PlatformHost())
            {
                // Two databases go under the component root and one schema under the logical root
                // through the host's pick actions. They get the names DB_0, DB_1 and S_0 that the
                // asserts use.
                var components = (RoseItemBase) host.Model.RootSubsystem;
                host.Pick(components, "Database");
                host.Pick(components, "Database");
                host.Pick((RoseItemBase) host.Model.RootCategory, "Schema");
                RoseItemBase schema = host.Find("Logical View::Schemas::S_0");
                var shown = new List<string>();
                // Opens the sheet twice: first picking DB_1 for a schema with no database, then
                // DB_0. Each run records what the box showed before the pick.
                foreach (string pick in new[] { "DB_1", "DB_0" })
                    Drive(() => host.App.OpenSpecification(schema), f =>
                    {
                        // Forms other than the property sheet, such as the migration message, are
                        // closed and the loop goes on.
                        if (!(f is PropertySheet)) { f.Close(); return true; }
                        var box = All(f).OfType<ComboBox>().Single();
                        // The pick is made on one idle tick and OK is pressed on the next, once
                        // the box shows it.
                        if (box.Text == pick) { ((Button) f.AcceptButton).PerformClick(); return false; }
                        shown.Add(box.Text);
                        box.SelectedIndex = box.FindStringExact(pick);
                        return true;
                    });
                // The first open shows an empty box, and the second shows DB_1, left by the first
                // move.
                Assert.Equal(new[] { "", "DB_1" }, shown);
                Assert.Equal(host.Find("Component View::DB_0::DB_0").GetUniqueID(), schema.GetPropertyValue("Data Modeler", "DatabaseID"));
            }
        }

        /// <summary>The relationship sheet's Referential Integrity page: Triggers, parent delete
        /// Cascade, parent update Restrict and the child restriction, then OK, reach the host model,
        /// and the sheet opens again with them.</summary>
        [Fact]
        public void RelationshipSheetsReferentialIntegrityPageStoresItsChoiceInTheModel()
        {
            var texts = Texts();
            using (var host = new PlatformHost())
            {
                // Builds the model directly: DEPT with a primary key on DEPTNO, EMP with a foreign
                // key on its own DEPTNO, and a relationship whose roles point at those two
                // constraints.
                var factory = new DMFactory(new PersistentModelStoreSeed(host.App));
                IDMPackage schema = factory.SchemaRoot.addPackage("S");
                schema.Database = factory.addDatabase("DB");
                schema.Database.setTargetDatabase("Oracle 9i");
                IDMTable dept = schema.addTable("DEPT");
                IDMColumn deptno = dept.addColumn("DEPTNO");
                deptno.Type = "INTEGER";
                deptno.setOrdinal(1);
                IDMConstraint deptKey = dept.addPKConstraint("PK_DEPT");
                deptKey.addKey(deptno.UniqueId, 1);
                IDMTable emp = schema.addTable("EMP");
                IDMColumn empDept = emp.addColumn("DEPTNO");
                empDept.Type = "INTEGER";
                empDept.setOrdinal(1);
                IDMConstraint foreignKey = emp.addFKConstraint("FK_EMP_DEPT");
                foreignKey.addKey(empDept.UniqueId, 1);
                IDMRelationship relationship = dept.addRelationship(emp);
                relationship.ParentRole.setConstraintUniqueIdentity(deptKey.UniqueId);
                relationship.ChildRole.setConstraintUniqueIdentity(foreignKey.UniqueId);
                // The relationship is opened in the host by its unique identifier.
                var item = host.Model.FindItemWithID(relationship.UniqueId.Identifier);
                string[] shown = null;
                // The first pass edits and presses OK. The second reopens the sheet, reads the
                // same controls and cancels.
                foreach (bool edit in new[] { true, false })
                    Drive(() => host.App.OpenSpecification(item), f =>
                    {
                        var tabs = f.Controls.OfType<TabControl>().Single();
                        // Index 2 is the Referential Integrity page, as the shown caption
                        // confirms.
                        tabs.SelectedIndex = 2;
                        if (edit)
                            All(tabs.SelectedTab).OfType<RadioButton>().First(r => r.Text == texts.queryString("TRIGGERS_LABEL_TEXT")).Checked = true;
                        // Enabled combos ordered top to bottom. Here rules[0] holds the parent
                        // update rule and rules[1] the parent delete rule, matching the asserts.
                        var rules = All(tabs.SelectedTab).OfType<ComboBox>().Where(c => c.Enabled).OrderBy(c => c.Top).ToList();
                        var restrict = All(tabs.SelectedTab).OfType<CheckBox>().Single();
                        if (edit)
                        {
                            rules[0].SelectedIndex = rules[0].FindStringExact(texts.queryString("RI_RESTRICT"));
                            rules[1].SelectedIndex = rules[1].FindStringExact(texts.queryString("RI_CASCADE"));
                            restrict.Checked = true;
                            ((Button) f.AcceptButton).PerformClick();
                        }
                        else
                        {
                            shown = new[] { tabs.SelectedTab.Text, rules[0].Text, rules[1].Text, restrict.Checked.ToString() };
                            ((Button) f.CancelButton).PerformClick();
                        }
                        return false;
                    });
                // The model stores the words Trigger, Restrict and Cascade, while the sheet shows
                // the upper-case resource texts.
                Assert.Equal(new[] { "Trigger", "Restrict", "Cascade" }, new[] { relationship.getRIMethod(), relationship.getParentUpdateRule(), relationship.getParentDeleteRule() });
                Assert.True(relationship.getChildInsertRestrict());
                Assert.Equal(new[] { "Referential Integrity", "RESTRICT", "CASCADE", "True" }, shown);
            }
        }

        [Fact]
        public void DomainSheetsTypePageChangesTheDomainsType()
        {
            Texts();
            using (var host = new PlatformHost())
            {
                // Any form the pick raises is closed at once; the new package is then found as
                // DP_0.
                Drive(() => host.Pick((RoseItemBase) host.Model.RootCategory, "Domain Package"), f => { f.Close(); return false; });
                host.Pick(host.Find("Logical View::Global Data Types::DP_0"), "Domain");
                var domain = (RoseClassClass) host.Find("Logical View::Global Data Types::DP_0::DOM_0");
                Drive(() => host.App.OpenSpecification(domain), f =>
                {
                    var tabs = f.Controls.OfType<TabControl>().Single();
                    // The first tick moves to the second page and returns true. The next tick,
                    // with index 1, makes the edit.
                    if (tabs.SelectedIndex == 0) { tabs.SelectedIndex = 1; return true; }
                    // The type combo is the one listing VARCHAR, and the first visible text box
                    // takes the length.
                    var type = All(tabs.SelectedTab).OfType<ComboBox>().First(c => c.FindStringExact("VARCHAR") >= 0);
                    type.SelectedIndex = type.FindStringExact("VARCHAR");
                    var length = All(tabs.SelectedTab).OfType<TextBox>().First(t => t.Visible);
                    length.Focus();
                    length.Text = "20";
                    var ok = (Button) f.AcceptButton;
                    ok.Focus();
                    ok.PerformClick();
                    return false;
                });
                // The length joins the type in the attribute's type text, giving VARCHAR(20).
                Assert.Equal("VARCHAR(20)", ((RoseAttributeClass) domain.Attributes.GetAt(1)).Type);
            }
        }

        /// <summary>Forward Engineer on a DB2 OS/390 6.x &amp; 7.x schema: the Select Database
        /// page offers versions 6 and 7, and 7 names the key added by ALTER TABLE.</summary>
        [Fact]
        public void ForwardEngineeringWizardOffersTheVersionsTheScriptTellsApart()
        {
            var texts = Texts();
            string file = Path.GetTempFileName();
            using (var host = new PlatformHost())
            {
                var factory = new DMFactory(new PersistentModelStoreSeed(host.App));
                IDMPackage schema = factory.SchemaRoot.addPackage("S");
                schema.Database = factory.addDatabase("DB");
                schema.Database.setTargetDatabase("DB2 OS390 V6");
                IDMTable table = schema.addTable("T");
                // T gets a single column C with a primary key on it.
                table.addPKConstraint("PK_T").addKey(table.addColumn("C").UniqueId, 1);
                string versions = null;
                // On each tick, a page with a visible combo gets its version and output path
                // filled. Then the visible, enabled Next or Finish button is clicked.
                Drive(() => host.Pick(host.Find("Logical View::Schemas::S"), "Forward Engineer..."), f =>
                {
                    var version = All(f).OfType<ComboBox>().FirstOrDefault(c => c.Visible);
                    if (version != null)
                    {
                        versions = string.Join(",", version.Items.Cast<object>());
                        version.SelectedIndex = version.FindStringExact("7");
                        All(f).OfType<TextBox>().First(t => t.Visible).Text = file;
                    }
                    var next = f.Controls.OfType<Button>().First(b => b.Visible && b.Enabled && (b.Text == texts.queryString("NEXT_BUTTON_TEXT") || b.Text == texts.queryString("FINISH_BUTTON_TEXT")));
                    next.PerformClick();
                    // The caption is read after the click: while it is Next the loop goes on,
                    // otherwise it stops.
                    return next.Text == texts.queryString("NEXT_BUTTON_TEXT");
                });
                try
                {
                    Assert.Equal("6,7", versions);
                    // Version 7 adds the key through a named ALTER TABLE statement.
                    Assert.Contains("ALTER TABLE T ADD CONSTRAINT PK_T PRIMARY KEY (C)", File.ReadAllText(file));
                }
                finally { File.Delete(file); }
            }
        }

        [Fact]
        public void MessagesAreFormattedAndAnswerWithTheButtonPressed()
        {
            Texts();
            string text = null;
            int result = 0;
            // display blocks until a button closes the message, and its return value is captured
            // through the closure.
            Drive(() => result = new MessageUI().display(MessageType_Fields.confirmationMessage, FeatureID_Fields.editingFeature, EditingMessageID_Fields.COLUMN_CAN_NOT_BE_NULLABLE, new[] { "C1" }, 0), f =>
            {
                // The formatted text is read from the form's private msgbox_text field by
                // reflection, with "C1" filling the message's slot.
                text = (string) f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f);
                // Captions may carry an & access-key marker, which is removed before comparing.
                f.Controls.OfType<Button>().First(b => b.Text.Replace("&", "") == "No").PerformClick();
                return false;
            });
            Assert.Equal("Column C1 cannot be nullable.", text);
            Assert.Equal(UserInteractionResult_Fields.no, result);
        }
    }
}
