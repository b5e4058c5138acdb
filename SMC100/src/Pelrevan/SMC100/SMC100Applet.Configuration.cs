/*
 * Loads the applet's XML configuration and applies its values to the device's polling interval,
 * the per-axis memorized-position managers and the two axis combo boxes. InitializeApplication
 * finds the file relative to the folder above the executing assembly and loads it through the
 * shared ConfigurationManager instance. GetConfiguration saves the grid, reloads the same file and
 * applies those values again. saveSelectedAddress writes the chosen address into the grid's XML
 * document.
 */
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
using CommandInterfaceSMC100;
using Pelrevan.SMC100.StandAlone.Properties;
using XmlViewer;

namespace Pelrevan.SMC100
{
	public partial class SMC100Applet : AppletBaseForm
	{
		#region Constructor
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

				// The full path is stored so that GetConfiguration reloads the same file later.
				m_configurationPath = strPath + m_configurationXML;
				m_configManager.loadConfiguration(m_configurationPath);

				// The device may not exist yet, so the polling interval is applied only when it
				// does.
				if(m_ConexDevice != null)
				{
					m_ConexDevice.PollingInterval = m_configManager.Config.InstrumentInformation.PollingInterval;
				}

				// Each axis gets its own manager, and all of them report to one shared Changed
				// handler. Each takes its buffer depth from the configuration and its stored
				// positions from GetMemorizedPositionsString for that axis index.
				m_memorizedPositionManager = new MemorizedPositionManager[NB_MAX_AXES];
				for (int i = 0; i < NB_MAX_AXES; ++i)
				{
					m_memorizedPositionManager[i] = new MemorizedPositionManager(1);
					if (m_memorizedPositionManager[i] != null)
					{
						m_memorizedPositionManager[i].Changed += new MemorizedPositionManager.ChangedHandler(memorizedPositionManager_Changed);
						m_memorizedPositionManager[i].MaxMemorizePosition = m_configManager.Config.MemorizedPositions.BufferDepth;
						m_memorizedPositionManager[i].ConfigurationString = GetMemorizedPositionsString(i);
					}
				}

				// The list box is bound only to the first axis's manager.
				memorizePositionListBox1.MemorizedPositionManager = m_memorizedPositionManager[0];

				axisComboBox.SelectedAxesString = m_configManager.Config.SelectedAddress.ControllerAddress;
				selectedAxisComboBox.SelectedAxesString = m_configManager.Config.SelectedAddress.ControllerAddress;
			}
			catch (DirectoryNotFoundException err)
			{
				// A path or I/O error is logged to the status list. Every step after the failing
				// one is skipped.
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
				// Any other failure is shown in a message box. The remaining setup is skipped here
				// too.
				System.Windows.Forms.MessageBox.Show(err.Message, Resources.InitializeFailed);
			}
		}

		private void tabControl_Deselected(object sender, TabControlEventArgs e)
		{
			m_ConexDevice.StartPolling();
		}
		#endregion

		#region Methods Button
		private void GetConfiguration()
		{
			// Save in document
			m_xmlGridsetup.BtnSave_Click();
			// The file is reloaded after the grid save, so Config holds the saved values before
			// they are reapplied.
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
			// The interval is assigned only when it differs from the device's current value.
			if(m_ConexDevice != null && m_ConexDevice.PollingInterval != m_configManager.Config.InstrumentInformation.PollingInterval)
			{
				m_ConexDevice.PollingInterval = m_configManager.Config.InstrumentInformation.PollingInterval;
			}
		}
		#endregion

		#region Address Discovery Methods
		private void saveSelectedAddress()
		{
			// Keeps only the leading address digits of the selection string. For "12: ..." the
			// second character is a digit, so "12" is kept; for "3: ..." only "3" is kept. An
			// empty list saves nothing.
			if (axisComboBox.Items.Count == 0)
				return;
			int pos = char.IsDigit(axisComboBox.SelectedAxesString[1])? 2:1;
			string address = axisComboBox.SelectedAxesString.Remove(pos, axisComboBox.SelectedAxesString.Length - pos);
			// This sets the attribute in the grid's document, not in m_configManager.Config.
			m_xmlGridsetup.XmlGridDocument.RootNode.XmlNode["SelectedAddress"].Attributes["ControllerAddress"].Value = address;
		}
		#endregion
	}
}
