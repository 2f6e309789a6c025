using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Microsoft.Win32;
using com.rational.rose.dm.core.collaboration.interaction;
using Xunit;
using Xunit.Abstractions;
using Xunit.Sdk;

[assembly: TestFramework("DataModeler.Tests.InstalledAddIn", "Tests")]
[assembly: DataModeler.Tests.NoModalWindowLeftOpen]

namespace DataModeler.Tests
{
    /// <summary>
    /// Runs once, before any test's code: writes what the add-in's installer writes (the values the
    /// example host writes), so that every test finds them whatever order xunit picks.
    /// </summary>
    public class InstalledAddIn : XunitTestFramework
    {
        /// <summary>The ODBC data source a Sybase client's set-up registers, as the example writes it.</summary>
        public const string SYBASE_DATA_SOURCE = "Sybase ASE";

        public InstalledAddIn(IMessageSink messageSink) : base(messageSink)
        {
            string installDirectory = AppDomain.CurrentDomain.BaseDirectory;
            using (RegistryKey key = Registry.LocalMachine.CreateSubKey(RegistryConsts_Fields.DATA_MODELER_REG_KEY_ROOT))
                key.SetValue("InstallDir", installDirectory);
            using (RegistryKey key = Registry.LocalMachine.CreateSubKey(RegistryConsts_Fields.ROSE_KEY_ROOT))
                key.SetValue(RegistryConsts_Fields.HELP_DIR_VALUE, installDirectory);
            // The Sybase target lists the data sources of the Sybase driver (Target.DataSources).
            using (RegistryKey key = Registry.LocalMachine.CreateSubKey(@"SOFTWARE\ODBC\ODBC.INI\ODBC Data Sources"))
                key.SetValue(SYBASE_DATA_SOURCE, "Sybase ASE ODBC Driver");
            using (RegistryKey key = Registry.LocalMachine.CreateSubKey(@"SOFTWARE\ODBC\ODBC.INI\" + SYBASE_DATA_SOURCE))
            {
                key.SetValue("Driver", @"C:\Sybase\DataAccess\ODBC\dll\sybdrvodb.dll");
                key.SetValue("Database", "dm");
            }
        }
    }

    /// <summary>
    /// A window that a test does not answer (a message box of the add-in) would wait for a person
    /// under Xvfb: one still open after some seconds is closed, and the test fails with its text.
    /// </summary>
    public class NoModalWindowLeftOpenAttribute : BeforeAfterTestAttribute
    {
        private static readonly TimeSpan PATIENCE = TimeSpan.FromSeconds(5);
        private static string s_closed;
        private static Form s_open;
        private static DateTime s_openSince;

        public override void Before(MethodInfo methodUnderTest)
        {
            s_closed = null;
            s_open = null;
            // Under Mono the idle event is raised by every thread's message loop, modal ones too.
            Application.Idle -= closeWindowLeftOpen;
            Application.Idle += closeWindowLeftOpen;
        }

        public override void After(MethodInfo methodUnderTest)
        {
            Application.Idle -= closeWindowLeftOpen;
            if (s_closed != null)
                throw new InvalidOperationException("A window was left open and had to be closed: " + s_closed);
        }

        private static void closeWindowLeftOpen(object sender, EventArgs e)
        {
            Form form = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Visible && f.Modal);
            if (form != s_open)
            {
                s_open = form;
                s_openSince = DateTime.Now;
            }
            else if (form != null && DateTime.Now - s_openSince > PATIENCE)
            {
                s_closed = form.Text + ": " + string.Join(" ", form.Controls.Cast<Control>().Select(c => c.Text));
                form.Close();
            }
        }
    }
}
