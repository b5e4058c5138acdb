/*
 * Shows a device's general-purpose I/O: four TTL outputs as ON/OFF radio pairs, four TTL input
 * LEDs and one analog input value. initializeInterface attaches a DeviceInterface through the
 * Device setter, which subscribes to the device's change events, and then pulls the current values
 * once. After that, the device's events refresh the display. Toggling an output pair writes all
 * four outputs to the device as one integer while polling is paused. The m_showingTTLOutputs flag
 * is shared between the device-driven refresh and the write path, so refreshing the buttons does
 * not echo a write back to the device.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Pelrevan.SMC100;
using Pelrevan.SMC100.AppletFormInterface;
using Pelrevan.SMC100.AppletFormHandler;
using Pelrevan.SMC100.AppletToolBox;

namespace Pelrevan.SMC100.Controls
{
    public partial class GPIOControl : UserControl
    {
        /// <summary>
        /// Four decimal places for the analog reading, e.g. 2.5 shows as "2.5000".
        /// </summary>
        private const String STR_FORMAT_DOUBLE = "F4";								    ///<Const string format double

        private IAppletBaseForm m_formInterface = null;								    //@IAppletBaseForm: Interface with base form
        /// <summary>
        /// Write-only; the setter just stores the interface in m_formInterface.
        /// </summary>
        public IAppletBaseForm FormInterface
        {
            set
            {
                m_formInterface = value;
            }
        }																				

        /// <summary>
        /// Assigned only through the Device property, so the event subscriptions always follow the
        /// current device.
        /// </summary>
        private DeviceInterface m_Device = null;                                        //Interface with device

        private event ChangedTTLInputsHandler m_eventTTLInputs = null;                  //Event TTL inputs changed
        /// <summary>
        /// add and remove forward subscribers to the private m_eventTTLInputs field; the two events
        /// below follow the same pattern with their own fields.
        /// </summary>
        public event ChangedTTLInputsHandler TTLInputsChanged
        {
            add
            {
                m_eventTTLInputs += value;
            }
            remove
            {
                m_eventTTLInputs -= value;
            }
        }


        private event ChangedTTLOutputsHandler m_eventTTLOutputs = null;                //Event TTL outputs changed
        public event ChangedTTLOutputsHandler TTLOutputsChanged
        {
            add
            {
                m_eventTTLOutputs += value;
            }
            remove
            {
                m_eventTTLOutputs -= value;
            }
        }
       
        private event ChangedAnalogInputHandler m_eventAnalogInput = null;              //Event Analog inputs changed
        public event ChangedAnalogInputHandler AnalogInputChanged
        {
            add
            {
                m_eventAnalogInput += value;
            }
            remove
            {
                m_eventAnalogInput -= value;
            }
        }

        /// <summary>
        /// Both arrays are sized to DeviceInterface.MAX_TTL_OUTPUTS. m_currentTTLOutputs mirrors
        /// the outputs the device last reported, and m_newTTLOutputs collects the button states to
        /// send.
        /// </summary>
        private Boolean[] m_currentTTLOutputs = null;                                   // TTL outputs
        private Boolean[] m_newTTLOutputs = null;
        /// <summary>
        /// True only while Device_TTLOutputsChanged is setting the buttons; SetTTLOutputs does
        /// nothing while it is set.
        /// </summary>
        private Boolean m_showingTTLOutputs = false;                                    // Buttons being set from the device

        public GPIOControl()
        {

            InitializeComponent();
            // Allocated in the constructor because Device_TTLOutputsChanged and SetTTLOutputs
            // write into these arrays and expect them to exist.
            m_currentTTLOutputs = new bool[DeviceInterface.MAX_TTL_OUTPUTS];
            m_newTTLOutputs = new bool[DeviceInterface.MAX_TTL_OUTPUTS];
        }
        /// <summary>
        /// Initialize controls from device
        /// </summary>
        /// <param name="dev">Device</param>
        /// <param name="bCommOK">Communication opened</param>
        public void initializeInterface(DeviceInterface dev, Boolean bCommOK)

        {
            // Subscribes to the device's events even when the connection is unusable, so events
            // raised later still update the display.
            Device = dev;
            // With no device, a closed device or failed communication, only the analog box is
            // reset; the LEDs and output buttons keep their current state.
            if (dev == null || !dev.IsOpened || !bCommOK)
            {
                SetDefaultValues();
                return;
            }
            // Reads each value once and routes it through the same handlers the device events use,
            // passing axis 1.
            Device_AnalogInputChanged(1, m_Device.GetAnalogInput());
            Device_TTLInputsChanged(1, m_Device.GetTTLInputs());
            Device_TTLOutputsChanged(1, m_Device.GetTTLOutputs());


        }
        #region enable update controls

        /// <summary>
        /// Set all controls with default value
        /// </summary>
        public void SetDefaultValues()
        {
            // Analog Input channel 1
            textBoxAnalogInput.Text = "0";
        }
        #endregion

        /// <summary>
        /// Set TTL outputs
        /// </summary>
        private void SetTTLOutputs()
        {
            // Skips the write when there is no device, and during a refresh from the device, when
            // the button changes only mirror the device's own state.
            if (m_Device != null && !m_showingTTLOutputs)
            {
                try
                {
                    // Polling is paused so the write and the read-back happen with no poll in
                    // between. It is resumed in finally even if a call throws.
                    m_Device.StopPolling();
                    // Only the ON buttons are read; each OFF button is the exclusive partner in
                    // the same panel, so its state is always the inverse.
                    m_newTTLOutputs[0] = radioButtonON1.Checked;
                    m_newTTLOutputs[1] = radioButtonON2.Checked;
                    m_newTTLOutputs[2] = radioButtonON3.Checked;
                    m_newTTLOutputs[3] = radioButtonON4.Checked;

                    // Packs the four flags into one integer; the bit order is whatever
                    // ConvertBitArrayToDecimal uses.
                    Int32 newOutputs = m_Device.ConvertBitArrayToDecimal(m_newTTLOutputs, DeviceInterface.MAX_TTL_OUTPUTS);
                    m_Device.SetTTLOutputs(newOutputs);
                    // Stores what the device reports back rather than the values that were sent.
                    m_currentTTLOutputs = m_Device.GetTTLOutputs();
                }
                catch (System.Exception)
                {
                    throw;
                }
                finally
                {
                    Device.StartPolling();
                }
            }

        }
        public DeviceInterface Device
        {
            get
            {
                return m_Device;
            }
            private set
            {
                // Detaches from the previous device first, so a replaced device can no longer
                // update this control and reassigning the same device does not register the
                // handlers twice.
                if (m_Device != null)
                {
                    m_Device.AnalogInputChanged -= Device_AnalogInputChanged;
                    m_Device.TTLInputsChanged -= Device_TTLInputsChanged;
                    m_Device.TTLOutputsChanged -= Device_TTLOutputsChanged;
                }
                m_Device = value;
                if (m_Device != null)
                {
                    m_Device.AnalogInputChanged += Device_AnalogInputChanged;
                    m_Device.TTLInputsChanged += Device_TTLInputsChanged;
                    m_Device.TTLOutputsChanged += Device_TTLOutputsChanged;
                }
                
            }
        }
        #region event handler
        /// <summary>
        /// Analog Input changed
        /// </summary>
        /// <param name="axis">Concerned axis</param>
        /// <param name="newAnalogInput">New analog input value</param>
        public void Device_AnalogInputChanged(int axis, Double newAnalogInput)
        {
         

                // The axis argument is ignored. The current culture picks the decimal separator,
                // e.g. 0.12345 shows as "0.1235" or "0,1235".
                textBoxAnalogInput.Text = newAnalogInput.ToString(STR_FORMAT_DOUBLE, System.Globalization.CultureInfo.CurrentCulture.NumberFormat);
        }

        /// <summary>
        /// TTL Outputs changed
        /// </summary>
        /// <param name="axis">Concerned axis</param>
        /// <param name="newTTLOutputs">New TTL outputs</param>
        public void Device_TTLOutputsChanged(int axis, Boolean[] newTTLOutputs)
        {
            // newTTLOutputs must hold at least MAX_TTL_OUTPUTS entries, and the buttons below read
            // indices 0 to 3.
            for (int i = 0; i < DeviceInterface.MAX_TTL_OUTPUTS; i++)
            {
                m_currentTTLOutputs[i] = newTTLOutputs[i];
            }

            // Setting an ON button here raises its CheckedChanged whenever the value differs;
            // SetTTLOutputs sends nothing meanwhile, so the controller keeps what it holds.
            m_showingTTLOutputs = true;
            radioButtonON1.Checked = m_currentTTLOutputs[0];
            radioButtonOFF1.Checked = !m_currentTTLOutputs[0];

            radioButtonON2.Checked = m_currentTTLOutputs[1];
            radioButtonOFF2.Checked = !m_currentTTLOutputs[1];

            radioButtonON3.Checked = m_currentTTLOutputs[2];
            radioButtonOFF3.Checked = !m_currentTTLOutputs[2];

            radioButtonON4.Checked = m_currentTTLOutputs[3];
            radioButtonOFF4.Checked = !m_currentTTLOutputs[3];
            m_showingTTLOutputs = false;


        }

        /// <summary>
        /// TTL Inputs changed
        /// </summary>
        /// <param name="axis">Concerned axis</param>
        /// <param name="newTTLInputs">New TTL inputs</param>
        public void Device_TTLInputsChanged(int axis, Boolean[] newTTLInputs)
        {
           // Blinking is stopped and the on color is GreenYellow. For a high input, the off color
           // is also GreenYellow, so the LED looks green whether it is lit or not. A low input
           // shows LightGray while unlit. newTTLInputs needs at least four entries.
           TTLInputLed1.BlinkMode = Led.LedBlinkMode.None;
            TTLInputLed1.OnColor = System.Drawing.Color.GreenYellow;

            if (newTTLInputs[0])
            {
           
                TTLInputLed1.OffColor = System.Drawing.Color.GreenYellow;
            }
            else
            {
             
               TTLInputLed1.OffColor = System.Drawing.Color.LightGray;
            }
  
            TTLInputLed2.BlinkMode = Led.LedBlinkMode.None;
            TTLInputLed2.OnColor = System.Drawing.Color.GreenYellow;

            if (newTTLInputs[1])
            {

                TTLInputLed2.OffColor = System.Drawing.Color.GreenYellow;
            }
            else
            {

                TTLInputLed2.OffColor = System.Drawing.Color.LightGray;
            }
            TTLInputLed3.BlinkMode = Led.LedBlinkMode.None;
            TTLInputLed3.OnColor = System.Drawing.Color.GreenYellow;

            if (newTTLInputs[2])
            {

                TTLInputLed3.OffColor = System.Drawing.Color.GreenYellow;
            }
            else
            {

                TTLInputLed3.OffColor = System.Drawing.Color.LightGray;
            }
            TTLInputLed4.BlinkMode = Led.LedBlinkMode.None;
            TTLInputLed4.OnColor = System.Drawing.Color.GreenYellow;

            if (newTTLInputs[3])
            {

                TTLInputLed4.OffColor = System.Drawing.Color.GreenYellow;
            }
            else
            {

                TTLInputLed4.OffColor = System.Drawing.Color.LightGray;
            }
 
        }


        #endregion

        #region control event handler
        /// <summary>
        /// Event handler for Radiobutton ON1
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">event arguments</param>
        private void radioButtonON1_CheckedChanged(object sender, EventArgs e)
        {
            // CheckedChanged fires on the ON button both when it is checked and when clicking OFF
            // unchecks it, so this one handler covers both directions of the pair.
            SetTTLOutputs();
        }

        /// <summary>
        /// Event handler for Radiobutton ON2
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">event arguments</param>
        private void radioButtonON2_CheckedChanged(object sender, EventArgs e)
        {
            // Same as output 1; any change rewrites all four outputs, not just this one.
            SetTTLOutputs();
        }

        /// <summary>
        /// Event handler for Radiobutton ON3
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">event arguments</param>
        private void radioButtonON3_CheckedChanged(object sender, EventArgs e)
        {
            // Same as output 1; the written value comes from all four ON buttons.
            SetTTLOutputs();
        }

        /// <summary>
        /// Event handler for Radiobutton ON4
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">event arguments</param>
        private void radioButtonON4_CheckedChanged(object sender, EventArgs e)
        {
            // Same as output 1; no write happens while a device refresh is setting the buttons.
            SetTTLOutputs();
        }
        #endregion
    }
}
