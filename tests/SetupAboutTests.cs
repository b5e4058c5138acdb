/*
 * Tests the applet's Setup and About tabs, its status list and bar, and its log. Each test opens
 * the applet with the fixed caption SetupAboutTests, which names its own XML configuration file.
 * The teardown deletes that file, so no test sees another's saved settings. Saved values are
 * checked by reading the file and by opening a second applet. Log checks record the log's length
 * first and read only the text written after it, so lines from earlier tests or runs don't count.
 */
using System;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using NUnit.Framework;
using Pelrevan.SMC100;

namespace Tests
{
    /// <summary>
    /// The Setup and About tabs, the status list and bar, and the logs, on the stand-in
    /// instruments. Each applet gets its own caption, so its configuration file is its own.
    /// </summary>
    [TestFixture]
    public class SetupAboutTests
    {
        /// <summary>
        /// The caption is part of the configuration file's name, so this fixture never reads or
        /// overwrites the file of an applet opened by key.
        /// </summary>
        private const string CAPTION = "SetupAboutTests";
        private static readonly string Root = Path.GetDirectoryName(Path.GetDirectoryName(typeof(SMC100Applet).Assembly.Location));
        private static readonly string ConfigPath = Path.Combine(Root, "Config", "Pelrevan.SMC100.Configuration_" + CAPTION + ".xml");
        /// <summary>
        /// Log file shared by every applet; tests read only its tail past a recorded length.
        /// </summary>
        private static readonly string LogPath = Path.Combine(Root, "Log", "SMC100");

        [TearDown]
        public void RemoveConfiguration()
        {
            // Runs after every test, pass or fail; later tests that need the file create it by
            // opening an applet first.
            File.Delete(ConfigPath);
        }

        /// <summary>
        /// Opens the applet as the launcher does, with this fixture's caption.
        /// </summary>
        private static SMC100Applet Open(string instrumentKey)
        {
            SMC100Applet applet = new SMC100Applet();
            applet.StartApplet(new string[] { "InstrumentKey", "Caption" }, new string[] { instrumentKey, CAPTION });
            applet.Show();
            // The condition is never true, so this just runs the message loop for about 500 ms,
            // letting polling fill the window.
            Ui.Pump(() => false, 500);
            return applet;
        }

        /// <summary>
        /// Types a value into the Setup grid's row of that attribute, as a user edits the cell.
        /// </summary>
        private static void Edit(SMC100Applet applet, string attribute, string value)
        {
            DataGridView grid = Ui.Get<DataGridView>(Ui.Get<Control>(applet, "m_xmlGridsetup"), "m_grid");
            // Column 1 holds the attribute name and column 2 its value; Single throws if no row,
            // or more than one, has that name.
            grid.Rows.Cast<DataGridViewRow>().Single(r => (string)r.Cells[1].Value == attribute).Cells[2].Value = value;
        }

        private static string NewLogText(long from)
        {
            // ReadWrite sharing lets the file be opened while another writer still has it open.
            using (FileStream stream = new FileStream(LogPath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            {
                // Skips everything up to the length recorded earlier, so only lines written since
                // are returned.
                stream.Seek(from, SeekOrigin.Begin);
                return new StreamReader(stream).ReadToEnd();
            }
        }

        private static long LogLength()
        {
            // With no log yet, the length is 0 and NewLogText later reads the whole file.
            return File.Exists(LogPath) ? new FileInfo(LogPath).Length : 0;
        }

        [Test]
        public void SetupSavesTheGridAndItsValuesHoldAtTheNextStart()
        {
            SMC100Applet applet = Open("STANDIN_CC");
            try
            {
                TabPage setup = Ui.Get<TabPage>(applet, "tabPageSetUp");
                Ui.Get<TabControl>(applet, "tabControl").SelectedTab = setup;
                // The grid must sit in the Setup panel and the Save button inside the tab's client
                // area.
                Assert.AreSame(Ui.Get<Panel>(applet, "panelSetUp"), Ui.Get<Control>(applet, "m_xmlGridsetup").Parent);
                Assert.IsTrue(setup.ClientRectangle.Contains(Ui.Get<Button>(applet, "buttonSetupSave").Bounds));
                Edit(applet, "PollingInterval", "150");
                Edit(applet, "NbDigits", "3");
                Ui.Click(applet, "buttonSetupSave_Click");
                string file = File.ReadAllText(ConfigPath);
                StringAssert.Contains("PollingInterval=\"150\"", file);
                StringAssert.Contains("NbDigits=\"3\"", file);
                Assert.AreEqual(applet.GetString("Config_Save"), applet.StatusBarText);
            }
            finally
            {
                Ui.CloseApplet(applet);
            }

            // A second applet with the same caption reads the file just saved.
            applet = Open("STANDIN_CC");
            try
            {
                DeviceInterface device = Ui.Get<DeviceInterface>(applet, "m_ConexDevice");
                Assert.AreEqual(150, device.PollingInterval);
                Assert.AreEqual(3, device.NbDigits);
                TextBox position = Ui.Get<Pelrevan.SMC100.Controls.JogControl>(applet, "m_jog").TextBoxPosition;
                // Position text must show exactly three decimals, as in -12.345; polling may take
                // up to 3 s to write it.
                Assert.IsTrue(Ui.Pump(() => Regex.IsMatch(position.Text, @"^-?\d+\.\d{3}$"), 3000), position.Text);
            }
            finally
            {
                Ui.CloseApplet(applet);
            }
        }

        [Test]
        public void SetupSaveAppliesPollingAndLevelAtOnceAndKeepsTheAxis()
        {
            SMC100Applet applet = Open("STANDIN_CC");
            try
            {
                TabControl tabs = Ui.Get<TabControl>(applet, "tabControl");
                tabs.SelectedTab = Ui.Get<TabPage>(applet, "tabPageSetUp");
                Edit(applet, "PollingInterval", "120");
                Edit(applet, "Level", "Error");
                Ui.Click(applet, "buttonSetupSave_Click");
                // The new interval holds in the same applet right after saving, without reopening
                // it.
                Assert.AreEqual(120, Ui.Get<DeviceInterface>(applet, "m_ConexDevice").PollingInterval);

                // The length is taken after saving, so only lines logged at the Error level or
                // above should follow.
                long before = LogLength();
                tabs.SelectedTab = Ui.Get<TabPage>(applet, "tabPageMain");
                Ui.Pump(() => false, 500);
                // Saving must not move the axis selection from address 1.
                Assert.AreEqual(1, Ui.Get<Pelrevan.SMC100.AppletToolBox.AxisComboBox>(applet, "axisComboBox").SelectedAxisAddress);
                Assert.IsTrue(Ui.Get<Control>(applet, "axisComboBox").Visible);
                // Matches the level word set between spaces in a log line, so an Info or Trace
                // line written after the save fails the test.
                StringAssert.DoesNotMatch(" (Info|Trace) ", NewLogText(before));
            }
            finally
            {
                Ui.CloseApplet(applet);
            }
        }

        [Test]
        public void AboutListsBinAssembliesControllerAndModelsUnderTheHeader()
        {
            SMC100Applet applet = Open("STANDIN_CC");
            try
            {
                Ui.Get<TabControl>(applet, "tabControl").SelectedTab = Ui.Get<TabPage>(applet, "tabPageAbout");
                // Gives the About tab's list time to fill after it is selected.
                Ui.Pump(() => false, 100);
                Assert.AreEqual("Pelrevan SMC100 Stand alone Application", Ui.Get<TextBox>(applet, "textBoxAboutHeader").Text);
                ListView list = Ui.Get<ListView>(applet, "listViewAbout");
                var rows = list.Items.Cast<ListViewItem>().Select(i => new { Name = i.SubItems[0].Text, Value = i.SubItems[1].Text }).ToList();
                // Looks up a row by its first column; Single throws on a missing or repeated name.
                Func<string, string> value = name => rows.Single(r => r.Name == name).Value;
                Assert.AreEqual("2.0.0.5", value(applet.GetString("AssemblyVersion")));
                Assert.AreEqual("2.0.0.5", value(applet.GetString("AssemblyFileVersion")));
                StringAssert.Contains("CC", value(applet.GetString("SelectedControllerVersion")));
                Assert.AreEqual("SMC100", value(applet.GetString("Supported_Models")));
                // Every DLL in the Bin folder must have a row named after its file, with a
                // four-part version such as 1.2.3.4.
                foreach (string dll in Directory.GetFiles(Path.Combine(Root, "Bin"), "*.dll"))
                {
                    StringAssert.IsMatch(@"^\d+\.\d+\.\d+\.\d+$", value(Path.GetFileNameWithoutExtension(dll)));
                }
            }
            finally
            {
                Ui.CloseApplet(applet);
            }
        }

        [Test]
        public void StatusListShowsTheFailureAndClearEmptiesIt()
        {
            // A key that discovery can't resolve, so initialization fails and the failure reaches
            // the list and the status bar.
            SMC100Applet applet = Open("NO_SUCH_INSTRUMENT");
            try
            {
                ListBox status = Ui.Get<ListBox>(applet, "listBoxStatus");
                StringAssert.StartsWith(applet.GetString("Communication_Initialization_Fail"), (string)status.Items[0]);
                Assert.AreEqual(applet.GetString("InitializeFailed"), applet.StatusBarText);
                Ui.Click(applet, "buttonClearListBox_Click");
                Assert.AreEqual(0, status.Items.Count);
            }
            finally
            {
                Ui.CloseApplet(applet);
            }
        }

        [Test]
        public void StatusLineFromAnotherThreadArrivesOnTheUiThread()
        {
            SMC100Applet applet = Open("STANDIN_CC");
            try
            {
                ListBox status = Ui.Get<ListBox>(applet, "listBoxStatus");
                Thread poller = new Thread(() => applet.InsertTextInStatusListBox("from the polling thread"));
                poller.Start();
                // Join makes sure the call has returned before pumping starts. The line must then
                // appear within 2 s of the UI thread's message loop running.
                poller.Join();
                Assert.IsTrue(Ui.Pump(() => status.Items.Contains("from the polling thread"), 2000));
                // After the insert, the list's top index is the last item's.
                Assert.AreEqual(status.Items.Count - 1, status.TopIndex);
            }
            finally
            {
                Ui.CloseApplet(applet);
            }
        }

        [Test]
        public void AppletAndCommandInterfaceLogUnderTheConfiguredPath()
        {
            // Recorded before the applet opens, so the initialization lines fall inside the read
            // range.
            long before = LogLength();
            SMC100Applet applet = Open("STANDIN_CC");
            try
            {
                // Waits up to 3 s for the first polled 1TS command; by then the earlier 1VE
                // exchange has also been logged.
                Assert.IsTrue(Ui.Pump(() => NewLogText(before).Contains("Trace CommandInterface: Command: 1TS"), 3000));
                string text = NewLogText(before);
                StringAssert.Contains("Info " + applet.LogSource + ": " + applet.GetString("Communication_Initialized"), text);
                StringAssert.Contains("Trace CommandInterface: Command: 1VE => Response: 1VE", text);
            }
            finally
            {
                Ui.CloseApplet(applet);
            }
        }

        [Test]
        public void ConfiguredInfoLevelLeavesTraceLinesOut()
        {
            SMC100Applet applet = Open("STANDIN_CC");
            // Opening and closing once creates this caption's file with Level="Trace", which the
            // next line replaces.
            Ui.CloseApplet(applet);
            File.WriteAllText(ConfigPath, File.ReadAllText(ConfigPath).Replace("Level=\"Trace\"", "Level=\"Info\""));
            long before = LogLength();
            applet = Open("STANDIN_CC");
            try
            {
                // 300 ms of polling, long enough for trace lines to appear had the level let them
                // through.
                Ui.Pump(() => false, 300);
                string text = NewLogText(before);
                StringAssert.Contains("Info " + applet.LogSource, text);
                // The whole new tail, not just the Info lines, must be free of the word Trace.
                StringAssert.DoesNotContain("Trace", text);
            }
            finally
            {
                Ui.CloseApplet(applet);
            }
        }
    }
}
