/*
 * Exercises the Main and Jog tabs, two panels that both work as JogControl and show the same
 * controller, by sending commands through the device interface and waiting with Ui.Pump for both
 * panels to follow. ReadyAt first brings the controller to a known ready state: reset, home and an
 * optional absolute move. SetUp keeps the text of the STANDIN_CC configuration file and TearDown
 * writes it back, or deletes the file if it did not exist, because Save Pos writes memorized
 * positions to it. TearDown also sets the velocity back to 5, undoing the velocity tests. Button,
 * tooltip and status texts are taken from the applet's string table rather than written out.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using NUnit.Framework;
using Pelrevan.SMC100;
using Pelrevan.SMC100.AppletToolBox;
using Pelrevan.SMC100.Controls;

namespace Tests
{
    /// <summary>
    /// The Main and Jog tabs of the applet on the stand-in CC controller at address 1: the state
    /// button and LED, the position, jogging, the jog velocity and Save Pos.
    /// </summary>
    [TestFixture]
    public class MainJogTests
    {
        /// <summary>
        /// Upper bound in milliseconds for each wait on a state change, homing or move.
        /// </summary>
        private const int TIMEOUT = 8000;
        /// <summary>
        /// Configuration file of STANDIN_CC, two levels above the applet's assembly; RollingBuffer
        /// reads memorized positions from it.
        /// </summary>
        private static readonly string ConfigPath = Path.Combine(Path.GetDirectoryName(Path.GetDirectoryName(typeof(SMC100Applet).Assembly.Location)), "Config", "Pelrevan.SMC100.Configuration_STANDIN_CC.xml");

        private string m_config;
        private SMC100Applet m_applet;
        private MainControl m_main;
        private JogControl m_jog;
        private DeviceInterface m_device;

        [SetUp]
        public void Open()
        {
            // Null records that the file was absent, so TearDown deletes what the test created
            // instead of writing it back.
            m_config = File.Exists(ConfigPath) ? File.ReadAllText(ConfigPath) : null;
            Start();
        }

        [TearDown]
        public void Close()
        {
            // Sent before closing, because Send needs the open applet's device interface.
            Send("1VA5");
            Ui.CloseApplet(m_applet);
            if (m_config == null)
            {
                File.Delete(ConfigPath);
            }
            else
            {
                File.WriteAllText(ConfigPath, m_config);
            }
        }

        /// <summary>
        /// Kept apart from Open so the restart test can reopen the applet without reading the
        /// configuration again.
        /// </summary>
        private void Start()
        {
            m_applet = Ui.OpenApplet("STANDIN_CC");
            m_main = Ui.Get<MainControl>(m_applet, "m_main");
            m_jog = Ui.Get<JogControl>(m_applet, "m_jog");
            m_device = Ui.Get<DeviceInterface>(m_applet, "m_ConexDevice");
        }

        private string Send(string command)
        {
            string reply = string.Empty;
            // The reply comes back through the ref argument; the return code is not checked here.
            m_device.WriteCommand(command, ref reply);
            return reply;
        }

        /// <summary>
        /// Value of a parameter as the controller holds it, for example Read("VA").
        /// </summary>
        private double Read(string mnemonic)
        {
            // The reply is the address, the mnemonic and the value: for "1VA?" a reply "1VA5"
            // minus its first 1 + 2 characters leaves "5". It is parsed with the invariant
            // culture, the one ReadyAt also uses to send positions.
            return double.Parse(Send("1" + mnemonic + "?").Substring(1 + mnemonic.Length), CultureInfo.InvariantCulture);
        }

        private string Text(string name)
        {
            return m_applet.GetString(name);
        }

        private void WaitButton(string name)
        {
            // Both panels' buttons must show the text, so each wait also checks that the Jog tab
            // mirrors the Main tab.
            Assert.IsTrue(Ui.Pump(() => m_main.ButtonInitialize.Text == Text(name) && m_jog.ButtonInitialize.Text == Text(name), TIMEOUT), "button " + name);
        }

        private double Shown(TextBox box)
        {
            // The position and velocity boxes show numbers in the current culture, unlike the
            // controller's replies.
            return double.Parse(box.Text, CultureInfo.CurrentCulture);
        }

        private string ToolTip(StateLed led)
        {
            return Ui.Get<ToolTip>(led, "toolTipControllerStatus").GetToolTip(led);
        }

        /// <summary>
        /// Resets and homes the controller, then moves it to position and waits until it is ready.
        /// </summary>
        private void ReadyAt(double position)
        {
            Send("1RS");
            Send("1OR");
            // 0x32 is the state waited for after homing.
            Assert.IsTrue(Ui.Pump(() => m_device.ControllerState == 0x32, TIMEOUT));
            // Homing leaves the stage at 0, so no move is sent for a position of 0.
            if (position != 0)
            {
                Send("1PA" + position.ToString(CultureInfo.InvariantCulture));
                // 0x33 is the ready state waited for after the move, and the position must then
                // equal the target exactly.
                Assert.IsTrue(Ui.Pump(() => m_device.ControllerState == 0x33 && m_device.CurrentPosition == position, TIMEOUT));
            }
            // Disable is the button text of the ready states, so this waits until both panels have
            // caught up.
            WaitButton("Disable");
        }

        private static MouseEventArgs Press()
        {
            // A single left-button press; the jog tests pass it to the mouse handlers they call
            // directly.
            return new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0);
        }

        [Test]
        public void InitializeHomesANotReferencedControllerAndTheJogTabFollows()
        {
            ReadyAt(2);
            // A reset from a ready state leaves the controller not referenced, shown as Initialize
            // with an orange LED.
            Send("1RS");
            WaitButton("Initialize");
            Assert.AreEqual(Color.Orange, m_main.LedStatus.OffColor);
            Assert.AreEqual(Led.LedBlinkMode.None, m_jog.LedStatus.BlinkMode);

            Ui.Click(m_main, "buttonInitialize_Click");
            // While homing runs, both panels disable their button.
            Assert.IsTrue(Ui.Pump(() => !m_main.ButtonInitialize.Enabled && !m_jog.ButtonInitialize.Enabled, TIMEOUT), "homing");
            Assert.AreEqual(Text("Communicating"), m_main.StatusVal);
            Assert.AreEqual(Led.LedBlinkMode.Blink, m_jog.LedStatus.BlinkMode);
            Assert.AreEqual(Color.GreenYellow, m_main.LedStatus.OnColor);

            WaitButton("Disable");
            Assert.IsTrue(m_jog.ButtonInitialize.Enabled);
            Assert.AreEqual(Text("Initialized"), m_main.StatusVal);
            Assert.AreEqual(Color.GreenYellow, m_jog.LedStatus.OffColor);
            Assert.AreEqual(Led.LedBlinkMode.None, m_main.LedStatus.BlinkMode);
            Assert.IsTrue(Ui.Pump(() => ToolTip(m_main.LedStatus) == Text("Ready") && ToolTip(m_jog.LedStatus) == Text("Ready"), TIMEOUT));
            // Homing ends at position 0.
            Assert.AreEqual(0, m_device.CurrentPosition);
        }

        [Test]
        public void DisableAndEnableSwitchBetweenReadyAndDisabled()
        {
            ReadyAt(0);
            Ui.Click(m_main, "buttonInitialize_Click");
            WaitButton("Enable");
            // The Main button disables the controller (0x3C); the Jog button then enables it
            // again, giving 0x34.
            Assert.AreEqual(0x3C, m_device.ControllerState);
            Assert.AreEqual(Text("ReadyToDisable"), m_applet.StatusBarText);
            Assert.AreEqual(TimeSpan.FromMilliseconds(870), m_jog.LedStatus.BlinkInterval);

            Ui.Click(m_jog, "buttonInitialize_Click");
            WaitButton("Disable");
            Assert.AreEqual(0x34, m_device.ControllerState);
            Assert.AreEqual(Text("DisableToReady"), m_applet.StatusBarText);
        }

        [Test]
        public void StopMotionStopsAMove()
        {
            ReadyAt(0);
            // The left limit is far enough away that the move can still be stopped midway.
            m_device.MoveAbsolute(m_device.LeftEndOfRun);
            WaitButton("StopMotion");
            Ui.Click(m_main, "buttonInitialize_Click");
            WaitButton("Disable");
            // The position is read 300 ms after the stop and again 300 ms later; equal values show
            // the stage stopped short of the limit.
            Ui.Pump(() => false, 300);
            double stopped = m_device.CurrentPosition;
            Assert.Greater(stopped, m_device.LeftEndOfRun);
            Ui.Pump(() => false, 300);
            Assert.AreEqual(stopped, m_device.CurrentPosition);
        }

        [Test]
        public void ExitLeavesConfiguration()
        {
            Send("1RS");
            WaitButton("Initialize");
            // PW1 from the not-referenced state enters configuration, shown as Exit; clicking the
            // button then leaves it, back to not referenced.
            Send("1PW1");
            WaitButton("Exit");
            Assert.AreEqual(Color.Red, m_jog.LedStatus.OnColor);

            Ui.Click(m_main, "buttonInitialize_Click");
            WaitButton("Initialize");
            Assert.IsTrue(m_device.IsNotReferenced());
        }

        [Test]
        public void PollingKeepsTheSlideAndThePositionBoxCurrentWhileTheStageMoves()
        {
            ReadyAt(0);
            // Both sliders must span the controller's SL to SR limits.
            Range limits = new Range(Read("SL"), Read("SR"));
            Assert.AreEqual(limits, m_main.SlideCurrentPosition.Range);
            Assert.AreEqual(limits, m_jog.SlideCurrentPosition.Range);

            m_device.MoveAbsolute(4);
            // The first wait needs a value strictly between 0 and 4, so the box is updated during
            // the move and not only at its end.
            Assert.IsTrue(Ui.Pump(() => Shown(m_main.TextBoxPosition) > 0 && Shown(m_main.TextBoxPosition) < 4, TIMEOUT), "between");
            Assert.IsTrue(Ui.Pump(() => Shown(m_main.TextBoxPosition) == 4 && Shown(m_jog.TextBoxPosition) == 4, TIMEOUT), "at target");
            Assert.AreEqual(4, m_main.SlideCurrentPosition.Value);
            Assert.AreEqual(4, m_jog.SlideCurrentPosition.Value);
        }

        [Test]
        public void JogButtonsMoveTowardTheirLimitUntilReleased()
        {
            ReadyAt(0);
            Button left = Ui.Get<Button>(m_jog, "btLeft");
            // The mouse handlers are called directly; while jogging right the left button is
            // disabled, and it is enabled again on release.
            Ui.Call(m_jog, "btRight_MouseDown", m_jog, Press());
            Assert.IsFalse(left.Enabled);
            Assert.IsTrue(Ui.Pump(() => m_device.CurrentPosition > 0.5, TIMEOUT));
            Ui.Call(m_jog, "btRight_MouseUp", m_jog, Press());
            Assert.IsTrue(left.Enabled);
            WaitButton("Disable");
            Ui.Pump(() => false, 300);
            double released = m_device.CurrentPosition;
            // After the release and the return to ready, the stage must have stopped before the
            // right limit.
            Assert.Less(released, m_device.RightEndOfRun);

            // The left jog is run from the Main panel, so jog buttons on both panels drive the
            // same controller.
            Ui.Call(m_main, "btLeft_MouseDown", m_main, Press());
            Assert.IsTrue(Ui.Pump(() => m_device.CurrentPosition < released - 0.5, TIMEOUT));
            Ui.Call(m_main, "btLeft_MouseUp", m_main, Press());
            WaitButton("Disable");
            Assert.Greater(m_device.CurrentPosition, m_device.LeftEndOfRun);
        }

        [Test]
        public void SetChangesTheJogVelocity()
        {
            ReadyAt(0);
            // The velocity box shows VA with four decimals in the current culture.
            Assert.AreEqual(Read("VA").ToString("F4", CultureInfo.CurrentCulture), m_main.TextBoxVelocity.Text);
            TextBox newVelocity = Ui.Get<TextBox>(m_main, "m_textBoxNewVelocity");
            // Typed in the current culture so the box parses it where the decimal separator is a
            // comma.
            newVelocity.Text = 2.5.ToString(CultureInfo.CurrentCulture);
            Ui.Click(m_main, "buttonSet_Click");

            // Set writes VA, clears the entry box and shows the new velocity on both panels.
            Assert.AreEqual(2.5, Read("VA"));
            Assert.AreEqual(string.Empty, newVelocity.Text);
            Assert.AreEqual(Text("SetValues"), m_applet.StatusBarText);
            Assert.AreEqual(2.5.ToString("F4", CultureInfo.CurrentCulture), m_main.TextBoxVelocity.Text);
            Assert.AreEqual(m_main.TextBoxVelocity.Text, m_jog.TextBoxVelocity.Text);
        }

        [Test]
        public void SetKeepsARefusedVelocityAndSendsNothingOutsideReadyOrDisabled()
        {
            ReadyAt(0);
            TextBox newVelocity = Ui.Get<TextBox>(m_jog, "m_textBoxNewVelocity");
            double velocity = Read("VA");
            // A velocity of 0 is refused: the entry stays in the box and VA is unchanged.
            newVelocity.Text = "0";
            Ui.Click(m_jog, "buttonSet_Click");
            Assert.AreEqual("0", newVelocity.Text);
            Assert.AreEqual(velocity, Read("VA"));

            // Text that is not a number adds a status line starting with the Error_Velocity_Set
            // text and sends nothing.
            newVelocity.Text = "-";
            Ui.Click(m_jog, "buttonSet_Click");
            ListBox status = Ui.Get<ListBox>(m_applet, "listBoxStatus");
            Assert.IsTrue(status.Items.Cast<string>().Any(line => line.StartsWith(Text("Error_Velocity_Set"))));
            Assert.AreEqual(velocity, Read("VA"));

            // In the not-referenced state Set keeps the entry and writes nothing to the
            // controller.
            Send("1RS");
            WaitButton("Initialize");
            newVelocity.Text = "3";
            Ui.Click(m_jog, "buttonSet_Click");
            Assert.AreEqual("3", newVelocity.Text);
            Assert.AreEqual(velocity, Read("VA"));
        }

        [Test]
        public void SavePosMemorizesThePositionPerAddressAndKeepsItAfterARestart()
        {
            ReadyAt(1.5);
            // Address 2's buffer is read first, to check that saving a position for address 1
            // leaves it as it was.
            string otherAddress = RollingBuffer(2);
            Ui.Click(m_jog, "buttonMemorizeCurrentPosition_Click");
            MemorizePositionListBox jogList = Ui.Get<MemorizePositionListBox>(m_applet, "memorizePositionListBox2");
            MemorizePositionListBox mainList = Ui.Get<MemorizePositionListBox>(m_applet, "memorizePositionListBox1");
            // An entry ends with the position in parentheses; memorizing from the Jog tab adds the
            // same entry to the Main tab's list.
            StringAssert.EndsWith("(1.5)", jogList.Items[0].ToString());
            Assert.AreEqual(jogList.Items[0].ToString(), mainList.Items[0].ToString());
            string saved = jogList.Items[0].ToString();

            Ui.CloseApplet(m_applet);
            // Closing the applet writes the buffer; its first ';'-separated item ends with "=1.5".
            StringAssert.EndsWith("=1.5", RollingBuffer(1).Split(';')[0]);
            Assert.AreEqual(otherAddress, RollingBuffer(2));

            // The reopened applet loads the same entry into both lists from the file.
            Start();
            Assert.AreEqual(saved, Ui.Get<MemorizePositionListBox>(m_applet, "memorizePositionListBox1").Items[0].ToString());
            Assert.AreEqual(saved, Ui.Get<MemorizePositionListBox>(m_applet, "memorizePositionListBox2").Items[0].ToString());
        }

        [Test]
        public void DoubleClickingAMemorizedPositionMovesTheStageBackToIt()
        {
            ReadyAt(1.5);
            Ui.Click(m_jog, "buttonMemorizeCurrentPosition_Click");
            Send("1PA3");
            Assert.IsTrue(Ui.Pump(() => m_device.ControllerState == 0x33 && m_device.CurrentPosition == 3, TIMEOUT));
            Ui.Click(m_jog, "buttonMemorizeCurrentPosition_Click");

            MemorizePositionListBox mainList = Ui.Get<MemorizePositionListBox>(m_applet, "memorizePositionListBox1");
            // The newest entry is first, so index 1 holds the 1.5 position saved before the 3
            // position.
            mainList.SelectedIndex = 1;
            // The protected handler is called directly with empty event arguments.
            Ui.Call(mainList, "OnDoubleClick", EventArgs.Empty);
            TextBox shown = Ui.Get<TextBox>(m_main, "m_textBoxPosition");
            Assert.IsTrue(Ui.Pump(() => m_device.ControllerState == 0x33 && Shown(shown) == 1.5, TIMEOUT));

            MemorizePositionListBox jogList = Ui.Get<MemorizePositionListBox>(m_applet, "memorizePositionListBox2");
            jogList.SelectedIndex = 0;
            Ui.Call(jogList, "OnDoubleClick", EventArgs.Empty);
            Assert.IsTrue(Ui.Pump(() => m_device.ControllerState == 0x33 && m_device.CurrentPosition == 3, TIMEOUT));
        }

        private static string RollingBuffer(int address)
        {
            XmlDocument document = new XmlDocument();
            document.Load(ConfigPath);
            // The attribute is RollingBuffer followed by the address, on the root's
            // MemorizedPositions element; an absent attribute reads as an empty string.
            return document.DocumentElement["MemorizedPositions"].GetAttribute("RollingBuffer" + address);
        }

        /// <summary>
        /// Which button text, LED and status each state group shows, on the Main tab and mirrored
        /// on the Jog tab; a state of no group leaves them as they were.
        /// </summary>
        [Test]
        public void EachStateShowsItsButtonAndLed()
        {
            // Polling is stopped so the controller's real state does not overwrite the forced ones
            // between steps; the finally block reads the real status back.
            m_device.StopPolling();
            object[][] rules =
            {
                // state, button, enabled, on colour, off colour, blink, interval ms, tooltip, status
                new object[] { 0x0A, "Initialize", true, null, Color.Orange, Led.LedBlinkMode.None, 0, "Not_Referenced", "Not_Initialized" },
                new object[] { 0x14, "Exit", true, Color.Red, Color.Black, Led.LedBlinkMode.Blink, 870, "Configuration", "Not_Initialized" },
                new object[] { 0x1E, null, false, Color.GreenYellow, Color.Black, Led.LedBlinkMode.Blink, 435, "Homing", "Communicating" },
                new object[] { 0x28, "StopMotion", true, Color.GreenYellow, Color.Black, Led.LedBlinkMode.Blink, 435, "Moving", "Communicating" },
                new object[] { 0x32, "Disable", true, null, Color.GreenYellow, Led.LedBlinkMode.None, 0, "Ready", "Initialized" },
                new object[] { 0x3C, "Enable", true, Color.GreenYellow, Color.Black, Led.LedBlinkMode.Blink, 870, "Disable", "Not_Initialized" },
                new object[] { 0x36, "Disable", true, null, Color.GreenYellow, Led.LedBlinkMode.None, 0, "Ready", "Initialized" },
                new object[] { 0x3E, "Enable", true, Color.GreenYellow, Color.Black, Led.LedBlinkMode.Blink, 870, "Disable", "Not_Initialized" },
                new object[] { 0x46, "StopMotion", true, Color.GreenYellow, Color.Black, Led.LedBlinkMode.Blink, 435, "Moving", "Communicating" },
                new object[] { 0x00, "StopMotion", true, Color.GreenYellow, Color.Black, Led.LedBlinkMode.Blink, 435, "Moving", "Communicating" },
            };
            try
            {
                foreach (object[] rule in rules)
                {
                    // The state as two hex digits, such as "3C", names the failing row in each
                    // assertion message.
                    string state = ((int)rule[0]).ToString("X2");
                    m_device.ControllerState = (int)rule[0];
                    // The panel's state handler is called directly with address 1, no error text
                    // and the row's state.
                    Ui.Call(m_main, "Device_ControllerStateChanged", 1, string.Empty, (int)rule[0]);
                    Ui.Pump(() => false, 20);
                    foreach (JogControl panel in new JogControl[] { m_main, m_jog })
                    {
                        // Null in the button column, 0 in the interval column or null in the
                        // on-colour column means that value is not checked for the row.
                        if (rule[1] != null)
                        {
                            Assert.AreEqual(Text((string)rule[1]), panel.ButtonInitialize.Text, state);
                        }
                        Assert.AreEqual(rule[2], panel.ButtonInitialize.Enabled, state);
                        if (rule[3] != null)
                        {
                            Assert.AreEqual(rule[3], panel.LedStatus.OnColor, state);
                        }
                        Assert.AreEqual(rule[4], panel.LedStatus.OffColor, state);
                        Assert.AreEqual(rule[5], panel.LedStatus.BlinkMode, state);
                        if ((int)rule[6] != 0)
                        {
                            Assert.AreEqual(TimeSpan.FromMilliseconds((int)rule[6]), panel.LedStatus.BlinkInterval, state);
                        }
                        Assert.AreEqual(Text((string)rule[7]), ToolTip(panel.LedStatus), state);
                    }
                    // The status text is checked on the Main panel only.
                    Assert.AreEqual(Text((string)rule[8]), m_main.StatusVal, state);
                }

                m_device.CurrentControllerError = "Home time-out";
                // An error text with state 0x0B adds a status line made of the
                // Error_Positioner_Error text followed by that error text, as the list's last
                // item.
                Ui.Call(m_main, "Device_ControllerStateChanged", 1, "Home time-out", 0x0B);
                Assert.AreEqual(Text("Error_Positioner_Error") + "Home time-out", Ui.Get<ListBox>(m_applet, "listBoxStatus").Items.Cast<object>().Last());
            }
            finally
            {
                m_device.CurrentControllerError = string.Empty;
                m_device.GetControllerStatus();
            }
        }
    }
}
