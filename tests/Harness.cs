using System;
using System.Collections.Generic;
using System.Configuration;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Daily_Email;
using NUnit.Framework;

[assembly: Apartment(ApartmentState.STA)]

namespace Tests
{
    /// <summary>
    /// Starts the ERP stand-in of stubs/erp with its sample data once for all tests. The user's
    /// Documents folder is HOME, which the test command points at a temporary folder.
    /// </summary>
    [SetUpFixture]
    public class Erp
    {
        /// <summary>
        /// Four levels up from the test output folder is taken as the root that holds stubs.
        /// </summary>
        public static readonly string Root = Path.GetFullPath(Path.Combine(TestContext.CurrentContext.TestDirectory, "..", "..", "..", ".."));
        public static readonly string Documents = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), "Daily Email");
        public static string Url;
        /// <summary>
        /// Holds every process Run starts, including those started by test classes, so Stop kills
        /// them all.
        /// </summary>
        static readonly List<Process> started = new List<Process>();

        [OneTimeSetUp]
        public void Start()
        {
            Url = Run("sample-only", 1000, Path.Combine(Root, "stubs", "erp"));
        }

        [OneTimeTearDown]
        public void Stop()
        {
            started.ForEach(process => process.Kill());
        }

        /// <summary>Starts a stand-in on a free port of 127.0.0.1 and returns its address.</summary>
        public static string Run(string password, int pageSize, string data)
        {
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            string exe = Path.Combine(Root, "stubs", "erp", "bin", "Debug", "net48", "ErpStub.exe");
            var process = Process.Start(new ProcessStartInfo("mono", $"\"{exe}\" --user navreports --password {password} --port {port} --page-size {pageSize} --data \"{data}\"")
            {
                UseShellExecute = false,
                RedirectStandardOutput = true
            });
            started.Add(process);
            process.StandardOutput.ReadLine();
            return "http://127.0.0.1:" + port;
        }
    }

    /// <summary>
    /// Opens the program's own Form1 as Program.Main does, with the sample workbooks in
    /// Documents/Daily Email, and reaches its controls by name.
    /// </summary>
    public abstract class FormTest
    {
        protected Form1 form;
        protected readonly List<string> messages = new List<string>();

        /// <summary>
        /// Found by name through reflection, so tests can set and reset the program's settings
        /// without a compile-time reference to that class.
        /// </summary>
        protected static ApplicationSettingsBase Settings =>
            (ApplicationSettingsBase)typeof(Form1).Assembly.GetType("Daily_Email.Properties.Settings").GetProperty("Default").GetValue(null);

        [SetUp]
        public void Open()
        {
            Directory.CreateDirectory(Erp.Documents);
            foreach (string workbook in Directory.GetFiles(Path.Combine(Erp.Root, "stubs"), "*.xlsx"))
            {
                // Overwritten each time, so every test starts from the sample workbooks even if an
                // earlier test changed them.
                File.Copy(workbook, Path.Combine(Erp.Documents, Path.GetFileName(workbook)), true);
            }
            if (Directory.Exists(Path.Combine(Erp.Documents, "Outbox")))
            {
                // Removed so Outbox sees only the mails of the current test.
                Directory.Delete(Path.Combine(Erp.Documents, "Outbox"), true);
            }
            messages.Clear();
            Settings["erpAddress"] = Erp.Url;
            // Runs after the default address is set and before Form1 is built, so a subclass's
            // address is in place when the form starts.
            BeforeOpen();
            form = new Form1();
            form.Show();
            Application.DoEvents();
        }

        protected virtual void BeforeOpen() { }

        [TearDown]
        public void Close()
        {
            form.Close();
            form.Dispose();
            Settings.Reset();
        }

        protected T Get<T>(string name)
        {
            // A name that is not a field of Form1 makes GetField return null, and GetValue then
            // throws NullReferenceException.
            return (T)typeof(Form1).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        }

        protected void Show(string tab)
        {
            Get<TabControl>("tab_Main").SelectedTab = Get<TabPage>(tab);
            Application.DoEvents();
        }

        /// <summary>
        /// Presses a button as a user does, closing each message box that it opens and keeping
        /// its text in messages.
        /// </summary>
        protected void Click(string button)
        {
            // PerformClick runs the handler synchronously, so a modal box it opens would block the
            // test. This timer ticks on the UI thread inside that box's message loop and closes it
            // within about 100 ms.
            var timer = new System.Windows.Forms.Timer { Interval = 100 };
            timer.Tick += (sender, e) =>
            {
                foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => !(f is Form1)).ToList())
                {
                    // The text comes from the box's msgbox_text field when its type has one;
                    // otherwise it is the window caption.
                    messages.Add((string)box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance)?.GetValue(box) ?? box.Text);
                    box.Close();
                }
            };
            timer.Start();
            Get<Button>(button).PerformClick();
            timer.Stop();
            timer.Dispose();
            Application.DoEvents();
        }

        protected void Check(string radio)
        {
            Get<RadioButton>(radio).Checked = true;
            Application.DoEvents();
        }

        /// <summary>The grid's rows as lists of cell texts, without the new-row placeholder.</summary>
        protected List<string[]> Rows(string grid)
        {
            // Null cells become empty strings, so an empty cell compares as "".
            return Get<DataGridView>(grid).Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow)
                .Select(r => r.Cells.Cast<DataGridViewCell>().Select(c => c.Value?.ToString() ?? "").ToArray()).ToList();
        }

        protected string[] Outbox()
        {
            string folder = Path.Combine(Erp.Documents, "Outbox");
            // Without an Outbox folder no mail was written, and an empty array is returned.
            return Directory.Exists(folder) ? Directory.GetFiles(folder, "*.eml").Select(File.ReadAllText).ToArray() : new string[0];
        }
    }
}
