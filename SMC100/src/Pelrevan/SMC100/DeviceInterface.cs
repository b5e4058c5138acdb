/*
 * Drives one SMC100 controller at m_controllerAddress through a CommandInterfaceSMC100.SMC100
 * object. It opens the port, checks the version reply, reads and writes motion settings, and
 * reports to the form through events and the form's log. A background thread runs poll, which
 * calls the Update methods in a fixed order; each Update method calls a Get method that refreshes
 * a cached field, then raises its event when the value differs from the one before. Position and
 * right limit are cached relative to m_referencePosition. FormInterface must be set before
 * InitializeApplet, and InitializeApplet (which calls Connect) must run before StartPolling. The
 * polling flags and cached readings are plain fields shared by the polling thread and the thread
 * that calls StartPolling and StopPolling.
 */
using System;
using System.Threading;
using System.Windows.Forms;
using Pelrevan.SMC100.AppletFormInterface;
using Pelrevan.SMC100.AppletFormHandler;
using CommandInterfaceSMC100;
using Properties = Pelrevan.SMC100.StandAlone.Properties;
using System.Text;
using System.Globalization;

namespace Pelrevan.SMC100
{
    public partial class DeviceInterface : IAxisDeviceInterface, ICyclicMotionDeviceInterface, IErrorManagerDeviceInterface, IMoveableDeviceInterface
    {
        #region Definitions
        /// <summary>
        /// Numbering starts at 1, so a default-initialised value of 0 matches no member; the later
        /// members take 2, 3 and 4.
        /// </summary>
        public enum ProgressCode : int
        {
            queryState = 1,
            queryPosition,
            queryVelocity,
            queryLimit
        }

        //Constants
        private const int TIMEOUT_AFTER_RESET = 5000;
        private const int TIMEOUT_AFTER_CONFIG_COMMAND = 3000;
        private const int TIMEOUT_AFTER_DOWNLOAD = 5000;
        public const int TIMEOUT_DEFAULT = 1000;            // ms
        /// <summary>
        /// Sets the length of the cached output array built in the constructor and the number of
        /// bits GetTTLOutputs decodes; MAX_TTL_INPUTS does the same for inputs.
        /// </summary>
        public const int MAX_TTL_OUTPUTS = 4;
        public const int MAX_TTL_INPUTS = 4;

        // Controler states
        public const int ControllerState0A = 10;
        /// <summary>
        /// Each value in this list, starting with ControllerState0A above, is its name's
        /// hexadecimal suffix read as a number, which is how GetControllerStatus stores the state:
        /// the status text "1E" parses in base 16 to 30, equal to ControllerState1E.
        /// </summary>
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

        /// <summary>
        /// These two-character codes are the same hexadecimal text that GetControllerStatus
        /// converts to the ControllerState integers, so "3C" here corresponds to ControllerState3C
        /// = 60.
        /// </summary>
        private const string STATUS_NOT_REF_from_reset      = "0A";       //Not referenced from reset state
        private const string STATUS_NOT_REF_from_homing     = "0B";       //Not referenced from homing state
        private const string STATUS_NOT_REF_from_config     = "0C";       //Not referenced from configuration state
        private const string STATUS_NOT_REF_from_disable    = "0D";       //Not referenced from disable state
        private const string STATUS_NOT_REF_from_ready      = "0E";       //Not referenced from ready state
        private const string STATUS_NOT_REF_from_moving     = "0F";       //Not referenced from moving state
        private const string STATUS_NOT_REF_from_error      = "10";       //Not referenced from error state
        private const string STATUS_NOT_REF_from_jogging    = "11";       //Not referenced from jogging state

        private const string STATUS_CONFIGURATION           = "14";       //Configuration state

        private const string STATUS_HOMING                  = "1E";       //Homing commanded from RS-232
        private const string STATUS_HOMING_SMC_RC           = "1F";       //Homing commanded by SMC-RC

        public const string STATUS_MOVING                   = "28";       //Moving

        private const string STATUS_READY_from_homing       = "32";       //Ready state from homing
        private const string STATUS_READY_from_moving       = "33";       //Ready state from moving
        private const string STATUS_READY_from_disable      = "34";       //Ready state from disable
        private const string STATUS_READY_from_tracking     = "35";       //Ready state from tracking

        private const string STATUS_READYT_from_ready       = "36";       //Ready T state from ready
        private const string STATUS_READYT_from_tracking    = "37";       //Ready T state from tracking
        private const string STATUS_READYT_from_disable     = "38";       //Ready T state from disable

        private const string STATUS_DISABLE_from_ready      = "3C";       //Disable state from ready
        private const string STATUS_DISABLE_from_moving     = "3D";       //Disable state from moving
        private const string STATUS_DISABLE_from_tracking   = "3E";       //Disable state from tracking
        private const string STATUS_DISABLE_from_readyT     = "3F";       //Disable state from Ready T

        private const string STATUS_TRACKING                = "46";       //Tracking mode
        private const string STATUS_TRACKING_from_tracking    = "47";       //Tracking mode from tracking

        /// <summary>
        /// Display texts, one per status code above, plus STR_STATUS_NOT_DEFINED, which has no
        /// matching code.
        /// </summary>
        private const string STR_STATUS_NOT_REF_from_reset    = "Not referenced from reset";
        private const string STR_STATUS_NOT_REF_from_homing   = "Not referenced from homing";
        private const string STR_STATUS_NOT_REF_from_config   = "Not referenced from config";
        private const string STR_STATUS_NOT_REF_from_disable  = "Not referenced from disable";
        private const string STR_STATUS_NOT_REF_from_ready    = "Not referenced from ready";
        private const string STR_STATUS_NOT_REF_from_moving   = "Not referenced from moving";
        private const string STR_STATUS_NOT_REF_from_error    = "Not referenced from error";
        private const string STR_STATUS_NOT_REF_from_jogging  = "Not referenced from jogging";

        private const string STR_STATUS_CONFIGURATION     = "Configuration";
        private const string STR_STATUS_HOMING            = "Homing";
        private const string STR_STATUS_HOMING_SMC_RC     = "Homing by SMC-RC";

        private const string STR_STATUS_MOVING            = "Moving";
        private const string STR_STATUS_READY_from_homing   = "Ready from homing";
        private const string STR_STATUS_READY_from_moving   = "Ready from moving";
        private const string STR_STATUS_READY_from_disable  = "Ready from disable";
        private const string STR_STATUS_READY_from_tracking = "Ready from tracking";
        private const string STR_STATUS_READYT_from_ready   = "Ready T from ready";
        private const string STR_STATUS_READYT_from_disable = "Ready T from disable";
        private const string STR_STATUS_READYT_from_tracking = "Ready T from tracking";
        private const string STR_STATUS_DISABLE_from_ready   = "Disable from ready";
        private const string STR_STATUS_DISABLE_from_moving  = "Disable from moving";
        private const string STR_STATUS_DISABLE_from_readyT  = "Disable from ready T";
        private const string STR_STATUS_DISABLE_from_tracking  = "Disable from tracking";
        private const string STR_STATUS_NOT_DEFINED         ="Not defined";

        private const string STR_STATUS_TRACKING            = "Tracking mode";
        private const string STR_STATUS_TRACKING_from_tracking = "Tracking mode from tracking";
        #endregion
        
        #region Members
        // The form interface
        IAppletBaseForm m_formInterface;

        // Conex communication interface
        private CommandInterfaceSMC100.SMC100 m_ConexInterface;

        // Controller attributes
        private int    m_controllerAddress = 1;     // 1 by default
        /// <summary>
        /// Reached only through NewControllerAddress; SetControllerAddress takes its target as a
        /// parameter and writes m_controllerAddress, not this field.
        /// </summary>
        private int    m_newControllerAddress = 1;
        /// <summary>
        /// Cached readings compared by the Update methods; poll sets position, velocity and analog
        /// input to NaN each time polling starts.
        /// </summary>
        private double m_currentPosition;
        private double m_currentVelocity;
        private double m_currentAnalogInput;
        /// <summary>
        /// The references to these arrays are handed to the TTL event handlers; each successful
        /// read replaces the array with a new 8-element one, so a handler keeps the array it was
        /// given.
        /// </summary>
        private bool[] m_currentTTLOutputs;
        private bool[] m_currentTTLInputs;
        private double m_maxVelocity;
        private double m_leftEndOfRun;
        private double m_rightEndOfRun;
        /// <summary>
        /// Holds the integer status from GetControllerStatus for comparison with the
        /// ControllerState constants; poll resets it to 0 when it starts.
        /// </summary>
        private int    m_controllerState;
        private int    m_controlLoopState;
        private string m_currentControllerError = string.Empty;
        /// <summary>
        /// m_nbDigits starts at 0 while the format starts at "F6"; the two only match once NbDigits
        /// is assigned.
        /// </summary>
        private int    m_nbDigits;
        private string m_strPrecisionFormat = "F6";
        private string m_controllerVersion = string.Empty;

        // Thread polling within applet
        private bool m_pollingFlag;
        /// <summary>
        /// m_pollingFlag (above) keeps poll's loop running; m_pollingThreadBusy is true while one
        /// polling cycle is in progress, and StartPolling and StopPolling test it before touching
        /// the thread.
        /// </summary>
        private bool m_pollingThreadBusy;
        private Thread m_threadPolling;
        /// <summary>
        /// Subtracted from the raw position and right-limit readings, so cached values are relative
        /// to this point.
        /// </summary>
        private double m_referencePosition;

        // Events
        private event ChangedConnectionHandler m_ConnectionChanged;
        /// <summary>
        /// These private events hold the subscribers added through the public events below; each is
        /// raised only after a null check.
        /// </summary>
        private event ChangedStateHandler m_ControllerStateChanged;
        private event ChangedVelocityHandler m_VelocityChanged;
        private event ChangedLimitHandler m_LimitChanged;
        private event ChangedPositionHandler m_PositionChanged;
        private event ChangedAnalogInputHandler m_AnalogInputChanged;
        private event ChangedTTLInputsHandler m_TTLInputsChanged;
        private event ChangedTTLOutputsHandler m_TTLOutputsChanged;
        #endregion

        #region Events
        /// <summary>
        /// Forwards subscriptions to m_ConnectionChanged; the other public events forward the same
        /// way. Handlers run on the thread that raises them, which during polling is the polling
        /// thread for state, position, analog and TTL changes.
        /// </summary>
        public event ChangedConnectionHandler ConnectionChanged
        {
            add
            {
                this.m_ConnectionChanged += value;
            }
            remove
            {
                this.m_ConnectionChanged -= value;
            }
        }
        public event ChangedStateHandler ControllerStateChanged
        {
            add
            {
                this.m_ControllerStateChanged += value;
            }
            remove
            {
                this.m_ControllerStateChanged -= value;
            }
        }
        public event ChangedVelocityHandler VelocityChanged
        {
            add
            {
                this.m_VelocityChanged += value;
            }
            remove
            {
                this.m_VelocityChanged -= value;
            }
        }
        public event ChangedLimitHandler LimitChanged
        {
            add
            {
                this.m_LimitChanged += value;
            }
            remove
            {
                this.m_LimitChanged -= value;
            }
        }
        public event ChangedPositionHandler PositionChanged
        {
            add
            {
                this.m_PositionChanged += value;
            }
            remove
            {
                this.m_PositionChanged -= value;
            }
        }
        public event ChangedAnalogInputHandler AnalogInputChanged
        {
            add
            {
                this.m_AnalogInputChanged += value;
            }
            remove
            {
                this.m_AnalogInputChanged -= value;
            }
        }
        public event ChangedTTLInputsHandler TTLInputsChanged
        {
            add
            {
                this.m_TTLInputsChanged += value;
            }
            remove
            {
                this.m_TTLInputsChanged -= value;
            }
        }
        public event ChangedTTLOutputsHandler TTLOutputsChanged
        {
            add
            {
                this.m_TTLOutputsChanged += value;
            }
            remove
            {
                this.m_TTLOutputsChanged -= value;
            }
        }
        #endregion

        #region Properties
        /// <summary>
        /// Setting this only changes the address later commands use; nothing is sent.
        /// SetControllerAddress is the path that also changes the controller.
        /// </summary>
        public int ControllerAddress
        {
            get
            {
                return this.m_controllerAddress;
            }
            set
            {
                this.m_controllerAddress = value;
            }
        }

        public int NewControllerAddress
        {
            get
            {
                return this.m_newControllerAddress;
            }
            set
            {
                this.m_newControllerAddress = value;
            }
        }

        public string ControllerVersion
        {
            get
            {
                return this.m_controllerVersion;
            }
            set
            {
                this.m_controllerVersion = value;
            }
        }

        /// <summary>
        /// A new offset applies to the next GetCurrentPosition and GetRightEndOfRun; the form sees
        /// it when the next position poll finds a changed value and raises PositionChanged.
        /// </summary>
        public double ReferencePosition
        {
            get
            {
                return this.m_referencePosition;
            }
            set
            {
                this.m_referencePosition = value;
            }
        }

        /// <summary>
        /// Writing this changes the flag IsOpened reads, without raising ConnectionChanged.
        /// </summary>
        public bool IsCommunicationStopped
        {
            get
            {
                return this.m_CommunicationIsStopped;
            }
            set
            {
                this.m_CommunicationIsStopped = value;                
            }
        }

        /// <summary>
        /// A value set here is overwritten by the next successful GetCurrentPosition.
        /// </summary>
        public double CurrentPosition
        {
            get
            {
                return this.m_currentPosition;
            }
            set
            {
                this.m_currentPosition = value;
            }
        }

        public int ControllerState
        {
            get
            {
                return this.m_controllerState;
            }
            set
            {
                this.m_controllerState = value;
            }
        }

        public int ControllerLoopState
        {
            get
            {
                return this.m_controlLoopState;
            }
            set
            {
                this.m_controlLoopState = value;
            }
        }

        public string CurrentControllerError
        {
            get
            {
                return this.m_currentControllerError;
            }
            set
            {
                this.m_currentControllerError = value;
            }
        }

        public double CurrentVelocity
        {
            get
            {
                return this.m_currentVelocity;
            }
            set
            {
                this.m_currentVelocity = value;
            }
        }

        public double LeftEndOfRun
        {
            get
            {
                return this.m_leftEndOfRun;
            }
            set
            {
                this.m_leftEndOfRun = value;
            }
        }

        public double RightEndOfRun
        {
            get
            {
                return this.m_rightEndOfRun;
            }
            set
            {
                this.m_rightEndOfRun = value;
            }
        }        

        /// <summary>
        /// Milliseconds poll sleeps between cycles; left unset it is 0, so Thread.Sleep(0) only
        /// yields and cycles run back to back.
        /// </summary>
        public int PollingInterval { get; set; }

        public int NbDigits
        {
            get
            {
                return m_nbDigits;
            }
            set
            {
                m_nbDigits = value;
                // With value 3 the format becomes "F3", so positions and GetParam results show
                // three decimals.
                m_strPrecisionFormat = "F" + value;
            }
        }
        #endregion

        #region Constructor
        /// <summary>
        /// The TTL arrays are sized from the MAX constants so handlers get full arrays even before
        /// a first read; m_ConexInterface stays null until InitializeApplet.
        /// </summary>
        public DeviceInterface(string shortName)
        {
            ShortName = shortName;
            m_currentTTLOutputs = new bool[MAX_TTL_OUTPUTS];
            m_currentTTLInputs = new bool[MAX_TTL_INPUTS];
        }
        #endregion

        #region Startup and closing
        /// <summary>
        /// Connection to device
        /// </summary>
        /// <param name="deviceKey">Key to the Instrument. Used to open communication with instrument</param>
        /// <param name="error">Error messages</param>
        /// <returns>True if instrument is successfully open, otherwise returns false</returns>
        public bool InitializeApplet(string deviceKey, out string error)
        {
            // Starts from a stopped state and empty version so a failure leaves the object
            // reporting no connection.
            bool bReturn = false;
            m_CommunicationIsStopped = true;
            m_controllerVersion = string.Empty;
            error = string.Empty;

            try
            {
                // Stored before the interface exists because Connect reads InstrumentKey when
                // opening the instrument.
                InstrumentKey = deviceKey;

                // Create a connection to the instrument. For this app, the instrument is known to be
                // a Conex.  
                m_ConexInterface = new CommandInterfaceSMC100.SMC100(m_formInterface.ConexLog);
                if (m_ConexInterface != null)
                {
                    // Connect opens the port, checks the version reply, and raises the first
                    // connection, state and position updates.
                    bReturn = Connect();
                }               
            }
            catch (Exception ex)
            {
                // Both the constructor call above and this log line go through m_formInterface, so
                // FormInterface must already be set.
                m_formInterface.ConexLog.Error(m_formInterface.LogSource, "Exception occured in InitializeApplet. Message = " + ex.Message);
                bReturn = false;
            }
            return bReturn;
        }

        public void StartPolling()
        {
            // The flag is set before the thread starts, so a second quick call starts no second
            // thread and a StopPolling right after this stops the new one.
            if (!m_pollingFlag)
            {
                // If a cycle is still marked busy, waits 50 ms once and then clears the mark
                // regardless, because poll leaves at once when it finds the mark set at the top of
                // its loop.
                if (m_pollingThreadBusy)
                {
                    Thread.Sleep(50);
                }
                m_pollingThreadBusy = false;

                // A background thread does not keep the process alive when the application closes.
                m_threadPolling = new Thread(poll);
                m_threadPolling.IsBackground = true;
                m_pollingFlag = true;
                m_threadPolling.Start();
            }
        }

        public void StopPolling()
        {
            try
            {
                if (m_pollingFlag)
                {
                    // Clearing the flag makes poll skip its remaining steps and leave the loop,
                    // since every step checks it.
                    this.m_pollingFlag = false;

                    // Check and wait for thread to be terminated
                    if (m_pollingThreadBusy)
                    {
                        // One 50 ms pause gives a running cycle time to end before the abort;
                        // there is no loop here, so a longer cycle is still running when Abort is
                        // called.
                        Thread.Sleep(50);
                    }

                    // Abort pooling thread (check of the thread terminated inside method)
                    if (m_threadPolling != null)
                    {
                        m_threadPolling.Abort();
                        // Waits until the aborted thread has ended, so that it has cleared the
                        // polling flags before a new polling thread starts.
                        m_threadPolling.Join();
                        m_pollingThreadBusy = false;
                    }
                }
            }
            catch (Exception ex)
            {
                // Failures while stopping are only logged; the flag has already been cleared.
                m_formInterface.ConexLog.Error(m_formInterface.LogSource, "Exception occured in StopPolling. Message = " + ex.Message);       
            }
        }

        /// <summary>
        /// The body is empty, so calling this has no effect.
        /// </summary>
        public void ClearDeviceBuffer()
        {
        }
        #endregion

        #region Controller polling
        /// <summary>
        /// Update controller status
        /// </summary>
        public void poll(object obj)
        {
            // obj is not read; the object parameter lets new Thread(poll) bind this method as a
            // ParameterizedThreadStart, and Start() with no argument passes null.
            try
            {               
                // StartPolling has already flagged polling; the thread flags it again as it starts.
                m_pollingFlag = true;                              
                // State 0 and an empty error are the baselines, so the first successful status
                // read with a nonzero state raises ControllerStateChanged.
                m_controllerState = 0;
                m_currentControllerError = string.Empty;

                // Init
                m_currentPosition = double.NaN;
                // NaN compares unequal to every value, itself included, so the first
                // UpdateCurrentPosition always raises PositionChanged, and it keeps raising it
                // each cycle while reads fail and the value stays NaN; analog input behaves the
                // same.
                m_currentVelocity = double.NaN;
                m_currentAnalogInput = double.NaN;

                while (m_pollingFlag)
                {
                    // Check and wait for thread be available
                    if (m_pollingThreadBusy)
                    {
                        // Within this thread the mark is cleared at the end of every cycle, so the
                        // thread ends here only if the mark was set from elsewhere when the loop
                        // comes round.
                        return;
                    }                

                    try
                    {
                        m_pollingThreadBusy = true;
                        // Each step rechecks the flag so that StopPolling, clearing it from
                        // another thread, ends the cycle at the next step instead of after all
                        // five. State comes first because it may also refresh limits and velocity
                        // after homing.
                        if (m_pollingFlag)
                        {
                            UpdateControllerState();
                        }
                        if (m_pollingFlag)
                        {
                            UpdateCurrentPosition();
                        }
                        if (m_pollingFlag)
                        {
                            UpdateAnalogInput();
                        }
                        if (m_pollingFlag)
                        {
                            UpdateTTLInputs();
                        }
                        if (m_pollingFlag)
                        {
                            UpdateTTLOutputs();
                        }
                        // Sleeps only while the thread state, with the Background bit masked off,
                        // is exactly Running; an abort request or another state bit skips the
                        // sleep, so a pending abort is not held back by PollingInterval.
                        if (this.m_pollingFlag && this.m_threadPolling != null && (this.m_threadPolling.ThreadState & ~ThreadState.Background) == ThreadState.Running)
                        {
                            Thread.Sleep(this.PollingInterval);
                        }
                        m_pollingThreadBusy = false;
                    }
                    catch (Exception ex)
                    {
                        // The Update methods catch their own exceptions, so this sees only what
                        // escapes them, such as the sleep. Both flags are cleared so the loop ends
                        // and a later StartPolling can start a fresh thread.
                        m_pollingThreadBusy = false;
                        m_pollingFlag = false;

                        SaveErrorMessage(string.Format("poll: {0}", ex.Message), false);
                    }
                }
            }
            catch (Exception)
            {
                // Anything escaping the loop also clears both flags, here without logging.
                m_pollingThreadBusy = false;
                m_pollingFlag = false;                
            }            
        }

        /// <summary>
        /// Update controller state in form display
        /// </summary>
        public void UpdateControllerState()
        {
            try
            {
                // The previous values are saved before GetControllerStatus overwrites the cached
                // fields; a change in either state or error code raises the event, for example
                // state 40 to 51 with the same error.
                string previousControllerError = this.m_currentControllerError;
                int previousControllerState = this.m_controllerState;
                GetControllerStatus();

                if (this.m_controllerState != previousControllerState || this.m_currentControllerError != previousControllerError)
                {
                    if (this.m_ControllerStateChanged != null)
                    {
                        this.m_ControllerStateChanged(Axis, this.m_currentControllerError, this.m_controllerState);
                        // On leaving state 1E or 1F (30 or 31), limits and velocity are reread and
                        // their events raised if they changed. This happens only when a
                        // ControllerStateChanged handler is attached, since it sits inside that
                        // null check.
                        if (previousControllerState == ControllerState1E || previousControllerState == ControllerState1F)
                        {
                            this.UpdateLimits();
                            this.UpdateVelocity();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                SaveErrorMessage(string.Format("UpdateControllerState: {0}", ex.Message), false);
            }
        }

        /// <summary>
        /// Update controller position in form
        /// </summary>
        public void UpdateCurrentPosition()
        {
            try
            {
                // A failed query leaves the cached position untouched, so no event is raised
                // unless the value is NaN.
                double previousPosition = this.m_currentPosition;
                GetCurrentPosition();

                if (this.m_currentPosition != previousPosition)
                {
                    if (this.m_PositionChanged != null)
                    {
                        //Update form display
                        this.m_PositionChanged(Axis, this.m_currentPosition, this.m_strPrecisionFormat);
                    }
                }
            }
            catch (Exception ex)
            {
                SaveErrorMessage(string.Format("UpdateCurrentPosition: {0}", ex.Message), false);
            }
        }

        /// <summary>
        /// new update limits and velocity on form
        /// </summary> 
        public void UpdateLimits()
        {
            try
            {
                // Either limit changing raises a single LimitChanged carrying both values; this
                // method is reached from UpdateControllerState after homing, not from every poll
                // cycle.
                double previousLeftLimit = this.m_leftEndOfRun;
                double previousRightLimit = this.m_rightEndOfRun;
                GetLeftEndOfRun();
                GetRightEndOfRun();

                if (this.m_leftEndOfRun != previousLeftLimit || this.m_rightEndOfRun != previousRightLimit)
                {
                    if (this.m_LimitChanged != null)
                    {
                        //Update form display
                        this.m_LimitChanged(Axis, this.m_leftEndOfRun, this.m_rightEndOfRun);
                    }
                }
            }
            catch (Exception ex)
            {
                SaveErrorMessage(string.Format("UpdateLimits: {0}", ex.Message), false);
            }
        }

        public void UpdateVelocity()
        {
            try
            {
                // Velocity is NaN at the start of polling, so the first call after homing always
                // raises VelocityChanged.
                double previousVel = this.m_currentVelocity;
                GetVelocity();

                if (this.m_currentVelocity != previousVel)
                {
                    if (this.m_VelocityChanged != null)
                    {
                        //Update form display
                        this.m_VelocityChanged(Axis, this.m_currentVelocity);
                    }
                }
            }
            catch (Exception ex)
            {
                SaveErrorMessage(string.Format("UpdateVelocity: {0}", ex.Message), false);
            }
        }

        public void UpdateAnalogInput()
        {
            try
            {
                // Same comparison pattern as position: a failed read changes nothing, and NaN
                // keeps raising the event.
                double previousAnalogInput = this.m_currentAnalogInput;
                GetAnalogInput();

                if (this.m_currentAnalogInput != previousAnalogInput)
                {
                    if (this.m_AnalogInputChanged != null)
                    {
                        //Update form display
                        this.m_AnalogInputChanged(Axis, this.m_currentAnalogInput);
                    }
                }
            }
            catch (Exception ex)
            {
                SaveErrorMessage(string.Format("UpdateAnalogInput: {0}", ex.Message), false);
            }
        }              

        public void UpdateTTLInputs()
        {
            try
            {
                // Unlike the other Update methods, this raises TTLInputsChanged after every read,
                // changed or not and failed or not, passing the cached array.
                GetTTLInputs();
                if (this.m_TTLInputsChanged != null)
                {
                    //Update form display
                    this.m_TTLInputsChanged(Axis, this.m_currentTTLInputs);
                }
            }
            catch (Exception ex)
            {
                SaveErrorMessage(string.Format("UpdateTTLInputs: {0}", ex.Message), false);
            }
        }

        public void UpdateTTLOutputs()
        {
            try
            {            
                // As with inputs, TTLOutputsChanged is raised every cycle with the cached array,
                // whether or not a bit changed.
                GetTTLOutputs();
                if (this.m_TTLOutputsChanged != null)
                {
                    //Update form display
                    this.m_TTLOutputsChanged(Axis, this.m_currentTTLOutputs);
                }
            }
            catch (Exception ex)
            {
                SaveErrorMessage(string.Format("UpdateTTLOutputs: {0}", ex.Message), false);
            }
        }

        /// <summary>
        /// Update device connection status
        /// </summary>
        public void UpdateConnectionStatus()
        {
            try
            {
                // Handlers receive m_CommunicationIsStopped, so true means the connection is
                // closed, the opposite of IsOpened.
                if (this.m_ConnectionChanged != null)
                {
                    // Update form display
                    this.m_ConnectionChanged(this.m_CommunicationIsStopped);
                }
            }
            catch (Exception ex)
            {
                SaveErrorMessage(string.Format("UpdateConnectionStatus: {0}", ex.Message), false);
            }
        }

        #endregion

        #region Form interface
        /// <summary>
        /// Define a link to the form interface.  
        /// </summary>
        public IAppletBaseForm FormInterface
        {
            set
            {
                this.m_formInterface = value;
            }
        }

        /// <summary>
        /// Get and set the short name
        /// </summary>
        public string ShortName { get; set; }

        /// <summary>
        /// Get and set the device Key (for communication protocol)
        /// </summary>
        public string InstrumentKey { get; set; }

        /// <summary>
        /// Get and set the axis number
        /// </summary>
        public int Axis { get; set; }
        #endregion

        #region Commands
        /// <summary>
        /// Returns WriteToInstrument's status code unchanged, which callers test with
        /// IsQuerySuccess or against 0; the reply comes back through the ref parameter.
        /// </summary>
        public int WriteCommand(string command, ref string response)
        {
            return this.m_ConexInterface.WriteToInstrument(command, ref response, 0);
        }

        /// <summary>
        /// Go to Disable state
        /// </summary>
        public void GoToDisableState()
        {
            // Passes 0 to MM_Set for the current address; ExitDisableState below passes 1. Neither
            // examines the return code or error string, so a failure in these two is not logged.
            string errString;
            this.m_ConexInterface.MM_Set(this.m_controllerAddress, 0, out errString);
        }

        /// <summary>
        /// Exit from Disable state
        /// </summary>
        public void ExitDisableState()
        {
            string errString;
            this.m_ConexInterface.MM_Set(this.m_controllerAddress, 1, out errString);
        }

        public bool[] GetTTLOutputs()
        {
            string errString;            
            int buffer;
            int queryResult = this.m_ConexInterface.SB_Get(this.m_controllerAddress, out buffer, out errString);

            // On a failed query the error is logged and the previous cached array is returned.
            if (!IsQuerySuccess(queryResult))
            {
                UpdateErrorMessage(System.Reflection.MethodBase.GetCurrentMethod().Name, Properties.Resources.Error_InCommandExecution, errString);
            }
            else if (buffer != int.MinValue)
            {
                // The cast keeps the low 8 bits (261 becomes 5) and only the first MAX_TTL_OUTPUTS
                // bits are decoded, so 5 gives true, false, true, false at indexes 0 to 3.
                this.m_currentTTLOutputs = ConvertByteToBitArray((byte)buffer, MAX_TTL_OUTPUTS);
            }
            return this.m_currentTTLOutputs;
        }

        public bool[] GetTTLInputs()
        {
            string errString;            
            int buffer;

            int queryResult = this.m_ConexInterface.RB(this.m_controllerAddress, out buffer, out errString);

            if (!IsQuerySuccess(queryResult))
            {
                UpdateErrorMessage(System.Reflection.MethodBase.GetCurrentMethod().Name, Properties.Resources.Error_InCommandExecution, errString);
            }
            else if (buffer != int.MinValue)
            {                
                this.m_currentTTLInputs = ConvertByteToBitArray((byte)buffer, MAX_TTL_INPUTS);
            }
            return m_currentTTLInputs;
        }

        /// <summary>
        /// Decodes the lowest nbBits bits, least significant first, by taking remainders of
        /// repeated division by 2; for 6 the remainders are 0, 1, 1, 0, giving false, true, true,
        /// false. The array is always 8 long, so nbBits must not exceed 8 and entries past nbBits
        /// stay false.
        /// </summary>
        private bool[] ConvertByteToBitArray(byte value, int nbBits)
        {
            bool[] ret = new bool[8];

            int remaining = value;
            for (int i = 0; i < nbBits; ++i)
            {
                ret[i] = Convert.ToBoolean(remaining % 2);
                remaining = remaining / 2;
            }
            return ret;           
        }

        /// <summary>
        /// Inverse of ConvertByteToBitArray: adds 2 to the power i for each true entry among the
        /// first nbBits, so true, false, true, false with nbBits 4 gives 1 + 4 = 5. value needs at
        /// least nbBits elements; the result suits SetTTLOutputs.
        /// </summary>
        public int ConvertBitArrayToDecimal(bool[] value, int nbBits)
        {
            int retInt = 0;
            for (int i = 0; i < nbBits; ++i)
            {
                retInt += Convert.ToInt32(value[i]) * (int)Math.Pow(2, i);
            }
            return retInt;
        }

        public void SetVelocity(double vel)
        {
            string errString;
            // Does not touch m_currentVelocity, so this call raises no VelocityChanged; failures
            // are logged.
            int queryResult = this.m_ConexInterface.VA_Set(this.m_controllerAddress, vel, out errString);
            if (!IsQuerySuccess(queryResult))
            {                
                UpdateErrorMessage(System.Reflection.MethodBase.GetCurrentMethod().Name, Properties.Resources.Error_InCommandExecution, errString);
            }
        }

        public void SetTTLOutputs(int outputValue)
        {
            string errString;
            // outputValue is the whole bit pattern, for example from ConvertBitArrayToDecimal; the
            // cached output array catches up on the next GetTTLOutputs.
            int queryResult = this.m_ConexInterface.SB_Set(this.m_controllerAddress, outputValue, out errString);

            if (!IsQuerySuccess(queryResult))
            {
                UpdateErrorMessage(System.Reflection.MethodBase.GetCurrentMethod().Name, Properties.Resources.Error_InCommandExecution, errString);
            }
        }

        public int SetControllerAddress(int newControllerAddress)
        {
            int iRet = -1;
            // Returns -1 without sending anything when there is no interface or the connection is
            // not open.
            if (this.m_ConexInterface != null && IsOpened)
            {
                string errString = String.Empty;
                // The command goes to the current address, and only on success does
                // m_controllerAddress switch: moving from 1 to 3 sends SA_Set(1, 3), then later
                // commands go to 3.
                iRet = this.m_ConexInterface.SA_Set(this.m_controllerAddress, newControllerAddress, out errString);
                if (!IsQuerySuccess(iRet))
                {
                    UpdateErrorMessage(System.Reflection.MethodBase.GetCurrentMethod().Name, Properties.Resources.Error_InCommandExecution, errString);
                }
                else
                {
                    this.m_controllerAddress = newControllerAddress;
                }
            }
            return iRet;
        }

        public int GetControlLoopState()
        {
            string errString;
            int buffer;
            int result = this.m_ConexInterface.SC_Get(this.m_controllerAddress, out buffer, out errString);
            if (!IsQuerySuccess(result))
            {
                UpdateErrorMessage(System.Reflection.MethodBase.GetCurrentMethod().Name, Properties.Resources.Error_InCommandExecution, errString);
            }
            else
            {
               // A failed query leaves the previous loop state, which is returned after the error
               // is logged.
               m_controlLoopState = buffer;
            }            
            return m_controlLoopState;
        }

        public void SetLeftEndOfRun(double min)
        {
            string errString;
            // min is sent as given; m_referencePosition is not applied in this method or in
            // SetRightEndOfRun.
            int queryResult = this.m_ConexInterface.SL_Set(this.m_controllerAddress, min, out errString);
            if (!IsQuerySuccess(queryResult))
            {
                UpdateErrorMessage(System.Reflection.MethodBase.GetCurrentMethod().Name, Properties.Resources.Error_InCommandExecution, errString);
            }
        }

        public double GetRightEndOfRun()
        {
            string errString;            
            double buffer;
            int queryResult = this.m_ConexInterface.SR_Get(this.m_controllerAddress, out buffer, out errString);
            if (!IsQuerySuccess(queryResult))
            {
                UpdateErrorMessage(System.Reflection.MethodBase.GetCurrentMethod().Name, Properties.Resources.Error_InCommandExecution, errString);
            }
            else if (buffer != double.MinValue)
            {
                // double.MinValue is skipped as a value carrying no reading. The limit is cached
                // relative to the reference: a raw 25.0 with ReferencePosition 5.0 is stored as
                // 20.0.
                this.m_rightEndOfRun = buffer-m_referencePosition;
            }            
            return this.m_rightEndOfRun;
        }

        public void SetRightEndOfRun(double max)
        {
            string errString;
            int queryResult = this.m_ConexInterface.SR_Set(this.m_controllerAddress, max, out errString);
            if (!IsQuerySuccess(queryResult))
            {
                UpdateErrorMessage(System.Reflection.MethodBase.GetCurrentMethod().Name, Properties.Resources.Error_InCommandExecution, errString);
            }
        }

        public void SetControlLoopState(int state)
        {
            string errString;
            // m_controlLoopState is not updated by this call; it changes only through
            // GetControlLoopState.
            int queryResult = this.m_ConexInterface.SC_Set(this.m_controllerAddress, state, out errString);
            if (!IsQuerySuccess(queryResult))
            {
                UpdateErrorMessage(System.Reflection.MethodBase.GetCurrentMethod().Name, Properties.Resources.Error_InCommandExecution, errString);
            }
        }

        public int GetControllerStatus()
        {
            string errorCode, controllerState, errString;            
            int queryResult = this.m_ConexInterface.TS(this.m_controllerAddress, out errorCode, out controllerState, out errString);

            // A failed query leaves both the cached error and state and returns the old state.
            if (!IsQuerySuccess(queryResult))
            {                    
                UpdateErrorMessage(System.Reflection.MethodBase.GetCurrentMethod().Name, Properties.Resources.Error_InCommandExecution, errString);
            }
            else
            {
                // A null or empty code clears the cached error, so a fault going away counts as a
                // change in UpdateControllerState.
                if (!string.IsNullOrEmpty(errorCode))
                {
                    this.m_currentControllerError = errorCode;
                }
                else
                {
                    this.m_currentControllerError = string.Empty;
                }

                if (!string.IsNullOrEmpty(controllerState))
                {
                    // The state text is parsed as hexadecimal, so "33" becomes 51, equal to
                    // ControllerState33. An empty text keeps the previous state; non-hex text
                    // makes Convert throw FormatException, which UpdateControllerState catches and
                    // logs.
                    this.m_controllerState = Convert.ToInt32(controllerState, 16);
                }                
            }            
            return this.m_controllerState;
        }

        /// <summary>
        /// Get Current Position 
        /// </summary>
        public double GetCurrentPosition()
        {
            string errString;            
            double buffer;
            int queryResult = m_ConexInterface.TP(this.m_controllerAddress, out buffer, out errString);
            if (!IsQuerySuccess(queryResult))
            {
                UpdateErrorMessage(System.Reflection.MethodBase.GetCurrentMethod().Name, Properties.Resources.Error_InCommandExecution, errString);
            }
            else if (buffer != double.MinValue)
            {
                // Same sentinel and offset rule as the right limit: raw 12.5 with
                // ReferencePosition 2.5 is cached as 10.0.
                this.m_currentPosition = buffer-m_referencePosition;
            }
            return this.m_currentPosition;
        }
        
        public bool SetParam(string command, string strNewValue)
        {
            NumberFormatInfo currentFormat = CultureInfo.CurrentCulture.NumberFormat;
            double newValue = Convert.ToDouble(strNewValue, currentFormat);

            StringBuilder cmd = new StringBuilder();
            // Formatting with the invariant culture always writes a dot: address 2 and value 1.5
            // give "2", then command, then "1.5", whatever the local separator.
            cmd.AppendFormat(CultureInfo.InvariantCulture.NumberFormat, "{0}{1}{2}", m_controllerAddress.ToString(), command, newValue);
            string errString = String.Empty;

            int iRet = this.WriteCommand(cmd.ToString(), ref errString);
            // The text filled in through WriteCommand's ref parameter is passed as the error
            // string; on success the log gets the command and the Configuration text.
            this.ManageResult(iRet, errString, cmd.ToString(), Properties.Resources.Configuration, Properties.Resources.Error_In_Command);
            // The result depends only on CheckErrorInCommand's error query, not on iRet; the empty
            // messages mean nothing extra is logged or shown on success.
            return this.CheckErrorInCommand(string.Empty, string.Empty, string.Empty, command);
        }

        public bool GetParam(string command, out string strCurrentValue)
        {
            strCurrentValue = "";
            string response = String.Empty;
            string cmd = m_controllerAddress.ToString() + command;
            // For address 1 and a command "AB" the query sent is "1AB?".
            string query = cmd + "?";
            int iRet = this.WriteCommand(query, ref response);
            if (iRet == 0 && response.Length > 0)
            {
                // The value is taken after the first occurrence of the command's last character,
                // so the reply "1AB0.25" is cut after 'B', leaving "0.25".
                int index = response.IndexOf(cmd[cmd.Length-1]);
                response = response.Substring(index + 1, response.Length - index - 1);
                // Parsed with the invariant culture, then formatted with m_strPrecisionFormat in
                // the current culture, so 0.25 with "F6" becomes 0.250000 with the local
                // separator. A reply that is not a number makes double.Parse throw, uncaught here.
                double dParam = double.Parse(response, NumberStyles.Any, CultureInfo.InvariantCulture.NumberFormat);
                strCurrentValue = dParam.ToString(m_strPrecisionFormat, CultureInfo.CurrentCulture.NumberFormat);                
            }
            this.ManageResult(iRet, response, query, Properties.Resources.Configuration, Properties.Resources.Error_In_Command);
            // True whenever WriteCommand returned 0; strCurrentValue stays empty when the code is
            // nonzero or the reply is empty.
            return this.IsQuerySuccess(iRet);
        }
        
        #endregion

        #region Communication interface
        /// <summary>
        /// Lock Instrument
        /// </summary>
        public bool LockInstrument()
        {
            // Returns true without doing anything; UnlockInstrument below has an empty body.
            return true;
        }

        /// <summary>
        /// Unlock Instrument
        /// </summary>
        public void UnlockInstrument()
        {
        }
        
        /// <summary>
        /// Get controller information
        /// </summary>
        /// <param name="axis">Axis number (from 1 to 4)</param>
        /// <param name="modelNumber">model number returned by controller</param>
        /// <param name="serialNumber">serial number returned by controller</param>
        /// <param name="errString">error message</param>
        public int GetAxisInformations(int axis, out string modelNumber, out string serialNumber, out string errString)
        {
            // serialNumber is always returned empty; only modelNumber comes from ID_Get.
            serialNumber = string.Empty;
            // The axis argument, not m_controllerAddress, is the address passed to ID_Get; a
            // failure is written to the log but not to the status list.
            int result = this.m_ConexInterface.ID_Get(axis, out modelNumber, out errString);
            if (!IsQuerySuccess(result))
            {                
                string strErrMsg = string.Format("{0} {1} => {2}", System.Reflection.MethodBase.GetCurrentMethod().Name, Properties.Resources.Error_InCommandExecution, errString);                
                this.m_formInterface.ConexLog.Error(this.m_formInterface.LogSource, strErrMsg);
            }
            return result;
        }

        /// <summary>
        /// Connect SMC100
        /// </summary>
        public bool Connect()
        {
            bool bRetCode = false;
            // Stays stopped unless every check below passes.
            this.m_CommunicationIsStopped = true;

            if (this.m_ConexInterface != null)
            {
                // A nonzero result from OpenInstrument leaves bRetCode false without a status
                // message and without calling Disconnect.
                int error = this.m_ConexInterface.OpenInstrument(this.InstrumentKey);

                if (error == 0)
                {
                    string errString = String.Empty;
                    string response = string.Empty;

                    int err = this.m_ConexInterface.VE(this.m_controllerAddress, out response, out errString);

                    if (!IsQuerySuccess(err))
                    {                        
                        this.m_formInterface.InsertTextInStatusListBox(Properties.Resources.Communication_Initialization_Fail);
                        // Disconnect closes the port and itself raises state, position and
                        // connection updates once before the common updates at the end.
                        this.Disconnect();                        
                    }
                    else
                    {
                        // The version reply is kept even when the device is then rejected, so
                        // IsCCVersion and IsPPVersion reflect it after a failed Connect.
                        this.m_controllerVersion = response;
                        // A device that answers but does not report the expected instrument type
                        // is rejected, and its port is closed.
                        if (response.Contains(Properties.Resources.InstrumentType))
                        {
                            bRetCode = true; // Success Connection
                        }
                        else
                        {
                            bRetCode = false;
                            this.m_formInterface.InsertTextInStatusListBox(string.Format("({0}) {1}", response, Properties.Resources.Error_Invalid_Device));
                            this.Disconnect();
                        }
                    }
                }
            }
            // Runs on every path: stores the outcome, raises ConnectionChanged, then reads state
            // and position once so the form shows them before polling starts.
            this.m_CommunicationIsStopped = !bRetCode;
            this.UpdateConnectionStatus();
            this.UpdateControllerState();
            this.UpdateCurrentPosition();
            return bRetCode;          
        }

        /// <summary>
        /// Disconnect SMC100
        /// </summary>
        public void Disconnect()
        {
            // CloseInstrument is skipped when no interface exists, but the status text and updates
            // still run, so m_formInterface must be set.
            if(this.m_ConexInterface != null)
            {
                this.m_ConexInterface.CloseInstrument();
            }
            this.m_CommunicationIsStopped = true;
			this.m_formInterface.InsertTextInStatusListBox(Properties.Resources.CommunicationIsStopped);
            // State and position are queried after the close; ConnectionChanged comes last here,
            // while Connect raises it first.
            this.UpdateControllerState();
            this.UpdateCurrentPosition();
            this.UpdateConnectionStatus();
        }

        /// <summary>
        /// returns true if the SMC controller is opened
        /// </summary>
        public bool IsOpened
        {
            get
            {
                // Only Connect's final assignment, Disconnect and the IsCommunicationStopped
                // setter change the flag read here.
                return !m_CommunicationIsStopped;
            }
        }

        /// <summary>
        /// returns true if the controller version is a CC version
        /// </summary>
        public bool IsCCVersion
        {
            get
            {
                // A substring test on the reply kept by Connect, false when it is empty; this and
                // IsPPVersion can both be true if the reply contains both texts.
                return !string.IsNullOrEmpty(m_controllerVersion) && m_controllerVersion.Contains("CC");
            }
        }

        /// <summary>
        /// returns true if the controller version is a PP version
        /// </summary>
        public bool IsPPVersion
        {
            get
            {
                return !string.IsNullOrEmpty(m_controllerVersion) && m_controllerVersion.Contains("PP");
            }
        }
        #endregion
        
        #region Error and status utility methods
        public bool CheckErrorInCommand(string errMsg, string successMsg, string statusMsg, string command)
        {
            // The error query decides first: any non-empty text is logged as Error_In_Command, the
            // command and the text, and returns false before any success or status message.
            string errString = this.ExecuteGetErrorCommand();

            if (errString != string.Empty)
            {
                string formLogString = string.Format("{0} {1}: {2}", Properties.Resources.Error_In_Command, command, errString);
                this.SaveErrorMessage(formLogString, false);
                return false;
            }

            // Each message is optional; an empty string skips that step.
            if (successMsg != string.Empty)
            {
                this.SaveInfoMessage(successMsg);
            }

            if (statusMsg != string.Empty)
            {
                this.m_formInterface.StatusBarText = statusMsg; 
            }
            return true;
        }

        private void ManageResult(int queryResult, string errString, string command, string successMessage, string errorMessage)
        {
            // On failure logs the command, errorMessage and errString and returns without the info
            // line; on success logs the command followed by successMessage.
            if (!IsQuerySuccess(queryResult))
            {
                this.UpdateErrorMessage(command, errorMessage, errString);
                return;
            }            
            this.SaveInfoMessage(string.Format("{0}: {1}", command, successMessage));
        }
        
        private bool IsQuerySuccess(int queryResult)
        {
            // Only 0 counts as success; any other code, negative included, is a failure.
            if (queryResult == 0)
            {
                return true;
            }
            return false;
        }

        // Write error message with method name and Conex error string in log
        private void UpdateErrorMessage(string strCurrentMethodName, string strErrorMessage, string strErrorStringReturnedByCommand)
        {
            // Produces, for example, GetTTLInputs, the resource error text, then the controller's
            // error string in parentheses; logged without display.
            string strErrMsg = string.Format("{0}: {1} ({2})", strCurrentMethodName, strErrorMessage, strErrorStringReturnedByCommand);
            this.SaveErrorMessage(strErrMsg, false);
        }

        // Write error message in log
        private void SaveErrorMessage(string strMessage, bool bDisplayMessage)
        {
            // Errors raised before FormInterface is assigned are dropped. bDisplayMessage true
            // would also show the text in the status list, but every call in this class passes
            // false.
            if (this.m_formInterface != null)
            {
                this.m_formInterface.ConexLog.Error(this.m_formInterface.LogSource, strMessage);
                if (bDisplayMessage)
                {
                    this.m_formInterface.InsertTextInStatusListBox(strMessage);
                }
            }
        }

        // Write info message in log
        private void SaveInfoMessage(string strMessage)
        {            
            // Unlike SaveErrorMessage there is no null check, so m_formInterface must be set
            // before any info is logged.
            this.m_formInterface.ConexLog.Info(this.m_formInterface.LogSource, strMessage);
        }
        #endregion
    }
}
