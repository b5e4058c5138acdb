using System;
using System.Windows.Forms;

using Pelrevan.SMC100.AppletFormHandler;
using Pelrevan.SMC100.AppletFormInterface;
using Diagnostics.Logging.Applet;
using Pelrevan.SMC100.Properties;

namespace Pelrevan.SMC100.Controls
{
    public partial class ParametersPP : UserControl
    {
        private IAppletBaseForm m_formInterface;
        private DeviceInterface m_Device = null;
        private int m_counterParameter = 0;
        private string m_strPrecisionFormat = "F6";
        private event ChangedAxisInformation m_AxisInformationChanged;

        public ParametersPP()
        {
            InitializeComponent();
        }

        public IAppletBaseForm FormInterface
        {
            set { m_formInterface = value; }
        }

        public event ChangedAxisInformation AxisInformationChanged
        {
            add
            {
                m_AxisInformationChanged += value;
            }
            remove
            {
                m_AxisInformationChanged -= value;
            }
        }

        public void initializeInterface( DeviceInterface dev, bool bCommOK )
        {
            m_Device = dev;
            if ((dev != null) && dev.IsOpened)
            {
                // Without working communication the device is kept but the precision format is
                // left unchanged.
                if (!bCommOK)
                    return;

                // A negative digit count keeps the default six-decimal format; for example 3 gives
                // "F3".
                if (m_Device.NbDigits >= 0)
                    m_strPrecisionFormat = "F" + m_Device.NbDigits.ToString();
            }
        }

        private void buttonDownloadSmartStage_Click(object sender, EventArgs e)
        {
            DownloadSmartStageParameters(this);
            return;
        }

        private void ButtonSet_Click(object sender, EventArgs e)
        {
            SetConfigurationParameters(this);
            return;
        }

        public void DownloadSmartStageParameters( Control parent )
        {
            try
            {
                m_formInterface.InsertTextInStatusListBox(Resources.MessageDownloadSmartStage);
                // Both buttons are turned back on only when the whole sequence finishes; if an
                // exception is caught below, they stay disabled.
                buttonDownloadSmartStage.Enabled = false;
                ButtonSet.Enabled = false;
                if (m_Device != null)
                {
                    m_Device.DownloadSmartStageParameters();
                    ReadConfigurationParameters(this);
                    // Fired only after the panel has been refreshed, so listeners see the newly
                    // loaded values.
                    if (m_AxisInformationChanged != null)
                    {
                        m_AxisInformationChanged();
                    }
                }
                m_formInterface.InsertTextInStatusListBox(Resources.MessageDownloadDone);
                buttonDownloadSmartStage.Enabled = true;
                ButtonSet.Enabled = true;
            }
            catch (Exception ex)
            {
                m_formInterface.ConexLog.Error(m_formInterface.LogSource,
                     "Exception occured in ReadConfigurationParameters. Message = " + ex.Message); 
            }
        }

        public void ReadConfigurationParameters(Control parent)
        {
            try
            {
                if (m_Device != null)
                {
                    // Restarted on each pass so the bar begins at zero; the read and write passes
                    // share this counter.
                    m_counterParameter = 0;
                    progressBarParamPP.Value = 0;
                    progressBarParamPP.Visible = true;

                    m_formInterface.InsertTextInStatusListBox(m_Device.ShortName + ": " + Resources.ConfigurationReading);
                    GetAllParameters(parent);
                    m_formInterface.InsertTextInStatusListBox(m_Device.ShortName + ": " + Resources.Completed);
                    progressBarParamPP.Visible = false;
                }
            }
            catch (Exception ex)
            {
                m_formInterface.ConexLog.Error(m_formInterface.LogSource,
                     "Exception occured in ReadConfigurationParameters. Message = " + ex.Message); 
            }
        }

        public void SetConfigurationParameters(Control parent)
        {
            try
            {
                if (m_Device != null)
                {
                    m_counterParameter = 0;
                    progressBarParamPP.Value = 0;
                    progressBarParamPP.Visible = true;
                    SetAllParameters(parent);
                    m_formInterface.InsertTextInStatusListBox(m_Device.ShortName + ": " + Resources.Completed);
                    progressBarParamPP.Visible = false;
                }
            }
            catch (Exception ex)
            {
                m_formInterface.ConexLog.Error(m_formInterface.LogSource,
                    "Exception occured in SetConfigurationParameters. Message = " + ex.Message);
            }
        }

        private void GetAllParameters(Control parent)
        {
            if (m_Device != null)
            {
                // Walks the control tree depth-first; parameter controls are leaves, and only
                // other containers are searched further.
                foreach (Control c in parent.Controls)
                {
                    if (c is AppletToolBox.ParameterControl)
                    {
                        AppletToolBox.ParameterControl t = c as AppletToolBox.ParameterControl;
                        if (!string.IsNullOrEmpty(t.Command))
                        {
                            string strRes = string.Empty;
                            if (m_Device.GetParam(t.Command, out strRes))
                                t.CurrentValue = strRes;
                            else
                                t.CurrentValueUnknown();
                            // The bar's Maximum is 15 and it receives the count before the
                            // increment, so the fourteen parameters shown take it from 0 to 13.
                            // Adding parameter controls beyond the Maximum makes this assignment
                            // throw, which ends the read early.
                            progressBarParamPP.Value = m_counterParameter;
                            m_counterParameter++;
                            // Pumps the message loop so the bar repaints between device round
                            // trips; other clicks can also be handled here while a read is still
                            // running.
                            Application.DoEvents();
                        }
                    }
                    else if (c.Controls.Count > 0)
                        GetAllParameters(c);
                }
            }
        }

        private void SetAllParameters(Control parent)
        {
            if (m_Device != null)
            {
                foreach (Control c in parent.Controls)
                {
                    if (c is AppletToolBox.ParameterControl)
                    {
                        AppletToolBox.ParameterControl t = c as AppletToolBox.ParameterControl;
                        if (!string.IsNullOrEmpty(t.Command))
                        {
                            // Only edited values that differ from the device value are sent; an
                            // empty or unchanged entry just clears the control's edit state.
                            if (!string.IsNullOrEmpty(t.NewValue) && (t.NewValue != t.CurrentValue))
                            {
                                if (m_Device.SetParam(t.Command, t.NewValue))
                                {
                                    string strRes = string.Empty;
                                    // Reads the value back after a successful write so the panel
                                    // shows what the device stored, which may not be the text that
                                    // was entered.
                                    if (m_Device.GetParam(t.Command, out strRes))
                                        t.CurrentValue = strRes;
                                    else
                                        t.CurrentValueUnknown();
                                    t.Reset();
                                }
                                else
                                    t.Warning();
                            }
                            else
                                t.Reset();
                        }
                    }
                    else if (c.Controls.Count > 0)
                        SetAllParameters(c);
                    // Runs once per child of every container visited, including controls that are
                    // not parameters, so one save issues this check many times, after each control
                    // and not once at the end.
                    m_Device.CheckSmartStageName(checkBoxZX3.Checked);
                }
            }
        }
    }
}
