/*
 * Shows one positioner axis in a jog panel and lets the user drive its state. Assigning Device
 * hooks this control's handlers to the device's state, limit, velocity and position events. Each
 * state change restyles the status LED and sets the caption and enabled flag of the single
 * multi-purpose button, then re-raises both through ButtonStateChanged and LedStateChanged so
 * other views can mirror them. A click on that button picks its command by comparing the caption
 * with resource strings, so the captions set by the state handler decide what a click does. The
 * Set button pauses polling while velocity is written and read back, and key filtering keeps the
 * new-velocity box numeric.
 */
using System;
using System.Globalization;
using System.Windows.Forms;
using CommandInterfaceSMC100;
using Pelrevan.SMC100.AppletFormInterface;
using Pelrevan.SMC100.AppletFormHandler;
using Pelrevan.SMC100.AppletToolBox;
using Properties = Pelrevan.SMC100.StandAlone.Properties;

namespace Pelrevan.SMC100.Controls
{
    public partial class JogControl : UserControl
    {
        #region Variables
        /// <summary>
        /// Text used for the LED tooltip and passed to LedStateChanged. Each branch of
        /// Device_ControllerStateChanged sets it, and it keeps its old value when no branch
        /// matches.
        /// </summary>
        String m_instrumentStateVal = String.Empty;
        String m_strPrecisionFormat = "F6";
        String m_statusVal = String.Empty;

        /// <summary>
        /// Backing field for Device. The handlers below read it directly, so a device must be
        /// assigned before events or clicks arrive.
        /// </summary>
        DeviceInterface m_Device = null;

        public DeviceInterface Device
        {
            get
            {
                return m_Device;
            }
            // Detaches every handler from the previous device before attaching to the new one, so
            // swapping devices leaves no handlers on the old controller. Assigning null only
            // detaches.
            private set
            {
                if (null != m_Device)
                {
                    m_Device.ControllerStateChanged -= Device_ControllerStateChanged;
                    m_Device.LimitChanged -= Device_LimitChanged;
                    m_Device.VelocityChanged -= Device_VelocityChanged;
                    m_Device.PositionChanged -= Device_PositionChanged;
                    // The position text box has its own PositionChanged handler. It is detached
                    // here as well as attached below, or it would keep following the old device.
                    m_Device.PositionChanged -= m_textBoxPosition.Device_PositionChanged;
                }

                m_Device = value;

                if (null != m_Device)
                {
                    m_Device.ControllerStateChanged += Device_ControllerStateChanged;
                    m_Device.LimitChanged += Device_LimitChanged;
                    m_Device.VelocityChanged += Device_VelocityChanged;
                    m_Device.PositionChanged += Device_PositionChanged;
                    m_Device.PositionChanged += m_textBoxPosition.Device_PositionChanged;
                }
            }
        }

        /// <summary>
        /// Explicit accessors over a private event let outside code subscribe and unsubscribe,
        /// while only this control can raise it.
        /// </summary>
        public event ChangeButtonStateHandler ButtonStateChanged
        {
            add { m_eventChangeState += value; }
            remove { m_eventChangeState -= value; }
        }
        private event ChangeButtonStateHandler m_eventChangeState;

        public event ChangeLedStateHandler LedStateChanged
        {
            add { m_eventChangeLedState += value; }
            remove { m_eventChangeLedState -= value; }
        }
        private event ChangeLedStateHandler m_eventChangeLedState;

        public String StatusVal
        {
            get { return m_statusVal; }
            set { m_statusVal = value; }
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

        public Slide SlideCurrentPosition
        {
            get { return slideCurrentPosition; }
        }
        #endregion

        public JogControl()
        {
            InitializeComponent();

            // Keeps the click handler in m_ButtonInitializeClick so the same action can also be
            // invoked through that field.
            m_ButtonInitializeClick = buttonInitialize_Click;
        }

        /// <summary>
        /// Restores the captions shown before any device state arrives.
        /// Device_ControllerStateChanged later overwrites the button caption with resource strings.
        /// </summary>
        public void SetDefaultValues()
        {
            ButtonInitialize.Text = "Initialize";
         
            TextBoxVelocity.Text = "0";
            TextBoxPosition.Text = "0";
        }

        void Device_PositionChanged(int axis, double newPosition, String strFormat)
        {
            // Only the slide is updated here, and strFormat is ignored. The position text box
            // receives the same event through its own subscription.
            slideCurrentPosition.Value = newPosition;           
        }

        void Device_VelocityChanged(int axis, double newVelocity)
        {
            // Formats with the current culture, so the decimal separator matches the one
            // NumericTextbox accepts for typed input.
            m_textBoxCurrentVelocity.Text = newVelocity.ToString(STR_FORMAT_DOUBLE, System.Globalization.CultureInfo.CurrentCulture.NumberFormat);  
        }

        /// <summary>
        /// Maps the controller state to the LED look, the button caption and its enabled flag
        /// through an ordered chain of checks. The first predicate that returns true wins, so the
        /// order matters wherever predicates overlap. For example, during homing the button is
        /// disabled so no other command can be issued, while moving or tracking turns it into a
        /// stop button.
        /// </summary>
        void Device_ControllerStateChanged(int axis, String newError, int newState)
        {
            // Reads the error from the device property, not from the newError argument. Any
            // non-empty error is shown in the status list and logged on every state event where it
            // is present.
            if (!String.IsNullOrEmpty(Device.CurrentControllerError))
            {
                m_formInterface.InsertTextInStatusListBox(Properties.Resources.Error_Positioner_Error + Device.CurrentControllerError);
                m_formInterface.ConexLog.Error(m_formInterface.LogSource, Properties.Resources.Error_Positioner_Error + Device.CurrentControllerError);
            }

            if (m_Device.IsNotReferenced())
            {
                m_ledStatus.BlinkMode = Led.LedBlinkMode.None;
                m_ledStatus.OffColor = System.Drawing.Color.Orange;
                m_instrumentStateVal = Properties.Resources.Not_Referenced;

                m_statusVal = Properties.Resources.Not_Initialized;

                m_buttonInitialize.Enabled = true;
                m_buttonInitialize.Text = Properties.Resources.Initialize;
            }
            else if (m_Device.IsInConfiguration())
            {
                // Configuration blinks red and black every 870 ms, the same slow rate as the
                // disabled states. Homing, moving and tracking blink at 435 ms, so fast blinking
                // marks motion.
                m_ledStatus.BlinkInterval = new TimeSpan(0, 0, 0, 0, 870);
                m_ledStatus.BlinkMode = Led.LedBlinkMode.Blink;
                m_ledStatus.OnColor = System.Drawing.Color.Red;
                m_ledStatus.OffColor = System.Drawing.Color.Black;
                m_instrumentStateVal = Properties.Resources.Configuration;

                m_statusVal = Properties.Resources.Not_Initialized;

                m_buttonInitialize.Enabled = true;
                // With this caption, a click calls ExitConfiguration.
                m_buttonInitialize.Text = Properties.Resources.Exit;
            }
            else if (m_Device.IsHoming())
            {
                m_ledStatus.OnColor = System.Drawing.Color.GreenYellow;
                m_ledStatus.OffColor = System.Drawing.Color.Black;
                m_ledStatus.BlinkMode = Led.LedBlinkMode.Blink;
                m_ledStatus.BlinkInterval = new TimeSpan(0, 0, 0, 0, 435);
                m_instrumentStateVal = Properties.Resources.Homing;

                m_statusVal = Properties.Resources.Communicating;

                // Only the enabled flag changes and the caption keeps its previous text, so a
                // click cannot reach the handler while homing runs.
                m_buttonInitialize.Enabled = false;
            }
            else if (m_Device.IsMoving())
            {
                m_ledStatus.OnColor = System.Drawing.Color.GreenYellow;
                m_ledStatus.OffColor = System.Drawing.Color.Black;
                m_ledStatus.BlinkMode = Led.LedBlinkMode.Blink;
                m_ledStatus.BlinkInterval = new TimeSpan(0, 0, 0, 0, 435);
                m_instrumentStateVal = Properties.Resources.Moving;

                m_statusVal = Properties.Resources.Communicating;

                m_buttonInitialize.Enabled = true;
                m_buttonInitialize.Text = Properties.Resources.StopMotion;
            }
            else if (m_Device.IsReady())
            {
                m_ledStatus.BlinkMode = Led.LedBlinkMode.None;
                m_ledStatus.OffColor = System.Drawing.Color.GreenYellow;
                m_instrumentStateVal = Properties.Resources.Ready;

                m_statusVal = Properties.Resources.Initialized;

                m_buttonInitialize.Enabled = true;
                m_buttonInitialize.Text = Properties.Resources.Disable;
            }
            else if (m_Device.IsDisabled())
            {

                m_ledStatus.OnColor = System.Drawing.Color.GreenYellow;
                m_ledStatus.OffColor = System.Drawing.Color.Black;
                m_ledStatus.BlinkMode = Led.LedBlinkMode.Blink;
                m_ledStatus.BlinkInterval = new TimeSpan(0, 0, 0, 0, 870);
                m_instrumentStateVal = Properties.Resources.Disable;

                m_statusVal = Properties.Resources.Not_Initialized;

                m_buttonInitialize.Enabled = true;
                m_buttonInitialize.Text = Properties.Resources.Enable;
            }
            else if (m_Device.IsReadyT())
            {
                m_ledStatus.BlinkMode = Led.LedBlinkMode.None;
                m_ledStatus.OffColor = System.Drawing.Color.GreenYellow;
                m_instrumentStateVal = Properties.Resources.Ready;

                m_statusVal = Properties.Resources.Initialized;

                m_buttonInitialize.Enabled = true;
                m_buttonInitialize.Text = Properties.Resources.Disable;
            }
            else if (m_Device.IsDisabledT())
            {

                m_ledStatus.OnColor = System.Drawing.Color.GreenYellow;
                m_ledStatus.OffColor = System.Drawing.Color.Black;
                m_ledStatus.BlinkMode = Led.LedBlinkMode.Blink;
                m_ledStatus.BlinkInterval = new TimeSpan(0, 0, 0, 0, 870);
                m_instrumentStateVal = Properties.Resources.Disable;

                m_statusVal = Properties.Resources.Not_Initialized;

                m_buttonInitialize.Enabled = true;
                m_buttonInitialize.Text = Properties.Resources.Enable;
            }
            else if (m_Device.IsTracking())
            {
                m_ledStatus.OnColor = System.Drawing.Color.GreenYellow;
                m_ledStatus.OffColor = System.Drawing.Color.Black;
                m_ledStatus.BlinkMode = Led.LedBlinkMode.Blink;
                m_ledStatus.BlinkInterval = new TimeSpan(0, 0, 0, 0, 435);
                m_instrumentStateVal = Properties.Resources.Moving;

                m_statusVal = Properties.Resources.Communicating;

                m_buttonInitialize.Enabled = true;
                m_buttonInitialize.Text = Properties.Resources.StopMotion;
            }
            // BeginInvoke posts the tooltip update to the thread that owns the LED and does not
            // wait for it. If no branch matched, the previous state text is posted again.
            m_ledStatus.BeginInvoke(m_ledStatus.ToolTipDelegate, m_instrumentStateVal);

            // Raised after all branches, so subscribers receive the same caption and enabled flag
            // that this control ends up showing.
            if (m_eventChangeState != null)
            {
                m_eventChangeState(m_buttonInitialize.Text, m_buttonInitialize.Enabled);
            }
            if (m_eventChangeLedState != null)
            {
                m_eventChangeLedState(m_ledStatus.OnColor, m_ledStatus.OffColor,
                    m_ledStatus.BlinkMode, m_ledStatus.BlinkInterval, m_ledStatus.Enabled, m_instrumentStateVal);
            }
        }

        /// <summary>
        /// Chooses a command by comparing the current caption, which the state handler set from the
        /// last controller state. A caption that matches none of these branches does nothing.
        /// Exceptions are only logged and do not appear in the status list.
        /// </summary>
        private void buttonInitialize_Click(object sender, EventArgs e)
        {
            try
            {
                if (m_buttonInitialize.Text == Properties.Resources.Initialize)
                {
                    m_Device.HomeSearch();
                }
                else if (m_buttonInitialize.Text == Properties.Resources.Exit)
                {
                    m_Device.ExitConfiguration();
                    // Passes the method name to build the error message, plus two state
                    // descriptions and a command resource. The exit-configuration and disable
                    // paths pass ReadyToDisable with CMD_MM0, and the enable path passes
                    // DisableToReady with CMD_MM1.
                    m_Device.CheckErrorInCommand(System.Reflection.MethodBase.GetCurrentMethod().Name +
                        " " + Properties.Resources.Error_InCommandExecution, Properties.Resources.ReadyToDisable,
                        Properties.Resources.ReadyToDisable, Properties.Resources.CMD_MM0);

                }
                else if (m_buttonInitialize.Text == Properties.Resources.Disable)
                {
                    m_Device.GoToDisableState();
                    m_Device.CheckErrorInCommand(System.Reflection.MethodBase.GetCurrentMethod().Name +
                        " " + Properties.Resources.Error_InCommandExecution, Properties.Resources.ReadyToDisable,
                        Properties.Resources.ReadyToDisable, Properties.Resources.CMD_MM0);
                }
                else if (m_buttonInitialize.Text == Properties.Resources.Enable)
                {
                    m_Device.ExitDisableState();
                    m_Device.CheckErrorInCommand(System.Reflection.MethodBase.GetCurrentMethod().Name +
                    " " + Properties.Resources.Error_InCommandExecution,
                    Properties.Resources.DisableToReady, Properties.Resources.DisableToReady, Properties.Resources.CMD_MM1);
                }
                else if (m_buttonInitialize.Text == Properties.Resources.StopMotion)
                {
                    // No error check follows a stop request.
                    m_Device.StopMotion();
                }
            }
            catch (Exception exception)
            {
                m_formInterface.ConexLog.Error(m_formInterface.LogSource, "Exception occured in button Initialize. Message = " + exception.Message);
            }
        }        

        private void buttonMemorizeCurrentPosition_Click(object sender, EventArgs e)
        {
            // Does nothing when no memorize callback is set.
            if (m_memorizeCurrentPosition != null)
            {
                m_memorizeCurrentPosition();
            }
        }       

        private void buttonSet_Click(object sender, EventArgs e)
        {
            try
            {
                // Polling is paused for the write and read-back and restarted in finally, so an
                // exception here cannot leave polling stopped.
                m_Device.StopPolling();
                m_statusVal = Properties.Resources.Communicating;

                // Values are written only in the ready or disabled states. In any other state, the
                // click just pauses polling and resumes it.
                if (m_Device.IsReady() || m_Device.IsDisabled())
                {
                    SetValues();
                    GetValues();
                }
            }
            catch (Exception exception)
            {
                // A velocity that does not parse, such as a lone '-', is reported and not sent.
                m_formInterface.InsertTextInStatusListBox(Properties.Resources.Error_Velocity_Set + " " + exception.Message);
                m_formInterface.ConexLog.Error(m_formInterface.LogSource, "Exception occured in button Set. Message = " + exception.Message);
            }
            finally
            {
                m_Device.StartPolling();
            }
      
        }

        private void GetValues()
        {
            // Only the device request is made here. The current-velocity box changes only when
            // VelocityChanged is raised.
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
            // Set stays enabled while the new-velocity box holds any non-blank text. Whether that
            // text parses is checked only when Set is clicked.
            if (m_textBoxNewVelocity.Text.Trim() != String.Empty)
            {
                buttonSet.Enabled = true;
            }
            else
            {
                buttonSet.Enabled = false;
            }
        }        

        /// <summary>
        /// Setting e.Handled drops the key before it reaches the box. With allowDecimal, digits,
        /// control keys such as Backspace, '-' and one culture decimal separator get through. For
        /// example, with '.' as the separator, typing 1.5 and then '.' drops the second '.'. The
        /// minus sign is accepted in any position and any number of times.
        /// </summary>
        private void NumericTextbox(object sender, KeyPressEventArgs e, Boolean allowDecimal)
        {
 
            if (allowDecimal)
            {
                String separator = CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator;                
                if (!Char.IsControl(e.KeyChar) && !Char.IsDigit(e.KeyChar))
                {
                    // Compared as strings because NumberDecimalSeparator is a string, not a char.
                    if (e.KeyChar.ToString() != separator && e.KeyChar != '-')
                    {
                        e.Handled = true;
                    }
                }

                if (e.KeyChar.ToString() == separator)
                {
                    // Casts the sender to TextBox, so this filter must be attached only to TextBox
                    // controls.
                    if (((TextBox)sender).Text.IndexOf(separator) > -1)
                    {
                        e.Handled = true;
                        return;
                    }
                }
            }
            else
            {
                // Without allowDecimal, only digits, control keys and '-' get through.
                if (!Char.IsControl(e.KeyChar) && !Char.IsDigit(e.KeyChar) && e.KeyChar != '-')
                {
                    e.Handled = true;
                }
            }

            
        }

       
    }
}
