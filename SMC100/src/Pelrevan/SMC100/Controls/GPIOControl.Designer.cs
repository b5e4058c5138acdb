namespace Pelrevan.SMC100.Controls
{
    partial class GPIOControl
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.GroupBox groupBoxTTLOutputs;
        private Pelrevan.SMC100.AppletToolBox.Led TTLInputLed1;
        private Pelrevan.SMC100.AppletToolBox.Led TTLInputLed2;
        private Pelrevan.SMC100.AppletToolBox.Led TTLInputLed3;
        private Pelrevan.SMC100.AppletToolBox.Led TTLInputLed4;
        private System.Windows.Forms.Label labelTTLInput;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.GroupBox groupBoxTTLInputs;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox textBoxAnalogInput;
        private System.Windows.Forms.GroupBox groupBoxAnalogInput;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label labelTTLOutput;
        private System.Windows.Forms.RadioButton radioButtonOFF3;
        private System.Windows.Forms.RadioButton radioButtonON3;
        private System.Windows.Forms.RadioButton radioButtonOFF4;
        private System.Windows.Forms.RadioButton radioButtonON4;
        private System.Windows.Forms.RadioButton radioButtonOFF2;
        private System.Windows.Forms.RadioButton radioButtonON2;
        private System.Windows.Forms.RadioButton radioButtonOFF1;
        private System.Windows.Forms.RadioButton radioButtonON1;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel1;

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

        #region Component Designer generated code

        /// <summary>
        /// Mandatory method to support Visual Studio Form Designer.
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBoxTTLOutputs = new System.Windows.Forms.GroupBox();
            this.panel4 = new System.Windows.Forms.Panel();
            this.radioButtonOFF4 = new System.Windows.Forms.RadioButton();
            this.radioButtonON4 = new System.Windows.Forms.RadioButton();
            this.panel3 = new System.Windows.Forms.Panel();
            this.radioButtonOFF3 = new System.Windows.Forms.RadioButton();
            this.radioButtonON3 = new System.Windows.Forms.RadioButton();
            this.panel2 = new System.Windows.Forms.Panel();
            this.radioButtonOFF2 = new System.Windows.Forms.RadioButton();
            this.radioButtonON2 = new System.Windows.Forms.RadioButton();
            this.panel1 = new System.Windows.Forms.Panel();
            this.radioButtonOFF1 = new System.Windows.Forms.RadioButton();
            this.radioButtonON1 = new System.Windows.Forms.RadioButton();
            this.label7 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.labelTTLOutput = new System.Windows.Forms.Label();
            this.TTLInputLed1 = new Pelrevan.SMC100.AppletToolBox.Led();
            this.TTLInputLed2 = new Pelrevan.SMC100.AppletToolBox.Led();
            this.TTLInputLed3 = new Pelrevan.SMC100.AppletToolBox.Led();
            this.TTLInputLed4 = new Pelrevan.SMC100.AppletToolBox.Led();
            this.labelTTLInput = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.groupBoxTTLInputs = new System.Windows.Forms.GroupBox();
            this.label4 = new System.Windows.Forms.Label();
            this.textBoxAnalogInput = new System.Windows.Forms.TextBox();
            this.groupBoxAnalogInput = new System.Windows.Forms.GroupBox();
            this.groupBoxTTLOutputs.SuspendLayout();
            this.panel4.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel1.SuspendLayout();
            this.groupBoxTTLInputs.SuspendLayout();
            this.groupBoxAnalogInput.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBoxTTLOutputs
            // 
            this.groupBoxTTLOutputs.Controls.Add(this.panel4);
            this.groupBoxTTLOutputs.Controls.Add(this.panel3);
            this.groupBoxTTLOutputs.Controls.Add(this.panel2);
            this.groupBoxTTLOutputs.Controls.Add(this.panel1);
            this.groupBoxTTLOutputs.Controls.Add(this.label7);
            this.groupBoxTTLOutputs.Controls.Add(this.label6);
            this.groupBoxTTLOutputs.Controls.Add(this.label5);
            this.groupBoxTTLOutputs.Controls.Add(this.labelTTLOutput);
            this.groupBoxTTLOutputs.Location = new System.Drawing.Point(9, 22);
            this.groupBoxTTLOutputs.Name = "groupBoxTTLOutputs";
            this.groupBoxTTLOutputs.Size = new System.Drawing.Size(191, 140);
            this.groupBoxTTLOutputs.TabIndex = 1;
            this.groupBoxTTLOutputs.TabStop = false;
            this.groupBoxTTLOutputs.Text = "TTL Outputs";
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.radioButtonOFF4);
            this.panel4.Controls.Add(this.radioButtonON4);
            this.panel4.Location = new System.Drawing.Point(71, 107);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(114, 22);
            this.panel4.TabIndex = 8;
            // 
            // radioButtonOFF4
            // 
            this.radioButtonOFF4.AutoSize = true;
            this.radioButtonOFF4.Checked = true;
            this.radioButtonOFF4.Location = new System.Drawing.Point(61, 0);
            this.radioButtonOFF4.Name = "radioButtonOFF4";
            this.radioButtonOFF4.Size = new System.Drawing.Size(45, 17);
            this.radioButtonOFF4.TabIndex = 3;
            this.radioButtonOFF4.TabStop = true;
            this.radioButtonOFF4.Text = "OFF";
            this.radioButtonOFF4.UseVisualStyleBackColor = true;
            // 
            // radioButtonON4
            // 
            this.radioButtonON4.AutoSize = true;
            this.radioButtonON4.Location = new System.Drawing.Point(10, 0);
            this.radioButtonON4.Name = "radioButtonON4";
            this.radioButtonON4.Size = new System.Drawing.Size(41, 17);
            this.radioButtonON4.TabIndex = 2;
            this.radioButtonON4.Text = "ON";
            this.radioButtonON4.UseVisualStyleBackColor = true;
            this.radioButtonON4.CheckedChanged += new System.EventHandler(this.radioButtonON4_CheckedChanged);
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.radioButtonOFF3);
            this.panel3.Controls.Add(this.radioButtonON3);
            this.panel3.Location = new System.Drawing.Point(71, 78);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(114, 22);
            this.panel3.TabIndex = 7;
            // 
            // radioButtonOFF3
            // 
            this.radioButtonOFF3.AutoSize = true;
            this.radioButtonOFF3.Checked = true;
            this.radioButtonOFF3.Location = new System.Drawing.Point(61, 1);
            this.radioButtonOFF3.Name = "radioButtonOFF3";
            this.radioButtonOFF3.Size = new System.Drawing.Size(45, 17);
            this.radioButtonOFF3.TabIndex = 3;
            this.radioButtonOFF3.TabStop = true;
            this.radioButtonOFF3.Text = "OFF";
            this.radioButtonOFF3.UseVisualStyleBackColor = true;
            // 
            // radioButtonON3
            // 
            this.radioButtonON3.AutoSize = true;
            this.radioButtonON3.Location = new System.Drawing.Point(10, 1);
            this.radioButtonON3.Name = "radioButtonON3";
            this.radioButtonON3.Size = new System.Drawing.Size(41, 17);
            this.radioButtonON3.TabIndex = 2;
            this.radioButtonON3.Text = "ON";
            this.radioButtonON3.UseVisualStyleBackColor = true;
            this.radioButtonON3.CheckedChanged += new System.EventHandler(this.radioButtonON3_CheckedChanged);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.radioButtonOFF2);
            this.panel2.Controls.Add(this.radioButtonON2);
            this.panel2.Location = new System.Drawing.Point(71, 51);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(114, 22);
            this.panel2.TabIndex = 6;
            // 
            // radioButtonOFF2
            // 
            this.radioButtonOFF2.AutoSize = true;
            this.radioButtonOFF2.Checked = true;
            this.radioButtonOFF2.Location = new System.Drawing.Point(61, 1);
            this.radioButtonOFF2.Name = "radioButtonOFF2";
            this.radioButtonOFF2.Size = new System.Drawing.Size(45, 17);
            this.radioButtonOFF2.TabIndex = 3;
            this.radioButtonOFF2.TabStop = true;
            this.radioButtonOFF2.Text = "OFF";
            this.radioButtonOFF2.UseVisualStyleBackColor = true;
            // 
            // radioButtonON2
            // 
            this.radioButtonON2.AutoSize = true;
            this.radioButtonON2.Location = new System.Drawing.Point(10, 1);
            this.radioButtonON2.Name = "radioButtonON2";
            this.radioButtonON2.Size = new System.Drawing.Size(41, 17);
            this.radioButtonON2.TabIndex = 2;
            this.radioButtonON2.Text = "ON";
            this.radioButtonON2.UseVisualStyleBackColor = true;
            this.radioButtonON2.CheckedChanged += new System.EventHandler(this.radioButtonON2_CheckedChanged);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.radioButtonOFF1);
            this.panel1.Controls.Add(this.radioButtonON1);
            this.panel1.Location = new System.Drawing.Point(71, 19);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(114, 22);
            this.panel1.TabIndex = 5;
            // 
            // radioButtonOFF1
            // 
            this.radioButtonOFF1.AutoSize = true;
            this.radioButtonOFF1.Checked = true;
            this.radioButtonOFF1.Location = new System.Drawing.Point(61, 4);
            this.radioButtonOFF1.Name = "radioButtonOFF1";
            this.radioButtonOFF1.Size = new System.Drawing.Size(45, 17);
            this.radioButtonOFF1.TabIndex = 3;
            this.radioButtonOFF1.TabStop = true;
            this.radioButtonOFF1.Text = "OFF";
            this.radioButtonOFF1.UseVisualStyleBackColor = true;
            // 
            // radioButtonON1
            // 
            this.radioButtonON1.AutoSize = true;
            this.radioButtonON1.Location = new System.Drawing.Point(10, 4);
            this.radioButtonON1.Name = "radioButtonON1";
            this.radioButtonON1.Size = new System.Drawing.Size(41, 17);
            this.radioButtonON1.TabIndex = 2;
            this.radioButtonON1.Text = "ON";
            this.radioButtonON1.UseVisualStyleBackColor = true;
            this.radioButtonON1.CheckedChanged += new System.EventHandler(this.radioButtonON1_CheckedChanged);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(8, 81);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(55, 13);
            this.label7.TabIndex = 4;
            this.label7.Text = "Output #3";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(7, 109);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(55, 13);
            this.label6.TabIndex = 4;
            this.label6.Text = "Output #4";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(8, 54);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(55, 13);
            this.label5.TabIndex = 4;
            this.label5.Text = "Output #2";
            // 
            // labelTTLOutput
            // 
            this.labelTTLOutput.AutoSize = true;
            this.labelTTLOutput.Location = new System.Drawing.Point(8, 27);
            this.labelTTLOutput.Name = "labelTTLOutput";
            this.labelTTLOutput.Size = new System.Drawing.Size(55, 13);
            this.labelTTLOutput.TabIndex = 4;
            this.labelTTLOutput.Text = "Output #1";
            // 
            // TTLInputLed1
            // 
            this.TTLInputLed1.BlinkInterval = System.TimeSpan.Parse("00:00:00.5000000");
            this.TTLInputLed1.Location = new System.Drawing.Point(68, 21);
            this.TTLInputLed1.Name = "TTLInputLed1";
            this.TTLInputLed1.OffColor = System.Drawing.Color.Empty;
            this.TTLInputLed1.OnColor = System.Drawing.Color.Empty;
            this.TTLInputLed1.Size = new System.Drawing.Size(25, 25);
            this.TTLInputLed1.TabIndex = 2;
            // 
            // TTLInputLed2
            // 
            this.TTLInputLed2.BlinkInterval = System.TimeSpan.Parse("00:00:00.5000000");
            this.TTLInputLed2.Location = new System.Drawing.Point(68, 48);
            this.TTLInputLed2.Name = "TTLInputLed2";
            this.TTLInputLed2.OffColor = System.Drawing.Color.Empty;
            this.TTLInputLed2.OnColor = System.Drawing.Color.Empty;
            this.TTLInputLed2.Size = new System.Drawing.Size(25, 25);
            this.TTLInputLed2.TabIndex = 2;
            // 
            // TTLInputLed3
            // 
            this.TTLInputLed3.BlinkInterval = System.TimeSpan.Parse("00:00:00.5000000");
            this.TTLInputLed3.Location = new System.Drawing.Point(68, 75);
            this.TTLInputLed3.Name = "TTLInputLed3";
            this.TTLInputLed3.OffColor = System.Drawing.Color.Empty;
            this.TTLInputLed3.OnColor = System.Drawing.Color.Empty;
            this.TTLInputLed3.Size = new System.Drawing.Size(25, 25);
            this.TTLInputLed3.TabIndex = 2;
            // 
            // TTLInputLed4
            // 
            this.TTLInputLed4.BlinkInterval = System.TimeSpan.Parse("00:00:00.5000000");
            this.TTLInputLed4.Location = new System.Drawing.Point(68, 102);
            this.TTLInputLed4.Name = "TTLInputLed4";
            this.TTLInputLed4.OffColor = System.Drawing.Color.Empty;
            this.TTLInputLed4.OnColor = System.Drawing.Color.Empty;
            this.TTLInputLed4.Size = new System.Drawing.Size(25, 25);
            this.TTLInputLed4.TabIndex = 2;
            // 
            // labelTTLInput
            // 
            this.labelTTLInput.AutoSize = true;
            this.labelTTLInput.Location = new System.Drawing.Point(14, 27);
            this.labelTTLInput.Name = "labelTTLInput";
            this.labelTTLInput.Size = new System.Drawing.Size(47, 13);
            this.labelTTLInput.TabIndex = 3;
            this.labelTTLInput.Text = "Input #1";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(14, 54);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(47, 13);
            this.label1.TabIndex = 3;
            this.label1.Text = "Input #2";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(14, 81);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(47, 13);
            this.label2.TabIndex = 3;
            this.label2.Text = "Input #3";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(14, 108);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(47, 13);
            this.label3.TabIndex = 3;
            this.label3.Text = "Input #4";
            // 
            // groupBoxTTLInputs
            // 
            this.groupBoxTTLInputs.Controls.Add(this.label3);
            this.groupBoxTTLInputs.Controls.Add(this.label2);
            this.groupBoxTTLInputs.Controls.Add(this.label1);
            this.groupBoxTTLInputs.Controls.Add(this.labelTTLInput);
            this.groupBoxTTLInputs.Controls.Add(this.TTLInputLed4);
            this.groupBoxTTLInputs.Controls.Add(this.TTLInputLed3);
            this.groupBoxTTLInputs.Controls.Add(this.TTLInputLed2);
            this.groupBoxTTLInputs.Controls.Add(this.TTLInputLed1);
            this.groupBoxTTLInputs.Location = new System.Drawing.Point(209, 22);
            this.groupBoxTTLInputs.Name = "groupBoxTTLInputs";
            this.groupBoxTTLInputs.Size = new System.Drawing.Size(105, 140);
            this.groupBoxTTLInputs.TabIndex = 4;
            this.groupBoxTTLInputs.TabStop = false;
            this.groupBoxTTLInputs.Text = "TTL Inputs";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(11, 27);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(82, 13);
            this.label4.TabIndex = 5;
            this.label4.Text = "Analog input #1";
            // 
            // textBoxAnalogInput
            // 
            this.textBoxAnalogInput.Location = new System.Drawing.Point(14, 46);
            this.textBoxAnalogInput.Name = "textBoxAnalogInput";            
            this.textBoxAnalogInput.Size = new System.Drawing.Size(79, 20);
            this.textBoxAnalogInput.TabIndex = 6;
            // 
            // groupBoxAnalogInput
            // 
            this.groupBoxAnalogInput.Controls.Add(this.textBoxAnalogInput);
            this.groupBoxAnalogInput.Controls.Add(this.label4);
            this.groupBoxAnalogInput.Location = new System.Drawing.Point(323, 22);
            this.groupBoxAnalogInput.Name = "groupBoxAnalogInput";
            this.groupBoxAnalogInput.Size = new System.Drawing.Size(111, 140);
            this.groupBoxAnalogInput.TabIndex = 7;
            this.groupBoxAnalogInput.TabStop = false;
            this.groupBoxAnalogInput.Text = "Analog Inputs";
            // 
            // GPIOControl
            // 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.groupBoxAnalogInput);
            this.Controls.Add(this.groupBoxTTLInputs);
            this.Controls.Add(this.groupBoxTTLOutputs);
            this.Name = "GPIOControl";
            this.Size = new System.Drawing.Size(445, 187);
            this.groupBoxTTLOutputs.ResumeLayout(false);
            this.groupBoxTTLOutputs.PerformLayout();
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.groupBoxTTLInputs.ResumeLayout(false);
            this.groupBoxTTLInputs.PerformLayout();
            this.groupBoxAnalogInput.ResumeLayout(false);
            this.groupBoxAnalogInput.PerformLayout();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
