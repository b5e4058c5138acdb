/*
 * Runs a tabbed form around one device interface, m_ConexDevice, shared by the main, jog, GPIO and
 * parameter controls, the axis lists and a command console. StartApplet reads the caption and
 * instrument keys. It copies the default XML configuration to a per-caption file when that file is
 * missing and loads it. It then opens the device and hands it to each control, or null on failure.
 * Each tab selection goes through tabPageSelect and updatePage, which stop polling, refresh the
 * page, enter or leave configuration mode and restart polling as the page needs. Memorized
 * positions live in 31 per-axis managers tied to RollingBuffer attributes of the grid document,
 * which is saved on close.
 */
using System.Reflection;
using Pelrevan.SMC100.Controls;
using Pelrevan.SMC100.StandAlone.Properties;
using Pelrevan.SMC100.AppletToolBox;
using Pelrevan.SMC100.AppletFormHandler;
using Pelrevan.SMC100.AppletFormInterface;
using System.IO;
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Collections.Generic;
using Diagnostics.Logging.Applet;
using System.Linq;
using System.Data;

namespace Pelrevan.SMC100
{
    /// <summary>
    /// SMC100 class for Conex Axis Command.
    /// </summary>
    public partial class SMC100Applet : AppletBaseForm
    {
        #region Constants definition
        /// <summary>
        /// Max number of axes.
        /// </summary>
        private const int NB_MAX_AXES = 31;
        /// <summary>
        /// Max number of Assemblies.
        /// </summary>
        private const int MAX_NB_ASSEMBLIES = 20;
        #endregion

        #region controls definition
        /// <summary>
        /// Container released by Dispose when disposing is true; it is created at the start of
        /// InitializeComponent.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Its MemorizeCurrentPosition event is wired to OnMemorizeCurrentPosition, the same
        /// handler the main and jog controls use.
        /// </summary>
        private TrackingControl m_trackingControl;
        /// <summary>
        /// Main page control. Its Device property decides in SetInstruments whether the main, jog
        /// and diagnostics pages are shown, and its button and LED events are mirrored on the jog
        /// control.
        /// </summary>
        private MainControl m_main;
        private JogControl m_jog;
        /// <summary>
        /// Shown on the parameters page only when the device reports IsCCVersion; m_parametersPP is
        /// shown otherwise. Both raise AxisInformationChanged, which refreshes the axis lists.
        /// </summary>
        private ParametersCC m_parametersCC;
        private ParametersPP m_parametersPP;
        private System.Windows.Forms.TabPage tabPageParameters;
        private System.Windows.Forms.TabPage tabPageAddress;
        /// <summary>
        /// Axis selector placed on the form itself, outside the tab control. Its
        /// SelectedAxisAddress gates every page refresh in tabPageSelect, where nothing happens at
        /// 0. It also picks the memorized position manager at index address minus one.
        /// </summary>
        private AxisComboBox axisComboBox;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBoxInit;
        private System.Windows.Forms.Button buttonMemorizeCurrentPosition;
        private System.Windows.Forms.Button buttonAction_Jogging;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.Button btRight;
        private System.Windows.Forms.Button btLeft;
        private SlideVertical slideVertical1;
        private System.Windows.Forms.TextBox textBoxVelocity_Jogging;
        private System.Windows.Forms.TabPage tabPageMain;
        private System.Windows.Forms.TabPage tabPageJog;
        private MemorizePositionListBox memorizePositionListBox1;
        private System.Windows.Forms.TabPage tabPageDiagnostics;
        private System.Windows.Forms.ListBox listBoxCommandHistory;
        private System.Windows.Forms.RichTextBox richTextBoxResponse;
        private System.Windows.Forms.TextBox textBoxCommand;
        private System.Windows.Forms.Label labelCmdhistotry;
        private System.Windows.Forms.Button buttonSendFileCmdsX;
        private System.Windows.Forms.Button buttonClear;
        private System.Windows.Forms.Button buttonSend;
        private System.Windows.Forms.Label labelResponse;
        private System.Windows.Forms.Label labelCommand;
        private MemorizePositionListBox memorizePositionListBox2;
        private System.Windows.Forms.GroupBox groupBoxControllerPoolSetting;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button buttonDelete;
        private System.Windows.Forms.Button buttonDiscover;
        /// <summary>
        /// Pool of chosen controller addresses on the address page. Add and delete act on it and on
        /// axisComboBox together, and selecting in it copies the index to axisComboBox only while
        /// both lists have the same count.
        /// </summary>
        private AxisComboBox selectedAxisComboBox;
        private System.Windows.Forms.Button buttonAdd;
        /// <summary>
        /// Refilled by buttonDiscover_Click with one FillItem call per address from 1 to 31; the
        /// Add button copies its selected entry into the two other axis lists.
        /// </summary>
        private AxisComboBox detectedAxisComboBox;
        private System.Windows.Forms.GroupBox groupBoxControllerAddressSetting;
        private System.Windows.Forms.Button buttonSetAddress;
        private System.Windows.Forms.Label labelDiagnosticsNote;
        /// <summary>
        /// Target address for buttonSetAddress_Click; the selected index maps to address index + 1
        /// in m_newAddress.
        /// </summary>
        private System.Windows.Forms.ComboBox comboBoxAddress;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ProgressBar progressBarDiscovering;
        /// <summary>
        /// Message labels shown in place of a page control while it is hidden, for example during
        /// an axis change; the select*Page methods hide them again.
        /// </summary>
        private System.Windows.Forms.Label m_labelMainMessage;
        private System.Windows.Forms.Label m_labelJogMessage;
        private System.Windows.Forms.Label m_labelParametersMessage;
        private System.Windows.Forms.ProgressBar progressBarAddressSetting;
        private System.Windows.Forms.Label labelAddressInstructions;
        private System.Windows.Forms.TabPage tabPageGPIO;
        private GPIOControl m_GPIOControl;
        #endregion

        #region member variables
        /// <summary>
        /// The one device interface, created in the constructor and shared with every page control,
        /// axis list and memorized position manager. Most handlers still test it for null and check
        /// IsOpened before sending anything.
        /// </summary>
        private DeviceInterface m_ConexDevice = null;
        /// <summary>
        /// The new address.
        /// </summary>
        private int m_newAddress = 1;
        /// <summary>
        /// Values of every start parameter whose name contains InstrumentKey, in parameter order;
        /// SetInstruments opens only the first one.
        /// </summary>
        private List<string> instrumentKeys;
        /// <summary>
        /// Application name.
        /// </summary>
        private string m_strAppletName = "Pelrevan SMC100";
        /// <summary>
        /// For Refresh purpose.
        /// </summary>
        private TabPage m_lastTabPage = null;
        /// <summary>
        /// For About Controller.
        /// </summary>
        private string[] m_strAssName = null;
        /// <summary>
        /// For About Controller.
        /// </summary>
        private string[] m_strAssVers = null;
        /// <summary>
        /// For About Controller.
        /// </summary>
        private int m_nbAssemblies = 0;
        /// <summary>
        /// Parent of the folder holding the executing assembly. The configuration, log, Bin and
        /// Scripts1 paths are all built under this same folder.
        /// </summary>
        private string m_assemblyPath = string.Empty;
        /// <summary>
        /// Relative and full paths of the shared default configuration file, kept so a per-caption
        /// copy can be created from it when missing.
        /// </summary>
        private string m_configurationXMLDefaultPath = string.Empty;
        private string m_configurationXMLDefaultFullPath = string.Empty;
        /// <summary>
        /// For xml configuration path.
        /// </summary>
        private ConfigurationManager m_configManager = null;
        /// <summary>
        /// For memorized position.
        /// </summary>
        private MemorizedPositionManager[] m_memorizedPositionManager;
        #endregion
        // **************************************************
        /// <summary>
        /// The SelectedAxisComboBox
        /// </summary>
        public System.Windows.Forms.ComboBox SelectedAxisComboBox 
        {
            // Exposes the address-page pool list to callers as a plain ComboBox.
            get { return selectedAxisComboBox; }
        }
                

        #region constructor, destructor
        /// <summary>
        /// Constructor.
        /// </summary>
        public SMC100Applet()
        {
            // Controller Interface
            this.m_ConexDevice = new DeviceInterface(string.Empty);

            this.m_configurationXMLDefaultPath = String.Empty;
            this.m_configurationXMLDefaultFullPath = String.Empty;
            this.LogSource = Resources.LogSource;
            // Example: an assembly at <root>\Bin\app.dll gives the directory <root>\Bin, whose
            // parent <root> becomes m_assemblyPath.
            this.m_assemblyPath = Directory.GetParent(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location)).FullName;

            // Configuration folder and default file name; ConfigureApplet later adds a caption
            // suffix to the file name and rebuilds both paths.
            m_configurationPath = "\\Config\\";
            m_configurationXMLFileName = "Pelrevan.SMC100.Configuration.xml";

            m_configurationXMLPath = m_configurationPath + m_configurationXMLFileName;
            m_configurationXMLDefaultPath = m_configurationXMLPath;
            // The path pieces start with a backslash, so they are joined by plain string
            // concatenation. The result has the form
            // "<parent>\Config\Pelrevan.SMC100.Configuration.xml".
            m_configurationXMLFullPath = m_assemblyPath + m_configurationXMLPath;
            m_configurationXMLDefaultFullPath = m_assemblyPath + m_configurationXMLDefaultPath;

            // Sized to MAX_NB_ASSEMBLIES (20); GetAssembliesFromBinFolder fills at most that many
            // entries.
            this.m_strAssName = new string[MAX_NB_ASSEMBLIES];
            this.m_strAssVers = new string[MAX_NB_ASSEMBLIES];

            // Must run before the wiring below, since every control wired next is created here.
            InitializeComponent();

            // Placeholder page that keeps m_lastTabPage non-null until StartApplet stores the tab
            // that is really selected.
            m_lastTabPage = new TabPage();
            // Removing and re-adding the About page moves it to the end of the tab order.
            tabControl.TabPages.Remove(tabPageAbout);
            tabControl.TabPages.Add(tabPageAbout);

            // Assign an Interface to applets
            if (this.m_ConexDevice != null)
            {
                // Gives the device interface a reference back to this form.
                this.m_ConexDevice.FormInterface = this;
            }

            // Each page control gets the same reference back to this form.
            this.m_main.FormInterface = this;
            this.m_jog.FormInterface = this;
            this.m_parametersCC.FormInterface = this;
            this.m_parametersPP.FormInterface = this;
            this.m_GPIOControl.FormInterface = this;

            // Starts with the main and parameters message labels hidden.
            tabPageHideWaitingMessage();

            // Affecter Callback in real-time mode pour les list box et status bar
            this.m_setListBoxDelegate = UpdateStatusListbox;

            #region delegate association
            // StateChanged association

            this.m_main.ButtonStateChanged += m_jog.ButtonInitialize.SetState;
            // The jog page button forwards its click to m_main's initialize handler, so both pages
            // trigger the same action.
            this.buttonAction_Jogging.Click += m_main.ButtonInitializeClick.Invoke;
            // Both parameter panels report axis information changes to the same handler, which
            // refreshes the entries of the two axis lists.
            this.m_parametersCC.AxisInformationChanged += parameters_AxisInformationChanged;
            this.m_parametersPP.AxisInformationChanged += parameters_AxisInformationChanged;
            // LED and button states on the main control are mirrored on the jog control.
            this.m_main.LedStateChanged += m_jog.LedStatus.SetLedState;

            // Update Device events
            if (this.m_ConexDevice != null)
            {
                // Position updates go to two handlers: the jog page text box and, through
                // m_ConexDevice_PositionChanged, the slide on the main control.
                this.m_ConexDevice.PositionChanged += this.m_jog.TextBoxPosition.Device_PositionChanged;
                this.m_ConexDevice.PositionChanged += this.m_ConexDevice_PositionChanged;
                this.m_ConexDevice.VelocityChanged += this.m_jog.TextBoxVelocity.Device_VelocityChanged;
                // Analog input and TTL input and output changes from the device are passed
                // straight to the GPIO page control.
                this.m_ConexDevice.AnalogInputChanged += this.m_GPIOControl.Device_AnalogInputChanged;
                this.m_ConexDevice.TTLInputsChanged += this.m_GPIOControl.Device_TTLInputsChanged;
                this.m_ConexDevice.TTLOutputsChanged += this.m_GPIOControl.Device_TTLOutputsChanged;
                // Limit changes reset the range of the main control's slide.
                this.m_ConexDevice.LimitChanged += this.m_ConexDevice_LimitChanged;
            }

            #endregion
        }

        /// <summary>
        /// Get position string matching index.
        /// </summary>
        /// <param name="index">index.</param>
        /// <returns>matching rolling buffer string.</returns>
        private string GetMemorizedPositionsString(int index)
        {
            // Stays empty for any index outside 0..30.
            string strRollingBuffer = String.Empty;

            // Maps a 0-based axis index to a 1-based configuration attribute: index 0 reads
            // RollingBuffer1 and index 30 reads RollingBuffer31. saveMemorizedPositions writes
            // with the same numbering, key RollingBuffer{index + 1}.
            switch (index)
            {
                case 0:
                    strRollingBuffer = this.m_configManager.Config.MemorizedPositions.RollingBuffer1;
                    break;
                case 1:
                    strRollingBuffer = this.m_configManager.Config.MemorizedPositions.RollingBuffer2;
                    break;
                case 2:
                    strRollingBuffer = this.m_configManager.Config.MemorizedPositions.RollingBuffer3;
                    break;
                case 3:
                    strRollingBuffer = this.m_configManager.Config.MemorizedPositions.RollingBuffer4;
                    break;
                case 4:
                    strRollingBuffer = this.m_configManager.Config.MemorizedPositions.RollingBuffer5;
                    break;
                case 5:
                    strRollingBuffer = this.m_configManager.Config.MemorizedPositions.RollingBuffer6;
                    break;
                case 6:
                    strRollingBuffer = this.m_configManager.Config.MemorizedPositions.RollingBuffer7;
                    break;
                case 7:
                    strRollingBuffer = this.m_configManager.Config.MemorizedPositions.RollingBuffer8;
                    break;
                case 8:
                    strRollingBuffer = this.m_configManager.Config.MemorizedPositions.RollingBuffer9;
                    break;
                case 9:
                    strRollingBuffer = this.m_configManager.Config.MemorizedPositions.RollingBuffer10;
                    break;
                case 10:
                    strRollingBuffer = this.m_configManager.Config.MemorizedPositions.RollingBuffer11;
                    break;
                case 11:
                    strRollingBuffer = this.m_configManager.Config.MemorizedPositions.RollingBuffer12;
                    break;
                case 12:
                    strRollingBuffer = this.m_configManager.Config.MemorizedPositions.RollingBuffer13;
                    break;
                case 13:
                    strRollingBuffer = this.m_configManager.Config.MemorizedPositions.RollingBuffer14;
                    break;
                case 14:
                    strRollingBuffer = this.m_configManager.Config.MemorizedPositions.RollingBuffer15;
                    break;
                case 15:
                    strRollingBuffer = this.m_configManager.Config.MemorizedPositions.RollingBuffer16;
                    break;
                case 16:
                    strRollingBuffer = this.m_configManager.Config.MemorizedPositions.RollingBuffer17;
                    break;
                case 17:
                    strRollingBuffer = this.m_configManager.Config.MemorizedPositions.RollingBuffer18;
                    break;
                case 18:
                    strRollingBuffer = this.m_configManager.Config.MemorizedPositions.RollingBuffer19;
                    break;
                case 19:
                    strRollingBuffer = this.m_configManager.Config.MemorizedPositions.RollingBuffer20;
                    break;
                case 20:
                    strRollingBuffer = this.m_configManager.Config.MemorizedPositions.RollingBuffer21;
                    break;
                case 21:
                    strRollingBuffer = this.m_configManager.Config.MemorizedPositions.RollingBuffer22;
                    break;
                case 22:
                    strRollingBuffer = this.m_configManager.Config.MemorizedPositions.RollingBuffer23;
                    break;
                case 23:
                    strRollingBuffer = this.m_configManager.Config.MemorizedPositions.RollingBuffer24;
                    break;
                case 24:
                    strRollingBuffer = this.m_configManager.Config.MemorizedPositions.RollingBuffer25;
                    break;
                case 25:
                    strRollingBuffer = this.m_configManager.Config.MemorizedPositions.RollingBuffer26;
                    break;
                case 26:
                    strRollingBuffer = this.m_configManager.Config.MemorizedPositions.RollingBuffer27;
                    break;
                case 27:
                    strRollingBuffer = this.m_configManager.Config.MemorizedPositions.RollingBuffer28;
                    break;
                case 28:
                    strRollingBuffer = this.m_configManager.Config.MemorizedPositions.RollingBuffer29;
                    break;
                case 29:
                    strRollingBuffer = this.m_configManager.Config.MemorizedPositions.RollingBuffer30;
                    break;
                case 30:
                    strRollingBuffer = this.m_configManager.Config.MemorizedPositions.RollingBuffer31;
                    break;
                // Indexes outside 0..30 fall through here, and the empty string is returned.
                default:
                    break;
            }

            return strRollingBuffer;
        }

        // Inits to applet
        /// <summary>
        /// Applet initialization.
        /// </summary>
        /// <param name="deviceKey">device key to open.</param>
        /// <param name="dev">ConexDevice object to initialize.</param>
        /// <returns>boolean operation mode (okmode or oknotcommunicatingmode).</returns>
        private bool InitApplet(string deviceKey, DeviceInterface dev)
        {
            bool bRet = false;
            string error = string.Empty;

            // When initialization fails, the applet is stopped right away, so the device is not
            // left half-open. The returned error text is shown in the status list.
            bRet = dev.InitializeApplet(deviceKey, out error);
            // fill message for description of the applet
            if (bRet == false)
            {
                dev.StopApplet();

                // Logged through ConexLog, which ConfigureApplet sets up before StartApplet
                // reaches this point.
                this.ConexLog.Error(this.LogSource, Resources.Communication_Initialization_Fail);

                labelStatusBar.Text = Resources.InitializeFailed;
                // The status list shows the generic failure text followed by the error text from
                // InitializeApplet.
                listBoxStatus.Items.Add(Resources.Communication_Initialization_Fail + ": " + error);
            }
            else
            {
                this.ConexLog.Info(this.LogSource, Resources.Communication_Initialized);
                labelStatusBar.Text = Resources.Initialized;
            }

            return bRet;
        }

        /// <summary>
        /// Update tab visible.
        /// </summary>
        /// <param name="isVisible">true shows the communication pages.</param>
        public void UpdateTabVisible(bool isVisible)
        {
            // Pages are put back from position 1 onward, in the fixed order main, jog,
            // diagnostics.
            const int index = 1;
            if (!isVisible)
            {
                // Each page is removed only if present, so repeated calls with false change
                // nothing more.
                if (tabControl.TabPages.Contains(tabPageMain))
                    tabControl.TabPages.Remove(tabPageMain);
                if (tabControl.TabPages.Contains(tabPageJog))
                    tabControl.TabPages.Remove(tabPageJog);
                if (tabControl.TabPages.Contains(tabPageDiagnostics))
                    tabControl.TabPages.Remove(tabPageDiagnostics);

            }
            else
            {
                // Each insertion uses the next position whether or not the page before it was
                // missing. Example: with all three pages absent they land at positions 1, 2 and 3;
                // with only the jog page absent, it is inserted at position 2.
                int idx = index;

                if (!tabControl.TabPages.Contains(tabPageMain))
                {
                    this.tabControl.TabPages.Insert(idx, this.tabPageMain);
                }

                idx++;
                if (this.tabControl.TabPages.Contains(this.tabPageJog) == false)
                {
                    this.tabControl.TabPages.Insert(idx, this.tabPageJog);
                }

                idx++;
                if (!tabControl.TabPages.Contains(tabPageDiagnostics))
                {
                    this.tabControl.TabPages.Insert(idx, this.tabPageDiagnostics);
                }

                idx++;
            }
        }

        /// <summary>
        /// Start applet.
        /// </summary>
        /// <param name="parameterName">parameter name.</param>
        /// <param name="parameterValue">parameter value.</param>
        public override void StartApplet(string[] parameterName, string[] parameterValue)
        {

            // The two arrays are parallel: the value for parameterName[i] is parameterValue[i].
            List<string> parameters = parameterName.ToList();
            List<string> parameterValues = parameterValue.ToList();

            // Caption is matched by exact name and must be read before ConfigureApplet, because
            // the configuration file name is derived from it.
            if (parameters.Contains("Caption"))
            {
                m_strAppletName = parameterValues[parameters.IndexOf("Caption")];
            }

            this.Text = m_strAppletName;

            // Runs before SetInstruments. It loads the configuration (polling interval, digits,
            // address) and creates the memorized position managers that SetInstruments
            // initializes. It also sets up the ConexLog that InitApplet uses.
            ConfigureApplet();

            instrumentKeys = new List<string>();

            // Names are matched by substring, so InstrumentKey1, InstrumentKey2 and so on are all
            // collected in parameter order.
            for (int i = 0; i < parameters.Count; i++)
            {
                if (parameters[i].Contains("InstrumentKey"))
                    instrumentKeys.Add(parameterValues[i]);
            }


            SetInstruments();

            // Only with an open device: select axis 1, switch to the main page and read limits and
            // velocity before showing the memorized positions.
            if (m_ConexDevice != null && m_ConexDevice.IsOpened)
            {
                this.m_ConexDevice.Axis = 1;
                this.tabControl.SelectedTab = this.tabPageMain;
                m_ConexDevice.UpdateLimits();
                m_ConexDevice.UpdateVelocity();
                updateMemorizedPositions();
            }

            // Remembers the starting page so the parameters page can return to it.
            m_lastTabPage = tabControl.SelectedTab;
        }

        /// <summary>
        /// Opens the device with the first instrument key. It then passes the device to the axis
        /// lists, page controls and all 31 memorized position managers, or passes null to each of
        /// them when opening fails. An empty key list makes instrumentKeys[0] throw right after
        /// StopApplet, and the catch only logs it, so no control is reinitialized in that case.
        /// </summary>
        private void SetInstruments()
        {
            try
            {
                bool bIsInitialized = false;
                // Open instrument interface
                if (m_ConexDevice != null)
                {
                    // Any earlier session is stopped before the device is opened again.
                    m_ConexDevice.StopApplet();

                    bIsInitialized = InitApplet(instrumentKeys[0], m_ConexDevice);

                    if (bIsInitialized == true)
                    {
                        axisComboBox.initializeInterface(this.m_ConexDevice);
                        selectedAxisComboBox.initializeInterface(this.m_ConexDevice);
                        detectedAxisComboBox.initializeInterface(this.m_ConexDevice);

                        m_main.initializeInterface(this.m_ConexDevice, bIsInitialized);
                        m_jog.initializeInterface(this.m_ConexDevice, bIsInitialized);
                        m_parametersCC.initializeInterface(this.m_ConexDevice, bIsInitialized);
                        m_parametersPP.initializeInterface(this.m_ConexDevice, bIsInitialized);
                        m_GPIOControl.initializeInterface(this.m_ConexDevice, bIsInitialized);

                        // Every manager receives the same device, with 0 as the first argument in
                        // both branches.
                        for (int i = 0; i < NB_MAX_AXES; i++)
                        {
                            this.m_memorizedPositionManager[i].initializeInterface(0, this.m_ConexDevice);
                        }
                    }
                }

                // Reached both when opening failed and when m_ConexDevice is null.
                if (bIsInitialized == false)
                {
                    axisComboBox.initializeInterface(null);
                    selectedAxisComboBox.initializeInterface(null);
                    detectedAxisComboBox.initializeInterface(null);

                    m_main.initializeInterface(null, false);
                    m_jog.initializeInterface(null, false);
                    m_parametersCC.initializeInterface(null, false);
                    m_parametersPP.initializeInterface(null, false);
                    m_GPIOControl.initializeInterface(null, false);

                    for (int i = 0; i < NB_MAX_AXES; i++)
                    {
                        this.m_memorizedPositionManager[i].initializeInterface(0, null);
                    }
                }


                // Polling starts here only once m_isLoaded is true. Otherwise it stays off until a
                // page refresh such as selectMainPage asks updatePage to start it.
                if (m_isLoaded == true)
                {
                    if (bIsInitialized == true)
                    {
                        this.m_ConexDevice.StartPolling();
                    }
                }

                // Without a device, the send buttons are disabled and the setup page is selected.
                if (bIsInitialized == false)
                {
                    DisableAllWhenNotCommunicating();
                }
                else
                {
                    EnableBtnFrmDiagnosticTab();
                }

                // The main, jog and diagnostics pages are shown only when the main control holds a
                // device, which follows from the initialization above.
                UpdateTabVisible(m_main.Device != null);

            }
            catch (Exception ex)
            {
                ManageExceptionError("SetInstruments exception", ex.Message, false);
            }
        }


        /// <summary>
        /// Configure the application.
        /// </summary>
        private void ConfigureApplet()
        {
            try
            {
                #region Configuration
                //Gestion du fichier
                string strFileNameCaption = m_strAppletName;
                // These characters are replaced with '_' so the caption can be part of a file
                // name.
                char[] invalidFileNameChars = { '\\', '/', ':', '*', '?', '<', '>', '|' };
                foreach (char c in invalidFileNameChars)
                {
                    strFileNameCaption = strFileNameCaption.Replace(c, '_');
                }

                // Example: caption "Stage A/B" turns "Pelrevan.SMC100.Configuration.xml" into
                // "Pelrevan.SMC100.Configuration_Stage A_B.xml". Each applet caption therefore gets
                // its own configuration file.
                m_configurationXMLFileName = m_configurationXMLFileName.Replace(".xml", $"_{strFileNameCaption}.xml");
                m_configurationXMLPath = m_configurationPath + m_configurationXMLFileName;
                m_configurationXMLFullPath = m_assemblyPath + m_configurationXMLPath;

                // The per-caption file is copied from the default file the first time; later runs
                // reuse the copy.
                if (File.Exists(m_configurationXMLFullPath) == false)
                {
                    File.Copy(m_configurationXMLDefaultFullPath, m_configurationXMLFullPath);
                }
                //Fin gestion du fichier

                m_xmlGridsetup = new XmlViewer.XmlGrid(m_configurationXMLFullPath);

                // Loads the per-caption file into the configuration manager and applies it to the
                // device and the memorized position managers.
                ReadXMLConfigurationFile();

                labelAddressInstructions.Text = Resources.MessageAddressSetting;

                InitializeLog();

                // Log files go into the configured LogPath under m_assemblyPath, with a trailing
                // backslash added.
                LogManager.Instance.SetBaseProperty("logFilePath", this.m_assemblyPath + this.m_configManager.Config.LoggingConfiguration.LogPath + "\\");
                this.ConexLog = LogManager.Instance.GetLog(Resources.SMC100);
                // The logging level enum is passed as its integer value in text form.
                LogManager.Instance.SetBaseProperty(this.ConexLog, "loggingLevel", ((int)this.m_configManager.Config.LoggingConfiguration.Level).ToString());

                this.ConexLog.Info(this.LogSource, Resources.Load_Config);
                this.ConexLog.Info(this.LogSource, Resources.Log_Initialze);
                #endregion
            }
            catch (DirectoryNotFoundException notFoundException)
            {
                // Configuration errors are both logged and shown in the status list, since
                // bDisplay is true.
                ManageExceptionError("ConfigureApplet", notFoundException.Message, true);
            }
            catch (IOException ex)
            {
                ManageExceptionError("ConfigureApplet", ex.Message, true);
            }
            catch (Exception ex)
            {
                this.ManageExceptionError("ConfigureApplet", ex.Message, true);
            }
        }
        #endregion

        #region events
        /// <summary>
        /// SMC100 Applet Load event.
        /// </summary>
        /// <param name="sender">sender object.</param>
        /// <param name="e">EventArgs.</param>
        private void SMC100Applet_Load(object sender, EventArgs e)
        {
            try
            {
                // The settings grid is added to the setup panel and the About list is filled
                // before a page is chosen.
                FillSetupController();
                FillAboutDataGrid();
                // The About header comes from the assembly description attribute; [0] is read
                // without a length test, so the attribute must be present.
                this.textBoxAboutHeader.Text = ((AssemblyDescriptionAttribute)this.GetType().Assembly.GetCustomAttributes(typeof(AssemblyDescriptionAttribute), false)[0]).Description;

                // With an open device the main page is selected and refreshed; otherwise the setup
                // page is shown so the configuration can be edited.
                if (m_ConexDevice != null && m_ConexDevice.IsOpened)
                {
                    this.tabControl.SelectedTab = this.tabPageMain;
                    // Called directly, so the main page refresh and the start of polling do not
                    // depend on tabPageSelect, which skips every page while no axis is selected.
                    selectMainPage();
                }
                else
                {
                    this.tabControl.SelectedTab = this.tabPageSetUp;
                    selectConfigurationPage();
                }
            }
            catch (Exception exception)
            {
                ConexLog.Error(this.LogSource, "SMC100Applet_Load exception: " + exception.Message);
            }
        }

        /// <summary>
        /// SMC100 Applet Closing event.
        /// </summary>
        /// <param name="sender">sender object.</param>
        /// <param name="e">FormClosingEventArgs.</param>
        private void SMC100Applet_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                if (m_ConexDevice != null)
                {
                    // Polling stops and configuration mode is left before the configuration is
                    // saved and the form closes.
                    m_ConexDevice.StopPolling();
                    m_ConexDevice.ExitConfiguration();
                }
                // Writes the memorized positions and the current address into the grid document
                // and saves it.
                SaveInConfiguration();
            }
            catch (Exception exception)
            {
                ManageExceptionError("SMC100Applet_FormClosing", exception.Message, false);
            }
        }

        /// <summary>
        /// SMC100 Applet Closed event.
        /// </summary>
        /// <param name="sender">sender object.</param>
        /// <param name="e">FormClosedEventArgs.</param>
        private void SMC100Applet_FormClosed(object sender, FormClosedEventArgs e)
        {
            try
            {
                if (m_ConexDevice != null)
                {
                    // The device session is stopped only after the form has closed, once
                    // FormClosing has saved the configuration.
                    m_ConexDevice.StopApplet();
                }
            }
            catch (Exception exception)
            {
                ManageExceptionError("SMC100Applet_FormClosed", exception.Message, false);
            }
        }
        #endregion

        #region control events

        /// <summary>
        /// Event for selecting axis.
        /// </summary>
        /// <param name="sender">sender object.</param>
        /// <param name="e">EventArgs.</param>
        private void axisComboBox_SelectedAxisChanged(object sender, EventArgs e)
        {
            // Acts only on a real change: an address above 0, different from the device's current
            // address, with an open device. Reselecting the current address does nothing.
            if (m_ConexDevice != null && (axisComboBox.SelectedAxisAddress > 0) && (axisComboBox.SelectedAxisAddress != m_ConexDevice.ControllerAddress) &&
                m_ConexDevice.IsOpened)
            {
                // The current page control is hidden behind a waiting message while the address
                // switches.
                tabPageShowWaitingMessage();

                // Polling stops, pending input is cleared and configuration mode is left, all
                // before the address changes.
                m_ConexDevice.StopPolling();
                m_ConexDevice.ClearDeviceBuffer();
                m_ConexDevice.ExitConfiguration();

                m_ConexDevice.ControllerAddress = this.axisComboBox.SelectedAxisAddress;

                // Version and state are read from the newly addressed controller.
                m_ConexDevice.GetControllerVersion();
                m_ConexDevice.UpdateControllerState();

                // Select Status tab after valid parameters.
                tabPageSelect(false);

                // Memorized positions for the new axis replace those shown in both list boxes.
                updateMemorizedPositions();
            }
        }

        /// <summary>
        /// Hide messages.
        /// </summary>
        public void hideMessage()
        {
            // Update repaints each label at once instead of waiting for the message loop.
            this.m_labelMainMessage.Visible = false;
            this.m_labelMainMessage.Update();
            this.m_labelParametersMessage.Visible = false;
            this.m_labelParametersMessage.Update();
        }

        /// <summary>
        /// Show message.
        /// </summary>
        /// <param name="strMessage">message.</param>
        public void showMessage(string strMessage)
        {
            // Sets the same text on the main and parameters message labels and repaints both at
            // once; the jog page label is not touched.
            m_labelMainMessage.Text = strMessage;
            m_labelMainMessage.Visible = true;
            m_labelMainMessage.Update();
            m_labelParametersMessage.Text = strMessage;
            m_labelParametersMessage.Visible = true;
            m_labelParametersMessage.Update();
        }

        /// <summary>
        /// Shows the waiting message on the parameters, jog or main page, whichever is selected.
        /// Other pages, and an axis address of 0, get no message.
        /// </summary>
        private void tabPageShowWaitingMessage()
        {
            if (axisComboBox.SelectedAxisAddress > 0)
            {
                if (tabControl.SelectedTab == tabPageParameters)
                {
                    showMessageParametersPage(Resources.MessageWaiting);
                }
                else if (tabControl.SelectedTab == tabPageJog)
                {
                    showMessageJogPage(Resources.MessageWaiting);
                }
                else if (tabControl.SelectedTab == tabPageMain)
                {
                    showMessageMainPage(Resources.MessageWaiting);
                }
            }
        }

        /// <summary>
        /// Hide Tab page message.
        /// </summary>
        public void tabPageHideWaitingMessage()
        {
            // Hides only the main and parameters labels; selectJogPage hides the jog message
            // label.
            hideMessage();
        }

        /// <summary>
        /// Hides the main control and shows the message in its place; selectMainPage reverses both.
        /// </summary>
        private void showMessageMainPage(string strMessage)
        {
            m_main.Visible = false;
            m_labelMainMessage.Text = strMessage;
            m_labelMainMessage.Visible = true;
        }

        /// <summary>
        /// Hides the jog control and shows the message in its place; selectJogPage reverses both.
        /// </summary>
        private void showMessageJogPage(string strMessage)
        {
            m_jog.Visible = false;
            m_labelJogMessage.Text = strMessage;
            m_labelJogMessage.Visible = true;
        }

        /// <summary>
        /// Show message in parameters page.
        /// </summary>
        /// <param name="strMessage">message.</param>
        private void showMessageParametersPage(string strMessage)
        {
            // Both parameter panels are hidden; selectParametersPage later shows only the one
            // matching the controller version.
            m_parametersCC.Visible = false;
            m_parametersPP.Visible = false;
            m_labelParametersMessage.TextAlign = ContentAlignment.MiddleCenter;
            m_labelParametersMessage.Text = strMessage;
            m_labelParametersMessage.Visible = true;
        }

        /// <summary>
        /// When tab is selected.
        /// </summary>
        /// <param name="sender">sender object.</param>
        /// <param name="e">TabControlEventArgs.</param>
        private void tabControl_Selected(object sender, TabControlEventArgs e)
        {
            // True marks a user tab change, which makes the parameters page ask for confirmation.
            tabPageSelect(true);
        }
        
        /// <summary>
        /// Dispatches to the refresh routine of the selected page, and does nothing while
        /// axisComboBox has no address above 0. bSelectedTab matters only for the parameters page.
        /// True asks the user first; false, after an axis change, enters configuration mode without
        /// asking. An unlisted page shows the axis list and leaves polling off.
        /// </summary>
        private void tabPageSelect(bool bSelectedTab)
        {
            try
            {
                if (axisComboBox.SelectedAxisAddress > 0)
                {
                    if (tabControl.SelectedTab == tabPageDiagnostics)
                    {
                        selectDiagnosticsPage();
                    }
                    else if (tabControl.SelectedTab == tabPageAddress)
                    {
                        selectAddressPage();
                    }
                    else if (tabControl.SelectedTab == tabPageParameters)
                    {
                        selectParametersPage(bSelectedTab);
                    }
                    else if (tabControl.SelectedTab == tabPageJog)
                    {
                        selectJogPage();
                    }
                    else if (tabControl.SelectedTab == tabPageMain)
                    {
                        selectMainPage();
                    }
                    else if (tabControl.SelectedTab == tabPageSetUp)
                    {
                        selectConfigurationPage();
                    }
                    else if (tabControl.SelectedTab == tabPageAbout)
                    {
                        selectAboutPage();
                    }
                    else if (tabControl.SelectedTab == tabPageGPIO)
                    {
                        selectGPIOPage();
                    }
                    else
                    {
                        updatePage(true, false, false);
                    }
                }
            }
            catch (Exception exception)
            {
                ManageExceptionError("tabPageSelect", exception.Message, false);
            }
        }

        /// <summary>
        /// When tab main page is selected.
        /// </summary>
        private void selectMainPage()
        {
            try
            {
                // Each page refresh logs its method name at Info level.
                this.ConexLog.Info(this.LogSource, $"{nameof(selectMainPage)}");

                // Stored so the parameters page can return here when it is refused or fails.
                m_lastTabPage = tabControl.SelectedTab;
                m_labelMainMessage.Visible = false;
                m_main.Visible = true;

                if (m_ConexDevice != null)
                {
                    // Polling is stopped while limits and velocity are read; updatePage then
                    // restarts it and leaves configuration mode.
                    m_ConexDevice.StopPolling();
                    m_ConexDevice.UpdateLimits();
                    m_ConexDevice.UpdateVelocity();
                }
                updatePage(true, true, false);
            }
            catch (Exception exception)
            {
                ManageExceptionError("selectMainPage", exception.Message, false);
            }
        }

        /// <summary>
        /// When tab GPIO page is selected.
        /// </summary>
        private void selectGPIOPage()
        {
            try
            {
                this.ConexLog.Info(this.LogSource, $"{nameof(selectGPIOPage)}");

                m_lastTabPage = tabControl.SelectedTab;
                m_GPIOControl.Visible = true;

                if (m_ConexDevice != null)
                {
                    // Analog input and both TTL registers are read once with polling stopped;
                    // polling restarts in updatePage.
                    m_ConexDevice.StopPolling();
                    m_ConexDevice.UpdateAnalogInput();
                    m_ConexDevice.UpdateTTLOutputs();
                    m_ConexDevice.UpdateTTLInputs();
                }
                updatePage(true, true, false);
            }
            catch (Exception exception)
            {
                ManageExceptionError("selectGPIOPage", exception.Message, false);
            }
        }

        /// <summary>
        /// When tab jog page is selected.
        /// </summary>
        private void selectJogPage()
        {
            try
            {
                this.ConexLog.Info(this.LogSource, $"{nameof(selectJogPage)}");

                // Jog page refresh works like the main page: the message hides, the control shows,
                // and limits and velocity are read before polling resumes.
                m_labelJogMessage.Visible = false;
                m_lastTabPage = tabControl.SelectedTab;
                m_jog.Visible = true;

                if (m_ConexDevice != null)
                {
                    m_ConexDevice.StopPolling();
                    m_ConexDevice.UpdateLimits();
                    m_ConexDevice.UpdateVelocity();
                }
                updatePage(true, true, false);
            }
            catch (Exception exception)
            {
                ManageExceptionError("selectJogPage", exception.Message, false);
            }
        }

        /// <summary>
        /// When tab parameters page is selected.
        /// </summary>
        /// <param name="bSelectedPage">is tab page selected.</param>
        private void selectParametersPage(bool bSelectedPage)
        {
            try
            {
                this.ConexLog.Info(this.LogSource, $"{nameof(selectParametersPage)}");

                // The parameters page never updates m_lastTabPage, so a refusal or failure returns
                // to the page shown before it.
                m_labelParametersMessage.Visible = false;
                // Defaults to Yes, so a call with bSelectedPage false enters configuration without
                // the dialog.
                DialogResult dialogResult = DialogResult.Yes;


                if (bSelectedPage == true)
                {
                    dialogResult = MessageBox.Show(Resources.MessageParametersWarning, "Warning", MessageBoxButtons.YesNo);
                }

                // Something gone wrong after the last selected associate tab
                if (dialogResult == DialogResult.Yes)
                {
                    // Go to configration mode
                    bool isInConfiguration = updatePage(true, false, true);
                    // Parameters are read only when configuration mode was entered. A device that
                    // is not null but closed also takes this branch, because updatePage then
                    // returns true without sending anything.
                    if (isInConfiguration == true && m_ConexDevice != null)
                    {
                        // The controller version chooses which panel is visible and which one
                        // reads its parameters.
                        if (m_ConexDevice.IsCCVersion == true)
                        {
                            m_parametersPP.Visible = false;
                            m_parametersCC.Visible = true;
                            m_parametersCC.ReadConfigurationParameters(m_parametersCC);
                        }
                        else
                        {
                            m_parametersCC.Visible = false;
                            m_parametersPP.Visible = true;
                            m_parametersPP.ReadConfigurationParameters(m_parametersPP);
                        }
                    }
                    else
                    {
                        // If configuration mode cannot be entered, a message is shown and the
                        // previous tab is restored once this selection has ended.
                        showMessageParametersPage(Resources.MessageConfigurationMode);
                        BeginInvoke((MethodInvoker)delegate { tabControl.SelectedTab = m_lastTabPage; });
                        // Repaints the tab control at once, before the posted tab switch runs.
                        tabControl.Update();
                    }

                }
                else
                {
                    // Save Parameters
                    hideMessage();
                    // If the user declines, the previous tab is restored without entering
                    // configuration mode, once this selection has ended.
                    BeginInvoke((MethodInvoker)delegate { tabControl.SelectedTab = m_lastTabPage; });
                    // Repaints the tab control at once, before the posted tab switch runs.
                    tabControl.Update();
                }
            }
            catch (Exception exception)
            {
                ManageExceptionError("selectParametersPage", exception.Message, false);
            }
        }

        /// <summary>
        /// When tab Address page is selected.
        /// </summary>
        private void selectAddressPage()
        {
            try
            {
                this.ConexLog.Info(this.LogSource, $"{nameof(selectAddressPage)}");

                // Address, diagnostics and setup pages leave polling off and leave configuration
                // mode if the controller is in it.
                m_lastTabPage = tabControl.SelectedTab;

                // Hide the axis selection
                updatePage(false, false, false);
            }
            catch (Exception exception)
            {
                ManageExceptionError("selectAddressPage", exception.Message, false);
            }
        }

        /// <summary>
        /// When tab diagnostics page is selected.
        /// </summary>
        private void selectDiagnosticsPage()
        {
            try
            {
                this.ConexLog.Info(this.LogSource, $"{nameof(selectDiagnosticsPage)}");

                m_lastTabPage = tabControl.SelectedTab;

                // Hide the axis selection
                updatePage(false, false, false);
            }
            catch (Exception exception)
            {
                ManageExceptionError("selectDiagnosticsPage", exception.Message, false);
            }
        }

        /// <summary>
        /// When tab configuration page is selected.
        /// </summary>
        private void selectConfigurationPage()
        {
            try
            {
                this.ConexLog.Info(this.LogSource, $"{nameof(selectConfigurationPage)}");

                m_lastTabPage = tabControl.SelectedTab;
                // Hide the axis selection
                updatePage(false, false, false);
            }
            catch (Exception exception)
            {
                ManageExceptionError("selectConfigurationPage", exception.Message, false);
            }
        }

        /// <summary>
        /// When tab About page is selected.
        /// </summary>
        private void selectAboutPage()
        {
            try
            {
                this.ConexLog.Info(this.LogSource, $"{nameof(selectAboutPage)}");

                // The About page keeps the axis list visible, leaves polling off and refills the
                // About list, so the controller version and axes are current.
                m_lastTabPage = tabControl.SelectedTab;
                updatePage(true, false, false);
                FillAboutDataGrid();
            }
            catch (Exception exception)
            {
                ManageExceptionError("selectAboutPage", exception.Message, false);
            }
        }

        /// <summary>
        /// Update applet page.
        /// </summary>
        /// <param name="bShowAxis">show axis.</param>
        /// <param name="bPolling">start polling.</param>
        /// <param name="bConfiguration">go to configuration.</param>
        private bool updatePage(bool bShowAxis, bool bPolling, bool bConfiguration)
        {
            // Stays true unless GoToConfiguration reports failure. A closed or null device, or a
            // request without configuration, also returns true.
            bool bInConfiguration = true;
            try
            {
                // Axis list visibility is set even when the device is closed.
                this.axisComboBox.Visible = bShowAxis;

                if (m_ConexDevice != null && m_ConexDevice.IsOpened)
                {
                    // Polling stops first, and the controller state is read before configuration
                    // mode changes.
                    m_ConexDevice.StopPolling();
                    m_ConexDevice.UpdateControllerState();

                    if (bConfiguration == true)
                    {
                        // Set in configuration mode, and read the state it leaves
                        bInConfiguration = m_ConexDevice.GoToConfiguration();
                        m_ConexDevice.UpdateControllerState();
                    }
                    else
                    {
                        // Exit configuration mode
                        if (m_ConexDevice.IsInConfiguration() == true)
                        {
                            m_ConexDevice.ExitConfiguration();
                        }
                    }

                    // Polling resumes only when the page asks for it; selectParametersPage, the
                    // only caller asking for configuration, passes false here.
                    if (bPolling == true)
                    {
                        m_ConexDevice.StartPolling();
                    }
                }
            }
            catch (Exception exception)
            {
                ManageExceptionError("updatePage", exception.Message, false);
            }

            return bInConfiguration;
        }

        /// <summary>
        /// Update memorized positions.
        /// </summary>
        private void updateMemorizedPositions()
        {
            // Axis address 1..31 selects manager index address - 1; for example, address 3 uses
            // m_memorizedPositionManager[2]. Other addresses leave the list boxes unchanged.
            int AxisNumber = this.axisComboBox.SelectedAxisAddress;

            if ((AxisNumber > 0) && (AxisNumber <= NB_MAX_AXES))
            {
                // Both list boxes are cleared and bound to the same manager, then filled with its
                // first CurrentMemorizePositionsIndex entries at matching indexes.
                this.memorizePositionListBox1.Reseted();
                this.memorizePositionListBox2.Reseted();

                this.memorizePositionListBox1.MemorizedPositionManager = this.m_memorizedPositionManager[AxisNumber - 1];
                this.memorizePositionListBox2.MemorizedPositionManager = this.m_memorizedPositionManager[AxisNumber - 1];

                for (var i = 0; i < this.m_memorizedPositionManager[AxisNumber - 1].CurrentMemorizePositionsIndex; i++)
                {
                    this.memorizePositionListBox1.Insert(i, this.m_memorizedPositionManager[AxisNumber - 1].GetMemorizePosition(i));
                    this.memorizePositionListBox2.Insert(i, this.m_memorizedPositionManager[AxisNumber - 1].GetMemorizePosition(i));

                }
            }
        }

        #region setup controller
        /// <summary>
        /// Fils setup controller grid.
        /// </summary>
        private void FillSetupController()
        {
            try
            {
                // When ConfigureApplet created no grid, the setup panel stays empty.
                if (m_xmlGridsetup != null)
                {
                    m_xmlGridsetup.Dock = DockStyle.Fill;
                    this.panelSetUp.Controls.Add(m_xmlGridsetup);
                }
            }
            catch (ArgumentException exception)
            {
                ManageExceptionError("FillSetupController", exception.Message, false);
            }
        }

        /// <summary>
        /// Save button click.
        /// </summary>
        /// <param name="sender">sender object.</param>
        /// <param name="e">EventArgs</param>
        private void buttonSetupSave_Click(object sender, EventArgs e)
        {
            // Saves the grid, then reapplies the file to the logger, memorized positions and
            // device.
            SaveXMLConfiguration();
        }

        /// <summary>
        /// Reads the xml configuration file.
        /// </summary>
        private void ReadXMLConfigurationFile()
        {
            try
            {
                // GetInstance supplies the manager, and loadConfiguration then reads the
                // per-caption file into it.
                m_configManager = ConfigurationManager.GetInstance();
                if (m_configManager != null)
                {
                    // Copies the default file again if the per-caption file is missing at this
                    // point.
                    if (File.Exists(m_configurationXMLFullPath) == false)
                    {
                        File.Copy(m_configurationXMLDefaultFullPath, m_configurationXMLFullPath);
                    }
                    m_configManager.loadConfiguration(m_configurationXMLFullPath);

                    //Apply configuration
                    if (m_ConexDevice != null)
                    {
                        m_ConexDevice.PollingInterval = m_configManager.Config.InstrumentInformation.PollingInterval;
                        m_ConexDevice.NbDigits = m_configManager.Config.InstrumentInformation.NbDigits;
                        // Accepts addresses 0..31; anything else becomes 0. A non-numeric value
                        // makes int.Parse throw FormatException, which these catches do not take,
                        // so it reaches ConfigureApplet's general catch.
                        if ((int.Parse(m_configManager.Config.SelectedAddress.ControllerAddress) >= 0) && (int.Parse(m_configManager.Config.SelectedAddress.ControllerAddress) <= NB_MAX_AXES))
                        {
                            m_ConexDevice.ControllerAddress = int.Parse(m_configManager.Config.SelectedAddress.ControllerAddress);
                        }
                        else
                        {
                            m_ConexDevice.ControllerAddress = 0;
                        }
                    }

                    // Both axis lists are seeded with the configured address as text.
                    this.axisComboBox.SelectedAxesString = this.m_ConexDevice.ControllerAddress.ToString();
                    this.selectedAxisComboBox.SelectedAxesString = this.axisComboBox.SelectedAxesString;

                    // Initialize MemorizedPosition
                    this.m_memorizedPositionManager = new MemorizedPositionManager[NB_MAX_AXES];
                    for (int i = 0; i < NB_MAX_AXES; i++)
                    {
                        this.m_memorizedPositionManager[i] = new MemorizedPositionManager(1);
                        if (this.m_memorizedPositionManager[i] != null)
                        {
                            // Every manager shares the same Changed handler, which saves the
                            // positions of the axis selected in axisComboBox.
                            this.m_memorizedPositionManager[i].Changed += memorizedPositionManager_Changed;
                            // BufferDepth is applied as MaxMemorizePosition, and the stored string
                            // comes from RollingBuffer{i + 1}.
                            this.m_memorizedPositionManager[i].MaxMemorizePosition = m_configManager.Config.MemorizedPositions.BufferDepth;
                            this.m_memorizedPositionManager[i].ConfigurationString = GetMemorizedPositionsString(i);
                        }
                    }

                    // Until an axis is chosen, the main page list box shows axis 1's manager.
                    this.memorizePositionListBox1.MemorizedPositionManager = this.m_memorizedPositionManager[0];
                }
            }
            catch (DirectoryNotFoundException notFoundException)
            {
                ManageExceptionError("ReadXMLConfigurationFile", notFoundException.Message, false);
            }
            catch (IOException ex)
            {
                ManageExceptionError("ReadXMLConfigurationFile", ex.Message, false);
            }
        }

        /// <summary>
        /// Save configuration xml file.
        /// </summary>
        private void SaveXMLConfiguration()
        {
            try
            {
                // The grid writes the edited document to disk, and the file is then read back so
                // the manager holds the saved values.
                m_xmlGridsetup.BtnSave_Click();
                m_configManager.loadConfiguration(m_configurationXMLFullPath);
                // The new logging level applies at once, without reopening the log.
                LogManager.Instance.SetBaseProperty(this.ConexLog, "loggingLevel", ((int)this.m_configManager.Config.LoggingConfiguration.Level).ToString());
                labelStatusBar.Text = Resources.Config_Save;
                this.ConexLog.Info(this.LogSource, Resources.Config_Save + Resources.Load_Config);

                // Reset MemorizedPositions
                for (int i = 0; i < NB_MAX_AXES; i++)
                {
                    // Depth and stored strings are reapplied to all 31 managers from the reloaded
                    // configuration.
                    this.m_memorizedPositionManager[i].MaxMemorizePosition = m_configManager.Config.MemorizedPositions.BufferDepth;
                    this.m_memorizedPositionManager[i].ConfigurationString = GetMemorizedPositionsString(i);
                }

                if (m_ConexDevice != null)
                {
                    //Modify if necessary the polling programmation
                    if (this.m_ConexDevice.PollingInterval != this.m_configManager.Config.InstrumentInformation.PollingInterval)
                    {
                        // The polling interval is assigned only when the configured value differs
                        // from the device's.
                        this.m_ConexDevice.PollingInterval = this.m_configManager.Config.InstrumentInformation.PollingInterval;
                    }

                    // Same 0..31 rule as when loading: any other value selects address 0.
                    if ((int.Parse(this.m_configManager.Config.SelectedAddress.ControllerAddress) >= 0) && (int.Parse(this.m_configManager.Config.SelectedAddress.ControllerAddress) <= NB_MAX_AXES))
                    {
                        this.m_ConexDevice.ControllerAddress = int.Parse(this.m_configManager.Config.SelectedAddress.ControllerAddress);
                    }
                    else
                    {
                        this.m_ConexDevice.ControllerAddress = 0;
                    }

                    // The chosen address is written back into the grid document; it reaches the
                    // file on the next grid save, such as when the form closes.
                    SaveControllerAddressInConfiguration(this.m_ConexDevice.ControllerAddress);

                    // Both axis lists follow the device address.
                    this.axisComboBox.SelectedAxisAddress = this.m_ConexDevice.ControllerAddress;
                    this.selectedAxisComboBox.SelectedAxesString = this.axisComboBox.SelectedAxesString;
                }
            }
            catch (Exception exception)
            {
                ManageExceptionError("SaveXMLConfiguration", exception.Message, false);
            }
        }

        /// <summary>
        /// Save in XML configuration.
        /// </summary>
        private void SaveInConfiguration()
        {
            // Positions are written into the grid document before the address, and the grid then
            // writes the document to the configuration file.
            saveAllMemorizedPositions();

            // Saves the device's current address, as set by the last axis selection.
            SaveControllerAddressInConfiguration(m_ConexDevice.ControllerAddress);
            m_xmlGridsetup.BtnSave_Click();
        }

        /// <summary>
        /// Save the controller number to the XML configuration if not initialized.
        /// </summary>
        public void SaveControllerAddressInConfiguration(int iAddress)
        {
            try
            {
                if (m_configManager != null && m_xmlGridsetup != null)
                {
                    // Only the in-memory grid document changes here. A missing SelectedAddress
                    // node or attribute throws, and the error is only logged.
                    m_xmlGridsetup.XmlGridDocument.RootNode.XmlNode["SelectedAddress"].Attributes["ControllerAddress"].Value = iAddress.ToString();
                }
            }
            catch (Exception exception)
            {
                ManageExceptionError("SaveControllerAddressInConfiguration", exception.Message, false);
            }
        }
        #endregion

        #region diagnostics control events
        /// <summary>
        /// Event for command text changed.
        /// </summary>
        /// <param name="sender">sender object.</param>
        /// <param name="e">EventArgs.</param>
        private void textBoxCommand_TextChanged(object sender, EventArgs e)
        {
            // A blank or whitespace-only command disables Send. A non-blank one enables it only
            // with an open device; otherwise the button keeps its current state.
            if (textBoxCommand.Text.Trim() == string.Empty)
            {
                buttonSend.Enabled = false;
            }
            else
            {
                if (m_ConexDevice != null && m_ConexDevice.IsOpened)
                {
                    buttonSend.Enabled = true;
                }
            }
        }

        /// <summary>
        /// Event for button Clear.
        /// </summary>
        /// <param name="sender">sender object.</param>
        /// <param name="e">EventArgs.</param>
        private void buttonClear_Click(object sender, EventArgs e)
        {
            // Clears the history, the command box and the response log together.
            listBoxCommandHistory.Items.Clear();
            textBoxCommand.Text = string.Empty;
            richTextBoxResponse.Text = string.Empty;
        }

        /// <summary>
        /// Event for button send.
        /// </summary>
        /// <param name="sender">sender object.</param>
        /// <param name="e">EventArgs.</param>
        private void buttonSend_Click(object sender, EventArgs e)
        {
            Send(m_ConexDevice);
        }

        /// <summary>
        /// Send command.
        /// </summary>
        /// <param name="dev">device.</param>
        private void Send(DeviceInterface dev)
        {
            try
            {
                if (dev != null)
                {
                    string strResponse = string.Empty;

                    // Nothing is sent when the device is null or closed, but the command box is
                    // still cleared.
                    if (dev.IsOpened)
                    {

                        // WriteCommand fills strResponse by reference and returns a result code;
                        // DisplayResponse treats 0 as success.
                        int resultCode = dev.WriteCommand(this.textBoxCommand.Text, ref strResponse);
                        DisplayResponse(dev.ShortName, this.textBoxCommand.Text, strResponse, resultCode);
                        // History entries have the form <short name>:<command>;
                        // listBoxCommandHistory_Click strips everything up to the first colon to
                        // recover the command.
                        InsertTextInCommandHistoryListBox(dev.ShortName + ":" + this.textBoxCommand.Text.Trim());

                        // Check for error
                        dev.CheckErrorInCommand(string.Empty, string.Empty, string.Empty, textBoxCommand.Text);

                    }
                }
                // The box is emptied after every attempt, which also disables Send through
                // textBoxCommand_TextChanged.
                textBoxCommand.Text = string.Empty;
                buttonSend.Focus();
            }
            catch (Exception exception)
            {
                ManageExceptionError("Send", exception.Message, false);
            }
        }

        /// <summary>
        /// Send command file.
        /// </summary>
        /// <param name="sender">sender object.</param>
        /// <param name="e">EventArgs.</param>
        private void buttonSendFileCmdsX_Click(object sender, EventArgs e)
        {
            SendCommandFile(m_main);
        }

        /// <summary>
        /// Disables both send buttons for the file dialog and the run, then sends the chosen file
        /// line by line to the main control's device. Afterwards it marks the main control as
        /// communicating and re-enables the buttons according to the device state. Cancelling the
        /// dialog sends nothing, but the closing steps still run.
        /// </summary>
        private void SendCommandFile(MainControl mainControl)
        {
            DisableBtnFrmDiagnosticTab();
            // Scripts are looked for in Scripts1 under the same parent folder as the
            // configuration.
            string strAssPath = Directory.GetParent(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location)).FullName;

            strAssPath += @"\Scripts1\";

            openFileDialogSendFileCmd.InitialDirectory = strAssPath;
            openFileDialogSendFileCmd.Filter = "txt files (*.txt)|*.txt";

            DialogResult dialogResult = openFileDialogSendFileCmd.ShowDialog();

            if (dialogResult == DialogResult.OK)
            {
                // Uses the device held by the main control, which SetInstruments set to
                // m_ConexDevice or to null.
                ReadCommandFile(openFileDialogSendFileCmd.FileName, mainControl.Device);
                textBoxCommand.Text = string.Empty;
            }

            // Marks the main control as communicating whether or not a file was sent.
            mainControl.StatusVal = Resources.Communicating;
            EnableBtnFrmDiagnosticTab();
        }

        /// <summary>
        /// Read command file.
        /// </summary>
        /// <param name="file">file name.</param>
        /// <param name="dev">device.</param>
        private void ReadCommandFile(String file, DeviceInterface dev)
        {
            string line = "";

            StreamReader sr = null;

            try
            {
                // With no device, the file is not opened at all.
                if (dev != null)
                {
                    sr = new StreamReader(file);
                    this.InsertTextInStatusListBox(Resources.Reading_Command_File);

                    while (!sr.EndOfStream)
                    {
                        // Each line of the file is sent as one command and shown in the response
                        // box.
                        line = sr.ReadLine();
                        string strResponse = "";
                        int resultCode = dev.WriteCommand(line, ref strResponse);
                        DisplayResponse(dev.ShortName, line, strResponse, resultCode);
                        // Diagnostics.Delay, in milliseconds as Thread.Sleep takes it, is waited
                        // between lines, not after the last one; DoEvents lets the form repaint
                        // first. Example: three lines with a delay of 100 give two waits of 100
                        // ms.
                        if (!sr.EndOfStream)
                        {
                            Application.DoEvents();
                            System.Threading.Thread.Sleep(this.m_configManager.Config.Diagnostics.Delay);
                        }
                    }
                }
                if (sr != null)
                {
                    sr.Close();
                }
            }
            catch (FileNotFoundException)
            {
                // Let the user know what went wrong.
                InsertTextInStatusListBox(Resources.Error_FileOpen);
            }
            catch (IOException)
            {
                // Let the user know what went wrong.
                InsertTextInStatusListBox(Resources.Error_FileOpen);
            }
            finally
            {
                if (sr != null)
                {
                    sr.Close();
                }
            }
        }
        #endregion

        /// <summary>
        /// Disable objects when not communicationg.
        /// </summary>
        private void DisableAllWhenNotCommunicating()
        {
            // Sets only the send buttons and the selected page; other controls were given a null
            // device in SetInstruments.
            DisableBtnFrmDiagnosticTab();

            this.tabControl.SelectedTab = tabPageSetUp;
        }

        /// <summary>
        /// Disable objects in diagnostic page.
        /// </summary>
        private void DisableBtnFrmDiagnosticTab()
        {
            buttonSend.Enabled = false;
            buttonSendFileCmdsX.Enabled = false;
        }

        /// <summary>
        /// Enabled objects in diagnostic page.
        /// </summary>
        private void EnableBtnFrmDiagnosticTab()
        {
            if (m_ConexDevice != null)
            {
                if (m_ConexDevice.IsOpened)
                {
                    // Send needs an open device and a non-blank command; the file button needs
                    // only an open device.
                    buttonSend.Enabled = m_ConexDevice.IsOpened && !String.IsNullOrEmpty(this.textBoxCommand.Text.Trim());
                    buttonSendFileCmdsX.Enabled = m_ConexDevice.IsOpened;
                }
                else
                {
                    buttonSend.Enabled = false;
                    buttonSendFileCmdsX.Enabled = false;
                }
            }
        }

        /// <summary>
        /// Display command response in diagnostics page.
        /// </summary>
        /// <param name="devShortName">device short name.</param>
        /// <param name="command">command.</param>
        /// <param name="response">response.</param>
        /// <param name="resultCode">result code of the command, 0 on success.</param>
        private void DisplayResponse(string devShortName, string command, string response, int resultCode)
        {

            // Each exchange appends a blue request line '<name>>><command>' and a reply line
            // '<name><<…'. Example: name D, command X, empty reply, code 0 gives 'D>>X', then a
            // green line 'D<<X' followed by the Send_Command text, then a blank line.
            richTextBoxResponse.SelectionColor = System.Drawing.Color.Blue;
            richTextBoxResponse.AppendText(string.Format("{0}>>{1}\r\n", devShortName, command));
            if (resultCode == 0)
            {
                // A code of 0 with a reply prints the reply in green with no blank line after it;
                // an empty reply echoes the command instead.
                if (response != "")
                {
                    richTextBoxResponse.SelectionColor = Color.Green;
                    richTextBoxResponse.AppendText(string.Format("{0}<<{1}\r\n", devShortName, response));
                }
                else
                {
                    richTextBoxResponse.SelectionColor = Color.Green;
                    richTextBoxResponse.AppendText(string.Format("{0}<<{1} {2}\r\n", devShortName, command, Resources.Send_Command));
                    richTextBoxResponse.AppendText("\r\n");
                }
            }
            else
            {
                // A non-zero code prints the reply in red and reports the failed command in the
                // status list and the status bar; GetCurrentMethod().Name yields
                // 'DisplayResponse'.
                richTextBoxResponse.SelectionColor = Color.Red;
                richTextBoxResponse.AppendText(string.Format("{0}<<{1}\r\n", devShortName, response));
                richTextBoxResponse.AppendText("\r\n");
                InsertTextInStatusListBox(command + " " + MethodBase.GetCurrentMethod().Name + " " + Resources.Error_InCommandExecution);
                labelStatusBar.Text = MethodBase.GetCurrentMethod().Name + " " + Resources.Error_InCommandExecution;
            }
        }

        /// <summary>
        /// Event for texbox rich text response changed.
        /// </summary>
        /// <param name="sender">sender object.</param>
        /// <param name="e">EventArgs.</param>
        private void richTextBoxResponse_TextChanged(object sender, EventArgs e)
        {
            // Moving the caret to the end and scrolling keeps the newest line in view after each
            // append.
            richTextBoxResponse.SelectionStart = richTextBoxResponse.Text.Length;
            richTextBoxResponse.ScrollToCaret();
        }

        /// <summary>
        /// Insert text in diagnostics command history listbox.
        /// </summary>
        /// <param name="command">command to insert.</param>
        private void InsertTextInCommandHistoryListBox(string command)
        {
            // Newest entries go to the top; empty strings are skipped.
            if (command != string.Empty)
            {
                this.listBoxCommandHistory.Items.Insert(0, command.ToString());
            }
        }

        private void listBoxCommandHistory_Click(object sender, EventArgs e)
        {
            if (this.listBoxCommandHistory.SelectedItem != null)
            {
                string selectedLine = this.listBoxCommandHistory.SelectedItem.ToString();
                // Example: '<name>:PR1' gives 'PR1'. Text after the first colon is kept whole, so
                // later colons stay in the command. An entry without a colon gives IndexOf -1, and
                // Substring(0) keeps the whole line.
                textBoxCommand.Text = selectedLine.Substring(selectedLine.IndexOf(':') + 1);
            }
        }

        /// <summary>
        /// Fill about data grid control.
        /// </summary>
        private void FillAboutDataGrid()
        {
            try
            {
                // The list is rebuilt from scratch on each call, at load and whenever the About
                // page is selected.
                this.listViewAbout.Items.Clear();

                Assembly assembly = this.GetType().Assembly;

                string version = assembly.GetName().Version.ToString();
                // Each of these attributes must be present on the assembly, since [0] is read
                // without a length test.
                string copyright = ((AssemblyCopyrightAttribute)assembly.GetCustomAttributes(typeof(AssemblyCopyrightAttribute), false)[0]).Copyright;
                string title = ((AssemblyTitleAttribute)assembly.GetCustomAttributes(typeof(AssemblyTitleAttribute), false)[0]).Title;
                string assemblyFileVersion = ((AssemblyFileVersionAttribute)assembly.GetCustomAttributes(typeof(AssemblyFileVersionAttribute), false)[0]).Version;

                // Assembly file version
                GetAssembliesFromBinFolder();

                // Configure the listview item
                listViewAbout.View = View.Details;
                listViewAbout.GridLines = true;

                // Temp Datatable
                DataTable dt = new DataTable();
                // Rows are built in a two-column table first, then copied into the list view as
                // property and value pairs.
                dt.Columns.Add("Property");
                dt.Columns.Add("Value");

                dt.Rows.Add(Resources.Assembly, title);
                dt.Rows.Add(Resources.AssemblyVersion, version);
                dt.Rows.Add(Resources.AssemblyFileVersion, assemblyFileVersion);
                dt.Rows.Add(Resources.Copyright, copyright);
                // Empty rows separate the groups.
                dt.Rows.Add("", "");

                string controllerVersion;
                // Controller version and instrument key are listed only for an open device, and
                // the version only when it is not empty.
                if ((this.m_ConexDevice != null) && (this.m_ConexDevice.IsOpened))
                {
                    controllerVersion = this.m_ConexDevice.ControllerVersion;
                    if (controllerVersion != string.Empty)
                    {
                        dt.Rows.Add(Resources.SelectedControllerVersion, controllerVersion.Trim());
                    }
                    dt.Rows.Add(Resources.Instrument_Key, this.m_ConexDevice.InstrumentKey.Trim());
                }
                dt.Rows.Add(Resources.Supported_Models, this.m_configManager.Config.Models.InstrumentInfo.InstrumentType);

                // Axis rows are numbered by list position, not by address, for up to 31 entries.
                // The text after ': ' in each entry becomes the value; for example, an entry '3:
                // ABC' listed first shows as axis row 1 with the value ABC.
                int AxisNumber = 1;

                foreach (var item in this.axisComboBox.Items)
                {
                    if ((AxisNumber > 0) && (AxisNumber <= NB_MAX_AXES))
                    {
                        dt.Rows.Add(Resources.AxisNumber + AxisNumber.ToString(), item.ToString().Split(new string[] { ": " }, StringSplitOptions.None)[1]);
                        AxisNumber++;
                    }
                }


                // At most MAX_NB_ASSEMBLIES (20) assembly rows are added, even when m_nbAssemblies
                // counts more files.
                if (this.m_nbAssemblies > 0)
                {
                    dt.Rows.Add("", "");
                    for (int i = 0; ((i < this.m_nbAssemblies) && (i < MAX_NB_ASSEMBLIES)); i++)
                    {
                        dt.Rows.Add(m_strAssName[i], m_strAssVers[i]);
                    }
                }

                //Convert Datatable to array of string and ddd to listview
                foreach (DataRow dr in dt.Rows)
                {
                    // Each row's two cells become the item text and its one subitem.
                    string[] arrStg = Array.ConvertAll(dr.ItemArray, p => p.ToString());
                    listViewAbout.Items.Add(new ListViewItem(arrStg));
                }
            }
            catch (ArgumentNullException exception)
            {
                ManageExceptionError("FillAboutDataGrid", exception.Message, true);
            }
        }

        /// <summary>
        /// Get assemblies from bin folder.
        /// </summary>
        private void GetAssembliesFromBinFolder()
        {
            try
            {
                // Reset first, so an earlier count does not remain when the Bin folder is missing.
                this.m_nbAssemblies = 0;
                // Scans the top level of the Bin folder under the same parent as the
                // configuration.
                string strBinFolderPath = Directory.GetParent(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location)).FullName + @"\Bin";

                DirectoryInfo d = new DirectoryInfo(strBinFolderPath);
                if (d.Exists)
                {
                    FileSystemInfo[] Files = d.GetFiles("*.dll", SearchOption.TopDirectoryOnly);
                    // m_nbAssemblies holds the full DLL count, which may exceed 20; both this loop
                    // and FillAboutDataGrid stop at MAX_NB_ASSEMBLIES. Example: 25 DLLs give
                    // m_nbAssemblies 25 but fill only entries 0..19.
                    m_nbAssemblies = Files.Length;

                    if (m_nbAssemblies > 0)
                    {
                        for (int i = 0; ((i < m_nbAssemblies) && (i < MAX_NB_ASSEMBLIES)); i++)
                        {
                            // ReflectionOnlyLoadFrom reads metadata for the name and version
                            // without running code from the file.
                            Assembly assembly = System.Reflection.Assembly.ReflectionOnlyLoadFrom(strBinFolderPath + "\\" + Files[i].Name);
                            AssemblyName assemblyName = assembly.GetName();
                            Version version = assemblyName.Version;
                            this.m_strAssName[i] = assemblyName.Name;
                            this.m_strAssVers[i] = version.ToString();
                        }
                    }
                }
            }
            catch (Exception exception)
            {
                // Any failure ends the scan; it is logged but not shown.
                ManageExceptionError("GetAssembliesFromBinFolder", exception.Message, false);
            }
        }

        /// <summary>
        /// Returns string from resource.
        /// </summary>
        /// <param name="text">text name.</param>
        /// <returns>return specific string from language file.</returns>
        public override string GetString(string text)
        {
            // Looks the key up in the resources for Resources.Culture; ResourceManager returns
            // null for an unknown key.
            return Resources.ResourceManager.GetString(text, Resources.Culture);
        }
        #endregion

        #region public functions

        /// <summary>
        /// Set applet active tab.
        /// </summary>
        /// <param name="appletTab">tab name.</param>
        public override void SetAppletActiveTab(string appletTab)
        {
            // Matched by substring against localized page names, tested in the order main, setup,
            // diagnostics; any other text selects the About page.
            if (appletTab.Contains(Resources.Main))
                tabControl.SelectTab(tabPageMain);
            else if (appletTab.Contains(Resources.Setup))
                tabControl.SelectTab(tabPageSetUp);
            else if (appletTab.Contains(Resources.Diagnostics))
                tabControl.SelectTab(tabPageDiagnostics);
            else
                tabControl.SelectTab(tabPageAbout);
        }

        /// <summary>
        /// On memorize current position.
        /// </summary>
        private void OnMemorizeCurrentPosition()
        {
            // Positions are stored for the axis chosen in axisComboBox, in manager index address -
            // 1; an address outside 1..31 stores nothing.
            int AxisNumber = this.axisComboBox.SelectedAxisAddress;

            if ((AxisNumber > 0) && (AxisNumber <= NB_MAX_AXES))
            {
                // The position goes under key 0; with a null device the dictionary stays empty and
                // is still passed to AddPosition.
                Dictionary<int, double> pts = new Dictionary<int, double>();
                if (this.m_ConexDevice != null)
                {
                    pts.Add(0, m_ConexDevice.CurrentPosition);
                }
                MemorizedPositionManager.MemorizePosition memorizePosition = this.m_memorizedPositionManager[AxisNumber - 1].AddPosition(pts);
                // The status line reports the name and point text of the entry AddPosition
                // returns.
                this.InsertTextInStatusListBox(string.Format("{0} ({1}) {2}", memorizePosition.Name, memorizePosition.PointStr, Resources.Position_Save));

            }
        }

        /// <summary>
        /// Memorized position manager changed.
        /// </summary>
        private void memorizedPositionManager_Changed()
        {
            // All 31 managers share this handler. It saves the axis selected now in axisComboBox,
            // whichever manager raised the event.
            this.saveMemorizedPositions(this.axisComboBox.SelectedAxisAddress);
        }

        /// <summary>
        /// Save memorized positions for one axis.
        /// </summary>
        private void saveMemorizedPositions(int number)
        {
            // Example: number 7 writes manager [6]'s string into the RollingBuffer7 attribute, the
            // one GetMemorizedPositionsString(6) reads. Only the grid document changes; the file
            // is written on the next grid save.
            if ((number > 0) && (number <= NB_MAX_AXES))
            {
                string key = string.Format("RollingBuffer{0}", number);
                m_xmlGridsetup.XmlGridDocument.RootNode.XmlNode["MemorizedPositions"].Attributes[key].Value = this.m_memorizedPositionManager[number - 1].ConfigurationString;
            }
        }

        /// <summary>
        /// Save all memorized positions.
        /// </summary>
        private void saveAllMemorizedPositions()
        {
            // Writes all 31 axes, 1 through NB_MAX_AXES inclusive.
            for (int AxisNumber = 1; AxisNumber <= NB_MAX_AXES; AxisNumber++)
            {
                this.saveMemorizedPositions(AxisNumber);
            }
        }
        #endregion

        #region delegate callback from applets devices

        /// <summary>
        /// Update the current position slide.
        /// </summary>
        /// <param name="axis">axis number</param>
        /// <param name="newPosition">new position</param>
        /// <param name="strFormat">position format</param>
        private void m_ConexDevice_PositionChanged(int axis, double newPosition, string strFormat)
        {
            // Only the main page slide follows here; axis and format are not used.
            m_main.SlideCurrentPosition.Value = newPosition;
        }

        private void m_ConexDevice_LimitChanged(int axis, double newLeftEndOfRun, double newRightEndOfRun)
        {
            // Limits pass through text as 'left; right'; for example, -25 and 25 give '-25; 25'.
            // The range is assigned only when the parsed value differs from the current one.
            string strRange = string.Format("{0}; {1}", newLeftEndOfRun, newRightEndOfRun);
            if (m_main.SlideCurrentPosition.Range != Range.Parse(strRange))
                m_main.SlideCurrentPosition.Range = Range.Parse(strRange);
        }

        private void parameters_AxisInformationChanged()
        {
            // Any parameter change on either panel refreshes the selected axis entry in both
            // lists.
            ReplaceAxisInformationInSelectedAxisComboBox();
        }

        /// <summary>
        /// Enable or disable the memorize position controls depending on the jogging state.
        /// </summary>
        /// <param name="newState">new front panel state</param>
        private void m_ConexDevice_FrontPanelStateChanged(int newState)
        {
            // Memorize controls on both pages are enabled only while the device reports jogging,
            // and are disabled for a null device.
            if (m_ConexDevice != null && m_ConexDevice.IsJogging() == true)
            {
                memorizePositionListBox1.Enabled = true;
                memorizePositionListBox2.Enabled = true;

                buttonMemorizeCurrentPosition.Enabled = true;
            }
            else
            {
                memorizePositionListBox1.Enabled = false;
                memorizePositionListBox2.Enabled = false;

                buttonMemorizeCurrentPosition.Enabled = false;
            }
        }
        #endregion

        private void buttonMemorizeCurrentPosition_Click(object sender, EventArgs e)
        {
            OnMemorizeCurrentPosition();
        }

        private void comboBoxAddress_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Index 0 means address 1; for example, the fifth entry (index 4) sets m_newAddress to
            // 5. With no selection the index is -1, and the value becomes 0.
            this.m_newAddress = this.comboBoxAddress.SelectedIndex + 1;
        }

        private void selectedAxisComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (m_ConexDevice != null)
            {
                // The index is copied only when both lists have the same count, so equal indexes
                // refer to the same entries.
                if (this.axisComboBox.Items.Count == this.selectedAxisComboBox.Items.Count)
                {
                    this.axisComboBox.SelectedIndex = this.selectedAxisComboBox.SelectedIndex;
                }

                // The device address is set even when the device is closed; the version is read
                // only when it is open.
                m_ConexDevice.ControllerAddress = this.selectedAxisComboBox.SelectedAxisAddress;

                if (m_ConexDevice.IsOpened == true)
                {
                    m_ConexDevice.GetControllerVersion();
                }
            }
        }

        private void detectedAxisComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Event for button discover.
        /// </summary>
        /// <param name="sender">sender object.</param>
        /// <param name="e">EventArgs.</param>
        private void buttonDiscover_Click(object sender, EventArgs e)
        {
            // Buttons are disabled during the scan, which runs on the UI thread from address 1 to
            // 31.
            disableAddressPageButtons();

            // Clears earlier results before the new scan.
            this.detectedAxisComboBox.Reset();

            this.progressBarDiscovering.Minimum = 0;
            this.progressBarDiscovering.Maximum = NB_MAX_AXES;
            this.progressBarDiscovering.Step = 1;
            this.progressBarDiscovering.Value = 0;

            for (int i = 1; i <= NB_MAX_AXES; i++)
            {
                // Each address is offered to FillItem in turn, and the bar value equals the
                // address being checked, for example 16 of 31 halfway through.
                this.progressBarDiscovering.Value = i;
                this.detectedAxisComboBox.FillItem(i);
            }

            // The bar returns to empty once the scan ends.
            this.progressBarDiscovering.Value = 0;
            
            this.InsertTextInStatusListBox(Resources.DiscoverEnd);

            enableAddressPageButtons();
        }

        /// <summary>
        /// Replace axis infromation in SelectedAxisComboBox.
        /// </summary>
        private void ReplaceAxisInformationInSelectedAxisComboBox()
        {
            // Refreshes, in both lists, the entry of the address currently chosen in the pool
            // list, and stores that address.
            if (this.selectedAxisComboBox.Items.Count > 0)
            {
                int AxisNumber = this.selectedAxisComboBox.SelectedAxisAddress;

                if ((AxisNumber > 0) && (AxisNumber <= NB_MAX_AXES))
                {
                    this.selectedAxisComboBox.ReplaceItem(AxisNumber);
                    this.axisComboBox.ReplaceItem(AxisNumber);
                    SaveControllerAddressInConfiguration(AxisNumber);
                }
            }
        }

        /// <summary>
        /// Add button event.
        /// </summary>
        /// <param name="sender">sender object.</param>
        /// <param name="e">EventArgs.</param>
        private void buttonAdd_Click(object sender, EventArgs e)
        {
            if (this.detectedAxisComboBox.Items.Count > 0)
            {
                // Adds the detected entry's address and description to both lists and stores it as
                // the selected address.
                int AxisNumber = this.detectedAxisComboBox.SelectedAxisAddress;
                if ((AxisNumber > 0) && (AxisNumber <= NB_MAX_AXES))
                {
                    this.selectedAxisComboBox.AddItem(AxisNumber, this.detectedAxisComboBox.SelectedAxisDescription);
                    this.axisComboBox.AddItem(AxisNumber, this.detectedAxisComboBox.SelectedAxisDescription);
                    SaveControllerAddressInConfiguration(AxisNumber);
                }
            }
        }

        /// <summary>
        /// Delete button event.
        /// </summary>
        /// <param name="sender">sender object.</param>
        /// <param name="e">EventArgs.</param>
        private void buttonDelete_Click(object sender, EventArgs e)
        {
            // Delete item
            if (this.selectedAxisComboBox.Items.Count > 0)
            {
                // Deletes by list position in both lists, so both lists must hold the same entries
                // in the same order. The stored address is index + 1; for example, deleting the
                // third entry stores 3.
                int AxisIndex = this.selectedAxisComboBox.SelectedIndex;
                if ((AxisIndex >= 0) && (AxisIndex < NB_MAX_AXES))
                {
                    this.selectedAxisComboBox.DeleteItem(AxisIndex);
                    this.axisComboBox.DeleteItem(AxisIndex);
                    SaveControllerAddressInConfiguration(AxisIndex + 1);
                }
            }
        }

        /// <summary>
        /// Set Address for the selected controller.
        /// </summary>
        /// <param name="sender">sender object.</param>
        /// <param name="e">EventArgs.</param>
        private void buttonSetAddress_Click(object sender, EventArgs e)
        {
            if (m_ConexDevice != null)
            {
                // Progress values 20 to 100 mark the steps below; the bar is hidden again whatever
                // the outcome.
                this.progressBarAddressSetting.Value = 0;
                this.progressBarAddressSetting.Visible = true;
                this.progressBarAddressSetting.Value = 20;

                // The address is changed only inside configuration mode; if entering it fails,
                // nothing is sent.
                if (m_ConexDevice.GoToConfiguration() == true)
                {
                    this.progressBarAddressSetting.Value = 30;
                    this.m_ConexDevice.UpdateControllerState();
                    this.progressBarAddressSetting.Value = 50;
                    // Writes m_newAddress, taken from the address combo box as index + 1, to the
                    // controller currently addressed.
                    this.m_ConexDevice.SetControllerAddress(this.m_newAddress);
                    this.progressBarAddressSetting.Value = 70;
                    this.m_ConexDevice.ExitConfiguration();
                    this.progressBarAddressSetting.Value = 90;
                    this.m_ConexDevice.UpdateControllerState();
                    this.progressBarAddressSetting.Value = 100;
                }
                this.progressBarAddressSetting.Visible = false;
            }
        }

        #region FormEnabled
        /// <summary>
        /// Disable buttons in address controller page.
        /// </summary>
        private void disableAddressPageButtons()
        {
            // Disables discover, add and delete together; enableAddressPageButtons re-enables the
            // same three.
            this.buttonDiscover.Enabled = false;
            this.buttonAdd.Enabled = false;
            this.buttonDelete.Enabled = false;
        }

        /// <summary>
        /// Enabled buttons in address controller page.
        /// </summary>
        private void enableAddressPageButtons()
        {
            this.buttonDiscover.Enabled = true;
            this.buttonAdd.Enabled = true;
            this.buttonDelete.Enabled = true;
        }
        #endregion        
        #region Manage Error
        /// <summary>
        /// Manage Exception Error.
        /// </summary>
        /// <param name="strMessage">message.</param>
        /// <param name="strExceptionMessage">exception message.</param>
        public void ManageExceptionError(string strMessage, string strExceptionMessage, bool bDisplay)
        {
            // Always logged as an error in the form 'context: message'; shown in the status list
            // only when bDisplay is true.
            this.ConexLog.Error(this.LogSource, string.Format("{0}: {1}", strMessage, strExceptionMessage));
            if (bDisplay == true)
            {
                this.InsertTextInStatusListBox(string.Format("{0}: {1}", strMessage, strExceptionMessage));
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
                // Components are disposed only when disposing is true. Any exception from here or
                // from the base Dispose is discarded.
                if (disposing && (components != null))
                {
                    components.Dispose();
                }
                base.Dispose(disposing);
            }
            catch (Exception)
            { }
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SMC100Applet));
            this.m_trackingControl = new Pelrevan.SMC100.AppletToolBox.TrackingControl();
            this.axisComboBox = new Pelrevan.SMC100.AppletToolBox.AxisComboBox();
            this.tabPageParameters = new System.Windows.Forms.TabPage();
            this.m_labelParametersMessage = new System.Windows.Forms.Label();
            this.m_parametersCC = new ParametersCC();
            this.m_parametersPP = new ParametersPP();
            this.tabPageAddress = new System.Windows.Forms.TabPage();
            this.groupBoxControllerAddressSetting = new System.Windows.Forms.GroupBox();
            this.progressBarAddressSetting = new System.Windows.Forms.ProgressBar();
            this.comboBoxAddress = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.labelAddressInstructions = new System.Windows.Forms.Label();
            this.buttonSetAddress = new System.Windows.Forms.Button();
            this.groupBoxControllerPoolSetting = new System.Windows.Forms.GroupBox();
            this.progressBarDiscovering = new System.Windows.Forms.ProgressBar();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.buttonDelete = new System.Windows.Forms.Button();
            this.buttonDiscover = new System.Windows.Forms.Button();
            this.selectedAxisComboBox = new Pelrevan.SMC100.AppletToolBox.AxisComboBox();
            this.buttonAdd = new System.Windows.Forms.Button();
            this.detectedAxisComboBox = new Pelrevan.SMC100.AppletToolBox.AxisComboBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.groupBoxInit = new System.Windows.Forms.GroupBox();
            this.buttonAction_Jogging = new System.Windows.Forms.Button();
            this.buttonMemorizeCurrentPosition = new System.Windows.Forms.Button();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.textBoxVelocity_Jogging = new System.Windows.Forms.TextBox();
            this.slideVertical1 = new Pelrevan.SMC100.AppletToolBox.SlideVertical();
            this.btRight = new System.Windows.Forms.Button();
            this.btLeft = new System.Windows.Forms.Button();
            this.tabPageMain = new System.Windows.Forms.TabPage();
            this.m_labelMainMessage = new System.Windows.Forms.Label();
            this.memorizePositionListBox1 = new Pelrevan.SMC100.AppletToolBox.MemorizePositionListBox();
            this.m_main = new Pelrevan.SMC100.MainControl();
            this.tabPageJog = new System.Windows.Forms.TabPage();
            this.m_labelJogMessage = new System.Windows.Forms.Label();
            this.memorizePositionListBox2 = new Pelrevan.SMC100.AppletToolBox.MemorizePositionListBox();
            this.m_jog = new Pelrevan.SMC100.Controls.JogControl();
            this.tabPageDiagnostics = new System.Windows.Forms.TabPage();
            this.labelDiagnosticsNote = new System.Windows.Forms.Label();
            this.listBoxCommandHistory = new System.Windows.Forms.ListBox();
            this.richTextBoxResponse = new System.Windows.Forms.RichTextBox();
            this.textBoxCommand = new System.Windows.Forms.TextBox();
            this.labelCmdhistotry = new System.Windows.Forms.Label();
            this.buttonSendFileCmdsX = new System.Windows.Forms.Button();
            this.buttonClear = new System.Windows.Forms.Button();
            this.buttonSend = new System.Windows.Forms.Button();
            this.labelResponse = new System.Windows.Forms.Label();
            this.labelCommand = new System.Windows.Forms.Label();
            this.tabPageGPIO = new System.Windows.Forms.TabPage();
            this.m_GPIOControl = new Pelrevan.SMC100.Controls.GPIOControl();
            this.tabPageAbout.SuspendLayout();
            this.tabPageSetUp.SuspendLayout();
            this.tabControl.SuspendLayout();
            this.tabPageParameters.SuspendLayout();
            this.tabPageAddress.SuspendLayout();
            this.groupBoxControllerAddressSetting.SuspendLayout();
            this.groupBoxControllerPoolSetting.SuspendLayout();
            this.tabPageMain.SuspendLayout();
            this.tabPageJog.SuspendLayout();
            this.tabPageDiagnostics.SuspendLayout();
            this.tabPageGPIO.SuspendLayout();
            this.SuspendLayout();
            // 
            // listBoxStatus
            // 
            resources.ApplyResources(this.listBoxStatus, "listBoxStatus");
            // 
            // labelStatusBar
            // 
            resources.ApplyResources(this.labelStatusBar, "labelStatusBar");
            // 
            // buttonClearListBox
            // 
            resources.ApplyResources(this.buttonClearListBox, "buttonClearListBox");
            // 
            // tabPageAbout
            // 
            resources.ApplyResources(this.tabPageAbout, "tabPageAbout");
            // 
            // listViewAbout
            // 
            resources.ApplyResources(this.listViewAbout, "listViewAbout");
            // 
            // tabPageSetUp
            // 
            resources.ApplyResources(this.tabPageSetUp, "tabPageSetUp");
            // 
            // buttonSetupSave
            // 
            resources.ApplyResources(this.buttonSetupSave, "buttonSetupSave");
            this.buttonSetupSave.Click += new System.EventHandler(this.buttonSetupSave_Click);
            // 
            // panelSetUp
            // 
            resources.ApplyResources(this.panelSetUp, "panelSetUp");
            // 
            // tabControl
            // 
            this.tabControl.Controls.Add(this.tabPageMain);
            this.tabControl.Controls.Add(this.tabPageJog);
            this.tabControl.Controls.Add(this.tabPageGPIO);
            this.tabControl.Controls.Add(this.tabPageParameters);
            this.tabControl.Controls.Add(this.tabPageAddress);
            this.tabControl.Controls.Add(this.tabPageDiagnostics);
            resources.ApplyResources(this.tabControl, "tabControl");
            this.tabControl.Selected += new System.Windows.Forms.TabControlEventHandler(this.tabControl_Selected);
            this.tabControl.Controls.SetChildIndex(this.tabPageDiagnostics, 0);
            this.tabControl.Controls.SetChildIndex(this.tabPageAddress, 0);
            this.tabControl.Controls.SetChildIndex(this.tabPageParameters, 0);
            this.tabControl.Controls.SetChildIndex(this.tabPageGPIO, 0);
            this.tabControl.Controls.SetChildIndex(this.tabPageJog, 0);
            this.tabControl.Controls.SetChildIndex(this.tabPageMain, 0);
            this.tabControl.Controls.SetChildIndex(this.tabPageAbout, 0);
            this.tabControl.Controls.SetChildIndex(this.tabPageSetUp, 0);
            // 
            // m_trackingControl
            // 
            resources.ApplyResources(this.m_trackingControl, "m_trackingControl");
            this.m_trackingControl.Name = "m_trackingControl";
            this.m_trackingControl.MemorizeCurrentPosition += new Pelrevan.SMC100.AppletFormHandler.VoidHandler(this.OnMemorizeCurrentPosition);
            // 
            // axisComboBox
            // 
            resources.ApplyResources(this.axisComboBox, "axisComboBox");
            this.axisComboBox.Device = null;
            this.axisComboBox.FormattingEnabled = true;
            this.axisComboBox.Name = "axisComboBox";
            this.axisComboBox.SelectedAxesString = "";
            this.axisComboBox.SelectedAxisAddress = 0;
            this.axisComboBox.SelectedAxisChanged += new System.EventHandler(this.axisComboBox_SelectedAxisChanged);
            // 
            // tabPageParameters
            // 
            this.tabPageParameters.Controls.Add(this.m_labelParametersMessage);
            this.tabPageParameters.Controls.Add(this.m_parametersCC);
            this.tabPageParameters.Controls.Add(this.m_parametersPP);
            resources.ApplyResources(this.tabPageParameters, "tabPageParameters");
            this.tabPageParameters.Name = "tabPageParameters";
            this.tabPageParameters.UseVisualStyleBackColor = true;
            // 
            // m_labelParametersMessage
            // 
            resources.ApplyResources(this.m_labelParametersMessage, "m_labelParametersMessage");
            this.m_labelParametersMessage.Name = "m_labelParametersMessage";
            // 
            // m_parametersCC
            // 
            resources.ApplyResources(this.m_parametersCC, "m_parametersCC");
            this.m_parametersCC.Name = "m_parametersCC";
            // 
            // m_parametersPP
            // 
            resources.ApplyResources(this.m_parametersPP, "m_parametersPP");
            this.m_parametersPP.Name = "m_parametersPP";
            // 
            // tabPageAddress
            // 
            this.tabPageAddress.Controls.Add(this.groupBoxControllerAddressSetting);
            this.tabPageAddress.Controls.Add(this.groupBoxControllerPoolSetting);
            resources.ApplyResources(this.tabPageAddress, "tabPageAddress");
            this.tabPageAddress.Name = "tabPageAddress";
            this.tabPageAddress.UseVisualStyleBackColor = true;
            // 
            // groupBoxControllerAddressSetting
            // 
            resources.ApplyResources(this.groupBoxControllerAddressSetting, "groupBoxControllerAddressSetting");
            this.groupBoxControllerAddressSetting.Controls.Add(this.progressBarAddressSetting);
            this.groupBoxControllerAddressSetting.Controls.Add(this.comboBoxAddress);
            this.groupBoxControllerAddressSetting.Controls.Add(this.label3);
            this.groupBoxControllerAddressSetting.Controls.Add(this.labelAddressInstructions);
            this.groupBoxControllerAddressSetting.Controls.Add(this.buttonSetAddress);
            this.groupBoxControllerAddressSetting.Name = "groupBoxControllerAddressSetting";
            this.groupBoxControllerAddressSetting.TabStop = false;
            // 
            // progressBarAddressSetting
            // 
            resources.ApplyResources(this.progressBarAddressSetting, "progressBarAddressSetting");
            this.progressBarAddressSetting.Name = "progressBarAddressSetting";
            // 
            // comboBoxAddress
            // 
            this.comboBoxAddress.FormattingEnabled = true;
            this.comboBoxAddress.Items.AddRange(new object[] {
            resources.GetString("comboBoxAddress.Items"),
            resources.GetString("comboBoxAddress.Items1"),
            resources.GetString("comboBoxAddress.Items2"),
            resources.GetString("comboBoxAddress.Items3"),
            resources.GetString("comboBoxAddress.Items4"),
            resources.GetString("comboBoxAddress.Items5"),
            resources.GetString("comboBoxAddress.Items6"),
            resources.GetString("comboBoxAddress.Items7"),
            resources.GetString("comboBoxAddress.Items8"),
            resources.GetString("comboBoxAddress.Items9"),
            resources.GetString("comboBoxAddress.Items10"),
            resources.GetString("comboBoxAddress.Items11"),
            resources.GetString("comboBoxAddress.Items12"),
            resources.GetString("comboBoxAddress.Items13"),
            resources.GetString("comboBoxAddress.Items14"),
            resources.GetString("comboBoxAddress.Items15"),
            resources.GetString("comboBoxAddress.Items16"),
            resources.GetString("comboBoxAddress.Items17"),
            resources.GetString("comboBoxAddress.Items18"),
            resources.GetString("comboBoxAddress.Items19"),
            resources.GetString("comboBoxAddress.Items20"),
            resources.GetString("comboBoxAddress.Items21"),
            resources.GetString("comboBoxAddress.Items22"),
            resources.GetString("comboBoxAddress.Items23"),
            resources.GetString("comboBoxAddress.Items24"),
            resources.GetString("comboBoxAddress.Items25"),
            resources.GetString("comboBoxAddress.Items26"),
            resources.GetString("comboBoxAddress.Items27"),
            resources.GetString("comboBoxAddress.Items28"),
            resources.GetString("comboBoxAddress.Items29")});
            resources.ApplyResources(this.comboBoxAddress, "comboBoxAddress");
            this.comboBoxAddress.Name = "comboBoxAddress";
            this.comboBoxAddress.SelectedIndexChanged += new System.EventHandler(this.comboBoxAddress_SelectedIndexChanged);
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // labelAddressInstructions
            // 
            resources.ApplyResources(this.labelAddressInstructions, "labelAddressInstructions");
            this.labelAddressInstructions.Name = "labelAddressInstructions";
            // 
            // buttonSetAddress
            // 
            resources.ApplyResources(this.buttonSetAddress, "buttonSetAddress");
            this.buttonSetAddress.Name = "buttonSetAddress";
            this.buttonSetAddress.UseVisualStyleBackColor = true;
            this.buttonSetAddress.Click += new System.EventHandler(this.buttonSetAddress_Click);
            // 
            // groupBoxControllerPoolSetting
            // 
            resources.ApplyResources(this.groupBoxControllerPoolSetting, "groupBoxControllerPoolSetting");
            this.groupBoxControllerPoolSetting.Controls.Add(this.progressBarDiscovering);
            this.groupBoxControllerPoolSetting.Controls.Add(this.label2);
            this.groupBoxControllerPoolSetting.Controls.Add(this.label1);
            this.groupBoxControllerPoolSetting.Controls.Add(this.buttonDelete);
            this.groupBoxControllerPoolSetting.Controls.Add(this.buttonDiscover);
            this.groupBoxControllerPoolSetting.Controls.Add(this.selectedAxisComboBox);
            this.groupBoxControllerPoolSetting.Controls.Add(this.buttonAdd);
            this.groupBoxControllerPoolSetting.Controls.Add(this.detectedAxisComboBox);
            this.groupBoxControllerPoolSetting.Name = "groupBoxControllerPoolSetting";
            this.groupBoxControllerPoolSetting.TabStop = false;
            // 
            // progressBarDiscovering
            // 
            resources.ApplyResources(this.progressBarDiscovering, "progressBarDiscovering");
            this.progressBarDiscovering.Name = "progressBarDiscovering";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // buttonDelete
            // 
            resources.ApplyResources(this.buttonDelete, "buttonDelete");
            this.buttonDelete.Name = "buttonDelete";
            this.buttonDelete.UseVisualStyleBackColor = true;
            this.buttonDelete.Click += new System.EventHandler(this.buttonDelete_Click);
            // 
            // buttonDiscover
            // 
            resources.ApplyResources(this.buttonDiscover, "buttonDiscover");
            this.buttonDiscover.Name = "buttonDiscover";
            this.buttonDiscover.UseVisualStyleBackColor = true;
            this.buttonDiscover.Click += new System.EventHandler(this.buttonDiscover_Click);
            // 
            // selectedAxisComboBox
            // 
            this.selectedAxisComboBox.Device = null;
            this.selectedAxisComboBox.FormattingEnabled = true;
            resources.ApplyResources(this.selectedAxisComboBox, "selectedAxisComboBox");
            this.selectedAxisComboBox.Name = "selectedAxisComboBox";
            this.selectedAxisComboBox.SelectedAxesString = "";
            this.selectedAxisComboBox.SelectedAxisAddress = 0;
            this.selectedAxisComboBox.SelectedIndexChanged += new System.EventHandler(this.selectedAxisComboBox_SelectedIndexChanged);
            // 
            // buttonAdd
            // 
            resources.ApplyResources(this.buttonAdd, "buttonAdd");
            this.buttonAdd.Name = "buttonAdd";
            this.buttonAdd.UseVisualStyleBackColor = true;
            this.buttonAdd.Click += new System.EventHandler(this.buttonAdd_Click);
            // 
            // detectedAxisComboBox
            // 
            this.detectedAxisComboBox.Device = null;
            this.detectedAxisComboBox.FormattingEnabled = true;
            resources.ApplyResources(this.detectedAxisComboBox, "detectedAxisComboBox");
            this.detectedAxisComboBox.Name = "detectedAxisComboBox";
            this.detectedAxisComboBox.SelectedAxesString = "";
            this.detectedAxisComboBox.SelectedAxisAddress = 0;
            this.detectedAxisComboBox.SelectedIndexChanged += new System.EventHandler(this.detectedAxisComboBox_SelectedIndexChanged);
            // 
            // groupBox1
            // 
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // groupBoxInit
            // 
            resources.ApplyResources(this.groupBoxInit, "groupBoxInit");
            this.groupBoxInit.Name = "groupBoxInit";
            this.groupBoxInit.TabStop = false;
            // 
            // buttonAction_Jogging
            // 
            resources.ApplyResources(this.buttonAction_Jogging, "buttonAction_Jogging");
            this.buttonAction_Jogging.Name = "buttonAction_Jogging";
            // 
            // buttonMemorizeCurrentPosition
            // 
            resources.ApplyResources(this.buttonMemorizeCurrentPosition, "buttonMemorizeCurrentPosition");
            this.buttonMemorizeCurrentPosition.Name = "buttonMemorizeCurrentPosition";
            this.buttonMemorizeCurrentPosition.UseVisualStyleBackColor = true;
            // 
            // groupBox2
            // 
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabStop = false;
            // 
            // groupBox3
            // 
            resources.ApplyResources(this.groupBox3, "groupBox3");
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.TabStop = false;
            // 
            // textBoxVelocity_Jogging
            // 
            resources.ApplyResources(this.textBoxVelocity_Jogging, "textBoxVelocity_Jogging");
            this.textBoxVelocity_Jogging.Name = "textBoxVelocity_Jogging";
            // 
            // slideVertical1
            // 
            this.slideVertical1.CaptionBackColor = System.Drawing.Color.Empty;
            this.slideVertical1.CursorEnabled = false;
            this.slideVertical1.FillBackColor = System.Drawing.Color.Empty;
            this.slideVertical1.FillColor = System.Drawing.Color.Empty;
            resources.ApplyResources(this.slideVertical1, "slideVertical1");
            this.slideVertical1.MaxLimit = 10D;
            this.slideVertical1.Name = "slideVertical1";
            this.slideVertical1.PointerColor = System.Drawing.Color.Empty;
            this.slideVertical1.TickStyle = System.Windows.Forms.TickStyle.BottomRight;
            this.slideVertical1.Value = 0D;
            this.slideVertical1.ValueVisible = true;
            // 
            // btRight
            // 
            resources.ApplyResources(this.btRight, "btRight");
            this.btRight.Name = "btRight";
            // 
            // btLeft
            // 
            resources.ApplyResources(this.btLeft, "btLeft");
            this.btLeft.Name = "btLeft";
            // 
            // tabPageMain
            // 
            this.tabPageMain.Controls.Add(this.m_labelMainMessage);
            this.tabPageMain.Controls.Add(this.memorizePositionListBox1);
            this.tabPageMain.Controls.Add(this.m_main);
            resources.ApplyResources(this.tabPageMain, "tabPageMain");
            this.tabPageMain.Name = "tabPageMain";
            this.tabPageMain.UseVisualStyleBackColor = true;
            // 
            // m_labelMainMessage
            // 
            resources.ApplyResources(this.m_labelMainMessage, "m_labelMainMessage");
            this.m_labelMainMessage.Name = "m_labelMainMessage";
            // 
            // memorizePositionListBox1
            // 
            resources.ApplyResources(this.memorizePositionListBox1, "memorizePositionListBox1");
            this.memorizePositionListBox1.Name = "memorizePositionListBox1";
            this.memorizePositionListBox1.SelectedIndex = -1;
            // 
            // m_main
            // 
            resources.ApplyResources(this.m_main, "m_main");
            this.m_main.Name = "m_main";
            this.m_main.StatusVal = "";
            this.m_main.MemorizeCurrentPosition += new Pelrevan.SMC100.AppletFormHandler.VoidHandler(this.OnMemorizeCurrentPosition);
            // 
            // tabPageJog
            // 
            this.tabPageJog.Controls.Add(this.m_labelJogMessage);
            this.tabPageJog.Controls.Add(this.memorizePositionListBox2);
            this.tabPageJog.Controls.Add(this.m_jog);
            resources.ApplyResources(this.tabPageJog, "tabPageJog");
            this.tabPageJog.Name = "tabPageJog";
            this.tabPageJog.UseVisualStyleBackColor = true;
            // 
            // m_labelJogMessage
            // 
            resources.ApplyResources(this.m_labelJogMessage, "m_labelJogMessage");
            this.m_labelJogMessage.Name = "m_labelJogMessage";
            // 
            // memorizePositionListBox2
            // 
            resources.ApplyResources(this.memorizePositionListBox2, "memorizePositionListBox2");
            this.memorizePositionListBox2.Name = "memorizePositionListBox2";
            this.memorizePositionListBox2.SelectedIndex = -1;
            // 
            // m_jog
            // 
            resources.ApplyResources(this.m_jog, "m_jog");
            this.m_jog.Name = "m_jog";
            this.m_jog.StatusVal = "";
            this.m_jog.MemorizeCurrentPosition += new Pelrevan.SMC100.AppletFormHandler.VoidHandler(this.OnMemorizeCurrentPosition);
            // 
            // tabPageDiagnostics
            // 
            this.tabPageDiagnostics.Controls.Add(this.labelDiagnosticsNote);
            this.tabPageDiagnostics.Controls.Add(this.listBoxCommandHistory);
            this.tabPageDiagnostics.Controls.Add(this.richTextBoxResponse);
            this.tabPageDiagnostics.Controls.Add(this.textBoxCommand);
            this.tabPageDiagnostics.Controls.Add(this.labelCmdhistotry);
            this.tabPageDiagnostics.Controls.Add(this.buttonSendFileCmdsX);
            this.tabPageDiagnostics.Controls.Add(this.buttonClear);
            this.tabPageDiagnostics.Controls.Add(this.buttonSend);
            this.tabPageDiagnostics.Controls.Add(this.labelResponse);
            this.tabPageDiagnostics.Controls.Add(this.labelCommand);
            resources.ApplyResources(this.tabPageDiagnostics, "tabPageDiagnostics");
            this.tabPageDiagnostics.Name = "tabPageDiagnostics";
            this.tabPageDiagnostics.UseVisualStyleBackColor = true;
            // 
            // labelDiagnosticsNote
            // 
            resources.ApplyResources(this.labelDiagnosticsNote, "labelDiagnosticsNote");
            this.labelDiagnosticsNote.Name = "labelDiagnosticsNote";
            // 
            // listBoxCommandHistory
            // 
            this.listBoxCommandHistory.FormattingEnabled = true;
            resources.ApplyResources(this.listBoxCommandHistory, "listBoxCommandHistory");
            this.listBoxCommandHistory.Name = "listBoxCommandHistory";
            this.listBoxCommandHistory.Click += new System.EventHandler(this.listBoxCommandHistory_Click);
            // 
            // richTextBoxResponse
            // 
            this.richTextBoxResponse.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.richTextBoxResponse, "richTextBoxResponse");
            this.richTextBoxResponse.Name = "richTextBoxResponse";
            this.richTextBoxResponse.ReadOnly = true;
            this.richTextBoxResponse.TextChanged += new System.EventHandler(this.richTextBoxResponse_TextChanged);
            // 
            // textBoxCommand
            // 
            resources.ApplyResources(this.textBoxCommand, "textBoxCommand");
            this.textBoxCommand.Name = "textBoxCommand";
            this.textBoxCommand.TextChanged += new System.EventHandler(this.textBoxCommand_TextChanged);
            // 
            // labelCmdhistotry
            // 
            resources.ApplyResources(this.labelCmdhistotry, "labelCmdhistotry");
            this.labelCmdhistotry.Name = "labelCmdhistotry";
            // 
            // buttonSendFileCmdsX
            // 
            resources.ApplyResources(this.buttonSendFileCmdsX, "buttonSendFileCmdsX");
            this.buttonSendFileCmdsX.Name = "buttonSendFileCmdsX";
            this.buttonSendFileCmdsX.UseVisualStyleBackColor = true;
            this.buttonSendFileCmdsX.Click += new System.EventHandler(this.buttonSendFileCmdsX_Click);
            // 
            // buttonClear
            // 
            resources.ApplyResources(this.buttonClear, "buttonClear");
            this.buttonClear.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonClear.Name = "buttonClear";
            this.buttonClear.UseVisualStyleBackColor = true;
            this.buttonClear.Click += new System.EventHandler(this.buttonClear_Click);
            // 
            // buttonSend
            // 
            resources.ApplyResources(this.buttonSend, "buttonSend");
            this.buttonSend.Name = "buttonSend";
            this.buttonSend.UseVisualStyleBackColor = true;
            this.buttonSend.Click += new System.EventHandler(this.buttonSend_Click);
            // 
            // labelResponse
            // 
            resources.ApplyResources(this.labelResponse, "labelResponse");
            this.labelResponse.Name = "labelResponse";
            // 
            // labelCommand
            // 
            resources.ApplyResources(this.labelCommand, "labelCommand");
            this.labelCommand.Name = "labelCommand";
            // 
            // tabPageGPIO
            // 
            this.tabPageGPIO.Controls.Add(this.m_GPIOControl);
            resources.ApplyResources(this.tabPageGPIO, "tabPageGPIO");
            this.tabPageGPIO.Name = "tabPageGPIO";
            this.tabPageGPIO.UseVisualStyleBackColor = true;
            // 
            // m_GPIOControl
            // 
            resources.ApplyResources(this.m_GPIOControl, "m_GPIOControl");
            this.m_GPIOControl.Name = "m_GPIOControl";
            // 
            // SMC100Applet
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.axisComboBox);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Sizable;
            this.Name = "SMC100Applet";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.SMC100Applet_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.SMC100Applet_FormClosed);
            this.Load += new System.EventHandler(this.SMC100Applet_Load);
            this.Controls.SetChildIndex(this.axisComboBox, 0);
            this.Controls.SetChildIndex(this.tabControl, 0);
            this.Controls.SetChildIndex(this.buttonClearListBox, 0);
            this.Controls.SetChildIndex(this.labelStatusBar, 0);
            this.Controls.SetChildIndex(this.listBoxStatus, 0);
            this.tabPageAbout.ResumeLayout(false);
            this.tabPageAbout.PerformLayout();
            this.tabPageSetUp.ResumeLayout(false);
            this.tabControl.ResumeLayout(false);
            this.tabPageParameters.ResumeLayout(false);
            this.tabPageParameters.PerformLayout();
            this.tabPageAddress.ResumeLayout(false);
            this.groupBoxControllerAddressSetting.ResumeLayout(false);
            this.groupBoxControllerAddressSetting.PerformLayout();
            this.groupBoxControllerPoolSetting.ResumeLayout(false);
            this.groupBoxControllerPoolSetting.PerformLayout();
            this.tabPageMain.ResumeLayout(false);
            this.tabPageMain.PerformLayout();
            this.tabPageJog.ResumeLayout(false);
            this.tabPageJog.PerformLayout();
            this.tabPageDiagnostics.ResumeLayout(false);
            this.tabPageDiagnostics.PerformLayout();
            this.tabPageGPIO.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
