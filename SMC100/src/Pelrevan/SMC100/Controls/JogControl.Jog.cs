/*
 * Ties the jog panel to a device. initializeInterface binds the device, then enables the panel and
 * loads its limits and velocity, or disables it and resets defaults. Each jog button acts while
 * held: pressing it sends an absolute move to that side's end of run, and releasing it stops the
 * motion. Limit changes reset the slider's range, and SetValues writes a typed velocity to the
 * device.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Pelrevan.SMC100.AppletToolBox;
using System.Globalization;
using Pelrevan.SMC100.AppletFormHandler;
using Pelrevan.SMC100.AppletFormInterface;
using Pelrevan.SMC100.StandAlone.Properties;

namespace Pelrevan.SMC100.Controls
{
    public partial class JogControl : UserControl
    {
        #region Constants

        /// <summary>
        /// Fixed-point format with four decimals, so 1.5 renders as "1.5000".
        /// </summary>
        private const string STR_FORMAT_DOUBLE = "F4";

        #endregion

        private IAppletBaseForm m_formInterface;

        public IAppletBaseForm FormInterface
        {
            set { m_formInterface = value; }
        }

        public EventHandler ButtonInitializeClick
        {
            get { return m_ButtonInitializeClick; }
        }
        private EventHandler m_ButtonInitializeClick;

        VoidHandler m_memorizeCurrentPosition;

        public event VoidHandler MemorizeCurrentPosition
        {
            add { m_memorizeCurrentPosition += value; }
            remove { m_memorizeCurrentPosition -= value; }
        }

        /// <summary>
        /// The panel stays disabled unless dev is non-null, opened and bCommOK is true.
        /// int.MinValue fills the axis argument, which neither handler shown reads. A negative
        /// NbDigits keeps the existing precision format.
        /// </summary>
        public void initializeInterface(DeviceInterface dev, bool bCommOK)
        {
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
                Device_LimitChanged(int.MinValue, m_Device.GetLeftEndOfRun(), m_Device.GetRightEndOfRun());
                Device_VelocityChanged(int.MinValue, m_Device.GetVelocity());
                if (Device.NbDigits >= 0)
                    m_strPrecisionFormat = "F" + Device.NbDigits.ToString();
            }

        }

        /// <summary>
        /// Besides toggling the controls, raises the state events so listeners see the same button
        /// text and LED state.
        /// </summary>
        public void SetEnabled(bool value)
        {
            groupBoxInit.Enabled = value;
            groupBoxCPosition.Enabled = value;
            ButtonInitialize.Enabled = value;
            LedStatus.Enabled = value;

            if (m_eventChangeState != null)
                m_eventChangeState(ButtonInitialize.Text, ButtonInitialize.Enabled);
            if (m_eventChangeLedState != null)
                m_eventChangeLedState(LedStatus.OnColor, LedStatus.OffColor, LedStatus.BlinkMode, LedStatus.BlinkInterval,
                                     LedStatus.Enabled, m_instrumentStateVal);
        }

        /// <summary>
        /// Holding a jog button drives to that end of run. The opposite button is disabled until
        /// mouse-up, so two opposing moves cannot be started together.
        /// </summary>
        private void btLeft_MouseDown(object sender, MouseEventArgs e)
        {
            m_Device.MoveAbsolute(m_Device.LeftEndOfRun);
            btRight.Enabled = false;
        }

        private void btRight_MouseDown(object sender, MouseEventArgs e)
        {
            m_Device.MoveAbsolute(m_Device.RightEndOfRun);
            btLeft.Enabled = false;
        }

        /// <summary>
        /// Releasing the button stops the device and enables the opposite button again.
        /// </summary>
        private void btLeft_MouseUp(object sender, MouseEventArgs e)
        {
            m_Device.StopMotion();
            btRight.Enabled = true;
        }

        private void btRight_MouseUp(object sender, MouseEventArgs e)
        {
            m_Device.StopMotion();
            btLeft.Enabled = true;
        }

        /// <summary>
        /// Stops a jog in progress: the device stops and both jog directions are enabled again.
        /// </summary>
        public void StopMotion()
        {
            // The null check lets this run before a device is attached, while both buttons are
            // still re-enabled.
            if (m_Device != null)
                m_Device.StopMotion();
            btLeft.Enabled = true;
            btRight.Enabled = true;
        }

        /// <summary>
        /// Builds a "left; right" string, so -10 and 25 give "-10; 25". The slider's range is
        /// reassigned only when the parsed range differs.
        /// </summary>
        private void Device_LimitChanged(int axis, double newLeftEndOfRun, double newRightEndOfRun)
        {
            string strRange = String.Format("{0}; {1}", newLeftEndOfRun, newRightEndOfRun);
            if (slideCurrentPosition.Range != Range.Parse(strRange))
                slideCurrentPosition.Range = Range.Parse(strRange);

        }

        /// <summary>
        /// Sends a velocity only when the new box is non-empty and differs from the current value.
        /// The box is cleared only when CheckErrorInCommand returns true; otherwise the typed text
        /// stays.
        /// </summary>
        private void SetValues()
        {

            // New Velocity
            if (m_textBoxNewVelocity.Text.Trim() != String.Empty && m_textBoxNewVelocity.Text.Trim() != m_textBoxCurrentVelocity.Text.Trim())
            {
                m_Device.SetVelocity(System.Convert.ToDouble(m_textBoxNewVelocity.Text.Trim()));
                if (m_Device.CheckErrorInCommand(Resources.Error_MaxRunLimit_Set, Resources.Velocity_Set_Success, Resources.SetValues, Resources.CMD_VA))
                    m_textBoxNewVelocity.Text = string.Empty;
            }

        }
    }
}
