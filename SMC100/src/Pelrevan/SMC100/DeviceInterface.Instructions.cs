using System;
using System.Text;
using System.Threading;
using System.Windows.Forms;

using Pelrevan.SMC100.StandAlone.Properties;
using Pelrevan.SMC100.AppletFormInterface;
using Pelrevan.SMC100.AppletFormHandler;
using CommandInterfaceSMC100;
using System.Reflection;
using System.Globalization;


namespace Pelrevan.SMC100
{
    public partial class DeviceInterface : IAxisDeviceInterface, ICyclicMotionDeviceInterface, IErrorManagerDeviceInterface, IMoveableDeviceInterface
    {
        #region Fields

        public bool m_CommunicationIsStopped = true;
        /// <summary>
        /// Signaled means the GUI update is complete; WaitForGUIComplete waits for it.
        /// </summary>
        private ManualResetEvent m_EventUpdatingGUI = new ManualResetEvent(true);	// Signaled by default (make updates)
        private int m_nGUIEventCount = 0;

        #endregion

        #region BasedForm methods

        /// <summary>
        /// Calls nest. Each Begin raises the counter and resets the event. The event is signaled
        /// again only when the matching number of End calls has brought the counter back to zero.
        /// </summary>
        internal bool GUIEventBegin()
        {
            m_nGUIEventCount++;
            return (m_EventUpdatingGUI.Reset());
        }

        internal bool GUIEventEnd()
        {
            m_nGUIEventCount--;
            // An extra End is clamped at zero, so the count cannot go negative and let a later
            // End signal the event too early.
            if (m_nGUIEventCount <= 0)
            {
                m_nGUIEventCount = 0;
                return (m_EventUpdatingGUI.Set());
            }
            return (true);
        }

        internal bool WaitForGUIComplete(int timeoutMSec)				// wait for full GUI update
        {
            return (WaitForEvent(m_EventUpdatingGUI, timeoutMSec));
        }

        internal bool WaitForEvent(EventWaitHandle eventMsg, int timeoutMSec)
        {
            int index = WaitHandle.WaitAny(new WaitHandle[] { eventMsg }, timeoutMSec);

            return (index != WaitHandle.WaitTimeout);
        }

        public void InitPolling()
        {
            // Each call starts a new polling thread. Calling it twice runs two loops that share
            // the same fields.
            m_threadPolling = new Thread(poll);
            m_threadPolling.IsBackground = true;
            m_threadPolling.Start();
        }

        public void AbortPolling()
        {
            try
            {
                // The flag is cleared before Abort so that the loop exits once the abort has been
                // handled.
                m_pollingFlag = false;
                if (m_threadPolling != null)
                {
                    m_threadPolling.Abort();
                    // This waits until the thread has ended, whether it was running, sleeping or
                    // waiting when it was aborted.
                    while (m_threadPolling.IsAlive)
                    {
                        Thread.Sleep(50);
                    }
                }
            }
            catch (Exception e)
            {
                m_formInterface.ConexLog.Error(m_formInterface.LogSource, "Exception occured in AbortPolling. Message = " + e.Message);
            }
        }

        public void StopApplet()
        {
            try
            {
                // m_pollingFlag is set by StartPolling and by the polling thread itself, so the
                // thread is aborted only while polling is flagged.
                if (m_pollingFlag == true)
                {
                    AbortPolling();
                }

                if (m_ConexInterface != null)
                {
                    m_ConexInterface.CloseInstrument();
                }
            }
            catch (NullReferenceException ex)
            {
                displayErrorMessage("NullReferenceException occured in " + MethodBase.GetCurrentMethod().Name + ": ");
                displayErrorMessage(ex.Message);
            }
        }

        #endregion

        #region Other Methods

        #region State management

        public bool GoToConfiguration()
        {
            string errString;
            bool isOK = true;

            // A controller in the not-referenced states goes straight to configuration. Any other
            // state is reset first, and the method then waits for the controller to restart. The
            // state used here is the last polled one, not a fresh query.
            if (!IsInConfiguration())
            {
                if (!IsNotReferenced())
                {
                    isOK = IsQuerySuccess(m_ConexInterface.RS(m_controllerAddress, out errString));
                    // Wait until the instrument restarts
                    Thread.Sleep(TIMEOUT_AFTER_RESET);
                }
                // PW 1 is sent once the controller is outside configuration and its reset, if one
                // was needed, went out. The method returns true only when both commands were sent.
                if (isOK)
                {
                    isOK = IsQuerySuccess(m_ConexInterface.PW_Set(m_controllerAddress, 1, out errString));
                    // The fixed wait gives the controller time to switch modes before the next
                    // command.
                    Thread.Sleep(TIMEOUT_AFTER_CONFIG_COMMAND);
                }
                else
                {
                    isOK = false;
                }
            }
            return (isOK);
        }

        public void ExitConfiguration()
        {
            if (IsInConfiguration())
            {
                string errString;
                m_ConexInterface.PW_Set(m_controllerAddress, 0, out errString);
                Thread.Sleep(TIMEOUT_AFTER_CONFIG_COMMAND);
            }
        }

        #endregion

        #region Instruction Management

        public string GetControllerVersion()
        {
            string version = string.Empty;
            try
            {
                string errString = string.Empty;

                int result = m_ConexInterface.VE(m_controllerAddress, out version, out errString);
                if (!IsQuerySuccess(result))
                {
                    m_formInterface.InsertTextInStatusListBox(MethodBase.GetCurrentMethod().Name + MethodBase.GetCurrentMethod().Name + " " + Resources.Error_InCommandExecution + result);
                }
                else
                {
                    if (!string.IsNullOrEmpty(version))
                    {
                        // The version is kept trimmed but returned as the controller sent it.
                        m_controllerVersion = version.Trim();
                    }
                }
            }
            catch (Exception e)
            {
                MessageBox.Show("GetControllerVersion : " + e.Message);
            }

            return version;
        }

        public void HomeSearch()
        {
            string errString;
            int result = m_ConexInterface.OR(m_controllerAddress, out errString);

            if (!IsQuerySuccess(result))
            {
                m_formInterface.InsertTextInStatusListBox(Resources.Error_In_Command);
                m_formInterface.StatusBarText = Resources.Error_In_Command;
            }
        }

        public void StopMotion()
        {
            string errString;
            int result = m_ConexInterface.ST(m_controllerAddress, out errString);

            if (!IsQuerySuccess(result))
            {
                m_formInterface.InsertTextInStatusListBox(Resources.Error_STOP_Motion);
                m_formInterface.StatusBarText = Resources.Error_STOP_Motion;
            }
        }

        public void MoveAbsolute(double targetPosition)
        {
            string errString;

            int result = m_ConexInterface.PA_Set(m_controllerAddress, targetPosition, out errString);

            ManageResult(result, errString, Resources.CMD_PA, Resources.Target_Move_Success, Resources.Error_Target_Move);
        }

        public void MoveRelative(double step)
        {
            string errString;

            int result = m_ConexInterface.PR_Set(m_controllerAddress, step, out errString);

            ManageResult(result, errString, Resources.CMD_PR, Resources.Incremental_Move_Success, Resources.Error_Incremental_Move);
        }

        /// <summary>
        /// Download mode 2 is sent only after entering configuration. The method does not leave
        /// configuration here.
        /// </summary>
        public void DownloadSmartStageParameters()
        {
            string error = string.Empty;
            int downloadType = 2;
            if (GoToConfiguration())
            {
                int result = m_ConexInterface.ZX_Set(m_controllerAddress, downloadType, out error);
                if (!IsQuerySuccess(result))
                {
                    displayErrorMessage(MethodBase.GetCurrentMethod().Name + " error: " + error);
                    return;
                }
                Thread.Sleep(TIMEOUT_AFTER_DOWNLOAD);
            }
        }

        public double GetMaximumVelocity()
        {
            string errString;
            double maxVelocity = 0;

            // The maximum velocity is read in configuration state, and the method always exits
            // configuration afterwards, even when the query fails.
            if (GoToConfiguration())
            {
                int result = m_ConexInterface.VA_Get(m_controllerAddress, out maxVelocity, out errString);
                if (!IsQuerySuccess(result))
                {
                    displayErrorMessage(MethodBase.GetCurrentMethod().Name + " error: " + errString);
                }
                else if (maxVelocity != Double.MinValue)
                {
                    this.m_maxVelocity = maxVelocity;
                }
                ExitConfiguration();
            }
            return m_maxVelocity;
        }

        public double GetVelocity()
        {
            string errString;
            double vel;

            int result = m_ConexInterface.VA_Get(m_controllerAddress, out vel, out errString);
            if (!IsQuerySuccess(result))
            {
                displayErrorMessage(MethodBase.GetCurrentMethod().Name + " error: " + errString);
            }
            else if (vel != Double.MinValue)
            {
                m_currentVelocity = vel;
            }
            return m_currentVelocity;
        }

        public double GetAnalogInput()
        {
            string errString;
            double analogInput = 0;

            int result = m_ConexInterface.RA(m_controllerAddress, out analogInput, out errString);
            if (!IsQuerySuccess(result))
            {
                displayErrorMessage(MethodBase.GetCurrentMethod().Name + " error: " + errString);
            }
            else if (analogInput != Double.MinValue)
            {
                m_currentAnalogInput = analogInput;
            }
            return m_currentAnalogInput;
        }

        public double GetLeftEndOfRun()
        {
            string errString;
            double limit;

            int result = m_ConexInterface.SL_Get(m_controllerAddress, out limit, out errString);
            if (!IsQuerySuccess(result))
            {
                displayErrorMessage(MethodBase.GetCurrentMethod().Name + " error: " + errString);
            }
            else if (limit != Double.MinValue)
            {
                // Limits, like the position, are reported relative to ReferencePosition. Example:
                // a device limit of 25 with a reference of 5 gives 20. The Set methods send their
                // values unchanged, without adding the reference back.
                m_leftEndOfRun = limit - m_referencePosition;
            }

            return (m_leftEndOfRun);
        }

        public void CheckSmartStageName(bool bEnabled)
        {
            string errString = string.Empty;

            // The ZX download mode is 1 to turn off the stage name check and 3 to turn it on.
            int mode = 1; // disable check
            if (bEnabled)
            {
                mode = 3; //enable check
            }

            int result = m_ConexInterface.ZX_Set(m_controllerAddress, mode, out errString);

            if (!IsQuerySuccess(result))
            {
                displayErrorMessage(MethodBase.GetCurrentMethod().Name + " error: " + errString);
            }
        }

        public string ExecuteGetErrorCommand()
        {
            try
            {
                string errString;
                string msg = string.Empty;
                if (m_ConexInterface != null && m_formInterface!=null)
                {
                    int result = m_ConexInterface.TE(m_controllerAddress, out msg, out errString);
                    if (IsQuerySuccess(result))
                    {
                        string finalMsg = string.Empty;
                        // A reply containing "@" is treated as no error and yields an empty
                        // string, which callers read as success.
                        if (!msg.Contains("@"))
                        {
                            finalMsg = msg;
                        }

                        return finalMsg;
                    }
                    // A failed error query is reported as its failure, not as no error.
                    return errString;
                }
            }
            catch (Exception ex)
            {
                m_formInterface.InsertTextInStatusListBox(MethodBase.GetCurrentMethod().Name + " " + ex.Message);
                return ex.Message;
            }
            return string.Empty;
        }

        /// <summary>
        /// Returns 0 while moving and 1 otherwise. Homing and all other states count as not moving.
        /// </summary>
        public int checkState()
        {
            if (IsMoving())
                return 0;
            else
                return 1;
        }

        #endregion

        /// <summary>
        /// Verify if the current device status is Not Referenced
        /// </summary>
        /// <returns>True id status is Not Referenced</returns>
        public bool IsNotReferenced()
        {
            if (m_controllerState == ControllerState0A ||
                m_controllerState == ControllerState0B ||
                m_controllerState == ControllerState0C ||
                m_controllerState == ControllerState0D ||
                m_controllerState == ControllerState0E ||
                m_controllerState == ControllerState0F ||
                m_controllerState == ControllerState10 ||
                m_controllerState == ControllerState11)
                return true;
            else
                return false;
        }

        /// <summary>
        /// Verify if the current device status is Configuration
        /// </summary>
        /// <returns>True id status is Configuration</returns>
        public bool IsInConfiguration()
        {
            if (m_controllerState == ControllerState14)
                return true;
            else
                return false;
        }

        /// <summary>
        /// Verify if the current device status is Homing
        /// </summary>
        /// <returns>True id status is Homing</returns>
        public bool IsHoming()
        {
            if (m_controllerState == ControllerState1E ||
                m_controllerState == ControllerState1F)
                return true;
            else
                return false;
        }

        /// <summary>
        /// Verify if the current device status is Moving
        /// </summary>
        /// <returns>True id status is Moving</returns>
        public bool IsMoving()
        {
            if (m_controllerState == ControllerState28)
                return true;
            else
                return false;
        }

        /// <summary>
        /// Verify if the current device status is Tracking
        /// </summary>
        /// <returns>True id status is Tracking</returns>
        public bool IsTracking()
        {
            if (m_controllerState == ControllerState46 || m_controllerState == ControllerState47)
                return true;
            else
                return false;
        }

        /// <summary>
        /// Verify if the current device status is Ready
        /// </summary>
        /// <returns>True id status is Ready</returns>
        public bool IsReady()
        {
            if (m_controllerState == ControllerState32 ||
                m_controllerState == ControllerState33 ||
                m_controllerState == ControllerState34 ||
                m_controllerState == ControllerState35)
                return true;
            else
                return false;
        }

        /// <summary>
        /// Verify if the current device status is ReadyT
        /// </summary>
        /// <returns>True id status is ReadyT</returns>
        public bool IsReadyT()
        {
            if (m_controllerState == ControllerState36 ||
                m_controllerState == ControllerState37 ||
                m_controllerState == ControllerState38)
                return true;
            else
                return false;
        }

        /// <summary>
        /// Verify if the current device status is Jogging
        /// </summary>
        /// <returns>True id status is Jogging</returns>
        public bool IsJogging()
        {
            // The same check as IsTracking; both accept only the tracking states 0x46 and 0x47.
            if (m_controllerState == ControllerState46 || m_controllerState == ControllerState47)
                return true;
            else
                return false;
        }

        /// <summary>
        /// Verify if the current device status is Disable
        /// </summary>
        /// <returns>True id status is Disable</returns>
        public bool IsDisabled()
        {
            // 0x3E and 0x3F are reported by IsDisabledT, not here.
            if (m_controllerState == ControllerState3C ||
                m_controllerState == ControllerState3D)
                return true;
            else
                return false;
        }

        /// <summary>
        /// Verify if the current device status is DisableT
        /// </summary>
        /// <returns>True id status is DisableT</returns>
        public bool IsDisabledT()
        {
            if (m_controllerState == ControllerState3E ||
                m_controllerState == ControllerState3F)
                return true;
            else
                return false;
        }

        #endregion

        #region Logging
        private void displayErrorMessage(string strMessage)
        {
            // displayErrorMessage checks for a missing form, but displayInfoMessage does not and
            // throws on one.
            if (m_formInterface != null)
            {
                m_formInterface.InsertTextInStatusListBox(strMessage);
                m_formInterface.ConexLog.Error(this.m_formInterface.LogSource, strMessage);
            }
        }

        private void displayInfoMessage(string strMessage)
        {
            m_formInterface.ConexLog.Info(this.m_formInterface.LogSource, strMessage);
        }

        #endregion
    }
}
