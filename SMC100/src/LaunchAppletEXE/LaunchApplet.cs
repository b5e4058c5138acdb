/*
 * Discovers instruments through the VCP wrapper, lets the user check one, and opens the SMC100
 * applet for it. The constructor loads an INI file and reads the last used instrument key from it.
 * Discover fills the checked list and re-checks that key if it is present. Launch collects the
 * checked items and requires exactly one. It then writes that item back to the INI file, passes it
 * to the applet and hides this form. Closing either this form or the applet ends the whole
 * process.
 */
using System;
using System.Windows.Forms;
using Pelrevan.SMC100;

namespace LaunchAppletEXE
{
    public class LaunchApplet : Form
    {
        /// <summary>
        /// Sizes the name/value arrays handed to StartApplet; the launch handler fills indices 0
        /// and 1, so it must stay at least 2.
        /// </summary>
        private const int NB_PARAMETERS = 2;    // Number of needed parameters to call the applet
        /// <summary>
        /// Sizes m_selectedDevices and the launch buffer of checked items; the launch handler
        /// itself tests for exactly one checked item, so raising this alone does not allow
        /// launching several devices.
        /// </summary>
        private const int NB_DEVICES = 1;       // Number of instruments we are searching for

        private Pelrevan.Communication.VCP.VCPWrap m_VCPCom;

        private string[] m_paramName;
        private string[] m_paramValue;
        /// <summary>
        /// Position of the remembered instrument in the sorted list after a discovery, or -1 before
        /// discovery or when it was not found.
        /// </summary>
        private int m_index_SMC100 = -1;
        /// <summary>
        /// Element 0 holds the instrument key read from the INI file at startup and is matched
        /// against discovered items.
        /// </summary>
        string[] m_selectedDevices;

        // Configuration file management
        // Path of INI file
        private string m_configurationINIPath = String.Empty;
        // Full Path of INI file
        private string m_configurationINIFullPath = String.Empty;
        // Name of INI file
        private const string INI_FILE_NAME = "Pelrevan.SMC100.Configuration.ini";
        // INI File Section Name
        private const string SECTION_NAME = "SMC100 Applet";
        // INI File entires
        private const string INSTRUMENT_KEY = "SMC100_InstrumentKey";
        
        /// <summary>
        /// Loaded once in the constructor, changed in memory by launch, and written back to
        /// m_configurationINIFullPath.
        /// </summary>
        private Pelrevan.SMC100.IniFile m_iniConfigFile;
        /// <summary>
        /// Holds the parent of the executable's directory, not the directory itself.
        /// </summary>
        private string m_strAssemblyPath;
        private System.ComponentModel.IContainer components;

        private System.Windows.Forms.Label labelInsDiscovered;
        private System.Windows.Forms.Label labelInstrumentsNumber;
        private System.Windows.Forms.CheckedListBox DiscoveredInstrumentList;
        #region Constructors
        public LaunchApplet()
        {
            InitializeComponent();

            m_VCPCom = new Pelrevan.Communication.VCP.VCPWrap();

            m_paramName = new string[NB_PARAMETERS];
            m_paramValue = new string[NB_PARAMETERS];

            for (int i = 0; i < NB_PARAMETERS; i++)
            {
                m_paramName[i] = string.Empty;
                m_paramValue[i] = string.Empty;
            } // End of for

            // Full path assembly file
            m_strAssemblyPath = System.IO.Directory.GetParent(System.IO.Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location)).FullName;

            m_configurationINIPath = "\\Config\\";
            // The INI file sits in a Config folder beside the executable's folder, not inside it.
            // For an executable in App\Bin, this gives
            // App\Config\Pelrevan.SMC100.Configuration.ini.
            m_configurationINIFullPath = m_strAssemblyPath + m_configurationINIPath + INI_FILE_NAME;
            // The file must be loaded before the instrument key is read below, so these calls keep
            // this order.
            m_iniConfigFile = new Pelrevan.SMC100.IniFile();
            //read from ini file
            ReadInitializationFile();

            // Read the SMC100 from this file
            m_selectedDevices = new string[NB_DEVICES];
            // The value is only compared with discovered item text, so a key with no match leaves
            // the list unchecked.
            m_selectedDevices[0] = m_iniConfigFile.GetKeyValue(SECTION_NAME, INSTRUMENT_KEY);

        }
        #endregion
        #region Delegate Methods
        /// <summary>
        /// This delegate enables asynchronous calls for setting the text property on a list.
        /// </summary>
        private delegate void LabelViewUpdate(string[] instrumentList);
        /// <summary>
        /// Representation of list instruments
        /// </summary>
        /// <param name="instrumentList"></param>
        void Loadlabel(string[] instrumentList)
        {
            // When called off the UI thread, the update is marshalled through Invoke and runs
            // Updatelabel; on the UI thread it runs UpdateInstruments directly.
            if (labelInstrumentsNumber.InvokeRequired)
            {
                LabelViewUpdate d = new LabelViewUpdate(Updatelabel);
                labelInstrumentsNumber.Invoke(d, new object[] { instrumentList});
            }
            else
            {
                UpdateInstruments(instrumentList);
            }
        }
        #endregion
        #region GUI Method
        /// <summary>
        /// Appends only non-null, non-empty entries and shows their count; for {"A", "", null, "B"}
        /// it adds two items and the label reads "2". It never clears the list, so callers clear it
        /// first.
        /// </summary>
        private void UpdateInstruments(string[] instrumentList)
        {
            int count = 0;
            foreach (string instr in instrumentList)
            {
                if (!string.IsNullOrEmpty(instr))
                {
                    DiscoveredInstrumentList.Items.Add(instr);
                    count++;
                }
            }
            labelInstrumentsNumber.Text = Convert.ToString(count);
        }
        /// <summary>
        /// Appends every entry without filtering, so the label shows the full array length.
        /// </summary>
        private void Updatelabel(string[] instrumentList)
        {
            int count = 0;

            foreach (string instr in instrumentList)
            {
                DiscoveredInstrumentList.Items.Add(instr);
                count += 1;
            }
            labelInstrumentsNumber.Text = Convert.ToString(count);
        }

        /// <summary>
        /// This event is launched each time the user clicks the launch applet button.
        /// It launchs the applet with the selected instrument.
        /// </summary>
        /// <param name="sender"></param> Object from which the event comes from
        /// <param name="e"></param> Event args
        private void buttonlaunch_Click(object sender, System.EventArgs e)
        {
            try
            {
                // Counts every checked item but stores only the first NB_DEVICES, so the buffer
                // cannot overflow while the count still reveals a multiple selection. With three
                // checked, the first is stored, the count is 3, and the multiple-selection message
                // is shown.
                int checkedInstrumentCount = 0;
                string[] checkedInstruments = new string[NB_DEVICES];
                for (int j = 0; j <= DiscoveredInstrumentList.Items.Count - 1; j++)
                {
                    if (DiscoveredInstrumentList.GetItemCheckState(j) == CheckState.Checked)
                    {
                        if (checkedInstrumentCount < NB_DEVICES)
                        {
                            checkedInstruments[checkedInstrumentCount] = DiscoveredInstrumentList.Items[j].ToString();
                        }
                        checkedInstrumentCount++;
                    }
                } //end of for


                if (checkedInstrumentCount == 0)
                {
                    // Please select an instrument
                    MessageBox.Show(Pelrevan.SMC100.StandAlone.Properties.Resources.Error_SelectInstrument, Pelrevan.SMC100.StandAlone.Properties.Resources.Title);
                }
                else if (checkedInstrumentCount == 1)
                {
                    SMC100Applet applet = new SMC100Applet();

                    if (applet != null)
                    {
                        // This form is hidden rather than closed, so the process ends only when
                        // the applet closes and this handler exits.
                        applet.FormClosing += new FormClosingEventHandler(cs_FormClosing);

                        // Names and values are paired by index: name i goes with value i.
                        m_paramName[0] = "InstrumentKey";
                        m_paramValue[0] = checkedInstruments[0];
                        //Write in INI file the applet name and its corresponding SN.
                        m_iniConfigFile.AddSection(SECTION_NAME).AddKey(INSTRUMENT_KEY).Value = m_paramValue[0];
                        m_paramName[1] = "Caption";
                        // The instrument key doubles as the applet's caption.
                        m_paramValue[1] = m_paramValue[0];

                        // Update ini file
                        SaveNewConfiguration(SECTION_NAME, INSTRUMENT_KEY, m_paramValue[0]);

                        // Parameters are passed before Show, so the applet is configured before it
                        // appears.
                        applet.StartApplet(m_paramName, m_paramValue);
                        applet.Show();

                        this.Hide();
                    }
                }
                else
                {
                    MessageBox.Show(Pelrevan.SMC100.StandAlone.Properties.Resources.Error_MultipleInstrumentSelected, Pelrevan.SMC100.StandAlone.Properties.Resources.Title);
                }
            }
            catch (ArgumentOutOfRangeException)
            {
                // Index errors from reading the list are reported as an empty instrument list. Any
                // other system exception is reported as a launch failure, with its message
                // appended.
                MessageBox.Show(Pelrevan.SMC100.StandAlone.Properties.Resources.Error_EmptyInstrumentList, Pelrevan.SMC100.StandAlone.Properties.Resources.Title);
            }
            catch (SystemException exception)
            {
                MessageBox.Show(Pelrevan.SMC100.StandAlone.Properties.Resources.Error_AppletLaunch + exception.Message, Pelrevan.SMC100.StandAlone.Properties.Resources.Title);
            }
        }

        private void cs_FormClosing(object sender, FormClosingEventArgs e)
        {
            Close();
            // Ends the process so that no hidden launcher window remains after the applet closes.
            Environment.Exit(0);
        }

        private void buttonDiscover_Click(object sender, System.EventArgs e)
        {
            try
            {
                // The update methods append, so the old entries must be removed first or a second
                // discovery would duplicate them.
                DiscoveredInstrumentList.Items.Clear();
                Loadlabel(Pelrevan.Communication.VCP.VCPWrap.GetInstruments());
                DiscoveredInstrumentList.SelectionMode = SelectionMode.One;
                // IndexOf runs after sorting, so the stored index matches the displayed position.
                DiscoveredInstrumentList.Sorted = true;

                //display the SN by default : Auto check
                m_index_SMC100 = DiscoveredInstrumentList.Items.IndexOf(m_selectedDevices[0]);
                // Only a remembered key that is still present is pre-checked; otherwise nothing is
                // checked.
                if (m_index_SMC100 != -1)
                    DiscoveredInstrumentList.SetItemChecked(m_index_SMC100,true);

            }
            catch (Exception exception)
            {
                // A failed discovery is shown, so an empty list is not taken for no instrument.
                MessageBox.Show(exception.Message, Pelrevan.SMC100.StandAlone.Properties.Resources.Title);
            }
        }

        /// <summary>
        /// When more items are selected than NB_DEVICES, this unchecks the item at m_index_SMC100.
        /// </summary>
        private void DiscoveredInstrumentList_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            int nbOfSelectedItems = DiscoveredInstrumentList.SelectedItems.Count;
            if (nbOfSelectedItems > NB_DEVICES)
            {
                for (int i = 0; i < nbOfSelectedItems; i++)
                {
                    if (DiscoveredInstrumentList.SelectedItems.IndexOf(DiscoveredInstrumentList.SelectedItems[i]) == m_index_SMC100)
                    {
                        // We need to do that because DiscoveredInstrumentList.SelectedItems.IndexOf(DiscoveredInstrumentList.SelectedItems[i]) always returns 0.
                        DiscoveredInstrumentList.SetItemChecked(m_index_SMC100, false);
                    }
                } // End of for 
            } // End of if
        }
        #endregion

        /// <summary>
        /// Exiting here also ends an open applet, since both run in the same process.
        /// </summary>
        private void LaunchApplet_FormClosing(object sender, FormClosingEventArgs e)
        {
            //Exit  project
            Environment.Exit(0);
        }
        #region INI File configuration
        /// <summary>
        /// Read initialization file
        /// </summary>
        private void ReadInitializationFile()
        {
            //read from ini file
            m_iniConfigFile.Load(m_configurationINIFullPath);
        }

        /// <summary>
        /// Replace a value in a section
        /// </summary>
        /// <param name="sectionName">
        /// Section name
        /// </param>
        /// <param name="keyName"></param> Name of key
        /// <param name="strValue"></param> new value
        private void SaveNewConfiguration(string sectionName, string keyName, string strValue)
        {
            // Updates the key in memory, then rewrites the whole file at the path it was loaded
            // from.
            m_iniConfigFile.SetKeyValue(sectionName, keyName, strValue);
            m_iniConfigFile.Save(m_configurationINIFullPath);
        }

        /// <summary>
        /// Delete a section in an ini file
        /// </summary>
        /// <param name="sectionName">
        /// Section name
        /// </param>
        private void DeleteSection(string sectionName)
        {
            // Changes only the in-memory copy; nothing reaches the disk until SaveNewConfiguration
            // saves the file.
            m_iniConfigFile.RemoveSection(sectionName);
        }
        #endregion

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Designer components are released only on an explicit dispose, not from a finalizer.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.Button buttonDiscover;
            System.Windows.Forms.Button buttonlaunch;
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LaunchApplet));
            buttonDiscover = new System.Windows.Forms.Button();
            buttonlaunch = new System.Windows.Forms.Button();
            this.labelInsDiscovered = new System.Windows.Forms.Label();
            this.labelInstrumentsNumber = new System.Windows.Forms.Label();
            this.DiscoveredInstrumentList = new System.Windows.Forms.CheckedListBox();
            this.SuspendLayout();
            // 
            // buttonDiscover
            // 
            buttonDiscover.Location = new System.Drawing.Point(215, 9);
            buttonDiscover.Name = "buttonDiscover";
            buttonDiscover.Size = new System.Drawing.Size(86, 23);
            buttonDiscover.TabIndex = 2;
            buttonDiscover.Text = "Discover";
            buttonDiscover.UseVisualStyleBackColor = true;
            buttonDiscover.Click += new System.EventHandler(this.buttonDiscover_Click);
            // 
            // buttonlaunch
            // 
            buttonlaunch.Location = new System.Drawing.Point(215, 211);
            buttonlaunch.Name = "buttonlaunch";
            buttonlaunch.Size = new System.Drawing.Size(86, 23);
            buttonlaunch.TabIndex = 41;
            buttonlaunch.Text = "Launch Applet";
            buttonlaunch.UseVisualStyleBackColor = true;
            buttonlaunch.Click += new System.EventHandler(this.buttonlaunch_Click);
            // 
            // labelInsDiscovered
            // 
            this.labelInsDiscovered.AutoSize = true;
            this.labelInsDiscovered.Location = new System.Drawing.Point(12, 19);
            this.labelInsDiscovered.Name = "labelInsDiscovered";
            this.labelInsDiscovered.Size = new System.Drawing.Size(127, 13);
            this.labelInsDiscovered.TabIndex = 0;
            this.labelInsDiscovered.Text = "Instruments Discovered : ";
            // 
            // labelInstrumentsNumber
            // 
            this.labelInstrumentsNumber.AutoSize = true;
            this.labelInstrumentsNumber.Location = new System.Drawing.Point(137, 19);
            this.labelInstrumentsNumber.Name = "labelInstrumentsNumber";
            this.labelInstrumentsNumber.Size = new System.Drawing.Size(0, 13);
            this.labelInstrumentsNumber.TabIndex = 1;
            // 
            // DiscoveredInstrumentList
            // 
            this.DiscoveredInstrumentList.CheckOnClick = true;
            this.DiscoveredInstrumentList.FormattingEnabled = true;
            this.DiscoveredInstrumentList.Location = new System.Drawing.Point(15, 47);
            this.DiscoveredInstrumentList.Name = "DiscoveredInstrumentList";
            this.DiscoveredInstrumentList.Size = new System.Drawing.Size(286, 154);
            this.DiscoveredInstrumentList.Sorted = true;
            this.DiscoveredInstrumentList.TabIndex = 42;
            this.DiscoveredInstrumentList.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.DiscoveredInstrumentList_ItemCheck);
            // 
            // LaunchApplet
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(317, 239);
            this.Controls.Add(this.DiscoveredInstrumentList);
            this.Controls.Add(buttonlaunch);
            this.Controls.Add(buttonDiscover);
            this.Controls.Add(this.labelInstrumentsNumber);
            this.Controls.Add(this.labelInsDiscovered);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "LaunchApplet";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Map Applet";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.LaunchApplet_FormClosing);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
