/*
 * Drives the applet's Diagnostics tab through its private controls and handlers, checking the
 * response box, the command history, the status list and the log file the applet writes. Each test
 * opens a new applet on STANDIN_CC with that tab selected and closes it afterwards, so no history
 * or response text carries from one test to the next. Logged notes the log's length before an
 * action and reads back only what was appended after it, so earlier entries cannot satisfy an
 * assertion.
 */
using System;
using System.IO;
using System.Windows.Forms;
using NUnit.Framework;
using Pelrevan.SMC100;

namespace Tests
{
    /// <summary>
    /// The Diagnostics tab of the applet: raw commands, their history and command files, on the
    /// stand-in CC instrument.
    /// </summary>
    [TestFixture]
    public class DiagnosticsTests
    {
        /// <summary>
        /// Two directory levels above the folder of the applet's assembly; the command-file tests
        /// look for Scripts1 under it.
        /// </summary>
        private static readonly string Root = Path.GetDirectoryName(Path.GetDirectoryName(typeof(SMC100Applet).Assembly.Location));
        private SMC100Applet m_applet;
        private TextBox m_command;
        private RichTextBox m_response;
        private ListBox m_history;

        [SetUp]
        public void OpenDiagnostics()
        {
            m_applet = Ui.OpenApplet("STANDIN_CC");
            Ui.Get<TabControl>(m_applet, "tabControl").SelectedTab = Ui.Get<TabPage>(m_applet, "tabPageDiagnostics");
            // The condition is never true, so this pumps messages for the full 100 ms and lets the
            // tab change be processed before the controls are looked up.
            Ui.Pump(() => false, 100);
            m_command = Ui.Get<TextBox>(m_applet, "textBoxCommand");
            m_response = Ui.Get<RichTextBox>(m_applet, "richTextBoxResponse");
            m_history = Ui.Get<ListBox>(m_applet, "listBoxCommandHistory");
        }

        [TearDown]
        public void Close()
        {
            Ui.CloseApplet(m_applet);
        }

        /// <summary>Types the command and presses Send.</summary>
        private void Send(string command)
        {
            m_command.Text = command;
            Ui.Click(m_applet, "buttonSend_Click");
        }

        /// <summary>What the applet's log gained while the action ran.</summary>
        private string Logged(Action action)
        {
            // The log path comes from a private field of the applet's log object.
            string path = Ui.Get<string>(m_applet.ConexLog, "m_filePath");
            // When the log does not exist yet the offset is 0, so everything written during the
            // action is returned.
            long start = File.Exists(path) ? new FileInfo(path).Length : 0;
            action();
            // FileShare.ReadWrite lets this read open the file while the applet may still hold it
            // open for writing.
            using (FileStream stream = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            {
                stream.Seek(start, SeekOrigin.Begin);
                return new StreamReader(stream).ReadToEnd();
            }
        }

        [Test]
        public void SendShowsTheCommandAndItsReplyAndIsEnabledOnlyWithText()
        {
            Button send = Ui.Get<Button>(m_applet, "buttonSend");
            Assert.IsFalse(send.Enabled);
            m_command.Text = "   ";
            Assert.IsFalse(send.Enabled);

            m_command.Text = "1VA?";
            Assert.IsTrue(send.Enabled);
            Ui.Click(m_applet, "buttonSend_Click");
            // Carriage returns are removed so the expected text matches whether lines end in
            // "\r\n" or "\n".
            StringAssert.Contains(">>1VA?\n<<1VA", m_response.Text.Replace("\r", ""));
            Assert.AreEqual("", m_command.Text);
            Assert.IsFalse(send.Enabled);
        }

        [Test]
        public void SetCommandIsConfirmedAndItsErrorReadWithTE()
        {
            string log = Logged(() => Send("1VA0"));
            StringAssert.Contains(">>1VA0\n<<1VA0 Send Command", m_response.Text.Replace("\r", ""));
            StringAssert.Contains("Error in Command: 1VA0: C", log);
        }

        [Test]
        public void UnknownCommandIsRefusedWithItsMessage()
        {
            string log = Logged(() => Send("1XX?"));
            // An unknown query gets an empty reply line followed by a blank line, and nothing is
            // written after it.
            StringAssert.EndsWith(">>1XX?\n<<\n\n", m_response.Text.Replace("\r", ""));
            StringAssert.Contains("Invalid command: Command: 1XX?", log);
            CollectionAssert.Contains(Ui.Get<ListBox>(m_applet, "listBoxStatus").Items, "1XX? DisplayResponse Error: in Command Execution.");
        }

        [Test]
        public void HistoryEntryReturnsToTheCommandBoxAndClearEmptiesTheResponse()
        {
            Send("1TP");
            Send("1VA?");
            // Newest command first, each entry prefixed with a colon.
            CollectionAssert.AreEqual(new[] { ":1VA?", ":1TP" }, m_history.Items);

            // Index 1 is the older entry, "1TP"; the click puts it back in the command box without
            // the colon, which enables Send.
            m_history.SelectedIndex = 1;
            Ui.Click(m_applet, "listBoxCommandHistory_Click");
            Assert.AreEqual("1TP", m_command.Text);
            Assert.IsTrue(Ui.Get<Button>(m_applet, "buttonSend").Enabled);

            Ui.Click(m_applet, "buttonClear_Click");
            Assert.AreEqual("", m_response.Text);
        }

        [Test]
        public void SendFileSendsEachCommandOfTheScripts1Example()
        {
            DeviceInterface device = Ui.Get<MainControl>(m_applet, "m_main").Device;
            // The handler is called directly with a path and the device, so no file dialog opens.
            Ui.Call(m_applet, "ReadCommandFile", Path.Combine(Root, "Scripts1", "Example.txt"), device);
            string response = m_response.Text.Replace("\r", "");
            StringAssert.Contains(">>1TS\n<<1TS0000", response);
            StringAssert.Contains(">>1VA?\n<<1VA", response);
            StringAssert.Contains(">>1TP\n<<1TP", response);
            CollectionAssert.Contains(Ui.Get<ListBox>(m_applet, "listBoxStatus").Items, "Reading Command File:");
        }

        [Test]
        public void SendFileOfAMissingFileReportsTheError()
        {
            DeviceInterface device = Ui.Get<MainControl>(m_applet, "m_main").Device;
            Ui.Call(m_applet, "ReadCommandFile", Path.Combine(Root, "Scripts1", "Missing.txt"), device);
            // A file that cannot be opened sends nothing, so the response box stays empty.
            Assert.AreEqual("", m_response.Text);
            CollectionAssert.Contains(Ui.Get<ListBox>(m_applet, "listBoxStatus").Items, "Error while opening the file. Please verify the file");
        }
    }
}
