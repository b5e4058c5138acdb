using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Resources;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Diagnostics.Logging.Applet;
using Pelrevan.SMC100.AppletToolBox;
using Pelrevan.SMC100.CommandInterface;
using Pelrevan.SMC100.StandAlone.Properties;
using XmlViewer;
using MemoPos = Pelrevan.SMC100.AppletToolBox.MemorizedPositionManager;
using MremPosManager3 = Pelrevan.SMC100.AppletToolBox.MemorizedPositionManager.Handler3;

namespace Pelrevan.SMC100
{
	public class SMC100Applet : AppletBaseForm
	{
		#region Private constants attributes
		private const int NB_MAX_AXES = 31;
		private const int MAX_NB_ASSEMBLIES = 20;
		#endregion

		#region Private attributes
		private DeviceInterface m_ConexDevice = new DeviceInterface("");

		private TabPage m_lastTabPage;

		private string[] m_strAssName;
		private string[] m_strAssVers;
		private int m_nbAssemblies = 0;

		private ConfigurationManager m_configManager = null;
		private MemoPos[] m_memorizedPositionManager;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;
		private Pelrevan.SMC100.AppletToolBox.TrackingControl m_trackingControl;
		private TabPage tabPageParameters;
		private TabPage tabPageAddress;
		private AxisComboBox axisComboBox;
		private GroupBox groupBox1;
		private GroupBox groupBoxInit;
		private Button buttonMemorizeCurrentPosition;
		private Button buttonAction_Jogging;
		private GroupBox groupBox2;
		private GroupBox groupBox3;
		private Button btRight;
		private Button btLeft;
		private SlideVertical slideVertical1;
		private TextBox textBoxVelocity_Jogging;
		private TabPage tabPageMain;
		private TabPage tabPageJog;
		private MemorizePositionListBox memorizePositionListBox1;
		private TabPage tabPageDiagnostics;
		private ListBox listBoxCommandHistory;
		private RichTextBox richTextBoxResponse;
		private TextBox textBoxCommand;
		private Label labelCmdhistotry;
		private Button buttonSendFileCmdsX;
		private Button buttonClear;
		private Button buttonSend;
		private Label labelResponse;
		private Label labelCommand;
		private MemorizePositionListBox memorizePositionListBox2;
		private int m_newAddress = 1;
		private MainControl m_main;
		private Pelrevan.SMC100.Controls.JogControl m_jog;
		private Pelrevan.SMC100.Controls.ParametersCC m_parametersCC;
		private Pelrevan.SMC100.Controls.ParametersPP m_parametersPP;
		private GroupBox groupBoxControllerPoolSetting;
		private Label label2;
		private Label label1;
		private Button buttonDelete;
		private Button buttonDiscover;
		private AxisComboBox selectedAxisComboBox;
		private Button buttonAdd;
		private AxisComboBox detectedAxisComboBox;
		private GroupBox groupBoxControllerAddressSetting;
		private Button buttonSetAddress;
		private Label labelDiagnosticsNote;
		private ComboBox comboBoxAddress;
		private Label label3;
		private ProgressBar progressBarDiscovering;
		private Label m_labelMainMessage;
		private Label m_labelJogMessage;
		private Label m_labelParametersMessage;
		private ProgressBar progressBarAddressSetting;
		private Label labelAddressInstructions;
		private TabPage tabPageGPIO;
		private Pelrevan.SMC100.Controls.GPIOControl m_GPIOControl;

		public ComboBox SelectedAxisComboBox
		{
			get
			{
				return selectedAxisComboBox;
			}
		}
		#endregion

		#region Constructor
		/// <summary>
		/// The config and error paths are set before InitializeApplication, which loads them. About
		/// is removed and added again so it ends up as the last tab.
		/// </summary>
		public SMC100Applet()
		{
			m_configurationXML = @"\Config\Pelrevan.SMC100.Configuration.xml" ; 
			m_errorXML = @"\Config\Pelrevan.SMC100.Errors.xml";
			m_strAssName = new string[MAX_NB_ASSEMBLIES];
			m_strAssVers = new string[MAX_NB_ASSEMBLIES];
            InitializeComponent();
            m_lastTabPage = new TabPage();
			// Move About tab to last page
			tabControl.TabPages.Remove(tabPageAbout);
			tabControl.TabPages.Add(tabPageAbout);
			InitializeApplication();
			if(m_ConexDevice != null)
			{
				m_ConexDevice.FormInterface = this;
			}
			m_main.FormInterface = this;
			m_jog.FormInterface = this;
			m_parametersCC.FormInterface = this;
			m_parametersPP.FormInterface = this;
			m_GPIOControl.FormInterface = this;
			tabPageHideWaitingMessage();
			// The Jog tab mirrors the Main tab. It shares the initialize button state, the LED,
			// position, velocity and the initialize action.
			m_setListBoxDelegate = new SetListboxStatusValue(UpdateStatusListbox);
			m_main.ButtonStateChanged += m_jog.ButtonInitialize.SetState;
			buttonAction_Jogging.Click += m_main.ButtonInitializeClick .Invoke;
			m_parametersCC.AxisInformationChanged += new AppletFormHandler.ChangedAxisInformation(m_ConexDevice_AxisInfoChanged);
			m_parametersPP.AxisInformationChanged += new AppletFormHandler.ChangedAxisInformation(m_ConexDevice_AxisInfoChanged);
			m_main.LedStateChanged += m_jog.LedStatus.SetLedState;
			
			if(m_ConexDevice != null)
			{
				m_ConexDevice.PositionChanged += m_jog.TextBoxPosition.Device_PositionChanged;
				m_ConexDevice.PositionChanged += new AppletFormHandler.ChangedPositionHandler(m_ConexDevice_PositionChanged);
				m_ConexDevice.VelocityChanged += m_jog.TextBoxVelocity.Device_VelocityChanged;
				m_ConexDevice.AnalogInputChanged += m_GPIOControl.Device_AnalogInputChanged;
				m_ConexDevice.TTLInputsChanged += m_GPIOControl.Device_TTLInputsChanged;
				m_ConexDevice.TTLOutputsChanged += m_GPIOControl.Device_TTLOutputsChanged;
				m_ConexDevice.LimitChanged += new AppletFormHandler.ChangedLimitHandler(m_ConexDevice_LimitChanged);
			}
		}

		/// <summary>
		/// Index 0 to 30 maps to RollingBuffer1 to RollingBuffer31, one string per axis address.
		/// Any other index returns an empty string.
		/// </summary>
		private string GetMemorizedPositionsString(int index)
		{
			string retString = string.Empty;
			switch (index)
			{
				case 0:
					retString = m_configManager.Config.MemorizedPositions.RollingBuffer1;
					break;
				case 1:
					retString = m_configManager.Config.MemorizedPositions.RollingBuffer2;
					break;
				case 2:
					retString = m_configManager.Config.MemorizedPositions.RollingBuffer3;
					break;
				case 3:
					retString = m_configManager.Config.MemorizedPositions.RollingBuffer4;
					break;
				case 4:
					retString = m_configManager.Config.MemorizedPositions.RollingBuffer5;
					break;
				case 5:
					retString = m_configManager.Config.MemorizedPositions.RollingBuffer6;
					break;
				case 6:
					retString = m_configManager.Config.MemorizedPositions.RollingBuffer7;
					break;
				case 7:
					retString = m_configManager.Config.MemorizedPositions.RollingBuffer8;
					break;
				case 8:
					retString = m_configManager.Config.MemorizedPositions.RollingBuffer9;
					break;
				case 9:
					retString = m_configManager.Config.MemorizedPositions.RollingBuffer10;
					break;
				case 10:
					retString = m_configManager.Config.MemorizedPositions.RollingBuffer11;
					break;
				case 11:
					retString = m_configManager.Config.MemorizedPositions.RollingBuffer12;
					break;
				case 12:
					retString = m_configManager.Config.MemorizedPositions.RollingBuffer13;
					break;
				case 13:
					retString = m_configManager.Config.MemorizedPositions.RollingBuffer14;
					break;
				case 14:
					retString = m_configManager.Config.MemorizedPositions.RollingBuffer15;
					break;
				case 15:
					retString = m_configManager.Config.MemorizedPositions.RollingBuffer16;
					break;
				case 16:
					retString = m_configManager.Config.MemorizedPositions.RollingBuffer17;
					break;
				case 17:
					retString = m_configManager.Config.MemorizedPositions.RollingBuffer18;
					break;
				case 18:
					retString = m_configManager.Config.MemorizedPositions.RollingBuffer19;
					break;
				case 19:
					retString = m_configManager.Config.MemorizedPositions.RollingBuffer20;
					break;
				case 20:
					retString = m_configManager.Config.MemorizedPositions.RollingBuffer21;
					break;
				case 21:
					retString = m_configManager.Config.MemorizedPositions.RollingBuffer22;
					break;
				case 22:
					retString = m_configManager.Config.MemorizedPositions.RollingBuffer23;
					break;
				case 23:
					retString = m_configManager.Config.MemorizedPositions.RollingBuffer24;
					break;
				case 24:
					retString = m_configManager.Config.MemorizedPositions.RollingBuffer25;
					break;
				case 25:
					retString = m_configManager.Config.MemorizedPositions.RollingBuffer26;
					break;
				case 26:
					retString = m_configManager.Config.MemorizedPositions.RollingBuffer27;
					break;
				case 27:
					retString = m_configManager.Config.MemorizedPositions.RollingBuffer28;
					break;
				case 28:
					retString = m_configManager.Config.MemorizedPositions.RollingBuffer29;
					break;
				case 29:
					retString = m_configManager.Config.MemorizedPositions.RollingBuffer30;
					break;
				case 30:
					retString = m_configManager.Config.MemorizedPositions.RollingBuffer31;
					break;
			}
			return retString;
		}

		/// <summary>
		/// Configuration is read from the parent of this assembly's folder. Path errors are only
		/// logged, and the remaining setup is skipped.
		/// </summary>
		private void InitializeApplication()
		{
			try
			{
				labelDiagnosticsNote.Text = Resources.NoteDiagnosticsPage;
				labelAddressInstructions.Text = Resources.MessageAddressSetting;

				m_configManager = ConfigurationManager.GetInstance();

				// Get  Configuration path
				// GetParent return ConnexExplorer.exe Path, So get two levels
				string strPath = System.IO.Directory.GetParent(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location)).FullName;

				m_configurationPath = strPath + m_configurationXML;
				m_configManager.loadConfiguration(m_configurationPath);

				if(m_ConexDevice != null)
				{
					m_ConexDevice.PollingInterval = m_configManager.Config.InstrumentInformation.PollingInterval;
				}

				// One position manager is created per possible address, each with the configured
				// depth and its own stored buffer string.
				m_memorizedPositionManager = new MemoPos[NB_MAX_AXES];
				for (int i = 0; i < NB_MAX_AXES; ++i)
				{
					m_memorizedPositionManager[i] = new MemoPos(1);
					if (m_memorizedPositionManager[i] != null)
					{
						m_memorizedPositionManager[i].Changed += new MremPosManager3(memorizedPositionManager_Changed);
						m_memorizedPositionManager[i].MaxMemorizePosition = m_configManager.Config.MemorizedPositions.BufferDepth;
						m_memorizedPositionManager[i].ConfigurationString = GetMemorizedPositionsString(i);
					}
				}

				memorizePositionListBox1.MemorizedPositionManager = m_memorizedPositionManager[0];

				axisComboBox.SelectedAxesString = m_configManager.Config.SelectedAddress.ControllerAddress;
				selectedAxisComboBox.SelectedAxesString = m_configManager.Config.SelectedAddress.ControllerAddress;
			}
			catch (DirectoryNotFoundException err)
			{
				InsertTextInStatusListBox(Resources.Error_Path + err.Message);
				return;
			}
			catch (IOException err)
			{
				InsertTextInStatusListBox(Resources.Error_Path + err.Message);
				return;
			}
			catch (System.Exception err)
			{
				System.Windows.Forms.MessageBox.Show(err.Message, Resources.InitializeFailed);
			}
		}

		/// <summary>
		/// A failed initialization stops the applet again and reports the error. The status bar
		/// shows the outcome either way.
		/// </summary>
		private bool InitApplet(string deviceKey, DeviceInterface dev)
		{
			string error;
			bool b = dev.InitializeApplet(deviceKey, out error);
			if (!b)
			{
				dev.StopApplet();
				labelStatusBar.Text = Resources.InitializeFailed;
				listBoxStatus.Items.Add(Resources.Communication_Initialization_Fail + ": " + error);
				return b;
			}

			labelStatusBar.Text = Resources.Initialized;

			return b;
		}

		/// <summary>
		/// Hides or Shows the Main, Jog, and Diagnostics Tabs
		/// </summary>
		public void UpdateTabVisible(bool isExit)
		{
			int i = 1;
			if (!isExit)
			{
				if (tabControl.TabPages.Contains(tabPageMain))
				{
					tabControl.TabPages.Remove(tabPageMain);
				}

				if (tabControl.TabPages.Contains(tabPageJog))
				{					
					tabControl.TabPages.Remove(tabPageJog);
				}

				if (tabControl.TabPages.Contains(tabPageDiagnostics))
				{
					tabControl.TabPages.Remove(tabPageDiagnostics);
				}
			}
			else
			{
				if (!tabControl.TabPages.Contains(tabPageMain))
				{
					tabControl.TabPages.Insert(i, tabPageMain);
				}
				++i;

				if (!tabControl.TabPages.Contains(tabPageJog))
				{
					tabControl.TabPages.Insert(i, tabPageJog);
				}
				++i;

				if (!tabControl.TabPages.Contains(tabPageDiagnostics))
				{
					tabControl.TabPages.Insert(i, tabPageDiagnostics);
				}
				++i;

			}

		}

		/// <summary>
		/// Every parameter whose name contains "InstrumentKey" is collected, but only the first is
		/// opened. With no key, or no device, all controls get a null interface and stay inactive.
		/// </summary>
		public override void StartApplet(string[] parameterName, string[] parameterValue)
		{
			bool initialized = false;
			string sCaption = string.Empty;
			List<string> parameterNames = parameterName.ToList();
			List<string> parameterValues = parameterValue.ToList();
			List<string> deviceKeys = new List<string>();
			for (int i = 0; i < parameterNames.Count; i++)
			{
				if (parameterNames[i].Contains("InstrumentKey"))
				{
					deviceKeys.Add(parameterValues[i]);
				}
			}
			if(m_ConexDevice != null && deviceKeys.Count > 0)
			{
				InitializeLog(deviceKeys[0]);
				ConexLog = LogManager.Instance.GetLog("SMC" + deviceKeys[0] +".log");
				initialized = InitApplet(deviceKeys[0], m_ConexDevice);
				axisComboBox .initializeInterface(m_ConexDevice);
				selectedAxisComboBox.initializeInterface(m_ConexDevice);
				detectedAxisComboBox.initializeInterface(m_ConexDevice);
				m_main.initializeInterface(m_ConexDevice, initialized);
				m_jog.initializeInterface(m_ConexDevice, initialized);
				m_parametersCC.initializeInterface(m_ConexDevice, initialized);
				m_parametersPP.initializeInterface(m_ConexDevice, initialized);
				m_GPIOControl.initializeInterface(m_ConexDevice, initialized);
				// Every axis manager shares the one device interface.
				for(int i = 0; i < NB_MAX_AXES; i ++)
				{
					m_memorizedPositionManager[i].initializeInterface(0, m_ConexDevice);
				}
			}
			else
			{
				axisComboBox .initializeInterface(null);
				selectedAxisComboBox.initializeInterface(null);
				detectedAxisComboBox.initializeInterface(null);
				m_main.initializeInterface(null, false);
				m_jog.initializeInterface(null, false);
				m_parametersCC.initializeInterface(null, false);
				m_parametersPP.initializeInterface(null, false);
				m_GPIOControl.initializeInterface(null, false);
				for(int i = 0; i < NB_MAX_AXES; i ++)
				{
					m_memorizedPositionManager[i].initializeInterface(0, null);
				}
			}
			if (m_ConexDevice != null && !m_ConexDevice.IsOpened)
			{
				DisableAllWhenNotCommunicating();
			}
			else 
			{
                EnableBtnFrmDiagnosticTab();
            }

			// The tabs that need a device are shown only when the main control holds a device.
			UpdateTabVisible(m_main .Device != null);
			// An open port always starts on axis 1 and the Main tab, with the limits and velocity
			// read once.
			if(m_ConexDevice != null && m_ConexDevice.IsOpened)
			{
				m_ConexDevice.Axis = 1;
				tabControl.SelectedTab = tabPageMain;
				m_ConexDevice.UpdateLimits();
				m_ConexDevice.UpdateVelocity();
			}
			m_lastTabPage = tabControl.SelectedTab;
            // A missing caption becomes a single space.
            if (parameterNames.Contains("Caption"))
            {
                sCaption = parameterValues[parameterNames.IndexOf("Caption")];
            }
            else
            {
                sCaption = " ";
            }
			this.Text = sCaption ;
		}

		/// <summary>
		/// An open port opens on Main. Otherwise the Setup page is shown so the connection can be
		/// configured.
		/// </summary>
		private void SMC100Applet_Load(object sender, EventArgs e)
		{
			FillSetupController();
			FillAboutDataGrid();

			textBoxAboutHeader.Text = ((AssemblyDescriptionAttribute)this.GetType().Assembly.GetCustomAttributes(typeof(AssemblyDescriptionAttribute), false)[0]).Description;
			m_ConexDevice.InitPolling();
			if(m_ConexDevice.IsOpened)
			{
				tabControl.SelectedTab = tabPageMain;
				selectMainPage();
			}
			else
			{
				tabControl.SelectedTab = tabPageSetUp;
				selectConfigurationPage();
			}
		}
		
		/// <summary>
		/// Polling is stopped and configuration mode is left before the positions and address are
		/// written. Errors are ignored so closing always proceeds.
		/// </summary>
		private void SMC100Applet_FormClosing(object sender, FormClosingEventArgs e)
		{
			try
			{
				if(m_ConexDevice != null)
				{
					m_ConexDevice.StopPolling();
					m_ConexDevice.ExitConfiguration();
				}
				SaveInConfiguration();
			}
			catch(System.Exception)
			{
			}
		}
		
		private void SMC100Applet_FormClosed(object sender, FormClosedEventArgs e)
		{
			try
			{
				if(m_ConexDevice != null)
				{
					m_ConexDevice.StopApplet();
				}
			}
			catch(System.Exception)
			{
			}
		}
		
		/// <summary>
		/// Polling is stopped first so no poll runs while the address changes. The switch happens
		/// only for a new positive address on an open port. The finally block restarts polling on
		/// every path.
		/// </summary>
		private void axisComboBox_SelectedAxisChanged(object sender, EventArgs e)
		{
			try
			{
				m_ConexDevice.StopPolling();
			
				if (m_ConexDevice != null && axisComboBox.SelectedAxisAddress > 0 && axisComboBox.SelectedAxisAddress != m_ConexDevice.ControllerAddress  && m_ConexDevice.IsOpened)
				{
					tabPageShowWaitingMessage();
					m_ConexDevice.ClearDeviceBuffer();
					m_ConexDevice.StopMotion();
					m_main.StopMotion();
					m_ConexDevice.ExitConfiguration();
					m_ConexDevice.ControllerAddress = axisComboBox.SelectedAxisAddress;
					m_ConexDevice.GetControllerVersion();
					m_ConexDevice.UpdateControllerState();
					tabPageSelect(false);
					updateMemorizedPositions();
				}
			}
			catch(System.Exception){}
			finally
			{
				m_ConexDevice.StartPolling();
			}
		}

		public void hideMessage()
		{
			m_labelMainMessage.Visible = false;
			m_labelMainMessage.Update();
			m_labelParametersMessage.Visible = false;
			m_labelParametersMessage.Update();
		}

		public void showMessage(string strMessage)
		{
			m_labelMainMessage.Text = strMessage;
			m_labelMainMessage.Visible = true;
			m_labelMainMessage.Update();
			m_labelParametersMessage.Text = strMessage;
			m_labelParametersMessage.Visible = true;
			m_labelParametersMessage.Update();
		}

		private void tabPageShowWaitingMessage()
		{
			if(axisComboBox.SelectedAxisAddress > 0)
			{
				if(tabControl.SelectedTab == tabPageParameters)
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
		
		public void tabPageHideWaitingMessage()
		{
			hideMessage();
		}

		private void showMessageMainPage(string strMessage)
		{
			m_main.Visible = false;
			m_labelMainMessage.Text = strMessage;
			m_labelMainMessage.Visible = true;
		}

		private void showMessageJogPage(string strMessage)
		{
			m_jog.Visible = false;
			m_labelJogMessage.Text = strMessage;
			m_labelJogMessage.Visible = true;
		}

		private void showMessageParametersPage(string strMessage)
		{
			m_parametersCC.Visible = false;
			m_parametersPP.Visible = false;
			m_labelParametersMessage.TextAlign = ContentAlignment.MiddleCenter;
			m_labelParametersMessage.Text = strMessage;
			m_labelParametersMessage.Visible = true;
		}

		private void tabControl_Deselected(object sender, TabControlEventArgs e)
		{
			m_ConexDevice.StartPolling();
		}

		private void tabControl_Selected(object sender, TabControlEventArgs e)
		{
			tabPageSelect(true);
		}

		/// <summary>
		/// Nothing happens until an axis address is selected. Motion is always stopped before
		/// another page is prepared. Exceptions are swallowed so a tab switch never fails.
		/// </summary>
		private void tabPageSelect(bool bSelectedTab)
		{
			// Select Tabpage event
			try
			{
				if(axisComboBox.SelectedAxisAddress > 0)
				{
					m_ConexDevice.StopMotion();
					m_main.StopMotion();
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
			catch(System.Exception){}
		}
		
		private void selectMainPage()
		{
			m_lastTabPage = tabControl.SelectedTab;
			m_labelMainMessage.Visible = false;
			m_main.Visible = true;
			if(m_ConexDevice != null)
			{
				m_ConexDevice.UpdateLimits();
				m_ConexDevice.UpdateVelocity();
			}
			updatePage(true, true, false);
		}

		private void selectGPIOPage()
		{
			m_lastTabPage = tabControl.SelectedTab;
			m_GPIOControl.Visible = true;
			if(m_ConexDevice != null)
			{
				m_ConexDevice.UpdateAnalogInput();
				m_ConexDevice.UpdateTTLOutputs();
				m_ConexDevice.UpdateTTLInputs();
			}

			updatePage(true, true, false);
		}
		
		private void selectJogPage()
		{
			m_lastTabPage = tabControl.SelectedTab;
			m_labelJogMessage.Visible = false;
			m_jog.Visible = true;
			if(m_ConexDevice != null)
			{
				m_ConexDevice.UpdateLimits();
				m_ConexDevice.UpdateVelocity();
			}
			updatePage(true, true, false);
		}
		
		/// <summary>
		/// The warning is shown only when the user picks the tab. A call from an axis change passes
		/// false and proceeds as if Yes were answered. On refusal, or when configuration mode
		/// cannot be entered, the previous tab is selected again.
		/// </summary>
		private void selectParametersPage(bool bSelectedPage)
		{
			m_labelParametersMessage.Visible = false;
			DialogResult result = DialogResult.Yes;
			if(bSelectedPage)
			{
				result = MessageBox.Show(Resources.MessageParametersWarning , "Warning",  MessageBoxButtons.YesNo);
			}
			if(result == DialogResult.Yes) 
			{
				if(updatePage(true, false, true) && m_ConexDevice != null)
				{
					if(m_ConexDevice.IsCCVersion)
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
					showMessageParametersPage(Resources.MessageConfigurationMode);
					tabControl.SelectedTab = m_lastTabPage;
					tabControl.Update();
				}
			}
			else
			{
				hideMessage();
				tabControl.SelectedTab = m_lastTabPage;
				tabControl.Update();
			}
		}
		
		private void selectAddressPage()
		{
			m_lastTabPage = tabControl.SelectedTab;
			updatePage(false, false, false);
		}
		
		private void selectDiagnosticsPage()
		{
			m_lastTabPage = tabControl.SelectedTab;
			updatePage(false, false, false);
		}

		private void selectConfigurationPage()
		{
			m_lastTabPage = tabControl.SelectedTab;
			updatePage(false, false, false);
		}

		private void selectAboutPage()
		{
			m_lastTabPage = tabControl.SelectedTab;
			updatePage(true, false, false);
			FillAboutDataGrid();
		}
				
		/// <summary>
		/// Polling is stopped before the controller state is read or the configuration mode is
		/// changed, and restarted only when bPolling is true. The configuration, address,
		/// diagnostics and About pages therefore leave polling off. Pages that do not need
		/// configuration mode force the controller out of it. The return value is true unless
		/// GoToConfiguration was requested and failed.
		/// </summary>
		private bool updatePage(bool bShowAxis, bool bPolling, bool bConfiguration)
		{
			bool endOfConfiguration = true;
			axisComboBox.Visible = bShowAxis;
			if(m_ConexDevice != null && m_ConexDevice.IsOpened)
			{
				try
				{
					m_ConexDevice.StopPolling();
					m_ConexDevice.UpdateControllerState();
					if(bConfiguration)
					{
						endOfConfiguration = m_ConexDevice.GoToConfiguration();
					}
					else if(m_ConexDevice.IsInConfiguration())
					{
						m_ConexDevice.ExitConfiguration() ;
					}
				}
				catch(System.Exception)
				{
					throw;
				}
				finally
				{
					if(bPolling)
					{
						m_ConexDevice.StartPolling();
					}
				}
			}
			return endOfConfiguration;
		}
		
		/// <summary>
		/// Axis address addr uses manager addr - 1. Both list boxes are reset and refilled from the
		/// same manager so the Main and Jog tabs show identical entries.
		/// </summary>
		private void updateMemorizedPositions()
		{
			int addr = axisComboBox.SelectedAxisAddress;
			if(addr > 0 && addr <= NB_MAX_AXES)
			{
				memorizePositionListBox1.Reseted();
				memorizePositionListBox2.Reseted();
				memorizePositionListBox1.MemorizedPositionManager = m_memorizedPositionManager [addr - 1];
				memorizePositionListBox2.MemorizedPositionManager = m_memorizedPositionManager [addr - 1];
				for (int i = 0; i < m_memorizedPositionManager [addr - 1].CurrentMemorizePositionsIndex; i++)
				{
					memorizePositionListBox1.Insert(i, m_memorizedPositionManager [addr - 1].GetMemorizePosition(i));
					memorizePositionListBox2.Insert(i, m_memorizedPositionManager [addr - 1].GetMemorizePosition(i));
				}
			}
		}
		#endregion

		#region Methods Button
		private void FillSetupController()
		{
			try
			{
				m_xmlGridsetup = new XmlGrid(m_configurationPath);
				m_xmlGridsetup.Dock = DockStyle.Fill;
				panelSetUp.Controls.Add(m_xmlGridsetup);
			}
			catch (ArgumentException xEach)
			{
				InsertTextInStatusListBox(Resources.Error_Config_File +  xEach.Message);
			}
		}

		private void buttonSetupSave_Click(object sender, EventArgs e)
		{
			GetConfiguration();
		}

		/// <summary>
		/// The grid is saved first and the file reloaded, so the managers and combo boxes pick up
		/// the edited values. The polling interval is set only when it changed.
		/// </summary>
		private void GetConfiguration()
		{
			// Save in document
			m_xmlGridsetup.BtnSave_Click();
			m_configManager.loadConfiguration(m_configurationPath);

			for (int i = 0; i < NB_MAX_AXES; ++i)
			{
				m_memorizedPositionManager[i].MaxMemorizePosition = m_configManager.Config.MemorizedPositions.BufferDepth;
				m_memorizedPositionManager[i].ConfigurationString = GetMemorizedPositionsString(i);
			}
				
			axisComboBox.SelectedAxesString = m_configManager.Config.SelectedAddress.ControllerAddress;
			selectedAxisComboBox.SelectedAxesString = m_configManager.Config.SelectedAddress.ControllerAddress;
			InsertTextInStatusListBox(Resources.Config_Save );
			labelStatusBar.Text = Resources.Config_Save;
			if(m_ConexDevice != null && m_ConexDevice.PollingInterval != m_configManager.Config.InstrumentInformation.PollingInterval)
			{
				m_ConexDevice.PollingInterval = m_configManager.Config.InstrumentInformation.PollingInterval;
			}
		}

		private void SaveInConfiguration()
		{
			// Save all memorized positions
			saveAllMemorizedPositions();
			// Save selected address
			saveSelectedAddress();
		}
		
		/// <summary>
		/// Send becomes enabled only for non-blank text on an open port.
		/// </summary>
		private void textBoxCommand_TextChanged(object sender, EventArgs e)
		{
			if(textBoxCommand.Text.Trim() == String.Empty) 
			{
				buttonSend.Enabled = false;
			}
			else
			{
				if(m_ConexDevice != null && m_ConexDevice.IsOpened)
				{
					buttonSend.Enabled = true;
				}
			}
		}

		private void buttonClear_Click(object sender, EventArgs e)
		{
			listBoxCommandHistory.Items.Clear();
			textBoxCommand.Text = String.Empty;
			richTextBoxResponse.Text = String.Empty;
		}

		private void buttonSend_Click(object sender, EventArgs e)
		{
			Send(m_ConexDevice);
		}

		private void Send(DeviceInterface dev)
		{
			try
			{
				if(dev != null)
				{
					String sResponse = string.Empty;
					if (dev.IsOpened)
					{
						InsertTextInStatusListBox(Resources.Sending_Command + textBoxCommand.Text );
						int s = dev.WriteCommand(textBoxCommand.Text, ref sResponse);
						DisplayResponse(dev.ShortName , textBoxCommand.Text, sResponse, s);
						InsertTextInCommandHistoryListBox(dev.ShortName + ":" + textBoxCommand.Text.Trim() );
						dev.CheckErrorInCommand(string.Empty, string.Empty, string.Empty, textBoxCommand.Text);
					}
				}
				textBoxCommand.Text = String.Empty;
			}
			catch (System.Exception){}
		}

		private void buttonSendFileCmdsX_Click(object sender, EventArgs e)
		{
			buttonSendFileCmds(m_main);
		}

		/// <summary>
		/// The Send buttons stay disabled while the file dialog and the script run. They are
		/// re-enabled according to the port state afterwards.
		/// </summary>
		private void buttonSendFileCmds(MainControl mainControl)
		{
			DisableBtnFrmDiagnosticTab();
			// GetParent return ConnexExplorer.exe Path, So get two levels
			String strPath = Directory.GetParent(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location)) .FullName;
			strPath += "\\Scripts1\\";
			openFileDialogSendFileCmd.InitialDirectory = strPath;
			openFileDialogSendFileCmd.Filter = "txt files (*.txt)|*.txt";
			if (openFileDialogSendFileCmd.ShowDialog() == DialogResult.OK)
			{
				ReadCommandFile(openFileDialogSendFileCmd.FileName, mainControl .Device);
				textBoxCommand.Text = String.Empty;
			}
			mainControl.StatusVal = Resources.Communicating;
			EnableBtnFrmDiagnosticTab();
		}

		/// <summary>
		/// Each line is sent in turn. Between lines the UI is pumped and the configured diagnostics
		/// delay is applied; no delay follows the last line. An empty device sends nothing.
		/// </summary>
		private void ReadCommandFile(string file, DeviceInterface dev)
		{
			String sRead = "";
			StreamReader quickReader = null;
			try
			{
				if(dev != null)
				{
					quickReader = new StreamReader(file);
					InsertTextInStatusListBox(Resources.Reading_Command_File );
					while (quickReader.EndOfStream != true)
					{
						sRead = quickReader.ReadLine();
						String sResponse = "";
						int success = dev.WriteCommand(sRead, ref sResponse);
						DisplayResponse(dev .ShortName , sRead, sResponse, success);
						if (quickReader.EndOfStream == false)
						{
							Application.DoEvents();
							Thread.Sleep(m_configManager.Config.Diagnostics.Delay );
						}
					}
				}
				if (quickReader != null)
					quickReader.Close();
				return;
			}
			catch(FileNotFoundException)
			{
				InsertTextInStatusListBox(Resources.Error_FileOpen );
				return;
			}
			catch(IOException)
			{
				InsertTextInStatusListBox(Resources.Error_FileOpen );
				return;
			}
			finally
			{
				if (quickReader != null)
					quickReader.Close();
			}
		}

		private void DisableAllWhenNotCommunicating()
		{
			DisableBtnFrmDiagnosticTab();
			tabControl.SelectedTab = tabPageSetUp;
		}

		/// <summary>
		/// Disable Send commands button
		/// </summary>
		private void DisableBtnFrmDiagnosticTab()
		{
			buttonSend.Enabled = false;
			buttonSendFileCmdsX.Enabled = false;
        }

		/// <summary>
		/// Enable btn based on communication
		/// </summary>
		private void EnableBtnFrmDiagnosticTab()
		{
			if(m_ConexDevice != null)
			{
				buttonSend.Enabled =  m_ConexDevice.IsOpened && !String.IsNullOrEmpty(textBoxCommand.Text.Trim());
				buttonSendFileCmdsX.Enabled = m_ConexDevice.IsOpened;
			}
		}
		
		/// <summary>
		/// Commands are blue, good replies green and errors red. An empty reply on success is shown
		/// as the command echoed with a sent note.
		/// </summary>
		private void DisplayResponse(string devShortName, string command, string response, int successResp)
		{
			richTextBoxResponse.SelectionColor = System.Drawing.Color.Blue;
			richTextBoxResponse.AppendText(String.Format("{0}>>{1}\r\n", devShortName, command));
			if (successResp == 0) //no error
			{
				if (response != "")
				{
					richTextBoxResponse.SelectionColor = System.Drawing.Color.Green;
					richTextBoxResponse.AppendText(String.Format("{0}<<{1}\r\n", devShortName, response));
				}
				else
				{
					richTextBoxResponse.SelectionColor = System.Drawing.Color.Green;
					richTextBoxResponse.AppendText(String.Format("{0}<<{1} {2}\r\n", devShortName, command, Resources.Send_Command));
					richTextBoxResponse.AppendText("\r\n");
				}

			}
			else
			{
				richTextBoxResponse.SelectionColor = System.Drawing.Color.Red;
				richTextBoxResponse.AppendText(String.Format("{0}<<{1}\r\n", devShortName, response));
				richTextBoxResponse.AppendText("\r\n");
				InsertTextInStatusListBox(command + " " + MethodBase.GetCurrentMethod().Name + " " + Resources.Error_InCommandExecution );
				labelStatusBar.Text = MethodBase.GetCurrentMethod() .Name + " " + Resources.Error_InCommandExecution;

			}
			richTextBoxResponse.ScrollToCaret();
		}
		
		/// <summary>
		/// Keeps the newest response in view.
		/// </summary>
		private void richTextBoxResponse_TextChanged(object sender, EventArgs e)
		{
			richTextBoxResponse.SelectionStart = richTextBoxResponse.Text.Length;
			richTextBoxResponse.ScrollToCaret();
		}

		private void InsertTextInCommandHistoryListBox(string command)
		{
			if (command != String.Empty)
			{
				listBoxCommandHistory.Items.Add(command);
				listBoxCommandHistory.TopIndex = listBoxCommandHistory.Items.Count - 1;
			}
		}

		/// <summary>
		/// History entries are stored as "ShortName:command", so the text after the first colon is
		/// put back as the command. Without a colon IndexOf returns -1 and the whole entry is used.
		/// </summary>
		private void listBoxCommandHistory_Click(object sender, EventArgs e)
		{
			if(listBoxCommandHistory.SelectedItem != null)
			{
				string selectedString = listBoxCommandHistory.SelectedItem.ToString();
				textBoxCommand.Text = selectedString.Substring(1 + selectedString.IndexOf(':'));
			}
		}

		private void FillAboutDataGrid()
		{
			try
			{
				listViewAbout.Items.Clear();
				Type reflectType = this.GetType();
				Assembly a = reflectType.Assembly;
				String version = a.GetName().Version.ToString();
				string copyRight = ((AssemblyCopyrightAttribute)a.GetCustomAttributes(typeof(AssemblyCopyrightAttribute), false)[0]).Copyright;
				string assemblyTitle = ((AssemblyTitleAttribute)a.GetCustomAttributes(typeof(AssemblyTitleAttribute), false)[0]).Title;
				string assemblyFileVersion = ((AssemblyFileVersionAttribute)a.GetCustomAttributes(typeof(AssemblyFileVersionAttribute), false)[0]).Version;
				GetAssembliesFromBinFolder();
				listViewAbout.View = View.Details;
				listViewAbout.GridLines = true;
				DataTable dt = new DataTable();
				dt.Columns.Add("Property");
				dt.Columns.Add("Value");
				dt.Rows.Add(Resources.Assembly, assemblyTitle);
				dt.Rows.Add(Resources.AssemblyVersion, version);
				dt.Rows.Add(Resources.AssemblyFileVersion, assemblyFileVersion);
				dt.Rows.Add(Resources.Copyright, copyRight);
				dt.Rows.Add("", "");
				if(m_ConexDevice != null && m_ConexDevice.IsOpened)
				{
					string ctlVersion = m_ConexDevice.GetControllerVersion();
					if(ctlVersion != string.Empty)
					{
						dt.Rows.Add(Resources.SelectedControllerVersion, ctlVersion.Trim());
					}
					// Instrument Key
					dt.Rows.Add(Resources.Instrument_Key, m_ConexDevice.InstrumentKey.Trim());
				}
				// Each axis entry is "address: description". Only the part after ": " is shown,
				// and at most NB_MAX_AXES rows are added.
				int i = 1;
				// Axis List
				foreach (Object item in axisComboBox.Items)
				{
					if (i > 0 && i <= NB_MAX_AXES)
					{
						dt.Rows.Add(Resources.AxisNumber + i.ToString(), item.ToString().Split(new string[] { ": " }, StringSplitOptions.None)[1]);
						i = i + 1;
					}
				}
				// List of assemblies used
				if (m_nbAssemblies > 0)
				{
					dt.Rows.Add(String.Empty, String.Empty);
					// The k bound matches the array size filled by GetAssembliesFromBinFolder.
					for (int k = 0; k < m_nbAssemblies && k < MAX_NB_ASSEMBLIES; k++)
					{
						dt.Rows.Add(m_strAssName[k], m_strAssVers[k]);
					}	
				}
				foreach (DataRow dataRow in dt.Rows)
				{					
					var arr = Array.ConvertAll<object, String>(dataRow.ItemArray, p => p.ToString());
					listViewAbout.Items.Add(new ListViewItem(arr));
				}
			}
			catch (ArgumentNullException e)
			{
				InsertTextInStatusListBox(e.Message);
			}
		}

		/// <summary>
		/// The bin folder is the sibling "Bin" of this assembly's folder. m_nbAssemblies holds the
		/// true DLL count, which can exceed MAX_NB_ASSEMBLIES, so every reader of the name and
		/// version arrays must also stop at MAX_NB_ASSEMBLIES.
		/// </summary>
		private void GetAssembliesFromBinFolder()
		{
			try
			{
				m_nbAssemblies = 0;
				AssemblyName assemblyName;
				Version version;
				FileSystemInfo[] finfo;
				// GetParent return ConnexExplorer.exe Path, So get two levels
				String strPath = Directory.GetParent(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location)) .FullName;
				String strSubPath = strPath + "\\Bin";
				DirectoryInfo dirInfo = new DirectoryInfo(strSubPath);
				if (dirInfo.Exists)
				{
					finfo = dirInfo.GetFiles("*.dll", SearchOption.TopDirectoryOnly);
					m_nbAssemblies = finfo.Length;
					if (m_nbAssemblies > 0)
					{
						// The name and version arrays are sized MAX_NB_ASSEMBLIES, so only the
						// first 20 files are read.
						for (int i = 0; i < m_nbAssemblies && i < MAX_NB_ASSEMBLIES; i++)
						{
							assemblyName = Assembly.ReflectionOnlyLoadFrom(strSubPath + "\\" + finfo[i].Name).GetName();
							version = assemblyName.Version;
							m_strAssName[i] = assemblyName.Name;
							m_strAssVers[i] = version.ToString();
						}
					}
				}
			}
			catch (System.Exception exc)
			{
				MessageBox.Show("GetAssembliesFromBinFolder: " +exc.Message);
			}
		}

		/// <summary>
		/// GetString for Strings within the Applet.
		/// </summary>
		/// <param name="text"></param>
		/// <returns></returns>
		public override string GetString(string text)
		{
			return Resources.ResourceManager.GetString(text, Resources.Culture);
		}

		/// <summary>
		/// Set the Selected Tab given a prompt : From Diagnostics might have
		/// {Diagnostics->Send Home Search} then needs to go to the Main tab of the
		/// applet and perform the Home Search.
		/// </summary>
		/// <param name="appletTab"></param>
		public override void SetAppletActiveTab(string appletTab)
		{
			if (appletTab.Contains(Resources.Main))
			{
				tabControl.SelectTab(tabPageMain);
			}
			else if (appletTab.Contains(Resources.Setup))
			{
				tabControl.SelectTab(tabPageSetUp);
			}
			else if (appletTab.Contains(Resources.Diagnostics))
			{
				tabControl.SelectTab(tabPageDiagnostics);
			}
			else
			{
				tabControl.SelectTab(tabPageAbout);
			}
		}
		#endregion

		#region Control memorize positions
		/// <summary>
		/// Only one axis is stored, under key 0. With no device the position is saved with no
		/// points.
		/// </summary>
		private void OnMemorizeCurrentPosition()
		{
			int addr = axisComboBox.SelectedAxisAddress;
			if(addr > 0 && addr <= NB_MAX_AXES)
			{
				Dictionary<int, double> points = new Dictionary<int, double>();
				if (m_ConexDevice != null)
				{
					points.Add(0, m_ConexDevice.CurrentPosition);
				}

				MemoPos.MemorizePosition memorizePosition = m_memorizedPositionManager[addr - 1].AddPosition(points);
				InsertTextInStatusListBox(String.Format("{0} ({1}) {2}", memorizePosition.Name, memorizePosition.PointStr, Resources.Position_Save));
			}
		}

		/// <summary>
		/// The change is saved to the slot of the axis currently selected.
		/// </summary>
		private void memorizedPositionManager_Changed()
		{
			saveMemorizedPositions(axisComboBox.SelectedAxisAddress);
		}

		/// <summary>
		/// Valid numbers are the addresses 1 to NB_MAX_AXES. Address 5 writes to the attribute
		/// "RollingBuffer5" from manager index 4. Other numbers are ignored.
		/// </summary>
		private void saveMemorizedPositions(int number)
		{
			if(number > 0 && number <= NB_MAX_AXES)
			{
				string xpath = "RollingBuffer" + number;
				m_xmlGridsetup.XmlGridDocument.RootNode.XmlNode["MemorizedPositions"].Attributes[xpath].Value = m_memorizedPositionManager[number - 1].ConfigurationString;
			}
		}

		private void saveAllMemorizedPositions()
		{
			for (int i = 1; i <= NB_MAX_AXES; i++)
			{
				saveMemorizedPositions(i);
			}
		}
		#endregion

		private void m_ConexDevice_PositionChanged(int axis, double newPosition, String strFormat)
		{
			m_main.SlideCurrentPosition.Value = newPosition;
		}
		
		/// <summary>
		/// The slide range is reassigned only when the limits differ, which avoids redundant
		/// redraws on each poll.
		/// </summary>
		private void m_ConexDevice_LimitChanged(int axis, double newLeftEndOfRun, double newRightEndOfRun)
		{
			string strRange = String.Format("{0}; {1}", newLeftEndOfRun, newRightEndOfRun);
			if(m_main.SlideCurrentPosition.Range != Range.Parse(strRange))
			{
				m_main.SlideCurrentPosition.Range = Range.Parse(strRange);
			}
		}

		private void m_ConexDevice_AxisInfoChanged()
		{
			ReplaceAxisInformationInSelectedAxisComboBox();
		}
		
		private void m_ConexDevice_FrontPanelStateChanged(int newState)
		{
			if (m_ConexDevice != null && m_ConexDevice.IsJogging())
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

		private void buttonMemorizeCurrentPosition_Click(object sender, EventArgs e)
		{
			OnMemorizeCurrentPosition();
		}

		#region Address Discovery Methods
		/// <summary>
		/// Maps the list index to a controller address. Index 0 gives address 2, so the 30 items
		/// cover addresses 2 to 31. Address 1 can never be chosen as a new address here.
		/// </summary>
		private void comboBoxAddress_SelectedIndexChanged(object sender, EventArgs e)
		{
			m_newAddress = comboBoxAddress.SelectedIndex + 2;
		}

		/// <summary>
		/// The main axis combo follows only when both lists have the same item count, so their
		/// indexes line up.
		/// </summary>
		private void selectedAxisComboBox_SelectedIndexChanged(object sender, EventArgs e)
		{
			if(m_ConexDevice != null)
			{
				if (axisComboBox.Items.Count == selectedAxisComboBox.Items.Count)
				{
					axisComboBox.SelectedIndex = selectedAxisComboBox.SelectedIndex;
				}
				m_ConexDevice.ControllerAddress = selectedAxisComboBox.SelectedAxisAddress;
				if (m_ConexDevice.IsOpened)
				{
					m_ConexDevice.GetControllerVersion();
				}

			}
		}

		private void detectedAxisComboBox_SelectedIndexChanged(object sender, EventArgs e)
		{

		}

		/// <summary>
		/// Probes every address from 1 to NB_MAX_AXES in order. The buttons stay disabled so the
		/// list cannot be edited during the scan.
		/// </summary>
		private void buttonDiscover_Click(object sender, EventArgs e)
		{
			try
			{
				disableAddressPageButtons();
				detectedAxisComboBox.Reset();
				progressBarDiscovering.Minimum = 0;
				progressBarDiscovering.Maximum = NB_MAX_AXES;
				progressBarDiscovering.Step = 1;
				progressBarDiscovering.Value = 0;
				for (int i = 1; i <= NB_MAX_AXES; i++)
				{
					progressBarDiscovering.Value = i;
					detectedAxisComboBox.FillItem(i);
				}

				// Update send the end operation
				progressBarDiscovering.Value = 0;
				InsertTextInStatusListBox(Resources.DiscoverEnd);
				enableAddressPageButtons();
			}
			catch (Exception xEach)
			{
				MessageBox.Show(xEach.Message, " Application is closing");
			}
		}

		private void saveSelectedAddress()
		{
			// Keeps only the leading address digits of the selection string. For "12: ..." the
			// second character is a digit, so "12" is kept; for "3: ..." only "3" is kept. The
			// string must be at least two characters long.
			int pos = char.IsDigit(axisComboBox.SelectedAxesString[1])? 2:1;
			string xpath = axisComboBox.SelectedAxesString.Remove(pos, axisComboBox.SelectedAxesString.Length - pos);
			m_xmlGridsetup.XmlGridDocument.RootNode.XmlNode["SelectedAddress"].Attributes["ControllerAddress"].Value = xpath;
		}

		private void ReplaceAxisInformationInSelectedAxisComboBox()
		{
			if (selectedAxisComboBox.Items.Count > 0)
			{
				int addr = selectedAxisComboBox.SelectedAxisAddress;
				if (addr > 0 && addr <= NB_MAX_AXES)
				{
					selectedAxisComboBox.ReplaceItem(addr);
					axisComboBox.ReplaceItem(addr);
					saveSelectedAddress();
				}
			}
		}

		/// <summary>
		/// The detected axis is added to both lists and the saved address string is updated.
		/// </summary>
		private void buttonAdd_Click(object sender, EventArgs e)
		{
			if (detectedAxisComboBox.Items.Count > 0)
			{
				int addr = detectedAxisComboBox.SelectedAxisAddress;
				if (addr > 0 && addr <= NB_MAX_AXES)
				{
					selectedAxisComboBox.AddItem(addr, detectedAxisComboBox.SelectedAxisDescription);
					axisComboBox.AddItem(addr, detectedAxisComboBox.SelectedAxisDescription);
					saveSelectedAddress();
				}
			}
		}

		/// <summary>
		/// The entry is removed by index from both lists, which assumes both lists hold the same
		/// order.
		/// </summary>
		private void buttonDelete_Click(object sender, EventArgs e)
		{
			if (selectedAxisComboBox.Items.Count > 0)
			{
				int idx = selectedAxisComboBox.SelectedIndex;
				if (idx >= 0 && idx < NB_MAX_AXES)
				{
					selectedAxisComboBox.DeleteItem(idx);
					axisComboBox.DeleteItem(idx);
					saveSelectedAddress();
				}
			}
		}
		
		/// <summary>
		/// Enters configuration mode, writes the new address and leaves configuration mode again.
		/// The bar steps 20, 30, 50, 70, 90 and 100 out of its range. If configuration mode cannot
		/// be entered, nothing is written.
		/// </summary>
		private void buttonSetAddress_Click(object sender, EventArgs e)
		{
			if(m_ConexDevice != null)
			{
				progressBarAddressSetting.Value = 0;
				progressBarAddressSetting.Visible = true;
				progressBarAddressSetting.Value = MAX_NB_ASSEMBLIES;
				if(m_ConexDevice .GoToConfiguration())
				{
					progressBarAddressSetting.Value = 30;
					m_ConexDevice.UpdateControllerState();
					progressBarAddressSetting.Value = 50;
					m_ConexDevice.SetControllerAddress(m_newAddress);
					progressBarAddressSetting.Value = 70;
					m_ConexDevice.ExitConfiguration() ;
					progressBarAddressSetting.Value = 90;
					m_ConexDevice.UpdateControllerState();
					progressBarAddressSetting.Value = 100;
				}
				progressBarAddressSetting.Visible = false;
			}
		}
		#endregion
		
		#region Disable and enable button
		private void disableAddressPageButtons()
		{
			buttonDiscover.Enabled = false;
			buttonAdd.Enabled = false;
			buttonDelete.Enabled = false;
		}

		private void enableAddressPageButtons()
		{
			buttonDiscover.Enabled = true;
			buttonAdd.Enabled = true;
			buttonDelete.Enabled = true;
		}
		#endregion
		
		#region Designer generated code
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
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
			ComponentResourceManager resources = new ComponentResourceManager(typeof(SMC100Applet));
			this.m_trackingControl = new Pelrevan.SMC100.AppletToolBox.TrackingControl();
			this.axisComboBox = new Pelrevan.SMC100.AppletToolBox.AxisComboBox();
			this.tabPageParameters = new System.Windows.Forms.TabPage();
			this.m_labelParametersMessage = new System.Windows.Forms.Label();
			this.m_parametersCC = new Pelrevan.SMC100.Controls.ParametersCC();
			this.m_parametersPP = new Pelrevan.SMC100.Controls.ParametersPP();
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
			// Resource updates
			// 
			resources.ApplyResources(this.listBoxStatus, "listBoxStatus");
			resources.ApplyResources(this.labelStatusBar, "labelStatusBar");
			resources.ApplyResources(this.openFileDialogSendFileCmd, "openFileDialogSendFileCmd");
			resources.ApplyResources(this.buttonClearListBox, "buttonClearListBox");
			resources.ApplyResources(this.tabPageAbout, "tabPageAbout");
			resources.ApplyResources(this.listViewAbout, "listViewAbout");
			resources.ApplyResources(this.columnHeaderProperty, "columnHeaderProperty");
			resources.ApplyResources(this.columnHeaderValue, "columnHeaderValue");
			resources.ApplyResources(this.textBoxAboutHeader, "textBoxAboutHeader");
			resources.ApplyResources(this.tabPageSetUp, "tabPageSetUp");
			resources.ApplyResources(this.buttonSetupSave, "buttonSetupSave");
			resources.ApplyResources(this.panelSetUp, "panelSetUp");

			this.buttonSetupSave.Click += new System.EventHandler(this.buttonSetupSave_Click);

			// 
			// tabControl
			// 

            resources.ApplyResources(this.tabControl, "tabControl");
			this.tabControl.Controls.Add(this.tabPageMain);
			this.tabControl.Controls.Add(this.tabPageJog);
			this.tabControl.Controls.Add(this.tabPageGPIO);
			this.tabControl.Controls.Add(this.tabPageParameters);
			this.tabControl.Controls.Add(this.tabPageAddress);
			this.tabControl.Controls.Add(this.tabPageDiagnostics);
			this.tabControl.Selected += new System.Windows.Forms.TabControlEventHandler(this.tabControl_Selected);
			this.tabControl.Deselected += new System.Windows.Forms.TabControlEventHandler(this.tabControl_Deselected);
			// 
			// Address for tab controls
			// 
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
			resources.ApplyResources(this.tabPageParameters, "tabPageParameters");
			this.tabPageParameters.Controls.Add(this.m_labelParametersMessage);
			this.tabPageParameters.Controls.Add(this.m_parametersCC);
			this.tabPageParameters.Controls.Add(this.m_parametersPP);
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
			resources.ApplyResources(this.tabPageAddress, "tabPageAddress");
			this.tabPageAddress.Controls.Add(this.groupBoxControllerAddressSetting);
			this.tabPageAddress.Controls.Add(this.groupBoxControllerPoolSetting);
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
			resources.ApplyResources(this.comboBoxAddress, "comboBoxAddress");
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
			resources.ApplyResources(this.selectedAxisComboBox, "selectedAxisComboBox");
			this.selectedAxisComboBox.Device = null;
			this.selectedAxisComboBox.FormattingEnabled = true;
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
			resources.ApplyResources(this.detectedAxisComboBox, "detectedAxisComboBox");
			this.detectedAxisComboBox.Device = null;
			this.detectedAxisComboBox.FormattingEnabled = true;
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
			resources.ApplyResources(this.slideVertical1, "slideVertical1");
			this.slideVertical1.CaptionBackColor = System.Drawing.Color.Empty;
			this.slideVertical1.CursorEnabled = false;
			this.slideVertical1.FillBackColor = System.Drawing.Color.Empty;
			this.slideVertical1.FillColor = System.Drawing.Color.Empty;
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
			resources.ApplyResources(this.tabPageMain, "tabPageMain");
			this.tabPageMain.Controls.Add(this.m_labelMainMessage);
			this.tabPageMain.Controls.Add(this.memorizePositionListBox1);
			this.tabPageMain.Controls.Add(this.m_main);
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
			resources.ApplyResources(this.tabPageJog, "tabPageJog");
			this.tabPageJog.Controls.Add(this.m_labelJogMessage);
			this.tabPageJog.Controls.Add(this.memorizePositionListBox2);
			this.tabPageJog.Controls.Add(this.m_jog);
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
			resources.ApplyResources(this.tabPageDiagnostics, "tabPageDiagnostics");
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
			resources.ApplyResources(this.listBoxCommandHistory, "listBoxCommandHistory");
			this.listBoxCommandHistory.FormattingEnabled = true;
			this.listBoxCommandHistory.Name = "listBoxCommandHistory";
			this.listBoxCommandHistory.Click += new System.EventHandler(this.listBoxCommandHistory_Click);
			// 
			// richTextBoxResponse
			// 
			resources.ApplyResources(this.richTextBoxResponse, "richTextBoxResponse");
			this.richTextBoxResponse.BackColor = System.Drawing.Color.White;
			this.richTextBoxResponse.Name = "richTextBoxResponse";
			this.richTextBoxResponse.ReadOnly = true;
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
            resources.ApplyResources(tabPageGPIO, "tabPageGPIO");
			this.tabPageGPIO.Controls.Add(this.m_GPIOControl);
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
            resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.Controls.Add(this.axisComboBox);
			this.Name = "SMC100Applet";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.SMC100Applet_FormClosing);
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.SMC100Applet_FormClosed);
			this.Load += new System.EventHandler(this.SMC100Applet_Load);
			// 
			// Address for controls
			// 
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
		#endregion
	}
}
