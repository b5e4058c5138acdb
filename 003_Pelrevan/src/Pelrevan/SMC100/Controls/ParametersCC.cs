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
    public class ParametersCC : UserControl
    {
        /// <summary>
        /// Event for information concerning the axis are called when changed
        /// </summary> 
        private event AppletFormHandler.ChangedAxisInformation m_AxisInformationChanged;
        /// <summary>
        /// Event for information concerning the axis are changed
        /// </summary>
        public event AppletFormHandler.ChangedAxisInformation AxisInformationChanged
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

        /// <summary>
        /// Pointer to internal member m_Device
        /// </summary>
        private DeviceInterface m_Device;

        /// <summary>
        /// Internal member of Form interface
        /// </summary>
        private IAppletBaseForm m_formInterface;
        /// <summary>
        /// Set the Form interface
        /// </summary>
        public IAppletBaseForm FormInterface
        {
            // Must be set before any download, read or set call. Those methods use it without a
            // null check, including inside their catch blocks.
            set { m_formInterface = value; }            
        }

        /// <summary>
        /// Counter parameter updated
        /// </summary>
        private int m_counterParameter = 0;

        private string m_strPrecisionFormat = "F6";

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private IContainer components = null;

        private Button ButtonSet;
        private ComboBox comboBoxSC;
        private Label labelSC;
        private Pelrevan.SMC100.AppletToolBox.ParameterControl paramAC;
        private Pelrevan.SMC100.AppletToolBox.ParameterControl paramVA;
        private Pelrevan.SMC100.AppletToolBox.ParameterControl paramJR;
        private Pelrevan.SMC100.AppletToolBox.ParameterControl paramSL;
        private Pelrevan.SMC100.AppletToolBox.ParameterControl paramSR;
        private Pelrevan.SMC100.AppletToolBox.ParameterControl paramBA;
        private Pelrevan.SMC100.AppletToolBox.ParameterControl paramBH;
        private Pelrevan.SMC100.AppletToolBox.ParameterControl paramFE;
        private Pelrevan.SMC100.AppletToolBox.ParameterControl paramSU;
        private Pelrevan.SMC100.AppletToolBox.ParameterControl paramHT;
        private Pelrevan.SMC100.AppletToolBox.ParameterControl paramOH;
        private Pelrevan.SMC100.AppletToolBox.ParameterControl paramOT;
        private Pelrevan.SMC100.AppletToolBox.ParameterControl paramDV;
        private Pelrevan.SMC100.AppletToolBox.ParameterControl paramQIL;
        private Pelrevan.SMC100.AppletToolBox.ParameterControl paramQIR;
        private Pelrevan.SMC100.AppletToolBox.ParameterControl paramQIT;
        private Pelrevan.SMC100.AppletToolBox.ParameterControl paramKV;
        private Pelrevan.SMC100.AppletToolBox.ParameterControl paramKD;
        private Pelrevan.SMC100.AppletToolBox.ParameterControl paramKI;
        private Pelrevan.SMC100.AppletToolBox.ParameterControl paramKP;
        private Label labelControlLoopState;
        private Label labelParamCC;
        private CheckBox checkBoxZX3;
        private Label labelZX3;
        private ProgressBar progressBarParamCC;
        private Button buttonDownloadSmartStage;

        /// <summary>
        /// Constructor
        /// </summary>
        public ParametersCC()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Initialize the interface with the device
        /// </summary>
        /// <param name="dev">Device</param>
        /// <param name="bCommOK">true if the communication is established</param>
        public void initializeInterface(DeviceInterface dev, bool bCommOK)
        {
            m_Device = dev;

            if (dev != null)
            {
                if (dev.IsOpened)
                {
                    if (bCommOK)
                    {
                        // The format changes only when the device exists, is open, communication
                        // is OK and NbDigits is not negative; otherwise the previous format
                        // (initially "F6") is kept. For example, NbDigits 3 gives "F3".
                        if (m_Device.NbDigits >= 0)
                            m_strPrecisionFormat = "F" + m_Device.NbDigits.ToString();
                    }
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
        /// Disables both buttons while the stage's stored settings are pulled, then reads them back
        /// so the panel shows what the controller now holds. The buttons are enabled again only at
        /// the end of the try block.
        /// </summary>
        public void DownloadSmartStageParameters(Control parent)
        {
            try
            {
                m_formInterface.InsertTextInStatusListBox(Resources.MessageDownloadSmartStage);

                buttonDownloadSmartStage.Enabled = false;
                ButtonSet.Enabled = false;

                if (m_Device != null)
                {
                    // The download must come before the read-back; reversing the two would show
                    // the values from before the download.
                    m_Device.DownloadSmartStageParameters();

                    ReadConfigurationParameters(parent);
                    if (m_AxisInformationChanged != null)
                    {
                        // Raised after the read-back, so handlers see the refreshed values. The
                        // null check covers the case where nothing has subscribed.
                        m_AxisInformationChanged();
                    }
                }

                m_formInterface.InsertTextInStatusListBox(Resources.MessageDownloadDone);

                buttonDownloadSmartStage.Enabled = true;
                ButtonSet.Enabled = true;
            }
            catch (Exception ex)
            {
                m_formInterface.ConexLog.Error(m_formInterface.LogSource, "Exception occured in ReadConfigurationParameters. Message = " + ex.Message);
            }
        }

        public void ReadConfigurationParameters(Control parent)
        {
            try
            {
                if (m_Device != null)
                {                    

                    // The counter is shared across the recursive walk, so it is reset here once
                    // rather than inside GetAllParameters.
                    m_counterParameter = 0;
                    // The bar's Maximum is 21 in the designer. Setting Value above Maximum throws,
                    // so a panel with more ParameterControls than that would end the read in the
                    // catch.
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
            }

            
            
        }

        public void SetConfigurationParameters(Control parent)
        {
            try
            {
                if (m_Device != null)
                {                    
                    m_counterParameter = 0;
                    this.progressBarParamCC.Value = 0;
                    this.progressBarParamCC.Visible = true;
                    SetAllParameters(parent);
                   
                    m_formInterface.InsertTextInStatusListBox(m_Device.ShortName + ": " + Resources.Completed);
                    this.progressBarParamCC.Visible = false;
                }
            }
            catch (Exception e)
            {
                m_formInterface.ConexLog.Error(m_formInterface.LogSource, "Exception occured in ReadConfigurationParameters. Message = " + e.Message);
            }
        }

        /// <summary>
        /// Get parameters
        /// </summary>
        /// <param name="parent"></param>
        private void GetAllParameters(Control parent)
        {
            if (m_Device != null)
            {
                // Walks nested containers recursively. A ParameterControl's own children are not
                // searched, and controls with an empty Command are skipped.
                foreach (Control control in parent.Controls)
                {
                    if (control is Pelrevan.SMC100.AppletToolBox.ParameterControl)
                    {
                        Pelrevan.SMC100.AppletToolBox.ParameterControl paramcontrol = control as Pelrevan.SMC100.AppletToolBox.ParameterControl;
                        if (!string.IsNullOrEmpty(paramcontrol.Command))
                        {
                            string strStatus;
                            if (m_Device.GetParam(paramcontrol.Command, out strStatus))
                            {
                                paramcontrol.CurrentValue = strStatus;                                     
                            }
                            else
                            {
                                // A failed read marks the value as unknown instead of keeping a
                                // stale one.
                                paramcontrol.CurrentValueUnknown();
                            }


                            // Value is assigned before the increment, so the first parameter shows
                            // 0 and twenty parameters reach 19.
                            this.progressBarParamCC.Value = m_counterParameter;
                            m_counterParameter++;
                            // Pumps pending messages so the bar repaints between device round
                            // trips. It also lets other UI input run during the walk.
                            Application.DoEvents();
                        }
                    }
                    else if (control.Controls.Count > 0)
                    {
                        GetAllParameters(control);
                    }
                }

                // A loop state of 1 is shown as Opened; any other value is shown as Closed.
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

        /// <summary>
        /// Sets parameters
        /// </summary>
        /// <param name="parent"></param>
        private void SetAllParameters(Control parent)
        {
            if (m_Device != null)
            {
                foreach (Control control in parent.Controls)
                {
                    if (control is Pelrevan.SMC100.AppletToolBox.ParameterControl)
                    {
                        Pelrevan.SMC100.AppletToolBox.ParameterControl paramcontrol = control as Pelrevan.SMC100.AppletToolBox.ParameterControl;
                        if (!string.IsNullOrEmpty(paramcontrol.Command))
                        {
                            // Writes only values that were entered and differ from the current
                            // one. Unchanged or empty entries are just reset, so they cost no
                            // device call and do not advance the bar.
                            if (!string.IsNullOrEmpty(paramcontrol.NewValue) && paramcontrol.NewValue != paramcontrol.CurrentValue)
                            {                            
                                if (m_Device.SetParam(paramcontrol.Command, paramcontrol.NewValue))
                                {
                                    string strStatus;
                                    // Reads the value back after a successful set, so the panel
                                    // shows what the device accepted rather than what was typed.
                                    if (m_Device.GetParam(paramcontrol.Command, out strStatus))
                                    {
                                        paramcontrol.CurrentValue = strStatus;
                                    }
                                    else
                                    {
                                        paramcontrol.CurrentValueUnknown();
                                    }

                                    this.progressBarParamCC.Value = m_counterParameter;
                                    m_counterParameter++;

                                    paramcontrol.Reset();
                                }
                                else
                                {
                                    // On a failed set the control is marked and not reset, so the
                                    // entry stays for correction.
                                    paramcontrol.Warning();
                                }
                            }
                            else
                            {
                                paramcontrol.Reset();
                            }

                        }
                    }
                    else if(control.Controls.Count > 0)
                    {
                        SetAllParameters(control);
                    }
                }

                int loopstate=0;
                // Index 0 is "Opened" and maps to 1. Any other index, including -1 when text was
                // typed without a selection, requests a closed loop (0).
                if (comboBoxSC.SelectedIndex == 0)         // Open
                    loopstate = 1;


                m_Device.SetControlLoopState(loopstate);
                // The label follows the state the device reports after the request, not the state
                // that was asked for.
                loopstate = m_Device.GetControlLoopState();

                if (loopstate == 1)
                {
                    labelControlLoopState.Text = Resources.Opened;
                }
                else
                {
                    labelControlLoopState.Text = Resources.Closed;
                }

                // Runs last, after all parameters and the loop state have been written.
                m_Device.CheckSmartStageName(this.checkBoxZX3.Checked);               
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support
        /// </summary>
        private void InitializeComponent()
        {
            this.ButtonSet = new Button();
            this.comboBoxSC = new ComboBox();
            this.labelSC = new Label();
            this.labelControlLoopState = new Label();
            this.labelParamCC = new Label();
            this.checkBoxZX3 = new CheckBox();
            this.labelZX3 = new Label();
            this.progressBarParamCC = new ProgressBar();
            this.buttonDownloadSmartStage = new Button();
            this.paramSU = new Pelrevan.SMC100.AppletToolBox.ParameterControl();
            this.paramFE = new Pelrevan.SMC100.AppletToolBox.ParameterControl();
            this.paramBH = new Pelrevan.SMC100.AppletToolBox.ParameterControl();
            this.paramBA = new Pelrevan.SMC100.AppletToolBox.ParameterControl();
            this.paramSR = new Pelrevan.SMC100.AppletToolBox.ParameterControl();
            this.paramSL = new Pelrevan.SMC100.AppletToolBox.ParameterControl();
            this.paramJR = new Pelrevan.SMC100.AppletToolBox.ParameterControl();
            this.paramVA = new Pelrevan.SMC100.AppletToolBox.ParameterControl();
            this.paramAC = new Pelrevan.SMC100.AppletToolBox.ParameterControl();
            this.paramKP = new Pelrevan.SMC100.AppletToolBox.ParameterControl();
            this.paramKI = new Pelrevan.SMC100.AppletToolBox.ParameterControl();
            this.paramKD = new Pelrevan.SMC100.AppletToolBox.ParameterControl();
            this.paramKV = new Pelrevan.SMC100.AppletToolBox.ParameterControl();
            this.paramQIT = new Pelrevan.SMC100.AppletToolBox.ParameterControl();
            this.paramQIR = new Pelrevan.SMC100.AppletToolBox.ParameterControl();
            this.paramQIL = new Pelrevan.SMC100.AppletToolBox.ParameterControl();
            this.paramDV = new Pelrevan.SMC100.AppletToolBox.ParameterControl();
            this.paramOT = new Pelrevan.SMC100.AppletToolBox.ParameterControl();
            this.paramOH = new Pelrevan.SMC100.AppletToolBox.ParameterControl();
            this.paramHT = new Pelrevan.SMC100.AppletToolBox.ParameterControl();
            this.SuspendLayout();
            // 
            // ButtonSet
            // 
            this.ButtonSet.Location = new Point(311, 301);
            this.ButtonSet.Name = "ButtonSet";
            this.ButtonSet.Size = new Size(103, 23);
            this.ButtonSet.TabIndex = 9;
            this.ButtonSet.Text = "Set parameters";
            this.ButtonSet.UseVisualStyleBackColor = true;
            this.ButtonSet.Click += new EventHandler(this.ButtonSet_Click);
            // 
            // comboBoxSC
            // 
            this.comboBoxSC.FormattingEnabled = true;
            this.comboBoxSC.Items.AddRange(new object[] {
            "Opened",
            "Closed"});
            this.comboBoxSC.Location = new Point(365, 72);
            this.comboBoxSC.Name = "comboBoxSC";
            this.comboBoxSC.Size = new Size(61, 21);
            this.comboBoxSC.TabIndex = 8;
            this.comboBoxSC.Text = "Opened";
            // 
            // labelSC
            // 
            this.labelSC.AutoSize = true;
            this.labelSC.Location = new Point(226, 75);
            this.labelSC.Name = "labelSC";
            this.labelSC.Size = new Size(90, 13);
            this.labelSC.TabIndex = 7;
            this.labelSC.Text = "Control Loop (SC)";
            // 
            // labelControlLoopState
            // 
            this.labelControlLoopState.AutoSize = true;
            this.labelControlLoopState.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.labelControlLoopState.Location = new Point(313, 75);
            this.labelControlLoopState.Name = "labelControlLoopState";
            this.labelControlLoopState.Size = new Size(51, 13);
            this.labelControlLoopState.TabIndex = 11;
            this.labelControlLoopState.Text = "Opened";
            // 
            // labelParamCC
            // 
            this.labelParamCC.AutoSize = true;
            this.labelParamCC.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Italic, GraphicsUnit.Point, ((byte)(0)));
            this.labelParamCC.ForeColor = SystemColors.ControlDarkDark;
            this.labelParamCC.Location = new Point(228, 307);
            this.labelParamCC.Name = "labelParamCC";
            this.labelParamCC.Size = new Size(62, 13);
            this.labelParamCC.TabIndex = 12;
            this.labelParamCC.Text = "SMC100CC";
            // 
            // checkBoxZX3
            // 
            this.checkBoxZX3.AutoSize = true;
            this.checkBoxZX3.Checked = true;
            this.checkBoxZX3.CheckState = CheckState.Checked;
            this.checkBoxZX3.ImageAlign = ContentAlignment.MiddleRight;
            this.checkBoxZX3.Location = new Point(127, 175);
            this.checkBoxZX3.Name = "checkBoxZX3";
            this.checkBoxZX3.RightToLeft = RightToLeft.Yes;
            this.checkBoxZX3.Size = new Size(15, 14);
            this.checkBoxZX3.TabIndex = 13;
            this.checkBoxZX3.UseVisualStyleBackColor = true;
            // 
            // labelZX3
            // 
            this.labelZX3.AutoSize = true;
            this.labelZX3.Location = new Point(1, 174);
            this.labelZX3.Name = "labelZX3";
            this.labelZX3.Size = new Size(125, 13);
            this.labelZX3.TabIndex = 7;
            this.labelZX3.Text = "Check stage name (ZX3)";
            // 
            // progressBarParamCC
            // 
            this.progressBarParamCC.Location = new Point(7, 287);
            this.progressBarParamCC.Maximum = 21;
            this.progressBarParamCC.Name = "progressBarParamCC";
            this.progressBarParamCC.Size = new Size(406, 10);
            this.progressBarParamCC.TabIndex = 17;
            this.progressBarParamCC.Visible = false;
            // 
            // buttonDownloadSmartStage
            // 
            this.buttonDownloadSmartStage.Location = new Point(5, 301);
            this.buttonDownloadSmartStage.Name = "buttonDownloadSmartStage";
            this.buttonDownloadSmartStage.Size = new Size(206, 23);
            this.buttonDownloadSmartStage.TabIndex = 9;
            this.buttonDownloadSmartStage.Text = "Download parameters from SmartStage";
            this.buttonDownloadSmartStage.UseVisualStyleBackColor = true;
            this.buttonDownloadSmartStage.Click += new EventHandler(this.buttonDownloadSmartStage_Click);
            // 
            // paramSU
            // 
            this.paramSU.Command = "SU";
            this.paramSU.CurrentValue = "";
            this.paramSU.DefaultValue = "";
            this.paramSU.Label = "Encoder Increment (SU)";
            this.paramSU.Location = new Point(-6, 146);
            this.paramSU.Name = "paramSU";
            this.paramSU.Size = new Size(222, 20);
            this.paramSU.TabIndex = 10;
            // 
            // paramFE
            // 
            this.paramFE.Command = "FE";
            this.paramFE.CurrentValue = "";
            this.paramFE.DefaultValue = "";
            this.paramFE.Label = "Following Error (FE)";
            this.paramFE.Location = new Point(213, 153);
            this.paramFE.Name = "paramFE";
            this.paramFE.Size = new Size(197, 20);
            this.paramFE.TabIndex = 10;
            // 
            // paramBH
            // 
            this.paramBH.Command = "BH";
            this.paramBH.CurrentValue = "";
            this.paramBH.DefaultValue = "";
            this.paramBH.Label = "Hysteresis (BH)";
            this.paramBH.Location = new Point(-6, 125);
            this.paramBH.Name = "paramBH";
            this.paramBH.Size = new Size(222, 20);
            this.paramBH.TabIndex = 10;
            // 
            // paramBA
            // 
            this.paramBA.Command = "BA";
            this.paramBA.CurrentValue = "";
            this.paramBA.DefaultValue = "";
            this.paramBA.Label = "Backlash (BA)";
            this.paramBA.Location = new Point(-6, 105);
            this.paramBA.Name = "paramBA";
            this.paramBA.Size = new Size(222, 20);
            this.paramBA.TabIndex = 10;
            // 
            // paramSR
            // 
            this.paramSR.Command = "SR";
            this.paramSR.CurrentValue = "";
            this.paramSR.DefaultValue = "";
            this.paramSR.Label = "Software Limit + (SR)";
            this.paramSR.Location = new Point(-6, 85);
            this.paramSR.Name = "paramSR";
            this.paramSR.Size = new Size(222, 20);
            this.paramSR.TabIndex = 10;
            // 
            // paramSL
            // 
            this.paramSL.Command = "SL";
            this.paramSL.CurrentValue = "";
            this.paramSL.DefaultValue = "";
            this.paramSL.Label = "Software Limit - (SL)";
            this.paramSL.Location = new Point(-6, 65);
            this.paramSL.Name = "paramSL";
            this.paramSL.Size = new Size(222, 20);
            this.paramSL.TabIndex = 10;
            // 
            // paramJR
            // 
            this.paramJR.Command = "JR";
            this.paramJR.CurrentValue = "";
            this.paramJR.DefaultValue = "";
            this.paramJR.Label = "Jerk time (JR)";
            this.paramJR.Location = new Point(-6, 45);
            this.paramJR.Name = "paramJR";
            this.paramJR.Size = new Size(222, 20);
            this.paramJR.TabIndex = 10;
            // 
            // paramVA
            // 
            this.paramVA.Command = "VA";
            this.paramVA.CurrentValue = "";
            this.paramVA.DefaultValue = "";
            this.paramVA.Label = "Velocity (VA)";
            this.paramVA.Location = new Point(-6, 25);
            this.paramVA.Name = "paramVA";
            this.paramVA.Size = new Size(222, 20);
            this.paramVA.TabIndex = 10;
            // 
            // paramAC
            // 
            this.paramAC.Command = "AC";
            this.paramAC.CurrentValue = "";
            this.paramAC.DefaultValue = "";
            this.paramAC.Label = "Acceleration (AC)";
            this.paramAC.Location = new Point(-6, 5);
            this.paramAC.Name = "paramAC";
            this.paramAC.Size = new Size(222, 20);
            this.paramAC.TabIndex = 10;
            // 
            // paramKP
            // 
            this.paramKP.Command = "KP";
            this.paramKP.CurrentValue = "";
            this.paramKP.DefaultValue = "";
            this.paramKP.Label = "Kp Factor (KP)";
            this.paramKP.Location = new Point(223, 93);
            this.paramKP.Name = "paramKP";
            this.paramKP.Size = new Size(187, 20);
            this.paramKP.TabIndex = 10;
            // 
            // paramKI
            // 
            this.paramKI.Command = "KI";
            this.paramKI.CurrentValue = "";
            this.paramKI.DefaultValue = "";
            this.paramKI.Label = "Ki Factor (KI)";
            this.paramKI.Location = new Point(223, 133);
            this.paramKI.Name = "paramKI";
            this.paramKI.Size = new Size(187, 20);
            this.paramKI.TabIndex = 10;
            // 
            // paramKD
            // 
            this.paramKD.Command = "KD";
            this.paramKD.CurrentValue = "";
            this.paramKD.DefaultValue = "";
            this.paramKD.Label = "Kd Factor (KD)";
            this.paramKD.Location = new Point(223, 113);
            this.paramKD.Name = "paramKD";
            this.paramKD.Size = new Size(187, 20);
            this.paramKD.TabIndex = 10;
            // 
            // paramKV
            // 
            this.paramKV.Command = "KV";
            this.paramKV.CurrentValue = "";
            this.paramKV.DefaultValue = "";
            this.paramKV.Label = "Velocity Feed Forward (KV)";
            this.paramKV.Location = new Point(170, 174);
            this.paramKV.Name = "paramKV";
            this.paramKV.Size = new Size(240, 20);
            this.paramKV.TabIndex = 10;
            // 
            // paramQIT
            // 
            this.paramQIT.Command = "QIT";
            this.paramQIT.CurrentValue = "";
            this.paramQIT.DefaultValue = "";
            this.paramQIT.Label = "RMS Current Averaging Time (QIT)";
            this.paramQIT.Location = new Point(140, 263);
            this.paramQIT.Name = "paramQIT";
            this.paramQIT.Size = new Size(270, 20);
            this.paramQIT.TabIndex = 10;
            // 
            // paramQIR
            // 
            this.paramQIR.Command = "QIR";
            this.paramQIR.CurrentValue = "";
            this.paramQIR.DefaultValue = "";
            this.paramQIR.Label = "Motor RMS Current Limit (QIR)";
            this.paramQIR.Location = new Point(140, 242);
            this.paramQIR.Name = "paramQIR";
            this.paramQIR.Size = new Size(270, 20);
            this.paramQIR.TabIndex = 10;
            // 
            // paramQIL
            // 
            this.paramQIL.Command = "QIL";
            this.paramQIL.CurrentValue = "";
            this.paramQIL.DefaultValue = "";
            this.paramQIL.Label = "Motor Peak Current Limit (QIL)";
            this.paramQIL.Location = new Point(140, 221);
            this.paramQIL.Name = "paramQIL";
            this.paramQIL.Size = new Size(270, 20);
            this.paramQIL.TabIndex = 10;
            // 
            // paramDV
            // 
            this.paramDV.Command = "DV";
            this.paramDV.CurrentValue = "";
            this.paramDV.DefaultValue = "";
            this.paramDV.Label = "Motor Driver Voltage (DV)";
            this.paramDV.Location = new Point(140, 200);
            this.paramDV.Name = "paramDV";
            this.paramDV.Size = new Size(270, 20);
            this.paramDV.TabIndex = 10;
            // 
            // paramOT
            // 
            this.paramOT.Command = "OT";
            this.paramOT.CurrentValue = "";
            this.paramOT.DefaultValue = "";
            this.paramOT.Label = "Home Timeout (OT)";
            this.paramOT.Location = new Point(215, 45);
            this.paramOT.Name = "paramOT";
            this.paramOT.Size = new Size(197, 20);
            this.paramOT.TabIndex = 10;
            // 
            // paramOH
            // 
            this.paramOH.Command = "OH";
            this.paramOH.CurrentValue = "";
            this.paramOH.DefaultValue = "";
            this.paramOH.Label = "Home Velocity (OH)";
            this.paramOH.Location = new Point(215, 25);
            this.paramOH.Name = "paramOH";
            this.paramOH.Size = new Size(197, 20);
            this.paramOH.TabIndex = 10;
            // 
            // paramHT
            // 
            this.paramHT.Command = "HT";
            this.paramHT.CurrentValue = "";
            this.paramHT.DefaultValue = "";
            this.paramHT.Label = "Home Mode (HT)";
            this.paramHT.Location = new Point(215, 5);
            this.paramHT.Name = "paramHT";
            this.paramHT.Size = new Size(197, 20);
            this.paramHT.TabIndex = 10;
            // 
            // ParametersCC
            // 
            this.AutoScaleMode = AutoScaleMode.Inherit;
            this.Controls.Add(this.progressBarParamCC);
            this.Controls.Add(this.checkBoxZX3);
            this.Controls.Add(this.labelParamCC);
            this.Controls.Add(this.paramSU);
            this.Controls.Add(this.paramBH);
            this.Controls.Add(this.paramBA);
            this.Controls.Add(this.paramSR);
            this.Controls.Add(this.paramSL);
            this.Controls.Add(this.paramJR);
            this.Controls.Add(this.paramVA);
            this.Controls.Add(this.paramAC);
            this.Controls.Add(this.buttonDownloadSmartStage);
            this.Controls.Add(this.ButtonSet);
            this.Controls.Add(this.labelZX3);
            this.Controls.Add(this.comboBoxSC);
            this.Controls.Add(this.labelControlLoopState);
            this.Controls.Add(this.paramFE);
            this.Controls.Add(this.paramKP);
            this.Controls.Add(this.paramKI);
            this.Controls.Add(this.paramKD);
            this.Controls.Add(this.paramKV);
            this.Controls.Add(this.paramQIT);
            this.Controls.Add(this.paramQIR);
            this.Controls.Add(this.paramQIL);
            this.Controls.Add(this.paramDV);
            this.Controls.Add(this.paramOT);
            this.Controls.Add(this.paramOH);
            this.Controls.Add(this.paramHT);
            this.Controls.Add(this.labelSC);
            this.Name = "ParametersCC";
            this.Size = new Size(430, 330);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
