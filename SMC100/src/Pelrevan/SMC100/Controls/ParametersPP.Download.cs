/*
 * Downloads smart-stage parameters to the device and then refreshes the control from it, telling
 * axis-information subscribers once the re-read succeeds. GetAllParameters walks the control tree
 * and fills each parameter control from the device, advancing a shared progress counter. The
 * device link, status log and progress bar are shared state used by both methods.
 */
using System;
using System.Windows.Forms;

using Pelrevan.SMC100.AppletFormHandler;
using Pelrevan.SMC100.AppletFormInterface;
using Diagnostics.Logging.Applet;
using Pelrevan.SMC100.StandAlone.Properties;

namespace Pelrevan.SMC100.Controls
{
    public partial class ParametersPP : UserControl
    {
        private IAppletBaseForm m_formInterface;
        private DeviceInterface m_Device = null;
        /// <summary>
        /// Never reset inside GetAllParameters, so it keeps counting across recursive calls; its
        /// value must stay within the progress bar's range or setting Value throws.
        /// </summary>
        private int m_counterParameter = 0;
        private string m_strPrecisionFormat = "F6";
        /// <summary>
        /// Raised with no arguments, only after a successful re-read.
        /// </summary>
        private event ChangedAxisInformation m_AxisInformationChanged;

        public void DownloadSmartStageParameters( Control parent )
        {
            try
            {
                m_formInterface.InsertTextInStatusListBox(Resources.MessageDownloadSmartStage);
                // Both buttons are turned back on when the sequence ends, even after an exception
                // or a failed re-read.
                buttonDownloadSmartStage.Enabled = false;
                ButtonSet.Enabled = false;
                // With no device nothing is sent, yet the done message is still written.
                if (m_Device != null)
                {
                    m_Device.DownloadSmartStageParameters();
                    // A failed re-read is neither notified nor reported as done.
                    if (!ReadConfigurationParameters(this))
                    {
                        return;
                    }
                    // An event with no subscribers is null, hence the check.
                    if (m_AxisInformationChanged != null)
                    {
                        m_AxisInformationChanged();
                    }
                }
                m_formInterface.InsertTextInStatusListBox(Resources.MessageDownloadDone);
            }
            catch (Exception ex)
            {
                // The exception is logged instead of rethrown, and the done message is skipped.
                m_formInterface.ConexLog.Error(m_formInterface.LogSource,
                     "Exception occured in ReadConfigurationParameters. Message = " + ex.Message); 
            }
            finally
            {
                buttonDownloadSmartStage.Enabled = true;
                ButtonSet.Enabled = true;
            }
        }

        private void GetAllParameters(Control parent)
        {
            if (m_Device != null)
            {
                // Containers that are not parameter controls are searched recursively, so nested
                // panels are covered depth-first.
                foreach (Control c in parent.Controls)
                {
                    if (c is AppletToolBox.ParameterControl)
                    {
                        AppletToolBox.ParameterControl paramCtrl = c as AppletToolBox.ParameterControl;
                        // Controls without a command are skipped and do not advance the progress
                        // counter.
                        if (!string.IsNullOrEmpty(paramCtrl.Command))
                        {
                            string strRes = string.Empty;
                            if (m_Device.GetParam(paramCtrl.Command, out strRes))
                                paramCtrl.CurrentValue = strRes;
                            else
                                paramCtrl.CurrentValueUnknown();
                            // Value is set before the increment: after three reads the bar shows 2
                            // and the counter is 3.
                            progressBarParamPP.Value = m_counterParameter;
                            m_counterParameter++;
                            // Lets the progress bar repaint between the synchronous device reads.
                            Application.DoEvents();
                        }
                    }
                    else if (c.Controls.Count > 0)
                        GetAllParameters(c);
                }
            }
        }
    }
}
