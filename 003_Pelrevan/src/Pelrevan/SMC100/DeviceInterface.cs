using System;
using System.Text;
using System.Threading;
using System.Windows.Forms;

using Pelrevan.SMC100.StandAlone.Properties;
using Pelrevan.SMC100.AppletFormInterface;
using Pelrevan.SMC100.AppletFormHandler;
using Pelrevan.SMC100.CommandInterfaceSMC100;
using System.Reflection;
using System.Globalization;


namespace Pelrevan.SMC100
{
    public class DeviceInterface : IAxisDeviceInterface, ICyclicMotionDeviceInterface, IErrorManagerDeviceInterface, IMoveableDeviceInterface
    {
        #region Constant

        private const int TIMEOUT_AFTER_RESET = 5000;
        private const int TIMEOUT_AFTER_CONFIG_COMMAND = 3000;
        private const int TIMEOUT_AFTER_DOWNLOAD = 5000;

        /// <summary>
        /// The m_progressCode values start at 1 and count up: queryState 1, queryPosition 2,
        /// queryVelocity 3, queryLimit 4.
        /// </summary>
        public enum m_progressCode { queryState = 1, queryPosition, queryVelocity, queryLimit };
        public const int TIMEOUT_DEFAULT = 1000;
        public const int MAX_TTL_OUTPUTS = 4;
        public const int MAX_TTL_INPUTS = 4;

        #region Controller States
         
        /// <summary>
        /// Each ControllerStateXX value is the hex code in its name turned into decimal, matching
        /// what GetControllerStatus parses. Example: 0x3C gives 60.
        /// </summary>
        public const int ControllerState0A = 10;
        public const int ControllerState0B = 11;
        public const int ControllerState0C = 12;
        public const int ControllerState0D = 13;
        public const int ControllerState0E = 14;
        public const int ControllerState0F = 15;
        public const int ControllerState10 = 16;
        public const int ControllerState11 = 17;
        public const int ControllerState14 = 20;
        public const int ControllerState1E = 30;
        public const int ControllerState1F = 31;
        public const int ControllerState28 = 40;
        public const int ControllerState32 = 50;
        public const int ControllerState33 = 51;
        public const int ControllerState34 = 52;
        public const int ControllerState35 = 53;
        public const int ControllerState36 = 54;
        public const int ControllerState37 = 55;
        public const int ControllerState38 = 56;
        public const int ControllerState3C = 60;
        public const int ControllerState3D = 61;
        public const int ControllerState3F = 63;
        public const int ControllerState3E = 62;
        public const int ControllerState46 = 70;
        public const int ControllerState47 = 71;
                                             
        #endregion

        #region CurrentController Message
      
        private const string STATUS_NOT_REF_from_reset = "0A";
        private const string STATUS_NOT_REF_from_homing = "0B";
        private const string STATUS_NOT_REF_from_config = "0C";
        private const string STATUS_NOT_REF_from_disable = "0D";
        private const string STATUS_NOT_REF_from_ready = "0E";
        private const string STATUS_NOT_REF_from_moving = "0F";
        private const string STATUS_NOT_REF_from_error = "10";
        private const string STATUS_NOT_REF_from_jogging = "11";
        private const string STATUS_CONFIGURATION = "14";
        private const string STATUS_HOMING = "1E";
        private const string STATUS_HOMING_SMC_RC = "1F";
        public const string STATUS_MOVING = "28";
        private const string STATUS_READY_from_homing = "32";
        private const string STATUS_READY_from_moving = "33";
        private const string STATUS_READY_from_disable = "34";
        private const string STATUS_READY_from_tracking = "35";
        private const string STATUS_READYT_from_ready = "36";
        private const string STATUS_READYT_from_tracking = "37";
        private const string STATUS_READYT_from_disable = "38";
        private const string STATUS_DISABLE_from_ready = "3C";
        private const string STATUS_DISABLE_from_moving = "3D";
        private const string STATUS_DISABLE_from_tracking = "3E";
        private const string STATUS_DISABLE_from_readyT = "3F";
        private const string STATUS_TRACKING = "46";
        private const string STATUS_TRACKING_from_tracking = "47";

        #endregion

        #region String CurrentController Message

        private const string STR_STATUS_NOT_REF_from_reset = "Not referenced from reset";
        private const string STR_STATUS_NOT_REF_from_homing = "Not referenced from homing";
        private const string STR_STATUS_NOT_REF_from_config = "Not referenced from config";
        private const string STR_STATUS_NOT_REF_from_disable = "Not referenced from disable";
        private const string STR_STATUS_NOT_REF_from_ready = "Not referenced from ready";
        private const string STR_STATUS_NOT_REF_from_moving = "Not referenced from moving";
        private const string STR_STATUS_NOT_REF_from_error = "Not referenced from error";
        private const string STR_STATUS_NOT_REF_from_jogging = "Not referenced from jogging";
        private const string STR_STATUS_CONFIGURATION = "Configuration";
        private const string STR_STATUS_HOMING = "Homing";
        private const string STR_STATUS_HOMING_SMC_RC = "Homing by SMC-RC";
        private const string STR_STATUS_MOVING = "Moving";
        private const string STR_STATUS_READY_from_homing = "Ready from homing";
        private const string STR_STATUS_READY_from_moving = "Ready from moving";
        private const string STR_STATUS_READY_from_disable = "Ready from disable";
        private const string STR_STATUS_READY_from_tracking = "Ready from tracking";
        private const string STR_STATUS_READYT_from_ready = "Ready T from ready";
        private const string STR_STATUS_READYT_from_disable = "Ready T from disable";
        private const string STR_STATUS_READYT_from_tracking = "Ready T from tracking";
        private const string STR_STATUS_DISABLE_from_ready = "Disable from ready";
        private const string STR_STATUS_DISABLE_from_moving = "Disable from moving";
        private const string STR_STATUS_DISABLE_from_readyT = "Disable from ready T";
        private const string STR_STATUS_DISABLE_from_tracking = "Disable from tracking";
        private const string STR_STATUS_NOT_DEFINED = "Not defined";
        private const string STR_STATUS_TRACKING = "Tracking mode";
        private const string STR_STATUS_TRACKING_from_tracking = "Tracking mode from tracking";

        #endregion

        #endregion

        #region Fields

        private IAppletBaseForm m_formInterface;
        private int m_controllerAddress = 1;
        private int m_newControllerAddress = 1;
        private CommandInterfaceSMC100.SMC100 m_ConexInterface;
        public bool m_CommunicationIsStopped = true;
        private string m_currentControllerError = String.Empty;
        private string m_strPrecisionFormat = "F6";
        private double m_currentPosition;
        private double m_currentVelocity;
        private double m_currentAnalogInput;
        private Boolean[] m_currentTTLOutputs;
        private Boolean[] m_currentTTLInputs;
        private double m_maxVelocity;
        private double m_leftEndOfRun;
        private double m_rightEndOfRun;
        private int m_controllerState;
        private int m_controlLoopState;
        private int m_nbDigits;
        private bool m_pollingFlag = false;
        /// <summary>
        /// Signaled means polling may run. Resetting the event holds the polling thread at the top
        /// of its next pass.
        /// </summary>
        private ManualResetEvent m_EventUpdatingGUI = new ManualResetEvent(true);	// Signaled by default (make updates)
        private Thread m_threadPolling;
        private int m_nGUIEventCount = 0;
        private double m_referencePosition = 0;
        private string m_controllerVersion = String.Empty;

        private event ChangedConnectionHandler m_ConnectionChanged;
        private event ChangedStateHandler m_ControllerStateChanged;
        private event ChangedVelocityHandler m_VelocityChanged;
        private event ChangedLimitHandler m_LimitChanged;
        private event ChangedPositionHandler m_PositionChanged;
        private event ChangedAnalogInputHandler m_AnalogInputChanged;
        private event ChangedTTLInputsHandler m_TTLInputsChanged;
        private event ChangedTTLOutputsHandler m_TTLOutputsChanged;

        #endregion

        #region Constructor

        public DeviceInterface(string shortName)
        {
            ShortName = shortName;
            m_currentTTLOutputs = new Boolean[MAX_TTL_OUTPUTS];
            m_currentTTLInputs = new Boolean[MAX_TTL_INPUTS];
        }

        #endregion


        #region Event Definition

        public event ChangedConnectionHandler ConnectionChanged
        {
            add { m_ConnectionChanged += value; }
            remove { m_ConnectionChanged -= value; }
        }

        public event ChangedStateHandler ControllerStateChanged
        {
            add { m_ControllerStateChanged += value; }
            remove { m_ControllerStateChanged -= value; }
        }

        public event ChangedVelocityHandler VelocityChanged
        {
            add { m_VelocityChanged += value; }
            remove { m_VelocityChanged -= value; }
        }

        public event ChangedLimitHandler LimitChanged
        {
            add { m_LimitChanged += value; }
            remove { m_LimitChanged -= value; }
        }

        public event ChangedPositionHandler PositionChanged
        {
            add { m_PositionChanged += value; }
            remove { m_PositionChanged -= value; }
        }

        public event ChangedAnalogInputHandler AnalogInputChanged
        {
            add { m_AnalogInputChanged += value; }
            remove { m_AnalogInputChanged -= value; }
        }

        public event ChangedTTLInputsHandler TTLInputsChanged
        {
            add { m_TTLInputsChanged += value; }
            remove { m_TTLInputsChanged -= value; }
        }

        public event ChangedTTLOutputsHandler TTLOutputsChanged
        {
            add { m_TTLOutputsChanged += value; }
            remove { m_TTLOutputsChanged -= value; }
        }

        #endregion

        #region BasedForm methods

        #region OpenAppli
        public bool InitializeApplet(string deviceKey, out string error)
        {
            bool OK = false;
            m_CommunicationIsStopped = true;
            m_controllerVersion = string.Empty;
            error = string.Empty;
            try
            {
                InstrumentKey = deviceKey;
                m_ConexInterface = new CommandInterfaceSMC100.SMC100(m_formInterface.ConexLog);
                if (m_ConexInterface != null)
                {
                    OK = Connect();
                }
            }
            catch (Exception e)
            {
                m_formInterface.ConexLog.Error(m_formInterface.LogSource, "Exception occured in InitializeApplet. Message = " + e.Message);
                OK = false;
            }

            return OK;
        }
        #endregion

        /// <summary>
        /// Calls nest. Each Begin raises the counter and holds the polling loop. The loop runs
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
            // An extra End is clamped at zero, so the count cannot go negative and stop a later
            // Begin from holding the loop.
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

        public int PollingInterval { get; set; }

        public int NbDigits
        {
            get
            {
                return (m_nbDigits);
            }
            set
            {
                m_nbDigits = value;
                // NbDigits also sets the "F" format used for positions and parameters. Example: 4
                // gives "F4", so 1.23456 shows as 1.2346.
                m_strPrecisionFormat = "F" + value;
            }
        }

        public void InitPolling()
        {
            // Each call starts a new polling thread. Calling it twice runs two loops that share
            // the same fields.
            m_threadPolling = new Thread(poll);
            m_threadPolling.IsBackground = true;
            m_threadPolling.Start();
        }

        public void StartPolling()
        {
            GUIEventEnd();
        }

        public void StopPolling()
        {
            GUIEventBegin();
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
                    // This waits only while the thread reports Running. A thread that is sleeping
                    // or waiting on the GUI event is not Running, so the method can return before
                    // that thread has ended.
                    while (m_threadPolling.ThreadState == ThreadState.Running)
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

        public void ClearDeviceBuffer()
        {

        }

        public IAppletBaseForm FormInterface
        {
            set
            {
                m_formInterface = value;
            }
        }

        public void StopApplet()
        {
            try
            {
                // m_pollingFlag is set by the polling thread itself, so the thread is aborted only
                // if it has already started running.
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

        public void poll(object obj)
        {
            this.m_pollingFlag = true;
            this.m_controllerState = 0;
            this.m_currentControllerError = string.Empty;
            this.m_currentPosition = Double.NaN;
            this.m_currentVelocity = Double.NaN;
            this.m_currentAnalogInput = Double.NaN;

            #region Loop forever

            while (m_pollingFlag == true)
            {
                try
                {
                    // Blocks with no timeout while the GUI event is reset. StopPolling and
                    // GUIEventBegin reset it, and the loop resumes only after every Begin has been
                    // matched by an End.
                    WaitForGUIComplete(-1);
                    UpdateControllerState();
                    UpdateCurrentPosition();
                    UpdateAnalogInput();
                    UpdateTTLInputs();
                    UpdateTTLOutputs();
                    // Sleep(0) only yields the thread, so a PollingInterval of zero makes the loop
                    // poll the serial link as fast as it can answer. A negative value other than
                    // -1 throws on every pass, and the catch block then throws again out of the
                    // thread.
                    Thread.Sleep(PollingInterval);
                }
                catch (ThreadAbortException)
                {
                    //Do nothing
                }
                catch (Exception e)
                {
                    Thread.Sleep(PollingInterval);
                    this.m_formInterface.ConexLog.Error("SMC100", string.Format("Exception occured in {0}: {1}", MethodBase.GetCurrentMethod().Name, e.Message));
                }
            }
            #endregion 
        }

        #region Update Device Status

        public void UpdateControllerState()
        {
            String oldError = m_currentControllerError;
            int oldState = m_controllerState;
            GetControllerStatus();
            if (m_controllerState != oldState || m_currentControllerError != oldError) { if (null != m_ControllerStateChanged) { this.m_ControllerStateChanged(Axis, m_currentControllerError, m_controllerState); } }
        }

        public void UpdateCurrentPosition()
        {
            Double oldPosition = m_currentPosition;
            GetCurrentPosition();
            if (m_currentPosition != oldPosition) { if (null != m_PositionChanged) { this.m_PositionChanged(Axis, m_currentPosition, m_strPrecisionFormat); } }
        }

        public void UpdateLimits()
        {
            // Limits and velocity are not polled. The screen must call these Update methods
            // itself.
            Double oldMinLimit = m_leftEndOfRun;
            Double oldMaxLimit = m_rightEndOfRun;
            GetLeftEndOfRun();
            GetRightEndOfRun();
            if (m_leftEndOfRun != oldMinLimit || m_rightEndOfRun != oldMaxLimit) { if (null != m_LimitChanged) { this.m_LimitChanged(Axis, m_leftEndOfRun, m_rightEndOfRun); } }
        }

        public void UpdateVelocity()
        {
            Double oldVelocity = m_currentVelocity;
            GetVelocity();
            if (m_currentVelocity != oldVelocity) { if (null != m_VelocityChanged) { this.m_VelocityChanged(Axis, m_currentVelocity); } }
        }

        public void UpdateAnalogInput()
        {
            Double oldAnalogInput = m_currentAnalogInput;
            GetAnalogInput();
            if (m_currentAnalogInput != oldAnalogInput) { if (null != m_AnalogInputChanged) { this.m_AnalogInputChanged(Axis, m_currentAnalogInput); } }
        }

        public void UpdateTTLInputs()
        {
            // Digital I/O events fire on every poll, even when nothing changed, and pass the
            // internal array itself.
            GetTTLInputs();
            if (null != m_TTLInputsChanged) { this.m_TTLInputsChanged(Axis, m_currentTTLInputs); }
        }

        public void UpdateTTLOutputs()
        {
            GetTTLOutputs();
            if (null != m_TTLOutputsChanged) { this.m_TTLOutputsChanged(Axis, m_currentTTLOutputs); }
        }

        public void UpdateConnectionStatus()
        {
            if (null != m_ConnectionChanged) { this.m_ConnectionChanged(m_CommunicationIsStopped); }
        }

        #endregion

        #endregion

        #region Other Methods

        public int WriteCommand(string command, ref string response)
        {
            // A result of 0 means success, and IsQuerySuccess checks for the same value.
            int result = m_ConexInterface.WriteToInstrument(command, ref response, 0);
            return (result);
        }

        #region State management

        public bool GoToConfiguration()
        {
            DialogResult result = DialogResult.Yes;
            string response;
            bool isOK = true;

            // A controller in the not-referenced states goes straight to configuration. Any other
            // state is reset first, and the method then waits for the controller to restart. The
            // state used here is the last polled one, not a fresh query.
            if (!IsInConfiguration())
            {
                if (!IsNotReferenced())
                {
                    m_ConexInterface.RS(m_controllerAddress, out response);
                    // Wait until the instrument restarts
                    Thread.Sleep(TIMEOUT_AFTER_RESET);
                }
                // result is always Yes, so PW 1 is always sent once the controller is outside
                // configuration, and the method then returns true. Failures of RS and PW are not
                // checked.
                if (result == DialogResult.Yes)
                {
                    m_ConexInterface.PW_Set(m_controllerAddress, 1, out response);
                    // The fixed wait gives the controller time to switch modes before the next
                    // command.
                    Thread.Sleep(TIMEOUT_AFTER_CONFIG_COMMAND);
                    isOK = true;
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
                string response;
                m_ConexInterface.PW_Set(m_controllerAddress, 0, out response);
                Thread.Sleep(TIMEOUT_AFTER_CONFIG_COMMAND);
            }
        }

        public void GoToDisableState()
        {
            string response;
            m_ConexInterface.MM_Set(m_controllerAddress, 0, out response);
        }

        public void ExitDisableState()
        {
            string response;
            m_ConexInterface.MM_Set(m_controllerAddress, 1, out response);
        }
        #endregion

        #region Instruction Management

        public string GetControllerVersion()
        {
            string errString = string.Empty;
            try
            {
                string buf = string.Empty;

                int result = m_ConexInterface.VE(m_controllerAddress, out errString, out buf);
                if (!IsQuerySuccess(result))
                {
                    m_formInterface.InsertTextInStatusListBox(MethodBase.GetCurrentMethod().Name + MethodBase.GetCurrentMethod().Name + " " + Resources.Error_InCommandExecution + result);
                }
                else
                {
                    if (!string.IsNullOrEmpty(errString))
                    {
                        // On success the VE call leaves the version text in errString, so that
                        // value is kept and returned.
                        m_controllerVersion = errString.Trim();
                    }
                }
            }
            catch (Exception e)
            {
                MessageBox.Show("GetControllerVersion : " + e.Message);
            }

            return errString;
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

        public Boolean[] GetTTLOutputs()
        {
            string errString;
            int TTLValue;

            int result = m_ConexInterface.SB_Get(m_controllerAddress, out TTLValue, out errString);
            if (!IsQuerySuccess(result))
            {
                displayErrorMessage(MethodBase.GetCurrentMethod().Name + " error: " + errString);
            }
            else if (TTLValue != Int32.MinValue)
            {
                // Only the low byte is kept. Example: a value of 5 gives bits
                // {true,false,true,false} for outputs 0 to 3.
                m_currentTTLOutputs = ConvertByteToBitArray((byte)TTLValue, MAX_TTL_OUTPUTS);
            }

            return m_currentTTLOutputs;
        }

        public Boolean[] GetTTLInputs()
        {
            string errString;
            int TTLValue;

            int result = m_ConexInterface.RB(m_controllerAddress, out TTLValue, out errString);
            if (!IsQuerySuccess(result))
            {
                displayErrorMessage(MethodBase.GetCurrentMethod().Name + " error: " + errString);
            }
            else if (TTLValue != Int32.MinValue)
            {
                m_currentTTLInputs = ConvertByteToBitArray((byte)TTLValue, MAX_TTL_INPUTS);
            }

            return m_currentTTLInputs;
        }

        /// <summary>
        /// Least significant bit first. The buffer always has 8 entries and only the first nbBits
        /// are filled, so the remaining entries stay false. Example: 0x0B with 4 bits gives
        /// true,true,false,true.
        /// </summary>
        private Boolean[] ConvertByteToBitArray(byte value, int nbBits)
        {
            Boolean[] buffer = new Boolean[8];
            int tempValue = (int)value;
            for (int i = 0; i < nbBits; i++)
            {
                buffer[i] = Convert.ToBoolean(tempValue % 2);
                tempValue = tempValue / 2;
            }

            return buffer;
        }

        /// <summary>
        /// Inverse of ConvertByteToBitArray with bit i weighted 2^i. Example: {true,false,true}
        /// with 3 bits gives 5. value must hold at least nbBits entries.
        /// </summary>
        public int ConvertBitArrayToDecimal(Boolean[] value, int nbBits)
        {
            int buffer = 0;
            for (int i = 0; i < nbBits; i++)
            {
                buffer = buffer + Convert.ToInt32(value[i]) * (int)Math.Pow(2, i);
            }

            return buffer;
        }

        public void SetVelocity(double vel)
        {
            string errString;

            int result = m_ConexInterface.VA_Set(m_controllerAddress, vel, out errString);
            if (!IsQuerySuccess(result))
            {
                displayErrorMessage(MethodBase.GetCurrentMethod().Name + " error: " + errString);
            }
        }

        public void SetTTLOutputs(int outputValue)
        {
            string errString;

            int result = m_ConexInterface.SB_Set(m_controllerAddress, outputValue, out errString);
            if (!IsQuerySuccess(result))
            {
                displayErrorMessage(MethodBase.GetCurrentMethod().Name + " error: " + errString);
            }
        }

        public void SetControllerAddress(int address)
        {
            string errString;

            // The command is sent to the current address. m_controllerAddress is not changed here,
            // so later commands still go to the old address until ControllerAddress is set.
            int result = m_ConexInterface.SA_Set(m_controllerAddress, address, out errString);
            if (!IsQuerySuccess(result))
            {
                displayErrorMessage(MethodBase.GetCurrentMethod().Name + " error: " + errString);
            }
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

        public int GetControlLoopState()
        {
            string errString;
            int state;

            int result = m_ConexInterface.SC_Get(m_controllerAddress, out state, out errString);
            if (!IsQuerySuccess(result))
            {
                displayErrorMessage(MethodBase.GetCurrentMethod().Name + " error: " + errString);
            }
            else
            {
                m_controlLoopState = state;
            }

            return (m_controlLoopState);
        }

        public void SetLeftEndOfRun(double min)
        {
            string errString;

            int result = m_ConexInterface.SL_Set(m_controllerAddress, min, out errString);
            if (!IsQuerySuccess(result))
            {
                displayErrorMessage(MethodBase.GetCurrentMethod().Name + " error: " + errString);
            }
        }

        public double GetRightEndOfRun()
        {
            string errString;
            double limit;

            int result = m_ConexInterface.SR_Get(m_controllerAddress, out limit, out errString);
            if (!IsQuerySuccess(result))
            {
                displayErrorMessage(MethodBase.GetCurrentMethod().Name + " error: " + errString);
            }
            else if (limit != Double.MinValue)
            {
                m_rightEndOfRun = limit - m_referencePosition;
            }

            return (m_rightEndOfRun);
        }

        public void SetRightEndOfRun(double max)
        {
            string errString;

            int result = m_ConexInterface.SR_Set(m_controllerAddress, max, out errString);
            if (!IsQuerySuccess(result))
            {
                displayErrorMessage(MethodBase.GetCurrentMethod().Name + " error: " + errString);
            }
        }

        public void SetControlLoopState(int state)
        {
            string errString;

            int result = m_ConexInterface.SC_Set(m_controllerAddress, state, out errString);
            if (!IsQuerySuccess(result))
            {
                displayErrorMessage(MethodBase.GetCurrentMethod().Name + " error: " + errString);
            }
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

        public int GetControllerStatus()
        {
            string errString, msg, buf;

            int result = m_ConexInterface.TS(m_controllerAddress, out msg, out buf, out errString);
            if (!IsQuerySuccess(result))
            {
                displayErrorMessage(MethodBase.GetCurrentMethod().Name + " error: " + errString);
            }
            else
            {
                // An empty reply part leaves the previous error or state in place rather than
                // clearing it.
                if (!string.IsNullOrEmpty(msg))
                {
                    m_currentControllerError = msg;
                }

                if (!string.IsNullOrEmpty(buf))
                {
                    // The state comes back as two hex digits. Example: "28" becomes 40, which is
                    // ControllerState28 (moving). Text that is not hex throws here.
                    m_controllerState = Convert.ToInt32(buf, 16);
                }
            }

            return (m_controllerState);
        }

        public double GetCurrentPosition()
        {
            string errString;
            double pos;

            int result = m_ConexInterface.TP(m_controllerAddress, out pos, out errString);
            if (!IsQuerySuccess(result))
            {
                displayErrorMessage(MethodBase.GetCurrentMethod().Name + " error: " + errString);
            }
            else if (pos != Double.MinValue)
            {
                // The position is shown relative to ReferencePosition. Example: a device reading
                // of 12.5 with a reference of 2.5 gives 10.
                m_currentPosition = pos - m_referencePosition;
            }

            return (m_currentPosition);
        }

        public bool SetParam(string command, string strNewValue)
        {
            // The input is parsed in the user's culture but written in the invariant culture, so
            // "1,5" under a comma-decimal culture is sent as 1.5. Example: address 1, command
            // "VA", value 2 gives "1VA2".
            double max = Convert.ToDouble(strNewValue, System.Globalization.CultureInfo.CurrentCulture.NumberFormat);

            StringBuilder commandBuilder = new StringBuilder();
            commandBuilder.AppendFormat(System.Globalization.CultureInfo.InvariantCulture.NumberFormat, "{0}{1}{2}", m_controllerAddress.ToString(), command, max);
            string response = string.Empty;

            int result = WriteCommand(commandBuilder.ToString(), ref response);

            ManageResult(result, response, commandBuilder.ToString(), Resources.Configuration, Resources.Error_In_Command);

            // Success is decided by a TE error query after the write, not by the result of the
            // write.
            return CheckErrorInCommand(string.Empty, string.Empty, string.Empty, command);
        }

        public bool GetParam(string command, out string strCurrentValue)
        {
            strCurrentValue = "";
            string strReturn = string.Empty;
            string strTemp = m_controllerAddress.ToString() + command;
            string strCommand = strTemp + "?";

            int result = WriteCommand(strCommand, ref strReturn);

            if (result == 0 && strReturn.Length > 0)
            {
                // The value begins after the first occurrence of the last character of the command
                // in the reply. Example: for "1VA" the reply "1VA2.5" gives "2.5". If that
                // character also appears earlier in the reply, the cut starts too early.
                int nIndex = strReturn.IndexOf(strTemp[strTemp.Length - 1]);
                strReturn = strReturn.Substring(nIndex + 1, strReturn.Length - nIndex - 1);
                // The reply is parsed in the invariant culture and shown with NbDigits decimals in
                // the user's culture.
                double dLeftValue = Double.Parse(strReturn, System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.InvariantCulture.NumberFormat);
                strCurrentValue = dLeftValue.ToString(m_strPrecisionFormat, System.Globalization.CultureInfo.CurrentCulture.NumberFormat);
            }

            ManageResult(result, strReturn, strCommand, Resources.Configuration, Resources.Error_In_Command);

            return IsQuerySuccess(result);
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
                }
            }
            catch (Exception ex)
            {
                m_formInterface.InsertTextInStatusListBox(MethodBase.GetCurrentMethod().Name + " " + ex.Message);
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

        public bool LockInstrument()
        {
            return true;
        }

        public void UnlockInstrument()
        {
        }

        public bool CheckErrorInCommand(string errMsg, string successMsg, string statusMsg, string command)
        {
            string errorInCommand = this.ExecuteGetErrorCommand();
            if (errorInCommand != string.Empty)
            {
                string msg = string.Format("{0} {1}: {2}", Resources.Error_In_Command, command, errorInCommand);

                displayErrorMessage(msg);
                return false;
            }
            else
            {
                //Affiche message de success et status
                if (successMsg != string.Empty)
                    displayInfoMessage(successMsg);
                if (statusMsg != string.Empty)
                    m_formInterface.StatusBarText = statusMsg;
                return true;
            }
        }

        private void ManageResult(int queryResult, string errString, string command, string successMessage, string errorMessage)
        {
            if (!IsQuerySuccess(queryResult))
            {
                string msg = string.Format("{0} error: {1}", command, errString);
                displayErrorMessage(msg);
            }
            else
            {
                displayInfoMessage(successMessage);
            }
        }

        private bool IsQuerySuccess(int queryResult)
        {
            return (queryResult == 0);
        }

        #endregion

        #region Connection Methods

        /// <summary>
        /// Connect to controller
        /// </summary>
        /// <returns>Connection status</returns>
        public bool Connect()
        {
            bool isConnected = false;
            // Before the link opens, communication counts as stopped. Only a successful VE reply
            // marks it as running.
            m_CommunicationIsStopped = true;

            if (m_ConexInterface != null)
            {
                if (m_ConexInterface.OpenInstrument(InstrumentKey) == 0)
                {
                    m_CommunicationIsStopped = false;
                    string errString = string.Empty;
                    string strBuf = string.Empty;
                    int result = m_ConexInterface.VE(m_controllerAddress, out strBuf, out errString);

                    if (!IsQuerySuccess(result))
                    {
                        m_formInterface.InsertTextInStatusListBox(Resources.Communication_Initialization_Fail);
                        // Disconnect already raises the status events. The code below raises them
                        // again and queries the controller while it is closed, and those failures
                        // only add error messages.
                        Disconnect();
                    }
                    else
                    {
                        isConnected = true;
                        //if error message is null, strBuf contains the version
                        m_controllerVersion = strBuf;
                        m_formInterface.InsertTextInStatusListBox(m_controllerVersion);
                    }
                }
            }
            // The state and position are queried right after connecting, so the screen shows fresh
            // values before polling starts.
            m_CommunicationIsStopped = !isConnected;
            UpdateConnectionStatus();
            UpdateControllerState();
            UpdateCurrentPosition();
            return isConnected;
        }

        /// <summary>
        /// Disconnect from controller
        /// </summary>
        public void Disconnect()
        {
            if (m_ConexInterface != null)
            {
                m_ConexInterface.CloseInstrument();
            }

            this.m_CommunicationIsStopped = true;
            m_formInterface.InsertTextInStatusListBox(Resources.CommunicationIsStopped);
            UpdateControllerState();
            UpdateCurrentPosition();
            UpdateConnectionStatus();
        }

        #endregion

        public int GetAxisInformations(int axis, out string modelNumber, out string serialNumber, out string errString)
        {
            serialNumber = string.Empty;

            // serialNumber is always returned empty. Only the model number comes from the ID
            // query.
            int result = m_ConexInterface.ID_Get(axis, out modelNumber, out errString);
            if (!IsQuerySuccess(result))
            {
                string strErr = string.Format("{0} {1} => {2}", MethodBase.GetCurrentMethod().Name, Resources.Error_InCommandExecution, errString);
                m_formInterface.ConexLog.Error(m_formInterface.LogSource, strErr);
            }

            return result;
        }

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

        #region Privates Members

        public int ControllerAddress
        {
            get { return this.m_controllerAddress; }
            set { this.m_controllerAddress = value; }
        }

        public int NewControllerAddress
        {
            get { return this.m_newControllerAddress; }
            set { this.m_newControllerAddress = value; }
        }

        public bool IsCommunicationStopped
        {
            get { return this.m_CommunicationIsStopped; }
            set { this.m_CommunicationIsStopped = value; }
        }

        public double CurrentPosition
        {
            get { return this.m_currentPosition; }
            set { this.m_currentPosition = value; }
        }

        public int ControllerState
        {
            get { return this.m_controllerState; }
            set { this.m_controllerState = value; }
        }

        public int ControllerLoopState
        {
            get { return this.m_controlLoopState; }
            set { this.m_controlLoopState = value; }
        }

        public string CurrentControllerError
        {
            get { return this.m_currentControllerError; }
            set { this.m_currentControllerError = value; }
        }

        public double CurrentVelocity
        {
            get { return this.m_currentVelocity; }
            set { this.m_currentVelocity = value; }
        }

        public double LeftEndOfRun
        {
            get { return this.m_leftEndOfRun; }
            set { this.m_leftEndOfRun = value; }
        }

        public double RightEndOfRun
        {
            get { return this.m_rightEndOfRun; }
            set { this.m_rightEndOfRun = value; }
        }

        public double ReferencePosition
        {
            get { return this.m_referencePosition; }
            set { this.m_referencePosition = value; }
        }

        public string ControllerVersion
        {
            get { return this.m_controllerVersion; }
            set { this.m_controllerVersion = value; }
        }

        public string ShortName
        {
            get;
            set;
        }

        public string InstrumentKey
        {
            get;
            set;
        }

        public int Axis
        {
            get;
            set;
        }

        public bool IsOpened
        {
            get
            {
                return !this.m_CommunicationIsStopped;
            }
        }

        public bool IsCCVersion
        {
            get
            {
                // The controller model is inferred from the version text: "CC" or "PP" anywhere in
                // it. An empty version, before a successful connect, counts as neither.
                return !string.IsNullOrEmpty(this.m_controllerVersion) && this.m_controllerVersion.Contains("CC");
            }
        }

        public bool IsPPVersion
        {
            get
            {
                return !string.IsNullOrEmpty(this.m_controllerVersion) && this.m_controllerVersion.Contains("PP");
            }
        }
        #endregion
    }
}
