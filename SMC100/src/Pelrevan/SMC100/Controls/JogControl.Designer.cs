using Pelrevan.SMC100.AppletToolBox;
namespace Pelrevan.SMC100.Controls
{
    partial class JogControl
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(JogControl));
            this.groupBoxCPosition = new System.Windows.Forms.GroupBox();
            this.slideCurrentPosition = new Pelrevan.SMC100.AppletToolBox.Slide();
            this.m_ledStatus = new Pelrevan.SMC100.AppletToolBox.StateLed();
            this.m_textBoxPosition = new Pelrevan.SMC100.AppletToolBox.PositionTextBox();
            this.groupBoxInit = new System.Windows.Forms.GroupBox();
            this.m_buttonInitialize = new Pelrevan.SMC100.AppletToolBox.StateButton();
            this.buttonMemorizeCurrentPosition = new System.Windows.Forms.Button();
            this.groupBoxJog = new System.Windows.Forms.GroupBox();
            this.btRight = new System.Windows.Forms.Button();
            this.btLeft = new System.Windows.Forms.Button();
            this.groupBoxJogVelocity = new System.Windows.Forms.GroupBox();
            this.m_textBoxNewVelocity = new System.Windows.Forms.TextBox();
            this.buttonSet = new System.Windows.Forms.Button();
            this.m_textBoxCurrentVelocity = new Pelrevan.SMC100.AppletToolBox.VelocityTextBox();
            this.labelNewVelocity = new System.Windows.Forms.Label();
            this.labelCurrentVelocity = new System.Windows.Forms.Label();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.groupBoxCPosition.SuspendLayout();
            this.groupBoxInit.SuspendLayout();
            this.groupBoxJog.SuspendLayout();
            this.groupBoxJogVelocity.SuspendLayout();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBoxCPosition
            // 
            this.groupBoxCPosition.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBoxCPosition.Controls.Add(this.slideCurrentPosition);
            this.groupBoxCPosition.Controls.Add(this.m_ledStatus);
            this.groupBoxCPosition.Controls.Add(this.m_textBoxPosition);
            this.groupBoxCPosition.Location = new System.Drawing.Point(3, 56);
            this.groupBoxCPosition.Name = "groupBoxCPosition";
            this.groupBoxCPosition.Size = new System.Drawing.Size(439, 70);
            this.groupBoxCPosition.TabIndex = 13;
            this.groupBoxCPosition.TabStop = false;
            this.groupBoxCPosition.Text = "Current Position";
            // 
            // slideCurrentPosition
            // 
            this.slideCurrentPosition.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("slideCurrentPosition.BackgroundImage")));
            this.slideCurrentPosition.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.slideCurrentPosition.CaptionBackColor = System.Drawing.SystemColors.AppWorkspace;
            this.slideCurrentPosition.Enabled = false;
            this.slideCurrentPosition.FillBackColor = System.Drawing.SystemColors.AppWorkspace;
            this.slideCurrentPosition.FillColor = System.Drawing.SystemColors.AppWorkspace;
            this.slideCurrentPosition.Location = new System.Drawing.Point(5, 21);
            this.slideCurrentPosition.Name = "slideCurrentPosition";
            this.slideCurrentPosition.PointerColor = System.Drawing.SystemColors.ControlText;
            this.slideCurrentPosition.Size = new System.Drawing.Size(301, 44);
            this.slideCurrentPosition.TabIndex = 29;
            this.slideCurrentPosition.TickStyle = System.Windows.Forms.TickStyle.BottomRight;
            this.slideCurrentPosition.Value = 0;
            // 
            // m_ledStatus
            // 
            this.m_ledStatus.BlinkInterval = System.TimeSpan.Parse("00:00:00.5000000");
            this.m_ledStatus.Location = new System.Drawing.Point(398, 27);
            this.m_ledStatus.Name = "m_ledStatus";
            this.m_ledStatus.OffColor = System.Drawing.Color.Empty;
            this.m_ledStatus.OnColor = System.Drawing.Color.Empty;
            this.m_ledStatus.Size = new System.Drawing.Size(30, 30);
            this.m_ledStatus.TabIndex = 28;
            // 
            // m_textBoxPosition
            // 
            this.m_textBoxPosition.Location = new System.Drawing.Point(313, 32);
            this.m_textBoxPosition.Name = "m_textBoxPosition";
            this.m_textBoxPosition.ReadOnly = true;
            this.m_textBoxPosition.Size = new System.Drawing.Size(78, 20);
            this.m_textBoxPosition.TabIndex = 13;
            this.m_textBoxPosition.Text = "0";
            // 
            // groupBoxInit
            // 
            this.groupBoxInit.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBoxInit.Controls.Add(this.m_buttonInitialize);
            this.groupBoxInit.Controls.Add(this.buttonMemorizeCurrentPosition);
            this.groupBoxInit.Location = new System.Drawing.Point(3, 3);
            this.groupBoxInit.Name = "groupBoxInit";
            this.groupBoxInit.Size = new System.Drawing.Size(439, 47);
            this.groupBoxInit.TabIndex = 12;
            this.groupBoxInit.TabStop = false;
            this.groupBoxInit.Text = "Initialization and Configuration";
            // 
            // m_buttonInitialize
            // 
            this.m_buttonInitialize.Location = new System.Drawing.Point(54, 16);
            this.m_buttonInitialize.Name = "m_buttonInitialize";
            this.m_buttonInitialize.Size = new System.Drawing.Size(75, 23);
            this.m_buttonInitialize.TabIndex = 5;
            this.m_buttonInitialize.Text = "Initialize";
            this.m_buttonInitialize.UseVisualStyleBackColor = true;
            this.m_buttonInitialize.Click += new System.EventHandler(this.buttonInitialize_Click);
            // 
            // buttonMemorizeCurrentPosition
            // 
            this.buttonMemorizeCurrentPosition.Location = new System.Drawing.Point(315, 16);
            this.buttonMemorizeCurrentPosition.Name = "buttonMemorizeCurrentPosition";
            this.buttonMemorizeCurrentPosition.Size = new System.Drawing.Size(75, 23);
            this.buttonMemorizeCurrentPosition.TabIndex = 4;
            this.buttonMemorizeCurrentPosition.Text = "Save Pos.";
            this.buttonMemorizeCurrentPosition.UseVisualStyleBackColor = true;
            this.buttonMemorizeCurrentPosition.Click += new System.EventHandler(this.buttonMemorizeCurrentPosition_Click);
            // 
            // groupBoxJog
            // 
            this.groupBoxJog.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBoxJog.Controls.Add(this.splitContainer1);
            this.groupBoxJog.Controls.Add(this.groupBoxJogVelocity);
            this.groupBoxJog.Location = new System.Drawing.Point(3, 137);
            this.groupBoxJog.Name = "groupBoxJog";
            this.groupBoxJog.Size = new System.Drawing.Size(439, 154);
            this.groupBoxJog.TabIndex = 14;
            this.groupBoxJog.TabStop = false;
            this.groupBoxJog.Text = "Jog";
            // 
            // btRight
            // 
            this.btRight.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.btRight.Font = new System.Drawing.Font("Wingdings 3", 12F, System.Drawing.FontStyle.Bold);
            this.btRight.Location = new System.Drawing.Point(17, 5);
            this.btRight.Name = "btRight";
            this.btRight.Size = new System.Drawing.Size(88, 78);
            this.btRight.TabIndex = 35;
            this.btRight.Text = "\uF075";
            this.btRight.UseVisualStyleBackColor = true;
            this.btRight.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btRight_MouseDown);
            this.btRight.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btRight_MouseUp);
            // 
            // btLeft
            // 
            this.btLeft.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.btLeft.Font = new System.Drawing.Font("Wingdings 3", 12F, System.Drawing.FontStyle.Bold);
            this.btLeft.Location = new System.Drawing.Point(6, 5);
            this.btLeft.Name = "btLeft";
            this.btLeft.Size = new System.Drawing.Size(88, 78);
            this.btLeft.TabIndex = 34;
            this.btLeft.Text = "\uF074";
            this.btLeft.UseVisualStyleBackColor = true;
            this.btLeft.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btLeft_MouseDown);
            this.btLeft.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btLeft_MouseUp);
            // 
            // groupBoxJogVelocity
            // 
            this.groupBoxJogVelocity.Controls.Add(this.m_textBoxNewVelocity);
            this.groupBoxJogVelocity.Controls.Add(this.buttonSet);
            this.groupBoxJogVelocity.Controls.Add(this.m_textBoxCurrentVelocity);
            this.groupBoxJogVelocity.Controls.Add(this.labelNewVelocity);
            this.groupBoxJogVelocity.Controls.Add(this.labelCurrentVelocity);
            this.groupBoxJogVelocity.Location = new System.Drawing.Point(20, 21);
            this.groupBoxJogVelocity.Name = "groupBoxJogVelocity";
            this.groupBoxJogVelocity.Size = new System.Drawing.Size(166, 119);
            this.groupBoxJogVelocity.TabIndex = 36;
            this.groupBoxJogVelocity.TabStop = false;
            this.groupBoxJogVelocity.Text = "Jog velocity";
            // 
            // m_textBoxNewVelocity
            // 
            this.m_textBoxNewVelocity.Location = new System.Drawing.Point(15, 84);
            this.m_textBoxNewVelocity.Name = "m_textBoxNewVelocity";
            this.m_textBoxNewVelocity.Size = new System.Drawing.Size(85, 20);
            this.m_textBoxNewVelocity.TabIndex = 22;
            this.m_textBoxNewVelocity.TextChanged += new System.EventHandler(this.textBox_TextChanged);
            this.m_textBoxNewVelocity.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.m_textBoxNewVelocity_KeyPress);
            // 
            // buttonSet
            // 
            this.buttonSet.Enabled = false;
            this.buttonSet.Location = new System.Drawing.Point(108, 83);
            this.buttonSet.Name = "buttonSet";
            this.buttonSet.Size = new System.Drawing.Size(42, 23);
            this.buttonSet.TabIndex = 20;
            this.buttonSet.Text = "Set";
            this.buttonSet.UseVisualStyleBackColor = true;
            this.buttonSet.Click += new System.EventHandler(this.buttonSet_Click);
            // 
            // m_textBoxCurrentVelocity
            // 
            this.m_textBoxCurrentVelocity.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_textBoxCurrentVelocity.Location = new System.Drawing.Point(15, 40);
            this.m_textBoxCurrentVelocity.Name = "m_textBoxCurrentVelocity";
            this.m_textBoxCurrentVelocity.ReadOnly = true;
            this.m_textBoxCurrentVelocity.Size = new System.Drawing.Size(85, 20);
            this.m_textBoxCurrentVelocity.TabIndex = 1;
            // 
            // labelNewVelocity
            // 
            this.labelNewVelocity.AutoSize = true;
            this.labelNewVelocity.Location = new System.Drawing.Point(14, 68);
            this.labelNewVelocity.Name = "labelNewVelocity";
            this.labelNewVelocity.Size = new System.Drawing.Size(68, 13);
            this.labelNewVelocity.TabIndex = 21;
            this.labelNewVelocity.Text = "New velocity";
            // 
            // labelCurrentVelocity
            // 
            this.labelCurrentVelocity.AutoSize = true;
            this.labelCurrentVelocity.Location = new System.Drawing.Point(15, 25);
            this.labelCurrentVelocity.Name = "labelCurrentVelocity";
            this.labelCurrentVelocity.Size = new System.Drawing.Size(80, 13);
            this.labelCurrentVelocity.TabIndex = 21;
            this.labelCurrentVelocity.Text = "Current velocity";
            // 
            // splitContainer1
            // 
            this.splitContainer1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.splitContainer1.Location = new System.Drawing.Point(204, 34);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.btLeft);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.btRight);
            this.splitContainer1.Size = new System.Drawing.Size(224, 91);
            this.splitContainer1.SplitterDistance = 109;
            this.splitContainer1.TabIndex = 15;
            // 
            // JogControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.groupBoxJog);
            this.Controls.Add(this.groupBoxCPosition);
            this.Controls.Add(this.groupBoxInit);
            this.Name = "JogControl";
            this.Size = new System.Drawing.Size(449, 299);
            this.groupBoxCPosition.ResumeLayout(false);
            this.groupBoxCPosition.PerformLayout();
            this.groupBoxInit.ResumeLayout(false);
            this.groupBoxJog.ResumeLayout(false);
            this.groupBoxJogVelocity.ResumeLayout(false);
            this.groupBoxJogVelocity.PerformLayout();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
        private System.Windows.Forms.GroupBox groupBoxCPosition;
        private Pelrevan.SMC100.AppletToolBox.Slide slideCurrentPosition;
        private StateLed m_ledStatus;
        private PositionTextBox m_textBoxPosition;
        private System.Windows.Forms.GroupBox groupBoxInit;
        private System.Windows.Forms.Button buttonMemorizeCurrentPosition;
        private System.Windows.Forms.GroupBox groupBoxJog;
        private System.Windows.Forms.GroupBox groupBoxJogVelocity;
        private System.Windows.Forms.Button btRight;
        private System.Windows.Forms.Button btLeft;
        private VelocityTextBox m_textBoxCurrentVelocity;
        private StateButton m_buttonInitialize;
        private System.Windows.Forms.Label labelNewVelocity;
        private System.Windows.Forms.Label labelCurrentVelocity;
        private System.Windows.Forms.Button buttonSet;
        private System.Windows.Forms.TextBox m_textBoxNewVelocity;
        private System.Windows.Forms.SplitContainer splitContainer1;

    }
}
