/*
 * Drives the Parameters tab on the CC and PP instruments and checks the result through the
 * controller's state and query replies. Open can remove the applet's tabControl_Selected handler;
 * Show then selects a tab and calls tabPageSelect(false) itself, and returns how long that took.
 * The reset test reads that time to tell whether entering configuration sent a reset. Each test
 * opens its own applet and TearDown closes it. The last test uses the command interface on its
 * own, with no applet.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using NUnit.Framework;
using Pelrevan.SMC100;
using Pelrevan.SMC100.AppletToolBox;

namespace Tests
{
    using SMC100 = CommandInterfaceSMC100.SMC100;

    /// <summary>
    /// The Parameters tab on the CC and PP stand-in instruments. Tabs are changed through the
    /// applet's page selection without its Yes/No question; the controller's own waits (PW 3 s,
    /// RS 5 s, ZX2 5 s) set the pace.
    /// </summary>
    [TestFixture]
    public class ParametersTests
    {
        private SMC100Applet m_applet;
        private DeviceInterface m_device;
        private TabControl m_tabs;

        /// <summary>
        /// Opens the applet on the instrument and returns its CC or PP page; with ask false, tab
        /// changes no longer ask the question and do their page work through Show.
        /// </summary>
        private UserControl Open(string key, string page, bool ask)
        {
            m_applet = Ui.OpenApplet(key);
            m_device = Ui.Get<DeviceInterface>(m_applet, "m_ConexDevice");
            m_tabs = Ui.Get<TabControl>(m_applet, "tabControl");
            if (!ask)
            {
                // A delegate built on the same instance and method compares equal to the
                // registered handler, so -= removes it.
                m_tabs.Selected -= (TabControlEventHandler)Delegate.CreateDelegate(typeof(TabControlEventHandler), m_applet, "tabControl_Selected");
            }
            return Ui.Get<UserControl>(m_applet, page);
        }

        /// <summary>Selects the tab and does its page work as a selection without the question.</summary>
        private long Show(string tab)
        {
            Stopwatch watch = Stopwatch.StartNew();
            m_tabs.SelectedTab = Ui.Get<TabPage>(m_applet, tab);
            Ui.Call(m_applet, "tabPageSelect", false);
            return watch.ElapsedMilliseconds;
        }

        private int State()
        {
            // The controller is queried first, so State reports the state now rather than the last
            // polled one.
            m_device.UpdateControllerState();
            return m_device.ControllerState;
        }

        private static TextBox NewValueBox(ParameterControl parameter)
        {
            return Ui.Get<TextBox>(parameter, "m_textBoxNewValue");
        }

        private static double Number(string text)
        {
            return double.Parse(text, CultureInfo.CurrentCulture);
        }

        private string Query(string command)
        {
            string response = string.Empty;
            // Every command sent this way must return 0.
            Assert.AreEqual(0, m_device.WriteCommand(command, ref response));
            return response;
        }

        [TearDown]
        public void Close()
        {
            if (m_applet != null)
            {
                // Closing leaves configuration.
                Ui.CloseApplet(m_applet);
                m_applet = null;
            }
        }

        /// <summary>
        /// The CC page holds 20 parameter controls and the PP page 14; the progress bar ends at
        /// count - 1.
        /// </summary>
        [TestCase("STANDIN_CC", "m_parametersCC", "m_parametersPP", "progressBarParamCC", 20)]
        [TestCase("STANDIN_PP", "m_parametersPP", "m_parametersCC", "progressBarParamPP", 14)]
        public void OpeningTheTabEntersConfigurationAndReadsThePageOfTheControllersVersion(string key, string page, string otherPage, string bar, int count)
        {
            UserControl parameters = Open(key, page, false);
            ProgressBar progress = Ui.Get<ProgressBar>(parameters, bar);
            List<bool> shown = new List<bool>();
            // Records every visibility change, so [true, false] means the bar was shown once
            // during reading and hidden once after it.
            progress.VisibleChanged += (sender, e) => shown.Add(progress.Visible);

            Show("tabPageParameters");

            // 0x14 is the configuration state.
            Assert.AreEqual(0x14, m_device.ControllerState);
            Assert.IsTrue(parameters.Visible);
            Assert.IsFalse(Ui.Get<UserControl>(m_applet, otherPage).Visible);
            ParameterControl[] read = parameters.Controls.OfType<ParameterControl>().ToArray();
            Assert.AreEqual(count, read.Length);
            foreach (ParameterControl parameter in read)
            {
                double value;
                // Each current value must parse as a number in the current culture; the message
                // names the command and the text that failed.
                Assert.IsTrue(double.TryParse(parameter.CurrentValue, NumberStyles.Float, CultureInfo.CurrentCulture, out value), parameter.Command + " = '" + parameter.CurrentValue + "'");
            }
            CollectionAssert.AreEqual(new[] { true, false }, shown);
            Assert.AreEqual(count - 1, progress.Value);
        }

        [TestCase("STANDIN_CC", "m_parametersCC", "paramKP", "4")]
        [TestCase("STANDIN_PP", "m_parametersPP", "paramFRS", "0.001")]
        public void SetWritesChangedValuesFlagsRefusalsAndLeavingTheTabLeavesConfiguration(string key, string page, string changed, string value)
        {
            UserControl parameters = Open(key, page, false);
            Show("tabPageParameters");
            ParameterControl parameter = Ui.Get<ParameterControl>(parameters, changed);
            // QIL is given 5, which the controller refuses: its current value stays, the entry
            // remains in the box and the box turns orange.
            ParameterControl refused = Ui.Get<ParameterControl>(parameters, "paramQIL");
            string before = parameter.CurrentValue;
            string refusedBefore = refused.CurrentValue;
            try
            {
                NewValueBox(parameter).Text = value;
                NewValueBox(refused).Text = "5";

                Ui.Click(parameters, "ButtonSet_Click");

                Assert.AreEqual(Number(value), Number(parameter.CurrentValue));
                Assert.AreEqual(string.Empty, parameter.NewValue);
                Assert.AreEqual(refusedBefore, refused.CurrentValue);
                Assert.AreEqual("5", refused.NewValue);
                Assert.AreEqual(Color.Orange, NewValueBox(refused).BackColor);

                Show("tabPageMain");
                // Selecting the Main tab leaves configuration, and state 0x0C is expected within 3
                // s.
                Assert.IsTrue(Ui.Pump(() => m_device.ControllerState == 0x0C, 3000), "state " + m_device.ControllerState.ToString("X2"));
            }
            finally
            {
                // The changed parameter is written back directly, whatever the assertions did.
                m_device.SetParam(parameter.Command, before);
            }
        }

        [TestCase("STANDIN_CC", "m_parametersCC")]
        [TestCase("STANDIN_PP", "m_parametersPP")]
        public void StageNameCheckAndDownloadSendTheirModes(string key, string page)
        {
            UserControl parameters = Open(key, page, false);
            Show("tabPageParameters");
            CheckBox check = Ui.Get<CheckBox>(parameters, "checkBoxZX3");
            bool informed = false;
            // The handler is attached by event name through reflection, with the event's delegate
            // type; the flag shows the download raised AxisInformationChanged.
            parameters.GetType().GetEvent("AxisInformationChanged").AddEventHandler(parameters, (Pelrevan.SMC100.AppletFormHandler.ChangedAxisInformation)(() => informed = true));
            try
            {
                // With the box unchecked Set sends mode 1 and the download sends mode 2; checking
                // it again in the finally block restores mode 3, which is checked afterwards.
                check.Checked = false;
                Ui.Click(parameters, "ButtonSet_Click");
                Assert.AreEqual("1ZX1", Query("1ZX?"));

                Ui.Click(parameters, "buttonDownloadSmartStage_Click");
                Assert.AreEqual("1ZX2", Query("1ZX?"));
                Assert.IsTrue(informed);
                // After the download the controller is in configuration (0x14).
                Assert.AreEqual(0x14, State());
            }
            finally
            {
                check.Checked = true;
                Ui.Click(parameters, "ButtonSet_Click");
            }
            Assert.AreEqual("1ZX3", Query("1ZX?"));
        }

        [Test]
        public void SetSendsTheControlLoopStateOfTheCCPage()
        {
            UserControl parameters = Open("STANDIN_CC", "m_parametersCC", false);
            Show("tabPageParameters");
            ComboBox loop = Ui.Get<ComboBox>(parameters, "comboBoxSC");
            Label label = Ui.Get<Label>(parameters, "labelControlLoopState");
            try
            {
                // Index 1 shows Closed and sends SC0; index 0 shows Opened and sends SC1.
                loop.SelectedIndex = 1;
                Ui.Click(parameters, "ButtonSet_Click");
                Assert.AreEqual("Closed", label.Text);
                Assert.AreEqual("1SC0", Query("1SC?"));
            }
            finally
            {
                loop.SelectedIndex = 0;
                Ui.Click(parameters, "ButtonSet_Click");
            }
            Assert.AreEqual("Opened", label.Text);
            Assert.AreEqual("1SC1", Query("1SC?"));
        }

        [Test]
        public void AnsweringNoReturnsToThePreviousTabOutsideConfiguration()
        {
            Open("STANDIN_CC", "m_parametersCC", true);
            TabPage main = Ui.Get<TabPage>(m_applet, "tabPageMain");
            // A Windows Forms timer ticks on the UI thread while the modal question's message loop
            // runs; each tick presses No on every open modal form.
            Timer answer = new Timer { Interval = 100 };
            answer.Tick += (sender, e) =>
            {
                foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToArray())
                {
                    box.Controls.OfType<Button>().Single(b => b.Text == "No").PerformClick();
                }
            };
            answer.Start();
            try
            {
                // This assignment raises the applet's question and returns once it has been
                // answered.
                m_tabs.SelectedTab = Ui.Get<TabPage>(m_applet, "tabPageParameters");
            }
            finally
            {
                answer.Dispose();
            }

            Assert.IsTrue(Ui.Pump(() => m_tabs.SelectedTab == main, 2000));
            Assert.IsTrue(main.Visible);
            Assert.IsFalse(Ui.Get<TabPage>(m_applet, "tabPageParameters").Visible);
            // Declining leaves the controller outside configuration.
            Assert.AreNotEqual(0x14, State());
        }

        [Test]
        public void EnteringConfigurationResetsOnlyAControllerNeitherNotReferencedNorInConfiguration()
        {
            Open("STANDIN_CC", "m_parametersCC", false);
            Query("1RS");
            Assert.AreEqual(0x0A, State());
            // From the not-referenced state (0x0A), entering configuration takes under 5 s, so no
            // reset with its 5 s wait is sent.
            Assert.Less(Show("tabPageParameters"), 5000);
            Assert.AreEqual(0x14, State());

            // Already in configuration, a second selection takes under 1 s.
            Assert.Less(Show("tabPageParameters"), 1000);
            Assert.AreEqual(0x14, State());

            Show("tabPageMain");
            Assert.IsTrue(Ui.Pump(() => m_device.IsNotReferenced(), 3000));
            m_device.HomeSearch();
            Assert.IsTrue(Ui.Pump(() => m_device.IsReady(), 10000));
            // From the ready state after homing, entering takes at least 5 s, the controller's
            // wait after a reset.
            Assert.GreaterOrEqual(Show("tabPageParameters"), 5000);
            Assert.AreEqual(0x14, State());
        }

        [Test]
        public void WriteToInstrumentQueriesAReadOfFRSAndOnlyWritesRS()
        {
            SMC100 smc = new SMC100(null);
            Assert.AreEqual(0, smc.OpenInstrument("STANDIN_PP"));
            try
            {
                string response = string.Empty;
                // A query reply holds the address, the mnemonic and the value; Substring(4) drops
                // "1FRS" and leaves the number.
                Assert.AreEqual(0, smc.WriteToInstrument("1FRS?", ref response, 0));
                StringAssert.StartsWith("1FRS", response);
                Assert.Greater(double.Parse(response.Substring(4), CultureInfo.InvariantCulture), 0);

                response = "untouched";
                // RS has no reply, so the response keeps the text it was given; TS afterwards
                // reports state "0A", not referenced.
                Assert.AreEqual(0, smc.WriteToInstrument("1RS", ref response, 0));
                Assert.AreEqual("untouched", response);
                string errors, state, errstring;
                smc.TS(1, out errors, out state, out errstring);
                Assert.AreEqual("0A", state);
            }
            finally
            {
                smc.CloseInstrument();
            }
        }
    }
}
