/*
 * Drives the launcher and the applet window through their private handlers and fields. Discovery
 * lists STANDIN_CC and STANDIN_PP, launching the checked key opens an applet captioned with it and
 * hides the launcher, and a fresh launcher's discovery checks that key again.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using LaunchAppletEXE;
using NUnit.Framework;
using Pelrevan.SMC100;

namespace Tests
{
    /// <summary>
    /// The launcher and the applet window, on the stand-in instruments.
    /// </summary>
    [TestFixture]
    public class ProgramTests
    {
        /// <summary>
        /// Goes two directory levels up from the applet assembly's file, then into Config: with the
        /// assembly at X\Bin\a.dll, this is the ini file in X\Config.
        /// </summary>
        private static readonly string IniPath = Path.Combine(Path.GetDirectoryName(Path.GetDirectoryName(typeof(SMC100Applet).Assembly.Location)), "Config", "Pelrevan.SMC100.Configuration.ini");

        [Test]
        public void LauncherDiscoversLaunchesAndRemembersTheInstrument()
        {
            // Keeps the file's text and writes it back in the finally block, so the choice this
            // test leaves behind doesn't carry over, even when an assertion fails.
            string ini = File.ReadAllText(IniPath);
            try
            {
                LaunchApplet launcher = new LaunchApplet();
                launcher.Show();
                Ui.Click(launcher, "buttonDiscover_Click");
                CheckedListBox list = Ui.Get<CheckedListBox>(launcher, "DiscoveredInstrumentList");
                CollectionAssert.AreEqual(new[] { "STANDIN_CC", "STANDIN_PP" }, list.Items.Cast<string>().ToArray());
                Assert.AreEqual("2", Ui.Get<Label>(launcher, "labelInstrumentsNumber").Text);

                list.SetItemChecked(0, false);
                list.SetItemChecked(1, true);
                Ui.Click(launcher, "buttonlaunch_Click");
                SMC100Applet applet = Application.OpenForms.OfType<SMC100Applet>().Single();
                // Removes the launcher's FormClosing handler, matched by target and method, so
                // closing the applet below runs only the applet's own closing.
                applet.FormClosing -= (FormClosingEventHandler)Delegate.CreateDelegate(typeof(FormClosingEventHandler), launcher, "cs_FormClosing");
                Assert.AreEqual("STANDIN_PP", applet.Text);
                Assert.IsFalse(launcher.Visible);
                Ui.CloseApplet(applet);

                // This launcher is never shown; its discovery must check STANDIN_PP alone, the key
                // launched above.
                LaunchApplet again = new LaunchApplet();
                Ui.Click(again, "buttonDiscover_Click");
                CheckedListBox listAgain = Ui.Get<CheckedListBox>(again, "DiscoveredInstrumentList");
                CollectionAssert.AreEqual(new[] { "STANDIN_PP" }, listAgain.CheckedItems.Cast<string>().ToArray());
                again.Dispose();
            }
            finally
            {
                File.WriteAllText(IniPath, ini);
            }
        }

        [Test]
        public void AppletOpensInitializedOnAStandInInstrument()
        {
            // Key and caption are both STANDIN_CC here, and OpenApplet waits 500 ms before these
            // checks.
            SMC100Applet applet = Ui.OpenApplet("STANDIN_CC");
            try
            {
                Assert.AreEqual("Initialized", applet.StatusBarText);
                TabControl tabs = Ui.Get<TabControl>(applet, "tabControl");
                Assert.AreEqual("tabPageMain", tabs.SelectedTab.Name);
                Assert.IsTrue(Ui.Get<Label>(applet, "labelStatusBar").Visible);
                StringAssert.StartsWith("1", Ui.Get<Control>(applet, "axisComboBox").Text);
            }
            finally
            {
                Ui.CloseApplet(applet);
            }
        }
    }
}
