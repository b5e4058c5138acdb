using System;
using System.Drawing;
using System.Windows.Forms;
using Pelrevan.SMC100.AppletToolBox;
using System.Globalization;
using Pelrevan.SMC100.AppletFormHandler;
using Pelrevan.SMC100.AppletFormInterface;
using Pelrevan.SMC100.Properties;

namespace Pelrevan.SMC100.Controls
{
    public partial class JogControl : UserControl
    {
        #region Constants

        /// <summary>
        /// Current velocity is shown with four decimals in the current culture, so 2.5 reads
        /// "2.5000" and 0 reads "0.0000".
        /// </summary>
        private const string STR_FORMAT_DOUBLE = "F4";

        #endregion

        private string m_instrumentStateVal = string.Empty;
        private string m_strPrecisionFormat = "F6";
        private string m_statusVal = string.Empty;

        private IAppletBaseForm m_formInterface;

        /// <summary>
        /// Must be set before the device reports a controller error or a button command throws,
        /// because both paths log through it.
        /// </summary>
        public IAppletBaseForm FormInterface
        {
            set { m_formInterface = value; }
        }

        DeviceInterface m_Device;

        public DeviceInterface Device
        {
            get
            {
                return m_Device;
            }
            private set
            {
                // Detach every handler from the previous device before attaching to the new one,
                // so a reassigned device never leaves the old one driving this panel or adds
                // duplicate handlers. Removal works with a fresh delegate because delegates
                // compare by target and method.
                if (m_Device != null)
                {
                    m_Device.ControllerStateChanged -= new ChangedStateHandler(Device_ControllerStateChanged);
                    m_Device.LimitChanged -= new ChangedLimitHandler(Device_LimitChanged);
                    m_Device.VelocityChanged -= new ChangedVelocityHandler(Device_VelocityChanged);
                    m_Device.PositionChanged -= new ChangedPositionHandler(Device_PositionChanged);
                    m_Device.PositionChanged -= new ChangedPositionHandler(m_textBoxPosition.Device_PositionChanged);
                }
                m_Device = value;
                if (m_Device != null)
                {
                    m_Device.ControllerStateChanged += new ChangedStateHandler(Device_ControllerStateChanged);
                    m_Device.LimitChanged += new ChangedLimitHandler(Device_LimitChanged);
                    m_Device.VelocityChanged += new ChangedVelocityHandler(Device_VelocityChanged);
                    m_Device.PositionChanged += new ChangedPositionHandler(Device_PositionChanged);
                    m_Device.PositionChanged += new ChangedPositionHandler(m_textBoxPosition.Device_PositionChanged);
                }
            }
        }

        /// <summary>
        /// Exposes the same handler as the Initialize button so a host can trigger the current
        /// command without a click.
        /// </summary>
        public EventHandler ButtonInitializeClick
        {
            get { return m_ButtonInitializeClick; }
        }
        private EventHandler m_ButtonInitializeClick;

        VoidHandler m_memorizeCurrentPosition;

        /// <summary>
        /// Raised by the Save Pos. button; listeners do the actual storing.
        /// </summary>
        public event VoidHandler MemorizeCurrentPosition
        {
            add { m_memorizeCurrentPosition += value; }
            remove { m_memorizeCurrentPosition -= value; }
        }
        ChangeButtonStateHandler m_eventChangeState;

        public event ChangeButtonStateHandler ButtonStateChanged
        {
            add { m_eventChangeState += value; }
            remove { m_eventChangeState -= value; }
        }

        ChangeLedStateHandler m_eventChangeLedState;

        public event ChangeLedStateHandler LedStateChanged
        {
            add { m_eventChangeLedState += value; }
            remove { m_eventChangeLedState -= value; }
        }

        public string StatusVal
        {
            get { return m_statusVal; }
            set { m_statusVal = value; }
        }

        public JogControl()
        {
            InitializeComponent();
            m_ButtonInitializeClick = new EventHandler(buttonInitialize_Click);
        }

        public void initializeInterface(DeviceInterface dev, bool bCommOK)
        {
            // Assigned before the checks so that even a null or closed device detaches the
            // previous one.
            Device = dev;
            if (dev == null || !dev.IsOpened || !bCommOK)
            {
                SetEnabled(false);
                SetDefaultValues();
                return;
            }
            else
            {
                SetEnabled(true);
                // The handlers are called directly to load the current limits and velocity.
                // int.MinValue fills the axis argument, which these handlers ignore.
                Device_LimitChanged(int.MinValue, m_Device.GetLeftEndOfRun(), m_Device.GetRightEndOfRun());
                Device_VelocityChanged(int.MinValue, m_Device.GetVelocity());
                // A negative digit count keeps the default "F6"; for example, NbDigits 3 gives
                // "F3".
                if (Device.NbDigits >= 0)
                    m_strPrecisionFormat = "F" + Device.NbDigits.ToString();
            }

        }

        public void SetDefaultValues()
        {
            ButtonInitialize.Text = "Initialize";
            TextBoxVelocity.Text = "0";
            TextBoxPosition.Text = "0";
        }

        public void SetEnabled(bool value)
        {
            groupBoxInit.Enabled = value;
            groupBoxCPosition.Enabled = value;
            ButtonInitialize.Enabled = value;
            LedStatus.Enabled = value;

            // Listeners get the button text and enabled flag so mirrored controls follow this
            // panel.
            if (m_eventChangeState != null)
                m_eventChangeState(ButtonInitialize.Text, ButtonInitialize.Enabled);
            if (m_eventChangeLedState != null)
                m_eventChangeLedState(LedStatus.OnColor, LedStatus.OffColor, LedStatus.BlinkMode, LedStatus.BlinkInterval,
                                     LedStatus.Enabled, m_instrumentStateVal);
        }

        public StateButton ButtonInitialize
        {
            get { return m_buttonInitialize; }
        }

        public StateLed LedStatus
        {
            get { return m_ledStatus; }
        }

        public PositionTextBox TextBoxPosition
        {
            get { return m_textBoxPosition; }
        }

        public VelocityTextBox TextBoxVelocity
        {
            get { return m_textBoxCurrentVelocity; }
        }

        private void btLeft_MouseDown(object sender, MouseEventArgs e)
        {
            // Jogging is an absolute move to the end of run, stopped on release. The opposite
            // button is disabled so only one direction can be commanded while held.
            m_Device.MoveAbsolute(m_Device.LeftEndOfRun);
            btRight.Enabled = false;
        }

        private void btRight_MouseDown(object sender, MouseEventArgs e)
        {
            m_Device.MoveAbsolute(m_Device.RightEndOfRun);
            btLeft.Enabled = false;
        }

        private void btLeft_MouseUp(object sender, MouseEventArgs e)
        {
            // Re-enables the opposite direction only after the stop has been sent.
            m_Device.StopMotion();
            btRight.Enabled = true;
        }

        private void btRight_MouseUp(object sender, MouseEventArgs e)
        {
            m_Device.StopMotion();
            btLeft.Enabled = true;
        }

        private void Device_PositionChanged(int axis, double newPosition, string strFormat)
        {
            slideCurrentPosition.Value = newPosition;
        }
        private void Device_VelocityChanged(int axis, double newVelocity)
        {
            m_textBoxCurrentVelocity.Text = newVelocity.ToString(STR_FORMAT_DOUBLE, NumberFormatInfo.CurrentInfo);
        }

        private void Device_LimitChanged(int axis, double newLeftEndOfRun, double newRightEndOfRun)
        {
            // Limits -12.5 and 25 produce "-12.5; 25"; the doubles format in the current culture.
            string strRange = String.Format("{0}; {1}", newLeftEndOfRun, newRightEndOfRun);
            // Assigned only when it differs, so repeated limit events with the same values leave
            // the slider untouched.
            if (slideCurrentPosition.Range != Range.Parse(strRange))
                slideCurrentPosition.Range = Range.Parse(strRange);

        }
        private void Device_ControllerStateChanged(int axis, string newError, int newState)
        {
            // Checks run in this order and the first match wins. In each branch the button text
            // selects what buttonInitialize_Click does next. Homing disables the button but keeps
            // its text. If no branch matches, the lamp and button keep their previous settings.
            if (m_Device.IsNotReferenced())
            {
                m_ledStatus.BlinkMode = Led.LedBlinkMode.Off;
                m_ledStatus.OffColor = Color.Orange;
                m_instrumentStateVal = Resources.Not_Referenced;
                m_statusVal = Resources.Not_Initialized;
                m_buttonInitialize.Enabled = true;
                m_buttonInitialize.Text = Resources.Initialize;
            }
            else if (m_Device.IsInConfiguration())
            {
                // Configuration and disabled blink at 870 ms, twice the 435 ms used while homing,
                // moving or tracking.
                m_ledStatus.BlinkInterval = TimeSpan.Parse("0:0:0.870");
                m_ledStatus.BlinkMode = Led.LedBlinkMode.Always;
                m_ledStatus.OnColor = Color.Red;
                m_ledStatus.OffColor = Color.Black;
                m_instrumentStateVal = Resources.Configuration;
                m_statusVal = Resources.Not_Initialized;
                m_buttonInitialize.Enabled = true;
                m_buttonInitialize.Text = Resources.Exit;
            }
            else if (m_Device.IsHoming())
            {
                m_ledStatus.OnColor = Color.GreenYellow;
                m_ledStatus.OffColor = Color.Black;
                m_ledStatus.BlinkMode = Led.LedBlinkMode.Always;
                m_ledStatus.BlinkInterval = TimeSpan.Parse("0:0:0.435");
                m_instrumentStateVal = Resources.Homing;
                m_statusVal = Resources.Communicating;
                m_buttonInitialize.Enabled = false;
            }
            else if (m_Device.IsMoving())
            {
                m_ledStatus.OnColor = Color.GreenYellow;
                m_ledStatus.OffColor = Color.Black;
                m_ledStatus.BlinkMode = Led.LedBlinkMode.Always;
                m_ledStatus.BlinkInterval = TimeSpan.Parse("0:0:0.435");
                m_instrumentStateVal = Resources.Moving;
                m_statusVal = Resources.Communicating;
                m_buttonInitialize.Enabled = true;
                m_buttonInitialize.Text = Resources.StopMotion;
            }
            else if (m_Device.IsReady())
            {
                m_ledStatus.BlinkMode = Led.LedBlinkMode.Off;
                m_ledStatus.OffColor = Color.GreenYellow;
                m_instrumentStateVal = Resources.Ready;
                m_statusVal = Resources.Initialized;
                m_buttonInitialize.Enabled = true;
                m_buttonInitialize.Text = Resources.Disable;
            }
            else if (m_Device.IsDisabled())
            {
                m_ledStatus.OnColor = Color.GreenYellow;
                m_ledStatus.OffColor = Color.Black;
                m_ledStatus.BlinkMode = Led.LedBlinkMode.Always;
                m_ledStatus.BlinkInterval = TimeSpan.Parse("0:0:0.870");
                m_instrumentStateVal = Resources.Disable;
                m_statusVal = Resources.Not_Initialized;
                m_buttonInitialize.Enabled = true;
                m_buttonInitialize.Text = Resources.Enable;
            }
            else if (m_Device.IsReadyT()) 
            {
                m_ledStatus.BlinkMode = Led.LedBlinkMode.Off;
                m_ledStatus.OffColor = Color.GreenYellow;
                m_instrumentStateVal = Resources.Ready;
                m_statusVal = Resources.Initialized;
                m_buttonInitialize.Enabled = true;
                m_buttonInitialize.Text = Resources.Disable;
            }
            else if (m_Device.IsDisabledT()) 
            {
                m_ledStatus.OnColor = Color.GreenYellow;
                m_ledStatus.OffColor = Color.Black;
                m_ledStatus.BlinkMode = Led.LedBlinkMode.Always;
                m_ledStatus.BlinkInterval = TimeSpan.Parse("0:0:0.870");
                m_instrumentStateVal = Resources.Disable;
                m_statusVal = Resources.Not_Initialized;
                m_buttonInitialize.Enabled = true;
                m_buttonInitialize.Text = Resources.Enable;
            }
            else if (m_Device.IsTracking()) 
            {
                m_ledStatus.OnColor = Color.GreenYellow;
                m_ledStatus.OffColor = Color.Black;
                m_ledStatus.BlinkMode = Led.LedBlinkMode.Always;
                m_ledStatus.BlinkInterval = TimeSpan.Parse("0:0:0.435");
                m_instrumentStateVal = Resources.Moving;
                m_statusVal = Resources.Communicating;
                m_buttonInitialize.Enabled = true;
                m_buttonInitialize.Text = Resources.StopMotion;
            }

			// The controller error is appended to the tooltip text that the matched branch has
			// just set, and it is also logged.
			if (!string.IsNullOrEmpty(Device.CurrentControllerError))
			{
				String strText = string.Format("{0}", Device.CurrentControllerError);
				m_instrumentStateVal += String.Format("\n\nController error(s): \n{0}", strText);
				m_formInterface.ConexLog.Error(m_formInterface.LogSource, Properties.Resources.Error_Positioner_Error + Device.CurrentControllerError);
			}

			// Queued with BeginInvoke on the thread that owns the lamp, so this handler does not
			// wait for the tooltip update.
			m_ledStatus.BeginInvoke((Delegate)m_ledStatus.ToolTipDelegate,    m_instrumentStateVal);
            if (m_eventChangeState != null)
                m_eventChangeState(m_buttonInitialize.Text, m_buttonInitialize.Enabled);
            if (m_eventChangeLedState != null)
                m_eventChangeLedState(m_ledStatus.OnColor, m_ledStatus.OffColor, m_ledStatus.BlinkMode, m_ledStatus.BlinkInterval,
                                     m_ledStatus.Enabled, m_instrumentStateVal);
        }
        private void buttonInitialize_Click(object sender, EventArgs e)
        {
        try 
            {
                // The action is chosen by comparing the button text with resource strings. Any
                // change to these strings must match the texts assigned in
                // Device_ControllerStateChanged.
                if (m_buttonInitialize.Text == Resources.Initialize)
                {
                    m_Device.HomeSearch();
                }
                else if (m_buttonInitialize.Text == Resources.Exit)
                {
                    m_Device.ExitConfiguration();
                    // The method name is prefixed to the error text so a log entry shows which
                    // handler issued the command.
                    m_Device.CheckErrorInCommand((System.Reflection.MethodBase.GetCurrentMethod().Name + " " + Resources.Error_InCommandExecution), Resources.ReadyToDisable, Resources.ReadyToDisable, Resources.CMD_MM0);
                }
                else if (m_buttonInitialize.Text == Resources.Disable)
                {
                    m_Device.GoToDisableState();
                    m_Device.CheckErrorInCommand((System.Reflection.MethodBase.GetCurrentMethod().Name + " " + Resources.Error_InCommandExecution), Resources.ReadyToDisable, Resources.ReadyToDisable, Resources.CMD_MM0);
                }
                else if (m_buttonInitialize.Text == Resources.Enable)
                {
                    m_Device.ExitDisableState();
                    m_Device.CheckErrorInCommand((System.Reflection.MethodBase.GetCurrentMethod().Name + " " + Resources.Error_InCommandExecution), Resources.DisableToReady, Resources.DisableToReady, Resources.CMD_MM1);
                }
            }
            catch(Exception except)
            {
                // Exceptions are logged and not rethrown, so a failed command leaves the panel
                // usable.
                m_formInterface.ConexLog.Error(m_formInterface.LogSource, ("Exception occured in button Initialize. Message = " + except.Message));
            }

        }

        private void buttonMemorizeCurrentPosition_Click(object sender, EventArgs e)
        {
            if (m_memorizeCurrentPosition != null)
                m_memorizeCurrentPosition();
        }

        private void buttonSet_Click(object sender, EventArgs e)
        {
            // Polling is stopped so its requests do not interleave with the set and read commands.
            // It is restarted after them.
            m_Device.StopPolling();
            m_statusVal = Resources.Communicating;
            // Velocity is changed only when the axis is ready or disabled. In other states the
            // click only pauses and resumes polling.
            if (Device.IsReady() || Device.IsDisabled())
            {
                SetValues();
                GetValues();
            }
            m_Device.StartPolling();
        }

        private void SetValues()
        {
            // A value is sent only when the box is not blank and its text differs from the
            // displayed current value. The comparison is on text, so "5" differs from "5.0000".
            double newVelo = 0;

            // New Velocity
            if (m_textBoxNewVelocity.Text.Trim() != String.Empty && m_textBoxNewVelocity.Text.Trim() != m_textBoxCurrentVelocity.Text.Trim())
            {
                // Parsed with the current culture, matching the decimal separator accepted by
                // NumericTextbox.
                newVelo = System.Convert.ToDouble(m_textBoxNewVelocity.Text.Trim());
                m_Device.SetVelocity(newVelo);
                // The entry is cleared only when the command is confirmed, so the operator can
                // correct a rejected value.
                if (m_Device.CheckErrorInCommand(Resources.Error_MaxRunLimit_Set, Resources.Velocity_Set_Success, Resources.SetValues, Resources.CMD_VA))
                    m_textBoxNewVelocity.Text = string.Empty;
            }

        }

        private void GetValues()
        {
            m_Device.UpdateVelocity();
        }
        private void m_textBoxNewVelocity_KeyPress(object sender, KeyPressEventArgs e)
        {
            NumericTextbox(sender, e, true);
        }

        private void textBox_TextChanged(object sender, EventArgs e)
        {
            EnableSetBtnFrmJogTab();
        }

        private void EnableSetBtnFrmJogTab()
        {
            // Set is enabled only when the entry has non-blank text.
            if (m_textBoxNewVelocity.Text.Trim() == String.Empty)
            {
                buttonSet.Enabled = false;
            }
            else
                buttonSet.Enabled = true;
        }

        private void NumericTextbox(Object sender, KeyPressEventArgs e, bool allowDecimal)
        {
            if (allowDecimal)
            {
                string strDecimalSeparator = NumberFormatInfo.CurrentInfo.NumberDecimalSeparator;
                // Allows control keys such as backspace, digits, the culture's decimal separator
                // and '-'. Only keystrokes are filtered here.
                if (!Char.IsControl(e.KeyChar) && !Char.IsDigit(e.KeyChar) && e.KeyChar.ToString() != strDecimalSeparator && e.KeyChar != '-')
                {
                    e.Handled = true;
                }

                // A second decimal separator is rejected. A key is one character, so a
                // multi-character separator never matches here.
                if (e.KeyChar.ToString() == strDecimalSeparator && (sender as TextBox).Text.IndexOf(strDecimalSeparator) > -1)
                {
                    e.Handled = true; return;
                }

            }
            else
            {
                if (!Char.IsControl(e.KeyChar) && !Char.IsDigit(e.KeyChar) && e.KeyChar != '-')
                    e.Handled = true;
            }
        }     
    }
}
