/*
 * A WinForms user control that shows a panel of ParameterControl fields, each tied to a controller
 * command string, and reads or writes them on a DeviceInterface. initializeInterface stores the
 * device and derives a numeric precision format from it. ReadConfigurationParameters and
 * SetConfigurationParameters both reset the shared progress counter and bar, then hand the control
 * tree to GetAllParameters or SetAllParameters. They report progress through the form interface,
 * so FormInterface must be assigned before either is called.
 */
namespace Pelrevan.SMC100.Controls
{
    using Pelrevan.SMC100.AppletFormInterface;
    using Pelrevan.SMC100.AppletToolBox;
    using Pelrevan.SMC100.StandAlone.Properties;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    public partial class ParametersPP : UserControl
    {
        #region Members
        private IContainer components;
        private ParameterControl paramAC;
        private ParameterControl paramVA;
        private ParameterControl paramJR;
        private ParameterControl paramSL;
        private ParameterControl paramSR;
        private ParameterControl paramBA;
        private ParameterControl paramBH;
        private ParameterControl paramFRS;
        private ParameterControl paramFRM;
        private ParameterControl paramVB;
        private ParameterControl paramHT;
        private ParameterControl paramOH;
        private ParameterControl paramOT;
        private ParameterControl paramQIL;
        private Button ButtonSet;
        private Label labelParamPP;
        private ProgressBar progressBarParamPP;
        private CheckBox checkBoxZX3;
        private Label labelZX3;
        private Button buttonDownloadSmartStage;
        #endregion

        #region Properties
        /// <summary>
        /// Write-only; the status list and the error log used by Read and Set are both reached
        /// through this reference.
        /// </summary>
        public IAppletBaseForm FormInterface
        {
            set
            {
                m_formInterface = value;
            }
        }
        #endregion

        #region Events
        /// <summary>
        /// Add and remove go straight to the backing delegate m_AxisInformationChanged, so
        /// subscribers attach to that field.
        /// </summary>
        public event Pelrevan.SMC100.AppletFormHandler.ChangedAxisInformation AxisInformationChanged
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
        #endregion

        #region Methods

        public ParametersPP()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Initialization of all information that require communication
        /// </summary>
        public void initializeInterface(DeviceInterface dev, bool bCommOK)
        {
            // The device is stored even when it is null or closed; Read and Set later test this
            // field for null and do nothing when it is null.
            m_Device = dev;
            if (dev != null)
            {
                if (dev.IsOpened)
                {
                    // The format is updated only when communication succeeded and NbDigits is not
                    // negative; otherwise the previous format is kept. For example, NbDigits 3
                    // gives "F3", which formats 1.5 as "1.500".
                    if (bCommOK && m_Device.NbDigits >= 0)
                    {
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
        /// Read configuration parameters from SMC100 PP; false when the read failed
        /// </summary>
        public bool ReadConfigurationParameters(Control parent)
        {
            try
            {
                // Read all parameters if the connection is ok..
                if (m_Device != null)
                {
                    // The counter and bar are reset before every pass, and the designer sets the
                    // bar's Maximum to 15.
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
                // Any exception is logged and reported as false. A null device also returns true,
                // even though nothing was read.
                m_formInterface.ConexLog.Error(m_formInterface.LogSource, "Exception occured in ReadConfigurationParameters. Message = " + ex.Message);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Set configuration parameters into SMC100 PP
        /// </summary>
        public void SetConfigurationParameters(Control parent)
        {
            try
            {
                // Set all parameters if the connection is ok..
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
                // Exceptions are logged and swallowed, and the caller gets no success or failure
                // result.
                m_formInterface.ConexLog.Error(m_formInterface.LogSource, "Exception occured in SetConfigurationParameters. Message = " + ex.Message);
            }
        }

        /// <summary>
        /// Set all parameters in SMC100 PP
        /// </summary>
        private void SetAllParameters(Control parent)
        {
            if (m_Device != null)
            {
                // The walk is recursive. ParameterControls are handled directly, and any other
                // control that has children is descended into, so parameters inside nested panels
                // are also written. Controls with an empty Command are skipped.
                foreach (Control ctrl in parent.Controls)
                {
                    if (ctrl is ParameterControl)
                    {
                        ParameterControl paramCtrl = ctrl as ParameterControl;
                        if (!string.IsNullOrEmpty(paramCtrl.Command))
                        {
                            // Set command to SMC100..
                            if (!string.IsNullOrEmpty(paramCtrl.NewValue) && paramCtrl.NewValue != paramCtrl.CurrentValue)
                            {
                                if (m_Device.SetParam(paramCtrl.Command, paramCtrl.NewValue))
                                {
                                    string response = string.Empty;
                                    // The value is read back after the write, so the field shows
                                    // what the controller reports rather than what was typed. If
                                    // the read fails, the value is marked unknown.
                                    if (m_Device.GetParam(paramCtrl.Command, out response))
                                    {
                                        paramCtrl.CurrentValue = response;
                                    }
                                    else
                                    {
                                        paramCtrl.CurrentValueUnknown();
                                    }
                                    paramCtrl.Reset();
                                }
                                else
                                {
                                    // A rejected write does not call Reset, so the entered value
                                    // stays in place and the field is flagged with a warning.
                                    paramCtrl.Warning();
                                }
                            }
                            else
                            {
                                paramCtrl.Reset();
                            }
                        }
                    }
                    else if (ctrl.Controls.Count > 0)
                    {
                        SetAllParameters(ctrl);
                    }

                    // The current state of the ZX3 check box is passed to the device each time
                    // this line runs in the loop.
                    m_Device.CheckSmartStageName(checkBoxZX3.Checked);
                }
            }
        }
        #endregion

        #region Designer generated code
        /// <summary>
        /// Each ParameterControl's Command set here is the exact string that SetAllParameters sends
        /// to SetParam and GetParam.
        /// </summary>
        private void InitializeComponent()
        {
            this.ButtonSet = new System.Windows.Forms.Button();
            this.labelParamPP = new System.Windows.Forms.Label();
            this.progressBarParamPP = new System.Windows.Forms.ProgressBar();
            this.checkBoxZX3 = new System.Windows.Forms.CheckBox();
            this.labelZX3 = new System.Windows.Forms.Label();
            this.buttonDownloadSmartStage = new System.Windows.Forms.Button();
            this.paramQIL = new Pelrevan.SMC100.AppletToolBox.ParameterControl();
            this.paramOT = new Pelrevan.SMC100.AppletToolBox.ParameterControl();
            this.paramOH = new Pelrevan.SMC100.AppletToolBox.ParameterControl();
            this.paramHT = new Pelrevan.SMC100.AppletToolBox.ParameterControl();
            this.paramVB = new Pelrevan.SMC100.AppletToolBox.ParameterControl();
            this.paramFRM = new Pelrevan.SMC100.AppletToolBox.ParameterControl();
            this.paramFRS = new Pelrevan.SMC100.AppletToolBox.ParameterControl();
            this.paramBH = new Pelrevan.SMC100.AppletToolBox.ParameterControl();
            this.paramBA = new Pelrevan.SMC100.AppletToolBox.ParameterControl();
            this.paramSR = new Pelrevan.SMC100.AppletToolBox.ParameterControl();
            this.paramSL = new Pelrevan.SMC100.AppletToolBox.ParameterControl();
            this.paramJR = new Pelrevan.SMC100.AppletToolBox.ParameterControl();
            this.paramVA = new Pelrevan.SMC100.AppletToolBox.ParameterControl();
            this.paramAC = new Pelrevan.SMC100.AppletToolBox.ParameterControl();
            this.SuspendLayout();
            // 
            // ButtonSet
            // 
            this.ButtonSet.Location = new System.Drawing.Point(308, 303);
            this.ButtonSet.Name = "ButtonSet";
            this.ButtonSet.Size = new System.Drawing.Size(99, 23);
            this.ButtonSet.TabIndex = 14;
            this.ButtonSet.Text = "Set parameters";
            this.ButtonSet.UseVisualStyleBackColor = true;
            this.ButtonSet.Click += new System.EventHandler(this.ButtonSet_Click);
            // 
            // labelParamPP
            // 
            this.labelParamPP.AutoSize = true;
            this.labelParamPP.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelParamPP.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.labelParamPP.Location = new System.Drawing.Point(229, 309);
            this.labelParamPP.Name = "labelParamPP";
            this.labelParamPP.Size = new System.Drawing.Size(62, 13);
            this.labelParamPP.TabIndex = 15;
            this.labelParamPP.Text = "SMC100PP";
            // 
            // progressBarParamPP
            // 
            this.progressBarParamPP.Location = new System.Drawing.Point(6, 288);
            this.progressBarParamPP.Maximum = 15;
            this.progressBarParamPP.Name = "progressBarParamPP";
            this.progressBarParamPP.Size = new System.Drawing.Size(401, 10);
            this.progressBarParamPP.TabIndex = 16;
            this.progressBarParamPP.Visible = false;
            // 
            // checkBoxZX3
            // 
            this.checkBoxZX3.AutoSize = true;
            this.checkBoxZX3.Checked = true;
            this.checkBoxZX3.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxZX3.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.checkBoxZX3.Location = new System.Drawing.Point(379, 266);
            this.checkBoxZX3.Name = "checkBoxZX3";
            this.checkBoxZX3.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.checkBoxZX3.Size = new System.Drawing.Size(15, 14);
            this.checkBoxZX3.TabIndex = 18;
            this.checkBoxZX3.UseVisualStyleBackColor = true;
            // 
            // labelZX3
            // 
            this.labelZX3.AutoSize = true;
            this.labelZX3.Location = new System.Drawing.Point(253, 266);
            this.labelZX3.Name = "labelZX3";
            this.labelZX3.Size = new System.Drawing.Size(125, 13);
            this.labelZX3.TabIndex = 17;
            this.labelZX3.Text = "Check stage name (ZX3)";
            // 
            // buttonDownloadSmartStage
            // 
            this.buttonDownloadSmartStage.Location = new System.Drawing.Point(6, 303);
            this.buttonDownloadSmartStage.Name = "buttonDownloadSmartStage";
            this.buttonDownloadSmartStage.Size = new System.Drawing.Size(205, 23);
            this.buttonDownloadSmartStage.TabIndex = 19;
            this.buttonDownloadSmartStage.Text = "Download parameters from SmartStage";
            this.buttonDownloadSmartStage.UseVisualStyleBackColor = true;
            this.buttonDownloadSmartStage.Click += new System.EventHandler(this.buttonDownloadSmartStage_Click);
            // 
            // paramQIL
            // 
            this.paramQIL.Command = "QIL";
            this.paramQIL.CurrentValue = "";
            this.paramQIL.DefaultValue = "";
            this.paramQIL.Label = "Motor Peak Curr. Limit (QIL)";
            this.paramQIL.Location = new System.Drawing.Point(-1, 204);
            this.paramQIL.Name = "paramQIL";
            this.paramQIL.Size = new System.Drawing.Size(233, 20);
            this.paramQIL.TabIndex = 0;
            // 
            // paramOT
            // 
            this.paramOT.Command = "OT";
            this.paramOT.CurrentValue = "";
            this.paramOT.DefaultValue = "";
            this.paramOT.Label = "Home Timeout (OT)";
            this.paramOT.Location = new System.Drawing.Point(33, 264);
            this.paramOT.Name = "paramOT";
            this.paramOT.Size = new System.Drawing.Size(199, 20);
            this.paramOT.TabIndex = 0;
            // 
            // paramOH
            // 
            this.paramOH.Command = "OH";
            this.paramOH.CurrentValue = "";
            this.paramOH.DefaultValue = "";
            this.paramOH.Label = "Home Velocity (OH)";
            this.paramOH.Location = new System.Drawing.Point(33, 244);
            this.paramOH.Name = "paramOH";
            this.paramOH.Size = new System.Drawing.Size(199, 20);
            this.paramOH.TabIndex = 0;
            // 
            // paramHT
            // 
            this.paramHT.Command = "HT";
            this.paramHT.CurrentValue = "";
            this.paramHT.DefaultValue = "";
            this.paramHT.Label = "Home Mode (HT)";
            this.paramHT.Location = new System.Drawing.Point(39, 224);
            this.paramHT.Name = "paramHT";
            this.paramHT.Size = new System.Drawing.Size(193, 20);
            this.paramHT.TabIndex = 0;
            // 
            // paramVB
            // 
            this.paramVB.Command = "VB";
            this.paramVB.CurrentValue = "";
            this.paramVB.DefaultValue = "";
            this.paramVB.Label = "Base velocity (VB)";
            this.paramVB.Location = new System.Drawing.Point(22, 184);
            this.paramVB.Name = "paramVB";
            this.paramVB.Size = new System.Drawing.Size(210, 20);
            this.paramVB.TabIndex = 0;
            // 
            // paramFRM
            // 
            this.paramFRM.Command = "FRM";
            this.paramFRM.CurrentValue = "";
            this.paramFRM.DefaultValue = "";
            this.paramFRM.Label = "Micro step factor (FRM)";
            this.paramFRM.Location = new System.Drawing.Point(0, 164);
            this.paramFRM.Name = "paramFRM";
            this.paramFRM.Size = new System.Drawing.Size(232, 20);
            this.paramFRM.TabIndex = 0;
            // 
            // paramFRS
            // 
            this.paramFRS.Command = "FRS";
            this.paramFRS.CurrentValue = "";
            this.paramFRS.DefaultValue = "";
            this.paramFRS.Label = "Distance per full step (FRS)";
            this.paramFRS.Location = new System.Drawing.Point(0, 144);
            this.paramFRS.Name = "paramFRS";
            this.paramFRS.Size = new System.Drawing.Size(232, 20);
            this.paramFRS.TabIndex = 0;
            // 
            // paramBH
            // 
            this.paramBH.Command = "BH";
            this.paramBH.CurrentValue = "";
            this.paramBH.DefaultValue = "";
            this.paramBH.Label = "Hysteresis (BH)";
            this.paramBH.Location = new System.Drawing.Point(22, 124);
            this.paramBH.Name = "paramBH";
            this.paramBH.Size = new System.Drawing.Size(210, 20);
            this.paramBH.TabIndex = 0;
            // 
            // paramBA
            // 
            this.paramBA.Command = "BA";
            this.paramBA.CurrentValue = "";
            this.paramBA.DefaultValue = "";
            this.paramBA.Label = "Backlash (BA)";
            this.paramBA.Location = new System.Drawing.Point(22, 104);
            this.paramBA.Name = "paramBA";
            this.paramBA.Size = new System.Drawing.Size(210, 20);
            this.paramBA.TabIndex = 0;
            // 
            // paramSR
            // 
            this.paramSR.Command = "SR";
            this.paramSR.CurrentValue = "";
            this.paramSR.DefaultValue = "";
            this.paramSR.Label = "Software Limit + (SR)";
            this.paramSR.Location = new System.Drawing.Point(22, 84);
            this.paramSR.Name = "paramSR";
            this.paramSR.Size = new System.Drawing.Size(210, 20);
            this.paramSR.TabIndex = 0;
            // 
            // paramSL
            // 
            this.paramSL.Command = "SL";
            this.paramSL.CurrentValue = "";
            this.paramSL.DefaultValue = "";
            this.paramSL.Label = "Software Limit - (SL)";
            this.paramSL.Location = new System.Drawing.Point(22, 64);
            this.paramSL.Name = "paramSL";
            this.paramSL.Size = new System.Drawing.Size(210, 20);
            this.paramSL.TabIndex = 0;
            // 
            // paramJR
            // 
            this.paramJR.Command = "JR";
            this.paramJR.CurrentValue = "";
            this.paramJR.DefaultValue = "";
            this.paramJR.Label = "Jerk time (JR)";
            this.paramJR.Location = new System.Drawing.Point(22, 44);
            this.paramJR.Name = "paramJR";
            this.paramJR.Size = new System.Drawing.Size(210, 20);
            this.paramJR.TabIndex = 0;
            // 
            // paramVA
            // 
            this.paramVA.Command = "VA";
            this.paramVA.CurrentValue = "";
            this.paramVA.DefaultValue = "";
            this.paramVA.Label = "Velocity (VA)";
            this.paramVA.Location = new System.Drawing.Point(22, 24);
            this.paramVA.Name = "paramVA";
            this.paramVA.Size = new System.Drawing.Size(210, 20);
            this.paramVA.TabIndex = 0;
            // 
            // paramAC
            // 
            this.paramAC.Command = "AC";
            this.paramAC.CurrentValue = "";
            this.paramAC.DefaultValue = "";
            this.paramAC.Label = "Acceleration (AC)";
            this.paramAC.Location = new System.Drawing.Point(22, 4);
            this.paramAC.Name = "paramAC";
            this.paramAC.Size = new System.Drawing.Size(210, 20);
            this.paramAC.TabIndex = 0;
            // 
            // ParametersPP
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.buttonDownloadSmartStage);
            this.Controls.Add(this.checkBoxZX3);
            this.Controls.Add(this.labelZX3);
            this.Controls.Add(this.progressBarParamPP);
            this.Controls.Add(this.labelParamPP);
            this.Controls.Add(this.ButtonSet);
            this.Controls.Add(this.paramQIL);
            this.Controls.Add(this.paramVB);
            this.Controls.Add(this.paramFRM);
            this.Controls.Add(this.paramFRS);
            this.Controls.Add(this.paramBH);
            this.Controls.Add(this.paramBA);
            this.Controls.Add(this.paramSR);
            this.Controls.Add(this.paramSL);
            this.Controls.Add(this.paramJR);
            this.Controls.Add(this.paramVA);
            this.Controls.Add(this.paramAC);
            this.Controls.Add(this.paramHT);
            this.Controls.Add(this.paramOT);
            this.Controls.Add(this.paramOH);
            this.Name = "ParametersPP";
            this.Size = new System.Drawing.Size(415, 330);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
