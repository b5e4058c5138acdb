/*
 * Reads the current value of every parameter shown on the panel from the device and writes it into
 * the matching parameter control. ReadConfigurationParameters resets the shared progress counter,
 * shows the progress bar and reports start and completion in the status list. GetAllParameters
 * does the work by walking the child controls recursively and querying the device once per
 * parameter command. It also sets the control loop state label.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using Pelrevan.SMC100.AppletFormInterface;
using Pelrevan.SMC100.StandAlone.Properties;

namespace Pelrevan.SMC100.Controls
{
    /// <summary>
    /// Class ParametersCC
    /// </summary>
    public partial class ParametersCC : UserControl
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private IContainer components = null;

        /// <summary>
        /// Reads every parameter of the panel from the controller; false when the read failed.
        /// </summary>
        public bool ReadConfigurationParameters(Control parent)
        {
            // Any exception from the device reads or the UI updates is logged and turned into a
            // false result.
            try
            {
                // With no device attached nothing is read, and the method still returns true.
                if (m_Device != null)
                {                    

                    // GetAllParameters advances this counter once per command it reads, so it
                    // restarts at zero for each full read.
                    m_counterParameter = 0;
                    this.progressBarParamCC.Value = 0;
                    this.progressBarParamCC.Visible = true;

                    m_formInterface.InsertTextInStatusListBox(m_Device.ShortName + ": " + Resources.ConfigurationReading);

                    GetAllParameters(parent);             

                   
                    m_formInterface.InsertTextInStatusListBox(m_Device.ShortName + ": " + Resources.Completed);
                    this.progressBarParamCC.Visible = false;
                }
            }
            catch (Exception e)
            {
                m_formInterface.ConexLog.Error(m_formInterface.LogSource, "Exception occured in ReadConfigurationParameters. Message = " + e.Message);
                return false;
            }

            
            return true;
        }

        /// <summary>
        /// Get parameters
        /// </summary>
        /// <param name="parent"></param>
        private void GetAllParameters(Control parent)
        {
            if (m_Device != null)
            {
                // Walks the control tree depth first and does not search the children of a
                // ParameterControl.
                foreach (Control control in parent.Controls)
                {
                    if (control is Pelrevan.SMC100.AppletToolBox.ParameterControl)
                    {
                        Pelrevan.SMC100.AppletToolBox.ParameterControl paramcontrol = control as Pelrevan.SMC100.AppletToolBox.ParameterControl;
                        // Controls without a command are skipped and do not advance the progress
                        // bar.
                        if (!string.IsNullOrEmpty(paramcontrol.Command))
                        {
                            string strValue;
                            if (m_Device.GetParam(paramcontrol.Command, out strValue))
                            {
                                paramcontrol.CurrentValue = strValue;                                     
                            }
                            else
                            {
                                // A failed read marks this control's value as unknown and the walk
                                // goes on with the next control.
                                paramcontrol.CurrentValueUnknown();
                            }


                            // The bar shows the count from before this read, so the first
                            // parameter sets it to 0 and the third sets it to 2.
                            this.progressBarParamCC.Value = m_counterParameter;
                            m_counterParameter++;
                            // Handles pending UI messages so the bar and values can repaint
                            // between blocking device reads.
                            Application.DoEvents();
                        }
                    }
                    else if (control.Controls.Count > 0)
                    {
                        GetAllParameters(control);
                    }
                }

                // This runs at the end of every recursive call, so the label is set again for each
                // container visited. Any state other than 1 shows Closed.
                if (m_Device.GetControlLoopState() == 1)
                {
                    labelControlLoopState.Text = Resources.Opened;
                }
                else
                {
                    labelControlLoopState.Text = Resources.Closed;
                }
            }
        }
    }
}
