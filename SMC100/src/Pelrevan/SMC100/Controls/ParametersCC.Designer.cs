namespace Pelrevan.SMC100.Controls
{
	partial class ParametersCC
	{
		#region Fields

		/// <summary>
		/// Applet interface for communication between host and applet
		/// </summary>
		private AppletFormInterface.IAppletBaseForm m_formInterface;
		
		/// <summary>
		/// Underlying controller device associated with applet
		/// </summary>
		private DeviceInterface m_Device;

		/// <summary>
		/// Counter of parameters
		/// </summary>
		private int m_counterParameter;

		#endregion Fields

		#region Events

		/// <summary>
		/// When information changed, this event is fired
		/// </summary>
		private event AppletFormHandler.ChangedAxisInformation m_AxisInformationChanged;

		#endregion Events

		#region Properties

		/// <summary>
		/// Set form interface
		/// </summary>
		public AppletFormInterface.IAppletBaseForm FormInterface
		{
			set
			{
				this.m_formInterface = value;
			}
		}

		#endregion Properties

		#region Methods

		/// <summary>
		/// Monitors if axis information changed
		/// </summary>
		public event AppletFormHandler.ChangedAxisInformation AxisInformationChanged
		{
			add
			{
				this.m_AxisInformationChanged += value;
			}
			remove
			{
				this.m_AxisInformationChanged -= value;
			}
		}

		#endregion

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			try
			{
				if(disposing && (components != null)) 
				{
					this.components.Dispose();
				}
				base.Dispose( disposing );
			}
			catch (System.Exception)
			{
			}
		}

		#region Component Designer generated code
		
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.ButtonSet = new System.Windows.Forms.Button();
			this.comboBoxSC = new System.Windows.Forms.ComboBox();
			this.labelSC = new System.Windows.Forms.Label();
			this.labelControlLoopState = new System.Windows.Forms.Label();
			this.labelParamCC = new System.Windows.Forms.Label();
			this.checkBoxZX3 = new System.Windows.Forms.CheckBox();
			this.labelZX3 = new System.Windows.Forms.Label();
			this.progressBarParamCC = new System.Windows.Forms.ProgressBar();
			this.buttonDownloadSmartStage = new System.Windows.Forms.Button();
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
			this.ButtonSet.Location = new System.Drawing.Point(311, 301);
			this.ButtonSet.Name = "ButtonSet";
			this.ButtonSet.Size = new System.Drawing.Size(103, 23);
			this.ButtonSet.TabIndex = 9;
			this.ButtonSet.Text = "Set parameters";
			this.ButtonSet.UseVisualStyleBackColor = true;
			this.ButtonSet.Click += new System.EventHandler(this.ButtonSet_Click);
			// 
			// comboBoxSC
			// 
			this.comboBoxSC.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.comboBoxSC.FormattingEnabled = true;
			this.comboBoxSC.Items.AddRange(new object[] {
            "Opened",
            "Closed"});
			this.comboBoxSC.Location = new System.Drawing.Point(365, 72);
			this.comboBoxSC.Name = "comboBoxSC";
			this.comboBoxSC.Size = new System.Drawing.Size(61, 21);
			this.comboBoxSC.TabIndex = 8;
			this.comboBoxSC.Text = "Opened";
			// 
			// labelSC
			// 
			this.labelSC.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.labelSC.AutoSize = true;
			this.labelSC.Location = new System.Drawing.Point(226, 75);
			this.labelSC.Name = "labelSC";
			this.labelSC.Size = new System.Drawing.Size(90, 13);
			this.labelSC.TabIndex = 7;
			this.labelSC.Text = "Control Loop (SC)";
			// 
			// labelControlLoopState
			// 
			this.labelControlLoopState.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.labelControlLoopState.AutoSize = true;
			this.labelControlLoopState.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelControlLoopState.Location = new System.Drawing.Point(313, 75);
			this.labelControlLoopState.Name = "labelControlLoopState";
			this.labelControlLoopState.Size = new System.Drawing.Size(51, 13);
			this.labelControlLoopState.TabIndex = 11;
			this.labelControlLoopState.Text = "Opened";
			// 
			// labelParamCC
			// 
			this.labelParamCC.AutoSize = true;
			this.labelParamCC.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelParamCC.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
			this.labelParamCC.Location = new System.Drawing.Point(228, 307);
			this.labelParamCC.Name = "labelParamCC";
			this.labelParamCC.Size = new System.Drawing.Size(62, 13);
			this.labelParamCC.TabIndex = 12;
			this.labelParamCC.Text = "SMC100CC";
			// 
			// checkBoxZX3
			// 
			this.checkBoxZX3.AutoSize = true;
			this.checkBoxZX3.Checked = true;
			this.checkBoxZX3.CheckState = System.Windows.Forms.CheckState.Checked;
			this.checkBoxZX3.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.checkBoxZX3.Location = new System.Drawing.Point(127, 175);
			this.checkBoxZX3.Name = "checkBoxZX3";
			this.checkBoxZX3.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
			this.checkBoxZX3.Size = new System.Drawing.Size(15, 14);
			this.checkBoxZX3.TabIndex = 13;
			this.checkBoxZX3.UseVisualStyleBackColor = true;
			// 
			// labelZX3
			// 
			this.labelZX3.AutoSize = true;
			this.labelZX3.Location = new System.Drawing.Point(1, 174);
			this.labelZX3.Name = "labelZX3";
			this.labelZX3.Size = new System.Drawing.Size(125, 13);
			this.labelZX3.TabIndex = 7;
			this.labelZX3.Text = "Check stage name (ZX3)";
			// 
			// progressBarParamCC
			// 
			this.progressBarParamCC.Location = new System.Drawing.Point(7, 287);
			this.progressBarParamCC.Maximum = 21;
			this.progressBarParamCC.Name = "progressBarParamCC";
			this.progressBarParamCC.Size = new System.Drawing.Size(406, 10);
			this.progressBarParamCC.TabIndex = 17;
			this.progressBarParamCC.Visible = false;
			// 
			// buttonDownloadSmartStage
			// 
			this.buttonDownloadSmartStage.Location = new System.Drawing.Point(5, 301);
			this.buttonDownloadSmartStage.Name = "buttonDownloadSmartStage";
			this.buttonDownloadSmartStage.Size = new System.Drawing.Size(206, 23);
			this.buttonDownloadSmartStage.TabIndex = 9;
			this.buttonDownloadSmartStage.Text = "Download parameters from SmartStage";
			this.buttonDownloadSmartStage.UseVisualStyleBackColor = true;
			this.buttonDownloadSmartStage.Click += new System.EventHandler(this.buttonDownloadSmartStage_Click);
			// 
			// paramSU
			// 
			this.paramSU.Command = "SU";
			this.paramSU.CurrentValue = "";
			this.paramSU.DefaultValue = "";
			this.paramSU.Label = "Encoder Increment (SU)";
			this.paramSU.Location = new System.Drawing.Point(-6, 146);
			this.paramSU.Name = "paramSU";
			this.paramSU.Size = new System.Drawing.Size(222, 20);
			this.paramSU.TabIndex = 10;
			// 
			// paramFE
			// 
			this.paramFE.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.paramFE.Command = "FE";
			this.paramFE.CurrentValue = "";
			this.paramFE.DefaultValue = "";
			this.paramFE.Label = "Following Error (FE)";
			this.paramFE.Location = new System.Drawing.Point(213, 153);
			this.paramFE.Name = "paramFE";
			this.paramFE.Size = new System.Drawing.Size(197, 20);
			this.paramFE.TabIndex = 10;
			// 
			// paramBH
			// 
			this.paramBH.Command = "BH";
			this.paramBH.CurrentValue = "";
			this.paramBH.DefaultValue = "";
			this.paramBH.Label = "Hysteresis (BH)";
			this.paramBH.Location = new System.Drawing.Point(-6, 125);
			this.paramBH.Name = "paramBH";
			this.paramBH.Size = new System.Drawing.Size(222, 20);
			this.paramBH.TabIndex = 10;
			// 
			// paramBA
			// 
			this.paramBA.Command = "BA";
			this.paramBA.CurrentValue = "";
			this.paramBA.DefaultValue = "";
			this.paramBA.Label = "Backlash (BA)";
			this.paramBA.Location = new System.Drawing.Point(-6, 105);
			this.paramBA.Name = "paramBA";
			this.paramBA.Size = new System.Drawing.Size(222, 20);
			this.paramBA.TabIndex = 10;
			// 
			// paramSR
			// 
			this.paramSR.Command = "SR";
			this.paramSR.CurrentValue = "";
			this.paramSR.DefaultValue = "";
			this.paramSR.Label = "Software Limit + (SR)";
			this.paramSR.Location = new System.Drawing.Point(-6, 85);
			this.paramSR.Name = "paramSR";
			this.paramSR.Size = new System.Drawing.Size(222, 20);
			this.paramSR.TabIndex = 10;
			// 
			// paramSL
			// 
			this.paramSL.Command = "SL";
			this.paramSL.CurrentValue = "";
			this.paramSL.DefaultValue = "";
			this.paramSL.Label = "Software Limit - (SL)";
			this.paramSL.Location = new System.Drawing.Point(-6, 65);
			this.paramSL.Name = "paramSL";
			this.paramSL.Size = new System.Drawing.Size(222, 20);
			this.paramSL.TabIndex = 10;
			// 
			// paramJR
			// 
			this.paramJR.Command = "JR";
			this.paramJR.CurrentValue = "";
			this.paramJR.DefaultValue = "";
			this.paramJR.Label = "Jerk time (JR)";
			this.paramJR.Location = new System.Drawing.Point(-6, 45);
			this.paramJR.Name = "paramJR";
			this.paramJR.Size = new System.Drawing.Size(222, 20);
			this.paramJR.TabIndex = 10;
			// 
			// paramVA
			// 
			this.paramVA.Command = "VA";
			this.paramVA.CurrentValue = "";
			this.paramVA.DefaultValue = "";
			this.paramVA.Label = "Velocity (VA)";
			this.paramVA.Location = new System.Drawing.Point(-6, 25);
			this.paramVA.Name = "paramVA";
			this.paramVA.Size = new System.Drawing.Size(222, 20);
			this.paramVA.TabIndex = 10;
			// 
			// paramAC
			// 
			this.paramAC.Command = "AC";
			this.paramAC.CurrentValue = "";
			this.paramAC.DefaultValue = "";
			this.paramAC.Label = "Acceleration (AC)";
			this.paramAC.Location = new System.Drawing.Point(-6, 5);
			this.paramAC.Name = "paramAC";
			this.paramAC.Size = new System.Drawing.Size(222, 20);
			this.paramAC.TabIndex = 10;
			// 
			// paramKP
			// 
			this.paramKP.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.paramKP.Command = "KP";
			this.paramKP.CurrentValue = "";
			this.paramKP.DefaultValue = "";
			this.paramKP.Label = "Kp Factor (KP)";
			this.paramKP.Location = new System.Drawing.Point(223, 93);
			this.paramKP.Name = "paramKP";
			this.paramKP.Size = new System.Drawing.Size(187, 20);
			this.paramKP.TabIndex = 10;
			// 
			// paramKI
			// 
			this.paramKI.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.paramKI.Command = "KI";
			this.paramKI.CurrentValue = "";
			this.paramKI.DefaultValue = "";
			this.paramKI.Label = "Ki Factor (KI)";
			this.paramKI.Location = new System.Drawing.Point(223, 133);
			this.paramKI.Name = "paramKI";
			this.paramKI.Size = new System.Drawing.Size(187, 20);
			this.paramKI.TabIndex = 10;
			// 
			// paramKD
			// 
			this.paramKD.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.paramKD.Command = "KD";
			this.paramKD.CurrentValue = "";
			this.paramKD.DefaultValue = "";
			this.paramKD.Label = "Kd Factor (KD)";
			this.paramKD.Location = new System.Drawing.Point(223, 113);
			this.paramKD.Name = "paramKD";
			this.paramKD.Size = new System.Drawing.Size(187, 20);
			this.paramKD.TabIndex = 10;
			// 
			// paramKV
			// 
			this.paramKV.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.paramKV.Command = "KV";
			this.paramKV.CurrentValue = "";
			this.paramKV.DefaultValue = "";
			this.paramKV.Label = "Velocity Feed Forward (KV)";
			this.paramKV.Location = new System.Drawing.Point(170, 174);
			this.paramKV.Name = "paramKV";
			this.paramKV.Size = new System.Drawing.Size(240, 20);
			this.paramKV.TabIndex = 10;
			// 
			// paramQIT
			// 
			this.paramQIT.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.paramQIT.Command = "QIT";
			this.paramQIT.CurrentValue = "";
			this.paramQIT.DefaultValue = "";
			this.paramQIT.Label = "RMS Current Averaging Time (QIT)";
			this.paramQIT.Location = new System.Drawing.Point(140, 263);
			this.paramQIT.Name = "paramQIT";
			this.paramQIT.Size = new System.Drawing.Size(270, 20);
			this.paramQIT.TabIndex = 10;
			// 
			// paramQIR
			// 
			this.paramQIR.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.paramQIR.Command = "QIR";
			this.paramQIR.CurrentValue = "";
			this.paramQIR.DefaultValue = "";
			this.paramQIR.Label = "Motor RMS Current Limit (QIR)";
			this.paramQIR.Location = new System.Drawing.Point(140, 242);
			this.paramQIR.Name = "paramQIR";
			this.paramQIR.Size = new System.Drawing.Size(270, 20);
			this.paramQIR.TabIndex = 10;
			// 
			// paramQIL
			// 
			this.paramQIL.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.paramQIL.Command = "QIL";
			this.paramQIL.CurrentValue = "";
			this.paramQIL.DefaultValue = "";
			this.paramQIL.Label = "Motor Peak Current Limit (QIL)";
			this.paramQIL.Location = new System.Drawing.Point(140, 221);
			this.paramQIL.Name = "paramQIL";
			this.paramQIL.Size = new System.Drawing.Size(270, 20);
			this.paramQIL.TabIndex = 10;
			// 
			// paramDV
			// 
			this.paramDV.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.paramDV.Command = "DV";
			this.paramDV.CurrentValue = "";
			this.paramDV.DefaultValue = "";
			this.paramDV.Label = "Motor Driver Voltage (DV)";
			this.paramDV.Location = new System.Drawing.Point(140, 200);
			this.paramDV.Name = "paramDV";
			this.paramDV.Size = new System.Drawing.Size(270, 20);
			this.paramDV.TabIndex = 10;
			// 
			// paramOT
			// 
			this.paramOT.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.paramOT.Command = "OT";
			this.paramOT.CurrentValue = "";
			this.paramOT.DefaultValue = "";
			this.paramOT.Label = "Home Timeout (OT)";
			this.paramOT.Location = new System.Drawing.Point(215, 45);
			this.paramOT.Name = "paramOT";
			this.paramOT.Size = new System.Drawing.Size(197, 20);
			this.paramOT.TabIndex = 10;
			// 
			// paramOH
			// 
			this.paramOH.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.paramOH.Command = "OH";
			this.paramOH.CurrentValue = "";
			this.paramOH.DefaultValue = "";
			this.paramOH.Label = "Home Velocity (OH)";
			this.paramOH.Location = new System.Drawing.Point(215, 25);
			this.paramOH.Name = "paramOH";
			this.paramOH.Size = new System.Drawing.Size(197, 20);
			this.paramOH.TabIndex = 10;
			// 
			// paramHT
			// 
			this.paramHT.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.paramHT.Command = "HT";
			this.paramHT.CurrentValue = "";
			this.paramHT.DefaultValue = "";
			this.paramHT.Label = "Home Mode (HT)";
			this.paramHT.Location = new System.Drawing.Point(215, 5);
			this.paramHT.Name = "paramHT";
			this.paramHT.Size = new System.Drawing.Size(197, 20);
			this.paramHT.TabIndex = 10;
			// 
			// ParametersCC
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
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
			this.Size = new System.Drawing.Size(430, 330);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		private System.Windows.Forms.Button ButtonSet;
		private System.Windows.Forms.ComboBox comboBoxSC;
		private System.Windows.Forms.Label labelSC;
		private AppletToolBox.ParameterControl paramAC;
		private AppletToolBox.ParameterControl paramVA;
		private AppletToolBox.ParameterControl paramJR;
		private AppletToolBox.ParameterControl paramSL;
		private AppletToolBox.ParameterControl paramSR;
		private AppletToolBox.ParameterControl paramBA;
		private AppletToolBox.ParameterControl paramBH;
		private AppletToolBox.ParameterControl paramFE;
		private AppletToolBox.ParameterControl paramSU;
		private AppletToolBox.ParameterControl paramHT;
		private AppletToolBox.ParameterControl paramOH;
		private AppletToolBox.ParameterControl paramOT;
		private AppletToolBox.ParameterControl paramDV;
		private AppletToolBox.ParameterControl paramQIL;
		private AppletToolBox.ParameterControl paramQIR;
		private AppletToolBox.ParameterControl paramQIT;
		private AppletToolBox.ParameterControl paramKV;
		private AppletToolBox.ParameterControl paramKD;
		private AppletToolBox.ParameterControl paramKI;
		private AppletToolBox.ParameterControl paramKP;
		private System.Windows.Forms.Label labelControlLoopState;
		private System.Windows.Forms.Label labelParamCC;
		private System.Windows.Forms.CheckBox checkBoxZX3;
		private System.Windows.Forms.Label labelZX3;
		private System.Windows.Forms.ProgressBar progressBarParamCC;
		private System.Windows.Forms.Button buttonDownloadSmartStage;
	}
}
