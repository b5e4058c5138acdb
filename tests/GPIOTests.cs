/*
 * Checks the GPIO tab against a controller object whose analog input and TTL inputs the test sets
 * directly, while the TTL outputs are written and read through the applet's device interface.
 * SetUp records all three values before a test changes them and TearDown puts them back before
 * closing the applet. What the tab shows is read from its private controls: the analog text box,
 * the LEDs' off colour and the ON/OFF radio buttons. Changes made after the tab is shown reach it
 * only after a delay, so those tests wait for them with Ui.Pump and a timeout.
 */
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using NUnit.Framework;
using Pelrevan.Communication.VCP;
using Pelrevan.SMC100;
using Pelrevan.SMC100.AppletToolBox;
using Pelrevan.SMC100.Controls;

namespace Tests
{
    /// <summary>
    /// The GPIO tab of the applet: analog input, TTL inputs and TTL outputs of the stand-in
    /// controller at address 1 of STANDIN_CC.
    /// </summary>
    [TestFixture]
    public class GPIOTests
    {
        private SMC100Applet m_applet;
        private GPIOControl m_gpio;
        private DeviceInterface m_device;
        private StandInController m_controller;
        private double m_analogInput;
        private int m_ttlInputs;
        private int m_ttlOutputs;

        [SetUp]
        public void OpenApplet()
        {
            // Address 1 of STANDIN_CC, the controller the applet opens below.
            m_controller = StandInController.Find("STANDIN_CC", 1);
            m_analogInput = m_controller.AnalogInput;
            m_ttlInputs = m_controller.TTLInputs;
            m_applet = Ui.OpenApplet("STANDIN_CC");
            m_gpio = Ui.Get<GPIOControl>(m_applet, "m_GPIOControl");
            m_device = Ui.Get<DeviceInterface>(m_applet, "m_ConexDevice");
            // Read only after the applet is open, because SB goes through the applet's device
            // interface.
            m_ttlOutputs = SB();
        }

        [TearDown]
        public void CloseApplet()
        {
            m_controller.AnalogInput = m_analogInput;
            m_controller.TTLInputs = m_ttlInputs;
            // Written from the Diagnostics tab, as SetOutputs does, before the applet is closed.
            SetOutputs(m_ttlOutputs);
            Ui.CloseApplet(m_applet);
        }

        /// <summary>Selects a tab of the applet as a click on it does.</summary>
        private void Select(string tabPage)
        {
            Ui.Get<TabControl>(m_applet, "tabControl").SelectedTab = Ui.Get<TabPage>(m_applet, tabPage);
            Ui.Pump(() => false, 100);
        }

        /// <summary>
        /// Sets the controller's TTL outputs from the Diagnostics tab, where no polling runs, as a
        /// command sent there does.
        /// </summary>
        private void SetOutputs(int outputs)
        {
            Select("tabPageDiagnostics");
            m_device.SetTTLOutputs(outputs);
        }

        /// <summary>The TTL outputs the controller holds, as SB? reads them.</summary>
        private int SB()
        {
            // The four output bits become a number with output 1 as bit 0, so outputs 1 and 4 on
            // give 9.
            return m_device.ConvertBitArrayToDecimal(m_device.GetTTLOutputs(), 4);
        }

        private string AnalogText
        {
            get { return Ui.Get<TextBox>(m_gpio, "textBoxAnalogInput").Text; }
        }

        /// <summary>The four input LEDs, true where lit.</summary>
        private bool[] Leds()
        {
            // An LED counts as lit when its off colour is GreenYellow; LED i shows input bit i-1,
            // so 5 (binary 0101) lights LEDs 1 and 3.
            return Enumerable.Range(1, 4).Select(i => Ui.Get<Led>(m_gpio, "TTLInputLed" + i).OffColor == Color.GreenYellow).ToArray();
        }

        /// <summary>The four output buttons, true where ON is checked and OFF is not.</summary>
        private bool[] Outputs()
        {
            // An output counts as on only when the pair agrees, so a pair with both buttons
            // checked reads as off.
            return Enumerable.Range(1, 4).Select(i => Ui.Get<RadioButton>(m_gpio, "radioButtonON" + i).Checked && !Ui.Get<RadioButton>(m_gpio, "radioButtonOFF" + i).Checked).ToArray();
        }

        [Test]
        public void AnalogInputShowsRAAndFollowsTheController()
        {
            m_controller.AnalogInput = 1.23456;
            Select("tabPageGPIO");
            // 1.23456 shown with four decimals in the current culture reads 1.2346.
            Assert.AreEqual(1.2346.ToString("F4"), AnalogText);

            m_controller.AnalogInput = -4.5;
            // The message shows the last text seen if the new value does not appear within 3 s.
            Assert.IsTrue(Ui.Pump(() => AnalogText == (-4.5).ToString("F4"), 3000), AnalogText);
        }

        [Test]
        public void TTLInputLedsShowTheBitsOfRB()
        {
            m_controller.TTLInputs = 5;
            Select("tabPageGPIO");
            CollectionAssert.AreEqual(new[] { true, false, true, false }, Leds());

            m_controller.TTLInputs = 10;
            // 10 (binary 1010) lights LEDs 2 and 4; LED 2 was off for 5, so waiting for it to
            // light marks the new reading.
            Assert.IsTrue(Ui.Pump(() => Leds()[1], 3000));
            CollectionAssert.AreEqual(new[] { false, true, false, true }, Leds());
        }

        [Test]
        public void EachTTLOutputButtonSendsSBAndSBReadsItBack()
        {
            SetOutputs(0);
            Select("tabPageGPIO");
            for (int i = 1; i <= 4; i++)
            {
                // Output i is bit i-1, so pressing ON 3 alone makes SB return 4.
                int bit = 1 << (i - 1);
                Ui.Get<RadioButton>(m_gpio, "radioButtonON" + i).PerformClick();
                // SB is read with no wait, so the click has already written to the controller; the
                // buttons are compared only after pumping 300 ms.
                Assert.AreEqual(bit, SB(), "ON " + i);
                Ui.Pump(() => false, 300);
                CollectionAssert.AreEqual(Enumerable.Range(0, 4).Select(b => b == i - 1).ToArray(), Outputs(), "ON " + i);

                Ui.Get<RadioButton>(m_gpio, "radioButtonOFF" + i).PerformClick();
                Assert.AreEqual(0, SB(), "OFF " + i);
                Ui.Pump(() => false, 300);
                CollectionAssert.AreEqual(new bool[4], Outputs(), "OFF " + i);
            }
        }

        [Test]
        public void OutputsSetElsewhereShowAsTheControllerHoldsThem()
        {
            // 6 is binary 0110, outputs 2 and 3.
            SetOutputs(6);
            Select("tabPageGPIO");
            CollectionAssert.AreEqual(new[] { false, true, true, false }, Outputs());

            SetOutputs(9);
            Select("tabPageGPIO");
            CollectionAssert.AreEqual(new[] { true, false, false, true }, Outputs());
            Assert.AreEqual(9, SB());
        }

        [Test]
        public void ReadsThatFailKeepTheLastValuesShown()
        {
            m_controller.TTLInputs = 1;
            SetOutputs(8);
            Select("tabPageGPIO");
            m_controller.AnalogInput = 2.5;
            Assert.IsTrue(Ui.Pump(() => AnalogText == 2.5.ToString("F4"), 3000));
            // StopApplet cuts communication, so the Update calls below fail and the tab must keep
            // 2.5, LED 1 for input 1, and output 4 for the value 8, even though the controller now
            // holds 3 and input 2.
            m_device.StopApplet();
            try
            {
                m_controller.AnalogInput = 3;
                m_controller.TTLInputs = 2;
                m_device.UpdateAnalogInput();
                m_device.UpdateTTLInputs();
                m_device.UpdateTTLOutputs();
                Assert.AreEqual(2.5.ToString("F4"), AnalogText);
                CollectionAssert.AreEqual(new[] { true, false, false, false }, Leds());
                CollectionAssert.AreEqual(new[] { false, false, false, true }, Outputs());
                // Pumping lets the status line from the failed read be added before the list is
                // searched.
                Ui.Pump(() => false, 100);
                StringAssert.Contains("GetAnalogInput error", string.Join("\n", Ui.Get<ListBox>(m_applet, "listBoxStatus").Items.Cast<object>()));
            }
            finally
            {
                // Reconnects whatever the assertions did, so TearDown can still restore the
                // controller.
                m_device.Connect();
            }
        }
    }
}
