/*
 * Gives an SMC100CC controller a parameter panel: initializeInterface stores the device, and the
 * two buttons either download the stage's parameters or write the values edited on the panel. A
 * write walks the panel's control tree, sends each changed ParameterControl value with SetParam
 * and reads it back with GetParam. It then applies the control-loop choice and the stage-name
 * check. Both paths report through the form interface, which must be set through FormInterface
 * before either button is used. AxisInformationChanged is raised only after a download whose
 * re-read succeeds.
 */
using System;
using System.Windows.Forms;
using Pelrevan.SMC100.AppletToolBox;
using Properties = Pelrevan.SMC100.StandAlone.Properties;

namespace Pelrevan.SMC100.Controls
{
    /// <summary>
    /// SMC100CC parameter applet
    /// </summary>
    public partial class ParametersCC : UserControl
    {
        #region Constructor
        /// <summary>
        /// Create the SMC100CC parameter applet
        /// </summary>
        public ParametersCC()
		{
			InitializeComponent();
		}

        #endregion Constructor

        /// <summary>
        /// Numeric format string made of "F" plus a digit count; it stays "F6" unless
        /// initializeInterface gets an open device, working communication and an NbDigits of zero
        /// or more.
        /// </summary>
        private string m_strPrecisionFormat = "F6";

        /// <summary>
        /// Initialize interface with the SMC100 device
        /// </summary>
        /// <param name="dev">Device driver</param>
        public void initializeInterface(DeviceInterface dev, bool bCommOK)
        {
            // The device is stored before any check, so a closed device, or one whose
            // communication failed, is still the one later downloads and writes use.
            m_Device = dev;
            if (dev != null && dev.IsOpened)
            {
                if (!bCommOK)
                {
                    return;
                }
                if (m_Device.NbDigits >= 0)
                {
                    // For example, an NbDigits of 3 gives "F3".
                    m_strPrecisionFormat = "F" + m_Device.NbDigits.ToString();
                }
            }
        }

        private void buttonDownloadSmartStage_Click(object sender, EventArgs e)
        {
            DownloadSmartStageParameters(this);
        }

        private void ButtonSet_Click(object sender, EventArgs e)
        {
            SetConfigurationParameters(this);
        }

        /// <summary>
        /// Download all parameters from SmartStage
        /// </summary>
        /// <param name="parent">parent UI object</param>
        public void DownloadSmartStageParameters(Control parent)
        {
            try
            {
                m_formInterface.InsertTextInStatusListBox(Properties.Resources.MessageDownloadSmartStage);
                // Both buttons stay disabled until the finally block, so a write cannot start
                // during a download.
                this.buttonDownloadSmartStage.Enabled = false;
                this.ButtonSet.Enabled = false;
                // With no device only the done message is shown. The buttons are re-enabled in
                // every case, an exception or a failed re-read included.
                if (m_Device != null)
                {
                    m_Device.DownloadSmartStageParameters();

                    // The control itself is passed as parent here, so the whole panel is re-read
                    // after the stage download. A failed re-read is neither notified nor reported
                    // as done.
                    if (!ReadConfigurationParameters(parent))
                    {
                        return;
                    }

                    if (m_AxisInformationChanged != null)
                    {
                        this.m_AxisInformationChanged();
                    }
                }
                m_formInterface.InsertTextInStatusListBox(Properties.Resources.MessageDownloadDone);
            }
            catch (Exception ex)
            {
                m_formInterface.ConexLog.Error(m_formInterface.LogSource, "Exception occured in ReadConfigurationParameters. Message = " + ex.Message);
            }
            finally
            {
                this.buttonDownloadSmartStage.Enabled = true;
                this.ButtonSet.Enabled = true;
            }
        }

        /// <summary>
        /// Set all configuration parameters to controller
        /// </summary>
        /// <param name="parent">top parent UI object</param>
        public void SetConfigurationParameters(Control parent)
        {
            try
            {
                if (m_Device != null)
                {
                    // The counter and the bar restart for each write, so the bar counts only this
                    // run's successful writes.
                    m_counterParameter = 0;
                    this.progressBarParamCC.Value = 0;
                    this.progressBarParamCC.Visible = true;
                    SetAllParameters(parent);
                    m_formInterface.InsertTextInStatusListBox(m_Device.ShortName + ": " + Properties.Resources.Completed);
                    this.progressBarParamCC.Visible = false;

                }
            }
            catch (Exception ex)
            {
                m_formInterface.ConexLog.Error(m_formInterface.LogSource, "Exception occured in ReadConfigurationParameters. Message = " + ex.Message);
            }
        }

        private void SetAllParameters(Control parent)
        {
            if (m_Device != null)
            {
                ParameterControl paramCtr;
                string strValue;
                // A control that is not a ParameterControl but has children is searched
                // recursively, so parameters inside nested containers are written too.
                foreach (Control childControl in parent.Controls)
                {
                    if (childControl is ParameterControl)
                    {
                        paramCtr = childControl as ParameterControl;

                        if (!String.IsNullOrEmpty(paramCtr.Command))
                        {
                            // Empty or unchanged entries are not sent and are only Reset. A write
                            // the device rejects gets Warning and no Reset, so the edited value
                            // stays on screen.
                            if ((!String.IsNullOrEmpty(paramCtr.NewValue)) && (paramCtr.NewValue != paramCtr.CurrentValue))
                            {
                                if (m_Device.SetParam(paramCtr.Command, paramCtr.NewValue))
                                {
                                    // The value read back from the device, not the typed value,
                                    // becomes CurrentValue; if the read fails, the value is marked
                                    // unknown.
                                    if (m_Device.GetParam(paramCtr.Command, out strValue))
                                    {
                                        paramCtr.CurrentValue = strValue;
                                    }
                                    else
                                    {
                                        paramCtr.CurrentValueUnknown();
                                    }
                                    // The bar takes the count before it is incremented, so after
                                    // three successful writes it shows 2, against the Maximum of
                                    // 21 set in the designer.
                                    this.progressBarParamCC.Value = m_counterParameter;
                                    m_counterParameter++;
                                    paramCtr.Reset();
                                }
                                else
                                {
                                    paramCtr.Warning();
                                }
                            }
                            else
                            {
                                paramCtr.Reset();
                            }
                        }
                    }
                    else if (childControl.Controls.Count > 0)
                    {
                        SetAllParameters(childControl);
                    }
                }

                // Index 0 ("Opened") sends 1, and index 1 or -1 (no selection) sends 0. This block
                // ends every call, the recursive ones too, so it also runs once for each nested
                // container searched.
                int state = 0;
                if (this.comboBoxSC.SelectedIndex == 0)
                    state = 1;
                m_Device.SetControlLoopState(state);

                // The label shows the state the device reports, not the one just sent: 1 shows
                // Opened and any other value shows Closed.
                state = m_Device.GetControlLoopState();
                if (state == 1)
                    this.labelControlLoopState.Text = Properties.Resources.Opened;
                else
                    this.labelControlLoopState.Text = Properties.Resources.Closed;

                // The check box state decides the argument passed for the stage-name check.
                m_Device.CheckSmartStageName(this.checkBoxZX3.Checked);
            }
        }


    }
}
