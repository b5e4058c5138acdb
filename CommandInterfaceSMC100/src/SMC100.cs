using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Resources;
using System.Reflection;
using Pelrevan.SMC100;

using Diagnostics.Logging.Applet;
using Pelrevan.Communication.VCP;
using System.Globalization;

namespace CommandInterfaceSMC100
{
    /// <summary>
    /// Wraps one serial link. All parameter methods build
    /// "&lt;address&gt;&lt;mnemonic&gt;[value|?]" strings, send them through m_COM, and return
    /// SUCCESS or FAILURE, with the reason in errstring. Get methods first preset their outputs to
    /// a sentinel, such as Double.MinValue, Int32.MinValue or an empty string, so a failed exchange
    /// is recognisable.
    /// </summary>
    public class SMC100
    {
        #region Attributes
        /// <summary>
        /// Holds the error, state and log-prefix texts. The base name must match the embedded
        /// resource in the assembly that defines ResourceSMC100.
        /// </summary>
        ResourceManager m_resManager;
        private VCPWrap m_COM;
        private Log m_logData; //Creates an instance of Log

        //Mnemonique array for the commands
        public const string CMD_AC = "AC";
        public const string CMD_BA = "BA";
        public const string CMD_BH = "BH";
        public const string CMD_DV = "DV";
        public const string CMD_FD = "FD";
        public const string CMD_FE = "FE";
        public const string CMD_FF = "FF";
        public const string CMD_FRM = "FRM";
        public const string CMD_FRS = "FRS";
        public const string CMD_HT = "HT";
        public const string CMD_ID = "ID";
        public const string CMD_JD = "JD";
        public const string CMD_JM = "JM";
        public const string CMD_JR = "JR";
        public const string CMD_KD = "KD";
        public const string CMD_KI = "KI";
        public const string CMD_KP = "KP";
        public const string CMD_KV = "KV";
        public const string CMD_MM = "MM";
        public const string CMD_OH = "OH";
        public const string CMD_OR = "OR";
        public const string CMD_OT = "OT";
        public const string CMD_PA = "PA";
        public const string CMD_PR = "PR";
        public const string CMD_PT = "PT";
        public const string CMD_PW = "PW";
        public const string CMD_QIL = "QIL";
        public const string CMD_QIR = "QIR";
        public const string CMD_QIT = "QIT";
        public const string CMD_RA = "RA";
        public const string CMD_RB = "RB";
        public const string CMD_RS = "RS";
        public const string CMD_SA = "SA";
        public const string CMD_SB = "SB";
        public const string CMD_SC = "SC";
        public const string CMD_SE = "SE";
        public const string CMD_SL = "SL";
        public const string CMD_SR = "SR";
        public const string CMD_ST = "ST";
        public const string CMD_SU = "SU";
        public const string CMD_TB = "TB";
        public const string CMD_TE = "TE";
        public const string CMD_TH = "TH";
        public const string CMD_TP = "TP";
        public const string CMD_TS = "TS";
        public const string CMD_VA = "VA";
        public const string CMD_VB = "VB";
        public const string CMD_VE = "VE";
        public const string CMD_ZT = "ZT";
        public const string CMD_ZX = "ZX";

        public const string QMark = "?";
        private string m_logSource = "CommandInterface";
        private string m_getResourceCmdStr = string.Empty;
        private string m_getResourceResponseStr = string.Empty;

        /// <summary>
        /// This is a mutable public field, not a constant. OpenInstrument reads it on every call.
        /// </summary>
        public int SMC100_BAUDRATE = 57600;

        /// <summary>
        /// The parameter methods return these values. WriteToInstrument instead returns 0 or 1.
        /// </summary>
        public const int SUCCESS = 0;
        public const int FAILURE = -1;

        //Mnemonic error array
        const int Error_D1 = 0x0001;
        const int Error_D2 = 0x0002;
        const int Error_D3 = 0x0004;
        const int Error_D4 = 0x0008;
        const int Error_C1 = 0x0010;
        const int Error_C2 = 0x0020;
        const int Error_C3 = 0x0040;
        const int Error_C4 = 0x0080;
        const int Error_B1 = 0x0100;
        const int Error_B2 = 0x0200;
        const int Error_B3 = 0x0400;
        const int Error_B4 = 0x0800;
        const int Error_A1 = 0x1000;
        const int Error_A2 = 0x2000;
        const int Error_A3 = 0x4000;
        const int Error_A4 = 0x8000;

        #endregion

        //Constructor
        public SMC100()
        {
            // The "Info_start_CMD" and "Info_end_CMD" texts are looked up once and reused as
            // prefixes for every traced command and reply.
            m_resManager = new ResourceManager("Pelrevan.SMC100.ResourceSMC100", typeof(ResourceSMC100).Assembly);
            m_getResourceCmdStr = m_resManager.GetString("Info_start_CMD");
            m_getResourceResponseStr = m_resManager.GetString("Info_end_CMD");
            // The default constructor always gets the shared log, so m_logData is not null in this
            // case.
            m_logData = LogManager.Instance.GetLog("SMC100CommandInterface.log");
            m_COM = new VCPWrap();
        }

        /// <summary>
        /// Allows a caller-supplied log. Passing null turns off all logging, because every use is
        /// guarded by a null check.
        /// </summary>
        public SMC100(Log logData)
        {
            m_resManager = new ResourceManager("Pelrevan.SMC100.ResourceSMC100", typeof(ResourceSMC100).Assembly);
            m_getResourceCmdStr = m_resManager.GetString("Info_start_CMD");
            m_getResourceResponseStr = m_resManager.GetString("Info_end_CMD");
            m_logData = logData;
            m_COM = new VCPWrap();
        }

        #region CommandInterface functions
        /// <summary>
        /// This function will open the communication with the SMC100 device with the USB key specified
        /// </summary>
        /// <param name="strDeviceKey">USB key as a character string (information available in the Windows Device Manager)</param>
        public int OpenInstrument(string strDeviceKey)
        {
            //Open communication with SMC100
            try
            {
                // The baud rate is read from the public field at open time, so any change must be
                // made before this call to take effect.
                return m_COM.Open(strDeviceKey, SMC100_BAUDRATE);
            }
            catch (Exception except)
            {
                // The log is optional. A null log only suppresses messages, it never stops the
                // call.
                if (m_logData != null)
                {
                    m_logData.Error(m_logSource, string.Format("Exception in OpenInstrument {0}", except.ToString()));
                }
                // Exceptions from the transport become FAILURE, so callers only have to check the
                // return code.
                return FAILURE;
            }
        }
        /// <summary>
        /// This function will close the communication with the SMC100 device
        /// </summary>
        /// <returns>'0' is returned in case of a successful operation,
        /// a negative value is returned if an error occurs</returns>
        public int CloseInstrument()
        {
            try
            {
                // Any exception while closing is turned into FAILURE, the same as in
                // OpenInstrument.
                return m_COM.Close();
            }
            catch (Exception except)
            {
                if (m_logData != null)
                {
                    m_logData.Error(m_logSource, string.Format("Exception in CloseInstrument {0}", except.ToString()));
                }
                return FAILURE;
            }
        }

        /// <summary>
        /// This function will return a string array of VCP keys for all connected Pelrevan SMC100 instruments
        /// </summary>
        /// <returns>The array of all instruments - an empty array is returned if no instrument found</returns>
        public string[] GetDevices()
        {
            // This static call does not use m_COM, so it works before any port is opened.
            return VCPWrap.GetInstruments();
        }
        /// <summary>
        /// This function will send a command from a command interface to a SMC100 device
        /// </summary>
        /// <param name="command">the command to send to the SMC100</param>
        /// <param name="response">the response received from the SMC100</param>
        /// <param name="stage">Stage</param>
        /// <returns>'0' is returned in case of a successful communication,
        /// otherwise '1' is returned</returns>
        public int WriteToInstrument(string command, ref string response, int stage)
        {
            // Upper-casing first lets lower-case input match the upper-case mnemonic tables, and
            // the same case is used in the echo comparison.
            command = command.ToUpper();

            if (IsSMC100Command(command))
            {
                StringBuilder read = new StringBuilder();

                // Commands that give no reply are only written. In that case response is left
                // untouched.
                if (IsOnlyWriteCommand(command))
                {
                    if (m_COM.Write(command) != 0)
                    {
                        return 0x01;
                    }
                    return 0;
                }
                // The Query return code is ignored. Success is decided only by finding the command
                // text in the reply.
                m_COM.Query(command, ref read);
                //Remove the query mark to compare with the response
                if (command.Contains(QMark))
                {
                    int index = command.IndexOf(QMark);
                    if (index != -1)
                    {
                        command = command.Substring(0, index);
                    }
                }
                // ZT replies are not compared and response is not filled. ZT returns 0 once Query
                // has been called, whatever came back.
                if (command.Contains(CMD_ZT))
                {
                    return 0;
                }
                response = read.ToString();
                // This is a substring match on the upper-cased command. For example, "1VA" matches
                // "1VA2.0".
                if (response.Contains(command))
                {                    
                    return 0x00;
                }
                return 0x01;
            }
            // An unknown mnemonic is never sent. The Error_004 text is only logged, and the caller
            // gets 1.
            string errorDesc = string.Empty;
            LogResponseError("Error_004", out errorDesc, command, response);
            return 0x01;
        }
        #endregion

        /// <summary>
        /// This action commands the controller to read the SMC100 acceleration value
        /// </summary>
        /// <param name="controllerAddress">Controller address</param>
        /// <param name="Acceleration">Acceleration</param>
        /// <param name="errstring">Error string</param>
        /// <returns>0 (SUCCESS) or -1 (FAILURE)</returns>
        public int AC_Get(int controllerAddress, out double Acceleration, out string errstring)
        {
            errstring = string.Empty;
            //Value initialization
            Acceleration = Double.MinValue;
            //Associate the correct mnemonic to the structure member
            string cmdSMC100 = string.Format("{0}{1}", controllerAddress.ToString(), CMD_AC);
            // The read form adds '?', but cmdSMC100 is kept without it, because the echo check and
            // the decoder look for "1AC", not "1AC?".
            string SMC100command = cmdSMC100 + "?";
            //Temporary variables
            string response = string.Empty;
            //Response
            StringBuilder lpBufResult = new StringBuilder();
            //Send the command, get the response
            int returnCode = m_COM.Query(SMC100command, ref lpBufResult);
            //Get response string
            response = lpBufResult.ToString();
            //Validate
            response = response.Trim();
            // The reply must be non-empty and contain cmdSMC100. Otherwise errstring is set and
            // decoding is skipped, so Acceleration keeps Double.MinValue.
            errstring = checkReturnCodeAndResponse(cmdSMC100, returnCode, response);
            // If decoding runs but the parse fails, Acceleration keeps Double.MinValue and the
            // method still returns SUCCESS.
            if ((returnCode == SUCCESS) && string.IsNullOrEmpty(errstring))
                decodeDoubleFromResponse(cmdSMC100, response, out Acceleration);

            if (!string.IsNullOrEmpty(errstring))
                return SMC100.FAILURE;
            return SMC100.SUCCESS;
        }

        /// <summary>
        /// This action commands the controller to set the SMC100 acceleration value
        /// </summary>
        /// <param name="controllerAddress">Controller address</param>
        /// <param name="Acceleration">Acceleration</param>
        /// <param name="errstring">Error string</param>
        /// <returns>0 (SUCCESS) or -1 (FAILURE)</returns>
        public int AC_Set(int controllerAddress, double Acceleration, out string errstring)
        {
            errstring = string.Empty;
            //Create the output string
            StringBuilder strSend = new StringBuilder();
            // The invariant culture makes sure '.' is written as the decimal separator. For
            // example, address 1 and 0.5 give "1AC0.5" even on a comma-decimal PC.
            strSend.AppendFormat(System.Globalization.CultureInfo.InvariantCulture.NumberFormat, "{0}{1}{2}", controllerAddress.ToString(), CMD_AC, Acceleration);
            //Temporary variables
            string SMC100command = strSend.ToString();
            //Send command
            int returnCode = m_COM.Write(SMC100command);
            // A set is confirmed only by the transport return code. No reply is read, so a value
            // the controller rejects is not detected here.
            errstring = checkReturnCode(SMC100command, returnCode);
            //Check status code
            if (!string.IsNullOrEmpty(errstring))
                return SMC100.FAILURE;
            return SMC100.SUCCESS;
        }

        /// <summary>
        /// This action commands the controller to read the SMC100 backlash value
        /// </summary>
        /// <param name="controllerAddress">Controller address</param>
        /// <param name="Backlash">Backlash</param>
        /// <param name="errstring">Error string</param>
        /// <returns>0 (SUCCESS) or -1 (FAILURE)</returns>
        public int BA_Get(int controllerAddress, out double Backlash, out string errstring)
        {
            errstring = string.Empty;
            //Value initialization
            Backlash = Double.MinValue;
            //Associate the correct mnemonic to the structure member
            string cmdSMC100 = string.Format("{0}{1}", controllerAddress.ToString(), CMD_BA);
            string SMC100command = cmdSMC100 + "?";
            //Temporary variables
            string response = string.Empty;
            //Response
            StringBuilder lpBufResult = new StringBuilder();
            //Send the command, get the response
            int returnCode = m_COM.Query(SMC100command, ref lpBufResult);
            //Get response string
            response = lpBufResult.ToString();
            //Validate
            response = response.Trim();
            errstring = checkReturnCodeAndResponse(cmdSMC100, returnCode, response);
            if ((returnCode == SUCCESS) && string.IsNullOrEmpty(errstring))
                decodeDoubleFromResponse(cmdSMC100, response, out Backlash);

            if (!string.IsNullOrEmpty(errstring))
                return SMC100.FAILURE;
            return SMC100.SUCCESS;
        }

        /// <summary>
        /// This action commands the controller to set the SMC100 backlash value
        /// </summary>
        /// <param name="controllerAddress">Controller address</param>
        /// <param name="Backlash">Backlash</param>
        /// <param name="errstring">Error string</param>
        /// <returns>0 (SUCCESS) or -1 (FAILURE)</returns>
        public int BA_Set(int controllerAddress, double Backlash, out string errstring)
        {
            errstring = string.Empty;
            //Create the output string
            StringBuilder strSend = new StringBuilder();
            strSend.AppendFormat(System.Globalization.CultureInfo.InvariantCulture.NumberFormat, "{0}{1}{2}", controllerAddress.ToString(), CMD_BA, Backlash);
            //Temporary variables
            string SMC100command = strSend.ToString();
            //Send command
            int returnCode = m_COM.Write(SMC100command);
            errstring = checkReturnCode(SMC100command, returnCode);
            //Check status code
            if (!string.IsNullOrEmpty(errstring))
                return SMC100.FAILURE;
            return SMC100.SUCCESS;
        }

        /// <summary>
        /// This action commands the controller to read the SMC100 hysteresis value
        /// </summary>
        /// <param name="controllerAddress">Controller address</param>
        /// <param name="Hysteresis">Hysteresis</param>
        /// <param name="errstring">Error string</param>
        /// <returns>0 (SUCCESS) or -1 (FAILURE)</returns>
        public int BH_Get(int controllerAddress, out double Hysteresis, out string errstring)
        {
            errstring = string.Empty;
            //Value initialization
            Hysteresis = Double.MinValue;
            //Associate the correct mnemonic to the structure member
            string cmdSMC100 = string.Format("{0}{1}", controllerAddress.ToString(), CMD_BH);
            string SMC100command = cmdSMC100 + "?";
            //Temporary variables
            string response = string.Empty;
            //Response
            StringBuilder lpBufResult = new StringBuilder();
            //Send the command, get the response
            int returnCode = m_COM.Query(SMC100command, ref lpBufResult);
            //Get response string
            response = lpBufResult.ToString();
            //Validate
            response = response.Trim();
            errstring = checkReturnCodeAndResponse(cmdSMC100, returnCode, response);
            if ((returnCode == SUCCESS) && string.IsNullOrEmpty(errstring))
                decodeDoubleFromResponse(cmdSMC100, response, out Hysteresis);

            if (!string.IsNullOrEmpty(errstring))
                return SMC100.FAILURE;
            return SMC100.SUCCESS;
        }

        /// <summary>
        /// This action commands the controller to set the SMC100 hysteresis value
        /// </summary>
        /// <param name="controllerAddress">Controller address</param>
        /// <param name="Hysteresis">Hysteresis</param>
        /// <param name="errstring">Error string</param>
        /// <returns>0 (SUCCESS) or -1 (FAILURE)</returns>
        public int BH_Set(int controllerAddress, double Hysteresis, out string errstring)
        {
            errstring = string.Empty;
            //Create the output string
            StringBuilder strSend = new StringBuilder();
            strSend.AppendFormat(System.Globalization.CultureInfo.InvariantCulture.NumberFormat, "{0}{1}{2}", controllerAddress.ToString(), CMD_BH, Hysteresis);
            //Temporary variables
            string SMC100command = strSend.ToString();
            //Send command
            int returnCode = m_COM.Write(SMC100command);
            errstring = checkReturnCode(SMC100command, returnCode);
            //Check status code
            if (!string.IsNullOrEmpty(errstring))
                return SMC100.FAILURE;
            return SMC100.SUCCESS;
        }

        /// <summary>
        /// This action commands the controller to read the SMC100 motor voltage value
        /// </summary>
        /// <param name="controllerAddress">Controller address</param>
        /// <param name="Voltage">Voltage</param>
        /// <param name="errstring">Error string</param>
        /// <returns>0 (SUCCESS) or -1 (FAILURE)</returns>
        public int DV_Get(int controllerAddress, out double Voltage, out string errstring)
        {
            errstring = string.Empty;
            //Value initialization
            Voltage = Double.MinValue;
            //Associate the correct mnemonic to the structure member
            string cmdSMC100 = string.Format("{0}{1}", controllerAddress.ToString(), CMD_DV);
            string SMC100command = cmdSMC100 + "?";
            //Temporary variables
            string response = string.Empty;
            //Response
            StringBuilder lpBufResult = new StringBuilder();
            //Send the command, get the response
            int returnCode = m_COM.Query(SMC100command, ref lpBufResult);
            //Get response string
            response = lpBufResult.ToString();
            //Validate
            response = response.Trim();
            errstring = checkReturnCodeAndResponse(cmdSMC100, returnCode, response);
            if ((returnCode == SUCCESS) && string.IsNullOrEmpty(errstring))
                decodeDoubleFromResponse(cmdSMC100, response, out Voltage);

            if (!string.IsNullOrEmpty(errstring))
                return SMC100.FAILURE;
            return SMC100.SUCCESS;
        }

        /// <summary>
        /// This action commands the controller to set the SMC100 motor voltage value
        /// </summary>
        /// <param name="controllerAddress">Controller address</param>
        /// <param name="Voltage">Voltage</param>
        /// <param name="errstring">Error string</param>
        /// <returns>0 (SUCCESS) or -1 (FAILURE)</returns>
        public int DV_Set(int controllerAddress, double Voltage, out string errstring)
        {
            errstring = string.Empty;
            //Create the output string
            StringBuilder strSend = new StringBuilder();
            strSend.AppendFormat(System.Globalization.CultureInfo.InvariantCulture.NumberFormat, "{0}{1}{2}", controllerAddress.ToString(), CMD_DV, Voltage);
            //Temporary variables
            string SMC100command = strSend.ToString();
            //Send command
            int returnCode = m_COM.Write(SMC100command);
            errstring = checkReturnCode(SMC100command, returnCode);
            //Check status code
            if (!string.IsNullOrEmpty(errstring))
                return SMC100.FAILURE;
            return SMC100.SUCCESS;
        }

        /// <summary>
        /// This action commands the controller to read the SMC100 low pass filter cut-off frequency value
        /// </summary>
        /// <param name="controllerAddress">Controller address</param>
        /// <param name="LowPassFilter">Low pass filter cutoff frequency</param>
        /// <param name="errstring">Error string</param>
        /// <returns>0 (SUCCESS) or -1 (FAILURE)</returns>
        public int FD_Get(int controllerAddress, out double LowPassFilter, out string errstring)
        {
            errstring = string.Empty;
            //Value initialization
            LowPassFilter = Double.MinValue;
            //Associate the correct mnemonic to the structure member
            string cmdSMC100 = string.Format("{0}{1}", controllerAddress.ToString(), CMD_FD);
            string SMC100command = cmdSMC100 + "?";
            //Temporary variables
            string response = string.Empty;
            //Response
            StringBuilder lpBufResult = new StringBuilder();
            //Send the command, get the response
            int returnCode = m_COM.Query(SMC100command, ref lpBufResult);
            //Get response string
            response = lpBufResult.ToString();
            //Validate
            response = response.Trim();
            errstring = checkReturnCodeAndResponse(cmdSMC100, returnCode, response);
            if ((returnCode == SUCCESS) && string.IsNullOrEmpty(errstring))
                decodeDoubleFromResponse(cmdSMC100, response, out LowPassFilter);

            if (!string.IsNullOrEmpty(errstring))
                return SMC100.FAILURE;
            return SMC100.SUCCESS;
        }

        /// <summary>
        /// This action commands the controller to set the SMC100 low pass filter cut-off frequency value
        /// </summary>
        /// <param name="controllerAddress">Controller address</param>
        /// <param name="LowPassFilter">Low pass filter cutoff frequency</param>
        /// <param name="errstring">Error string</param>
        /// <returns>0 (SUCCESS) or -1 (FAILURE)</returns>
        public int FD_Set(int controllerAddress, double LowPassFilter, out string errstring)
        {
            errstring = string.Empty;
            //Create the output string
            StringBuilder strSend = new StringBuilder();
            strSend.AppendFormat(System.Globalization.CultureInfo.InvariantCulture.NumberFormat, "{0}{1}{2}", controllerAddress.ToString(), CMD_FD, LowPassFilter);
            //Temporary variables
            string SMC100command = strSend.ToString();
            //Send command
            int returnCode = m_COM.Write(SMC100command);
            errstring = checkReturnCode(SMC100command, returnCode);
            //Check status code
            if (!string.IsNullOrEmpty(errstring))
                return SMC100.FAILURE;
            return SMC100.SUCCESS;
        }

        /// <summary>
        /// This action commands the controller to read the SMC100 following error value
        /// </summary>
        /// <param name="controllerAddress">Controller address</param>
        /// <param name="FollowingError">Following error</param>
        /// <param name="errstring">Error string</param>
        /// <returns>0 (SUCCESS) or -1 (FAILURE)</returns>
        public int FE_Get(int controllerAddress, out double FollowingError, out string errstring)
        {
            errstring = string.Empty;
            //Value initialization
            FollowingError = Double.MinValue;
            //Associate the correct mnemonic to the structure member
            string cmdSMC100 = string.Format("{0}{1}", controllerAddress.ToString(), CMD_FE);
            string SMC100command = cmdSMC100 + "?";
            //Temporary variables
            string response = string.Empty;
            //Response
            StringBuilder lpBufResult = new StringBuilder();
            //Send the command, get the response
            int returnCode = m_COM.Query(SMC100command, ref lpBufResult);
            //Get response string
            response = lpBufResult.ToString();
            //Validate
            response = response.Trim();
            errstring = checkReturnCodeAndResponse(cmdSMC100, returnCode, response);
            if ((returnCode == SUCCESS) && string.IsNullOrEmpty(errstring))
                decodeDoubleFromResponse(cmdSMC100, response, out FollowingError);

            if (!string.IsNullOrEmpty(errstring))
                return SMC100.FAILURE;
            return SMC100.SUCCESS;
        }

        /// <summary>
        /// This action commands the controller to set the SMC100 following error value
        /// </summary>
        /// <param name="controllerAddress">Controller address</param>
        /// <param name="FollowingError">Following error</param>
        /// <param name="errstring">Error string</param>
        /// <returns>0 (SUCCESS) or -1 (FAILURE)</returns>
        public int FE_Set(int controllerAddress, double FollowingError, out string errstring)
        {
            errstring = string.Empty;
            //Create the output string
            StringBuilder strSend = new StringBuilder();
            strSend.AppendFormat(System.Globalization.CultureInfo.InvariantCulture.NumberFormat, "{0}{1}{2}", controllerAddress.ToString(), CMD_FE, FollowingError);
            //Temporary variables
            string SMC100command = strSend.ToString();
            //Send command
            int returnCode = m_COM.Write(SMC100command);
            errstring = checkReturnCode(SMC100command, returnCode);
            //Check status code
            if (!string.IsNullOrEmpty(errstring))
                return SMC100.FAILURE;
            return SMC100.SUCCESS;
        }

        //======================================================================
        /// <summary>
        /// This action commands the controller to read the SMC100 friction compensation value
        /// </summary>
        /// <param name="controllerAddress">Controller address</param>
        /// <param name="FrictionCompensation">Friction compensation</param>
        /// <param name="errstring">Error string</param>
        /// <returns>0 (SUCCESS) or -1 (FAILURE)</returns>
        public int FF_Get(int controllerAddress, out double FrictionCompensation, out string errstring)
        {
            errstring = string.Empty;
            //Value initialization
            FrictionCompensation = Double.MinValue;
            //Associate the correct mnemonic to the structure member
            string cmdSMC100 = string.Format("{0}{1}", controllerAddress.ToString(), CMD_FF);
            string SMC100command = cmdSMC100 + "?";
            //Temporary variables
            string response = string.Empty;
            //Response
            StringBuilder lpBufResult = new StringBuilder();
            //Send the command, get the response
            int returnCode = m_COM.Query(SMC100command, ref lpBufResult);
            //Get response string
            response = lpBufResult.ToString();
            //Validate
            response = response.Trim();
            errstring = checkReturnCodeAndResponse(cmdSMC100, returnCode, response);
            if ((returnCode == SUCCESS) && string.IsNullOrEmpty(errstring))
                decodeDoubleFromResponse(cmdSMC100, response, out FrictionCompensation);

            if (!string.IsNullOrEmpty(errstring))
                return SMC100.FAILURE;
            return SMC100.SUCCESS;
        }

        /// <summary>
        /// This action commands the controller to set the SMC100 friction compensation value
        /// </summary>
        /// <param name="controllerAddress">Controller address</param>
        /// <param name="FrictionCompensation">Friction compensation</param>
        /// <param name="errstring">Error string</param>
        /// <returns>0 (SUCCESS) or -1 (FAILURE)</returns>
        public int FF_Set(int controllerAddress, double FrictionCompensation, out string errstring)
        {
            errstring = string.Empty;
            //Create the output string
            StringBuilder strSend = new StringBuilder();
            strSend.AppendFormat(System.Globalization.CultureInfo.InvariantCulture.NumberFormat, "{0}{1}{2}", controllerAddress.ToString(), CMD_FF, FrictionCompensation);
            //Temporary variables
            string SMC100command = strSend.ToString();
            //Send command
            int returnCode = m_COM.Write(SMC100command);
            errstring = checkReturnCode(SMC100command, returnCode);
            //Check status code
            if (!string.IsNullOrEmpty(errstring))
                return SMC100.FAILURE;
            return SMC100.SUCCESS;
        }
        /// <summary>
        /// This action commands the controller to read the SMC100 micro step per full step factor value
        /// </summary>
        /// <param name="controllerAddress">Controller address</param>
        /// <param name="MicroStepPerFullStepFactor">Micro step per full step factor</param>
        /// <param name="errstring">Error string</param>
        /// <returns>0 (SUCCESS) or -1 (FAILURE)</returns>
        public int FRM_Get(int controllerAddress, out int MicroStepPerFullStepFactor, out string errstring)
        {
            errstring = string.Empty;
            //Value initialization
            MicroStepPerFullStepFactor = Int32.MinValue;
            //Associate the correct mnemonic to the structure member
            string cmdSMC100 = string.Format("{0}{1}", controllerAddress.ToString(), CMD_FRM);
            string SMC100command = cmdSMC100 + "?";
            //Temporary variables
            string response = string.Empty;
            //Response
            StringBuilder lpBufResult = new StringBuilder();
            //Send the command, get the response
            int returnCode = m_COM.Query(SMC100command, ref lpBufResult);
            //Get response string
            response = lpBufResult.ToString();
            //Validate
            response = response.Trim();
            errstring = checkReturnCodeAndResponse(cmdSMC100, returnCode, response);
            if ((returnCode == SUCCESS) && string.IsNullOrEmpty(errstring))
                decodeIntegerFromResponse(cmdSMC100, response, out MicroStepPerFullStepFactor);

            if (!string.IsNullOrEmpty(errstring))
                return SMC100.FAILURE;
            return SMC100.SUCCESS;
        }

        /// <summary>
        /// This action commands the controller to set the SMC100 micro step per full step factor value
        /// </summary>
        /// <param name="controllerAddress">Controller address</param>
        /// <param name="MicroStepPerFullStepFactor">Micro step per full step factor</param>
        /// <param name="errstring">Error string</param>
        /// <returns>0 (SUCCESS) or -1 (FAILURE)</returns>
        public int FRM_Set(int controllerAddress, int MicroStepPerFullStepFactor, out string errstring)
        {
            errstring = string.Empty;
            //Create the output string
            StringBuilder strSend = new StringBuilder();
            strSend.AppendFormat(System.Globalization.CultureInfo.InvariantCulture.NumberFormat, "{0}{1}{2}", controllerAddress.ToString(), CMD_FRM, MicroStepPerFullStepFactor);
            //Temporary variables
            string SMC100command = strSend.ToString();
            //Send command
            int returnCode = m_COM.Write(SMC100command);
            errstring = checkReturnCode(SMC100command, returnCode);
            //Check status code
            if (!string.IsNullOrEmpty(errstring))
                return SMC100.FAILURE;
            return SMC100.SUCCESS;
        }
        /// <summary>
        /// This action commands the controller to read the SMC100 distance per motor full step value
        /// </summary>
        /// <param name="controllerAddress">Controller address</param>
        /// <param name="DistancePerMotorFullStep">Distance per motor full step</param>
        /// <param name="errstring">Error string</param>
        /// <returns>0 (SUCCESS) or -1 (FAILURE)</returns>
        public int FRS_Get(int controllerAddress, out double DistancePerMotorFullStep, out string errstring)
        {
            errstring = string.Empty;
            //Value initialization
            DistancePerMotorFullStep = Double.MinValue;
            //Associate the correct mnemonic to the structure member
            string cmdSMC100 = string.Format("{0}{1}", controllerAddress.ToString(), CMD_FRS);
            string SMC100command = cmdSMC100 + "?";
            //Temporary variables
            string response = string.Empty;
            //Response
            StringBuilder lpBufResult = new StringBuilder();
            //Send the command, get the response
            int returnCode = m_COM.Query(SMC100command, ref lpBufResult);
            //Get response string
            response = lpBufResult.ToString();
            //Validate
            response = response.Trim();
            errstring = checkReturnCodeAndResponse(cmdSMC100, returnCode, response);
            if ((returnCode == SUCCESS) && string.IsNullOrEmpty(errstring))
                decodeDoubleFromResponse(cmdSMC100, response, out DistancePerMotorFullStep);

            if (!string.IsNullOrEmpty(errstring))
                return SMC100.FAILURE;
            return SMC100.SUCCESS;
        }

        /// <summary>
        /// This action commands the controller to set the SMC100 distance per motor full step value
        /// </summary>
        /// <param name="controllerAddress">Controller address</param>
        /// <param name="DistancePerMotorFullStep">Distance per motor full step</param>
        /// <param name="errstring">Error string</param>
        /// <returns>0 (SUCCESS) or -1 (FAILURE)</returns>
        public int FRS_Set(int controllerAddress, double DistancePerMotorFullStep, out string errstring)
        {
            errstring = string.Empty;
            //Create the output string
            StringBuilder strSend = new StringBuilder();
            strSend.AppendFormat(System.Globalization.CultureInfo.InvariantCulture.NumberFormat, "{0}{1}{2}", controllerAddress.ToString(), CMD_FRS, DistancePerMotorFullStep);
            //Temporary variables
            string SMC100command = strSend.ToString();
            //Send command
            int returnCode = m_COM.Write(SMC100command);
            errstring = checkReturnCode(SMC100command, returnCode);
            //Check status code
            if (!string.IsNullOrEmpty(errstring))
                return SMC100.FAILURE;
            return SMC100.SUCCESS;
        }
        //======================================================================
        /// <summary>
        /// This action commands the controller to read the SMC100 home search value
        /// </summary>
        /// <param name="controllerAddress">Controller address</param>
        /// <param name="HomeType">Home search type</param>
        /// <param name="errstring">Error string</param>
        /// <returns>0 (SUCCESS) or -1 (FAILURE)</returns>
        public int HT_Get(int controllerAddress, out int HomeType, out string errstring)
        {
            errstring = string.Empty;
            //Value initialization
            HomeType = Int32.MinValue;
            //Associate the correct mnemonic to the structure member
            string cmdSMC100 = string.Format("{0}{1}", controllerAddress.ToString(), CMD_HT);
            string SMC100command = cmdSMC100 + "?";
            //Temporary variables
            string response = string.Empty;
            //Response
            StringBuilder lpBufResult = new StringBuilder();
            //Send the command, get the response
            int returnCode = m_COM.Query(SMC100command, ref lpBufResult);
            //Get response string
            response = lpBufResult.ToString();
            //Validate
            response = response.Trim();
            errstring = checkReturnCodeAndResponse(cmdSMC100, returnCode, response);
            if ((returnCode == SUCCESS) && string.IsNullOrEmpty(errstring))
                decodeIntegerFromResponse(cmdSMC100, response, out HomeType);

            if (!string.IsNullOrEmpty(errstring))
                return SMC100.FAILURE;
            return SMC100.SUCCESS;
        }

        /// <summary>
        /// This action commands the controller to set the SMC100 home search value
        /// </summary>
        /// <param name="controllerAddress">Controller address</param>
        /// <param name="HomeType">Home search type</param>
        /// <param name="errstring">Error string</param>
        /// <returns>0 (SUCCESS) or -1 (FAILURE)</returns>
        public int HT_Set(int controllerAddress, int HomeType, out string errstring)
        {
            errstring = string.Empty;
            //Create the output string
            StringBuilder strSend = new StringBuilder();
            strSend.AppendFormat(System.Globalization.CultureInfo.InvariantCulture.NumberFormat, "{0}{1}{2}", controllerAddress.ToString(), CMD_HT, HomeType);
            //Temporary variables
            string SMC100command = strSend.ToString();
            //Send command
            int returnCode = m_COM.Write(SMC100command);
            errstring = checkReturnCode(SMC100command, returnCode);
            //Check status code
            if (!string.IsNullOrEmpty(errstring))
                return SMC100.FAILURE;
            return SMC100.SUCCESS;
        }
        /// <summary>
        /// This action commands the controller to read the SMC100 stage identifier value
        /// </summary>
        /// <param name="controllerAddress">Controller address</param>
        /// <param name="StageIdentifier">Stage identifier</param>
        /// <param name="errstring">Error string</param>
        /// <returns>0 (SUCCESS) or -1 (FAILURE)</returns>
        public int ID_Get(int controllerAddress, out string StageIdentifier, out string errstring)
        {
            errstring = string.Empty;
            //Value initialization
            StageIdentifier = string.Empty;
            //Associate the correct mnemonic to the structure member
            string cmdSMC100 = string.Format("{0}{1}", controllerAddress.ToString(), CMD_ID);
            string SMC100command = cmdSMC100 + "?";
            //Temporary variables
            string response = string.Empty;
            //Response
            StringBuilder lpBufResult = new StringBuilder();
            //Send the command, get the response
            int returnCode = m_COM.Query(SMC100command, ref lpBufResult);
            //Get response string
            response = lpBufResult.ToString();
            //Validate
            response = response.Trim();
            errstring = checkReturnCodeAndResponse(cmdSMC100, returnCode, response);
            if ((returnCode == SUCCESS) && string.IsNullOrEmpty(errstring))
                decodeStringFromResponse(cmdSMC100, response, out StageIdentifier);

            if (!string.IsNullOrEmpty(errstring))
                return SMC100.FAILURE;
            return SMC100.SUCCESS;
        }

        /// <summary>
        /// This action commands the controller to set the SMC100 stage identifier value
        /// </summary>
        /// <param name="controllerAddress">Controller address</param>
        /// <param name="StageIdentifier">Stage identifier</param>
        /// <param name="errstring">Error string</param>
        /// <returns>0 (SUCCESS) or -1 (FAILURE)</returns>
        public int ID_Set(int controllerAddress, string StageIdentifier, out string errstring)
        {
            errstring = string.Empty;
            //Create the output string
            StringBuilder strSend = new StringBuilder();
            // The string value is sent as written, with no quoting and no trimming.
            strSend.AppendFormat(System.Globalization.CultureInfo.InvariantCulture.NumberFormat, "{0}{1}{2}", controllerAddress.ToString(), CMD_ID, StageIdentifier);
            //Temporary variables
            string SMC100command = strSend.ToString();
            //Send command
            int returnCode = m_COM.Write(SMC100command);
            errstring = checkReturnCode(SMC100command, returnCode);
            //Check status code
            if (!string.IsNullOrEmpty(errstring))
                return SMC100.FAILURE;
            return SMC100.SUCCESS;
        }

        /// <summary>
        /// This action commands the controller to disable the SMC100 keypad value
        /// </summary>
        /// <param name="controllerAddress">Controller address</param>
        /// <param name="errstring">Error string</param>
        /// <returns>0 (SUCCESS) or -1 (FAILURE)</returns>
        public int JD(int controllerAddress, out string errstring)
        {
            errstring = string.Empty;
            //Create the output string
            StringBuilder strSend = new StringBuilder();
            // JD takes no argument, so only "<address>JD" is sent, for example "1JD".
            strSend.AppendFormat(System.Globalization.CultureInfo.InvariantCulture.NumberFormat, "{0}{1}", controllerAddress.ToString(), CMD_JD);
            //Temporary variables
            string SMC100command = strSend.ToString();
            //Send command
            int returnCode = m_COM.Write(SMC100command);
            errstring = checkReturnCode(SMC100command, returnCode);
            //Check status code
            if (!string.IsNullOrEmpty(errstring))
                return SMC100.FAILURE;
            return SMC100.SUCCESS;
        }
        /// <summary>
        /// This action commands the controller to read the SMC100 keypad state value
        /// </summary>
        /// <param name="controllerAddress">Controller address</param>
        /// <param name="KeypadState">Keypad state (0 = disable, 1 = enable)</param>
        /// <param name="errstring">Error string</param>
        /// <returns>0 (SUCCESS) or -1 (FAILURE)</returns>
        public int JM_Get(int controllerAddress, out int KeypadState, out string errstring)
        {
            errstring = string.Empty;
            //Value initialization
            KeypadState = Int32.MinValue;
            //Associate the correct mnemonic to the structure member
            string cmdSMC100 = string.Format("{0}{1}", controllerAddress.ToString(), CMD_JM);
            string SMC100command = cmdSMC100 + "?";
            //Temporary variables
            string response = string.Empty;
            //Response
            StringBuilder lpBufResult = new StringBuilder();
            //Send the command, get the response
            int returnCode = m_COM.Query(SMC100command, ref lpBufResult);
            //Get response string
            response = lpBufResult.ToString();
            //Validate
            response = response.Trim();
            errstring = checkReturnCodeAndResponse(cmdSMC100, returnCode, response);
            if ((returnCode == SUCCESS) && string.IsNullOrEmpty(errstring))
                decodeIntegerFromResponse(cmdSMC100, response, out KeypadState);

            if (!string.IsNullOrEmpty(errstring))
                return SMC100.FAILURE;
            return SMC100.SUCCESS;
        }

        /// <summary>
        /// This action commands the controller to set the SMC100 keypad state value
        /// </summary>
        /// <param name="controllerAddress">Controller address</param>
        /// <param name="KeypadState">Keypad state (0 = disable, 1 = enable)</param>
        /// <param name="errstring">Error string</param>
        /// <returns>0 (SUCCESS) or -1 (FAILURE)</returns>
        public int JM_Set(int controllerAddress, int KeypadState, out string errstring)
        {
            errstring = string.Empty;
            //Create the output string
            StringBuilder strSend = new StringBuilder();
            strSend.AppendFormat(System.Globalization.CultureInfo.InvariantCulture.NumberFormat, "{0}{1}{2}", controllerAddress.ToString(), CMD_JM, KeypadState);
            //Temporary variables
            string SMC100command = strSend.ToString();
            //Send command
            int returnCode = m_COM.Write(SMC100command);
            errstring = checkReturnCode(SMC100command, returnCode);
            //Check status code
            if (!string.IsNullOrEmpty(errstring))
                return SMC100.FAILURE;
            return SMC100.SUCCESS;
        }
        //======================================================================
        /// <summary>
        /// This action commands the controller to read the SMC100 jerk time value
        /// </summary>
        /// <param name="controllerAddress">Controller address</param>
        /// <param name="JerkTime">Jerk time</param>
        /// <param name="errstring">Error string</param>
        /// <returns>0 (SUCCESS) or -1 (FAILURE)</returns>
        public int JR_Get(int controllerAddress, out double JerkTime, out string errstring)
        {
            errstring = string.Empty;
            //Value initialization
            JerkTime = Double.MinValue;
            //Associate the correct mnemonic to the structure member
            string cmdSMC100 = string.Format("{0}{1}", controllerAddress.ToString(), CMD_JR);
            string SMC100command = cmdSMC100 + "?";
            //Temporary variables
            string response = string.Empty;
            //Response
            StringBuilder lpBufResult = new StringBuilder();
            //Send the command, get the response
            int returnCode = m_COM.Query(SMC100command, ref lpBufResult);
            //Get response string
            response = lpBufResult.ToString();
            //Validate
            response = response.Trim();
            errstring = checkReturnCodeAndResponse(cmdSMC100, returnCode, response);
            if ((returnCode == SUCCESS) && string.IsNullOrEmpty(errstring))
                decodeDoubleFromResponse(cmdSMC100, response, out JerkTime);

            if (!string.IsNullOrEmpty(errstring))
                return SMC100.FAILURE;
            return SMC100.SUCCESS;
        }

        /// <summary>
        /// This action commands the controller to set the SMC100 jerk time value
        /// </summary>
        /// <param name="controllerAddress">Controller address</param>
        /// <param name="JerkTime">Jerk time</param>
        /// <param name="errstring">Error string</param>
        /// <returns>0 (SUCCESS) or -1 (FAILURE)</returns>
        public int JR_Set(int controllerAddress, double JerkTime, out string errstring)
        {
            errstring = string.Empty;
            //Create the output string
            StringBuilder strSend = new StringBuilder();
            strSend.AppendFormat(System.Globalization.CultureInfo.InvariantCulture.NumberFormat, "{0}{1}{2}", controllerAddress.ToString(), CMD_JR, JerkTime);
            //Temporary variables
            string SMC100command = strSend.ToString();
            //Send command
            int returnCode = m_COM.Write(SMC100command);
            errstring = checkReturnCode(SMC100command, returnCode);
            //Check status code
            if (!string.IsNullOrEmpty(errstring))
                return SMC100.FAILURE;
            return SMC100.SUCCESS;
        }
        //======================================================================
        /// <summary>
        /// This action commands the controller to read the SMC100 derivative gain value
        /// </summary>
        /// <param name="controllerAddress">Controller address</param>
        /// <param name="DerivativeGain">Derivative gain</param>
        /// <param name="errstring">Error string</param>
        /// <returns>0 (SUCCESS) or -1 (FAILURE)</returns>
        public int KD_Get(int controllerAddress, out double DerivativeGain, out string errstring)
        {
            errstring = string.Empty;
            //Value initialization
            DerivativeGain = Double.MinValue;
            //Associate the correct mnemonic to the structure member
            string cmdSMC100 = string.Format("{0}{1}", controllerAddress.ToString(), CMD_KD);
            string SMC100command = cmdSMC100 + "?";
            //Temporary variables
            string response = string.Empty;
            //Response
            StringBuilder lpBufResult = new StringBuilder();
            //Send the command, get the response
            int returnCode = m_COM.Query(SMC100command, ref lpBufResult);
            //Get response string
            response = lpBufResult.ToString();
            //Validate
            response = response.Trim();
            errstring = checkReturnCodeAndResponse(cmdSMC100, returnCode, response);
            if ((returnCode == SUCCESS) && string.IsNullOrEmpty(errstring))
                decodeDoubleFromResponse(cmdSMC100, response, out DerivativeGain);

            if (!string.IsNullOrEmpty(errstring))
                return SMC100.FAILURE;
            return SMC100.SUCCESS;
        }

        /// <summary>
        /// This action commands the controller to set the SMC100 derivative gain value
        /// </summary>
        /// <param name="controllerAddress">Controller address</param>
        /// <param name="DerivativeGain">Derivative gain</param>
        /// <param name="errstring">Error string</param>
        /// <returns>0 (SUCCESS) or -1 (FAILURE)</returns>
        public int KD_Set(int controllerAddress, double DerivativeGain, out string errstring)
        {
            errstring = string.Empty;
            //Create the output string
            StringBuilder strSend = new StringBuilder();
            strSend.AppendFormat(System.Globalization.CultureInfo.InvariantCulture.NumberFormat, "{0}{1}{2}", controllerAddress.ToString(), CMD_KD, DerivativeGain);
            //Temporary variables
            string SMC100command = strSend.ToString();
            //Send command
            int returnCode = m_COM.Write(SMC100command);
            errstring = checkReturnCode(SMC100command, returnCode);
            //Check status code
            if (!string.IsNullOrEmpty(errstring))
                return SMC100.FAILURE;
            return SMC100.SUCCESS;
        }
        /// <summary>
        /// This action commands the controller to read the SMC100 integral gain value
        /// </summary>
        /// <param name="controllerAddress">Controller address</param>
        /// <param name="IntegralGain">Integral gain</param>
        /// <param name="errstring">Error string</param>
        /// <returns>0 (SUCCESS) or -1 (FAILURE)</returns>
        public int KI_Get(int controllerAddress, out double IntegralGain, out string errstring)
        {
            errstring = string.Empty;
            //Value initialization
            IntegralGain = Double.MinValue;
            //Associate the correct mnemonic to the structure member
            string cmdSMC100 = string.Format("{0}{1}", controllerAddress.ToString(), CMD_KI);
            string SMC100command = cmdSMC100 + "?";
            //Temporary variables
            string response = string.Empty;
            //Response
            StringBuilder lpBufResult = new StringBuilder();
            //Send the command, get the response
            int returnCode = m_COM.Query(SMC100command, ref lpBufResult);
            //Get response string
            response = lpBufResult.ToString().Trim();
            //Validate
            errstring = checkReturnCodeAndResponse(cmdSMC100, returnCode, response);
            // The same pattern as AC_Get, with Trim done in the same statement as ToString.
            if ((returnCode == SUCCESS) && string.IsNullOrEmpty(errstring))
                decodeDoubleFromResponse(cmdSMC100, response, out IntegralGain);

            if (!string.IsNullOrEmpty(errstring))
                return SMC100.FAILURE;
            return SMC100.SUCCESS;
        }

        /// <summary>
        /// This action commands the controller to set the SMC100 integral gain value
        /// </summary>
        /// <param name="controllerAddress">Controller address</param>
        /// <param name="IntegralGain">Integral gain</param>
        /// <param name="errstring">Error string</param>
        /// <returns>0 (SUCCESS) or -1 (FAILURE)</returns>
        public int KI_Set(int controllerAddress, double IntegralGain, out string errstring)
        {
            errstring = string.Empty;
            //Create the output string
            StringBuilder strSend = new StringBuilder();
            strSend.AppendFormat(System.Globalization.CultureInfo.InvariantCulture.NumberFormat, "{0}{1}{2}", controllerAddress.ToString(), CMD_KI, IntegralGain);
            //Temporary variables
            string SMC100command = strSend.ToString();
            //Send command
            int returnCode = m_COM.Write(SMC100command);
            errstring = checkReturnCode(SMC100command, returnCode);
            //Check status code
            if (!string.IsNullOrEmpty(errstring))
                return SMC100.FAILURE;
            return SMC100.SUCCESS;
        }

        /// <summary>
        /// This action commands the controller to read the SMC100 proportional gain value
        /// </summary>
        /// <param name="controllerAddress">Controller address</param>
        /// <param name="ProportionalGain">Proportional gain</param>
        /// <param name="errstring">Error string</param>
        /// <returns>0 (SUCCESS) or -1 (FAILURE)</returns>
        public int KP_Get(int controllerAddress, out double ProportionalGain, out string errstring)
        {
            errstring = string.Empty;
            //Value initialization
            ProportionalGain = Double.MinValue;
            //Associate the correct mnemonic to the structure member
            string cmdSMC100 = string.Format("{0}{1}", controllerAddress.ToString(), CMD_KP);
            string SMC100command = cmdSMC100 + "?";
            //Temporary variables
            string response = string.Empty;
            //Response
            StringBuilder lpBufResult = new StringBuilder();
            //Send the command, get the response
            int returnCode = m_COM.Query(SMC100command, ref lpBufResult);
            //Get response string
            response = lpBufResult.ToString();
            //Validate
            response = response.Trim();
            errstring = checkReturnCodeAndResponse(cmdSMC100, returnCode, response);
            if ((returnCode == SUCCESS) && string.IsNullOrEmpty(errstring))
                decodeDoubleFromResponse(cmdSMC100, response, out ProportionalGain);

            if (!string.IsNullOrEmpty(errstring))
                return SMC100.FAILURE;
            return SMC100.SUCCESS;
        }

        /// <summary>
        /// This action commands the controller to set the SMC100 proportional gain value
        /// </summary>
        /// <param name="controllerAddress">Controller address</param>
        /// <param name="ProportionalGain">Proportional gain</param>
        /// <param name="errstring">Error string</param>
        /// <returns>0 (SUCCESS) or -1 (FAILURE)</returns>
        public int KP_Set(int controllerAddress, double ProportionalGain, out string errstring)
        {
            errstring = string.Empty;
            //Create the output string
            StringBuilder strSend = new StringBuilder();
            strSend.AppendFormat(System.Globalization.CultureInfo.InvariantCulture.NumberFormat, "{0}{1}{2}", controllerAddress.ToString(), CMD_KP, ProportionalGain);
            //Temporary variables
            string SMC100command = strSend.ToString();
            //Send command
            int returnCode = m_COM.Write(SMC100command);
            errstring = checkReturnCode(SMC100command, returnCode);
            //Check status code
            if (!string.IsNullOrEmpty(errstring))
                return SMC100.FAILURE;
            return SMC100.SUCCESS;
        }
        /// <summary>
        /// This action commands the controller to read the SMC100 velocity feedforward value
        /// </summary>
        /// <param name="controllerAddress">Controller address</param>
        /// <param name="VelocityFeedForward">Velocity feedforward</param>
        /// <param name="errstring">Error string</param>
        /// <returns>0 (SUCCESS) or -1 (FAILURE)</returns>
        public int KV_Get(int controllerAddress, out double VelocityFeedForward, out string errstring)
        {
            errstring = string.Empty;
            //Value initialization
            VelocityFeedForward = Double.MinValue;
            //Associate the correct mnemonic to the structure member
            string cmdSMC100 = string.Format("{0}{1}", controllerAddress.ToString(), CMD_KV);
            string SMC100command = cmdSMC100 + "?";
            //Temporary variables
            string response = string.Empty;
            //Response
            StringBuilder lpBufResult = new StringBuilder();
            //Send the command, get the response
            int returnCode = m_COM.Query(SMC100command, ref lpBufResult);
            //Get response string
            response = lpBufResult.ToString();
            //Validate
            response = response.Trim();
            errstring = checkReturnCodeAndResponse(cmdSMC100, returnCode, response);
            if ((returnCode == SUCCESS) && string.IsNullOrEmpty(errstring))
                decodeDoubleFromResponse(cmdSMC100, response, out VelocityFeedForward);

            if (!string.IsNullOrEmpty(errstring))
                return SMC100.FAILURE;
            return SMC100.SUCCESS;
        }

        /// <summary>
        /// This action commands the controller to set the SMC100 velocity feedforward value
        /// </summary>
        /// <param name="controllerAddress">Controller address</param>
        /// <param name="VelocityFeedForward">Velocity feedforward</param>
        /// <param name="errstring">Error string</param>
        /// <returns>0 (SUCCESS) or -1 (FAILURE)</returns>
        public int KV_Set(int controllerAddress, double VelocityFeedForward, out string errstring)
        {
            errstring = string.Empty;
            //Create the output string
            StringBuilder strSend = new StringBuilder();
            strSend.AppendFormat(System.Globalization.CultureInfo.InvariantCulture.NumberFormat, "{0}{1}{2}", controllerAddress.ToString(), CMD_KV, VelocityFeedForward);
            //Temporary variables
            string SMC100command = strSend.ToString();
            //Send command
            int returnCode = m_COM.Write(SMC100command);
            errstring = checkReturnCode(SMC100command, returnCode);
            //Check status code
            if (!string.IsNullOrEmpty(errstring))
                return SMC100.FAILURE;
            return SMC100.SUCCESS;
        }
        /// <summary>
        /// This action commands the controller to read the SMC100 motor disable value
        /// </summary>
        /// <param name="controllerAddress">Controller address</param>
        /// <param name="DisableState">Motor state (1 = enable, 0 = disable, P = Power)</param>
        /// <param name="errstring">Error string</param>
        /// <returns>0 (SUCCESS) or -1 (FAILURE)</returns>
        public int MM_Get(int controllerAddress, out string DisableState, out string errstring)
        {
            errstring = string.Empty;
            //Value initialization
            DisableState = string.Empty;
            //Associate the correct mnemonic to the structure member
            string cmdSMC100 = string.Format("{0}{1}", controllerAddress.ToString(), CMD_MM);
            string SMC100command = cmdSMC100 + "?";
            //Temporary variables
            string response = string.Empty;
            //Response
            StringBuilder lpBufResult = new StringBuilder();
            //Send the command, get the response
            int returnCode = m_COM.Query(SMC100command, ref lpBufResult);
            //Get response string
            response = lpBufResult.ToString();
            //Validate
            response = response.Trim();
            errstring = checkReturnCodeAndResponse(cmdSMC100, returnCode, response);
            if ((returnCode == SUCCESS) && string.IsNullOrEmpty(errstring))
                decodeStringFromResponse(cmdSMC100, response, out DisableState);

            if (!string.IsNullOrEmpty(errstring))
                return SMC100.FAILURE;
            return SMC100.SUCCESS;
        }

        /// <summary>
        /// This action commands the controller to set the SMC100 motor disable value
        /// </summary>
        /// <param name="controllerAddress">Controller address</param>
        /// <param name="DisableState">Motor state (1 = enable, 0 = disable, P = Power)</param>
        /// <param name="errstring">Error string</param>
        /// <returns>0 (SUCCESS) or -1 (FAILURE)</returns>
        public int MM_Set(int controllerAddress, int DisableState, out string errstring)
        {
            errstring = string.Empty;
            //Create the output string
            StringBuilder strSend = new StringBuilder();
            // The int value is sent as plain decimal text, for example "1MM0".
            strSend.AppendFormat(System.Globalization.CultureInfo.InvariantCulture.NumberFormat, "{0}{1}{2}", controllerAddress.ToString(), CMD_MM, DisableState);
            //Temporary variables
            string SMC100command = strSend.ToString();
            //Send command
            int returnCode = m_COM.Write(SMC100command);
            errstring = checkReturnCode(SMC100command, returnCode);
            //Check status code
            if (!string.IsNullOrEmpty(errstring))
                return SMC100.FAILURE;
            return SMC100.SUCCESS;
        }
        /// <summary>
        /// This action commands the controller to read the SMC100 home search velocity value
        /// </summary>
        /// <param name="controllerAddress">Controller address</param>
        /// <param name="HomeVelocity">Home search velocity</param>
        /// <param name="errstring">Error string</param>
        /// <returns>0 (SUCCESS) or -1 (FAILURE)</returns>
        public int OH_Get(int controllerAddress, out double HomeVelocity, out string errstring)
        {
            errstring = string.Empty;
            //Value initialization
            HomeVelocity = Double.MinValue;
            //Associate the correct mnemonic to the structure member
            string cmdSMC100 = string.Format("{0}{1}", controllerAddress.ToString(), CMD_OH);
            string SMC100command = cmdSMC100 + "?";
            //Temporary variables
            string response = string.Empty;
            //Response
            StringBuilder lpBufResult = new StringBuilder();
            //Send the command, get the response
            int returnCode = m_COM.Query(SMC100command, ref lpBufResult);
            //Get response string
            response = lpBufResult.ToString();
            //Validate
            response = response.Trim();
            errstring = checkReturnCodeAndResponse(cmdSMC100, returnCode, response);
            if ((returnCode == SUCCESS) && string.IsNullOrEmpty(errstring))
                decodeDoubleFromResponse(cmdSMC100, response, out HomeVelocity);

            if (!string.IsNullOrEmpty(errstring))
                return SMC100.FAILURE;
            return SMC100.SUCCESS;
        }

        /// <summary>
        /// This action commands the controller to set the SMC100 home search velocity value
        /// </summary>
        /// <param name="controllerAddress">Controller address</param>
        /// <param name="HomeVelocity">Home search velocity</param>
        /// <param name="errstring">Error string</param>
        /// <returns>0 (SUCCESS) or -1 (FAILURE)</returns>
        public int OH_Set(int controllerAddress, double HomeVelocity, out string errstring)
        {
            errstring = string.Empty;
            //Create the output string
            StringBuilder strSend = new StringBuilder();
            strSend.AppendFormat(System.Globalization.CultureInfo.InvariantCulture.NumberFormat, "{0}{1}{2}", controllerAddress.ToString(), CMD_OH, HomeVelocity);
            //Temporary variables
            string SMC100command = strSend.ToString();
            //Send command
            int returnCode = m_COM.Write(SMC100command);
            errstring = checkReturnCode(SMC100command, returnCode);
            //Check status code
            if (!string.IsNullOrEmpty(errstring))
                return SMC100.FAILURE;
            return SMC100.SUCCESS;
        }
        /// <summary>
        /// This action commands the controller to power on the SMC100 value
        /// </summary>
        /// <param name="controllerAddress">Controller address</param>
        /// <param name="errstring">Error string</param>
        /// <returns>0 (SUCCESS) or -1 (FAILURE)</returns>
        public int OR(int controllerAddress, out string errstring)
        {
            errstring = string.Empty;
            //Create the output string
            StringBuilder strSend = new StringBuilder();
            // OR takes no argument and is sent as "<address>OR".
            strSend.AppendFormat(System.Globalization.CultureInfo.InvariantCulture.NumberFormat, "{0}{1}", controllerAddress.ToString(), CMD_OR);
            //Temporary variables
            string SMC100command = strSend.ToString();
            //Send command
            int returnCode = m_COM.Write(SMC100command);
            errstring = checkReturnCode(SMC100command, returnCode);
            //Check status code
            if (!string.IsNullOrEmpty(errstring))
                return SMC100.FAILURE;
            return SMC100.SUCCESS;
        }
        /// <summary>
        /// This action commands the controller to read the SMC100 home timeout value
        /// </summary>
        /// <param name="controllerAddress">Controller address</param>
        /// <param name="HomeTimeOut">Home search time-out</param>
        /// <param name="errstring">Error string</param>
        /// <returns>0 (SUCCESS) or -1 (FAILURE)</returns>
        public int OT_Get(int controllerAddress, out double HomeTimeOut, out string errstring)
        {
            errstring = string.Empty;
            //Value initialization
            HomeTimeOut = Double.MinValue;
            //Associate the correct mnemonic to the structure member
            string cmdSMC100 = string.Format("{0}{1}", controllerAddress.ToString(), CMD_OT);
            string SMC100command = cmdSMC100 + "?";
            //Temporary variables
            string response = string.Empty;
            //Response
            StringBuilder lpBufResult = new StringBuilder();
            //Send the command, get the response
            int returnCode = m_COM.Query(SMC100command, ref lpBufResult);
            //Get response string
            response = lpBufResult.ToString();
            //Validate
            response = response.Trim();
            errstring = checkReturnCodeAndResponse(cmdSMC100, returnCode, response);
            if ((returnCode == SUCCESS) && string.IsNullOrEmpty(errstring))
                decodeDoubleFromResponse(cmdSMC100, response, out HomeTimeOut);

            if (!string.IsNullOrEmpty(errstring))
                return SMC100.FAILURE;
            return SMC100.SUCCESS;
        }

        /// <summary>
        /// This action commands the controller to set the SMC100 home timeout value
        /// </summary>
        /// <param name="controllerAddress">Controller address</param>
        /// <param name="HomeTimeOut">Home search time-out</param>
        /// <param name="errstring">Error string</param>
        /// <returns>0 (SUCCESS) or -1 (FAILURE)</returns>
        public int OT_Set(int controllerAddress, double HomeTimeOut, out string errstring)
        {
            errstring = string.Empty;
            //Create the output string
            StringBuilder strSend = new StringBuilder();
            strSend.AppendFormat(System.Globalization.CultureInfo.InvariantCulture.NumberFormat, "{0}{1}{2}", controllerAddress.ToString(), CMD_OT, HomeTimeOut);
            //Temporary variables
            string SMC100command = strSend.ToString();
            //Send command
            int returnCode = m_COM.Write(SMC100command);
            errstring = checkReturnCode(SMC100command, returnCode);
            //Check status code
            if (!string.IsNullOrEmpty(errstring))
                return SMC100.FAILURE;
            return SMC100.SUCCESS;
        }
        /// <summary>
        /// This action commands the controller to read the SMC100 absolute target position value
        /// </summary>
        /// <param name="controllerAddress">Controller address</param>
        /// <param name="TargetPosition">Target position</param>
        /// <param name="errstring">Error string</param>
        /// <returns>0 (SUCCESS) or -1 (FAILURE)</returns>
        public int PA_Get(int controllerAddress, out double TargetPosition, out string errstring)
        {
            errstring = string.Empty;
            //Value initialization
            TargetPosition = Double.MinValue;
            //Associate the correct mnemonic to the structure member
            string cmdSMC100 = string.Format("{0}{1}", controllerAddress.ToString(), CMD_PA);
            string SMC100command = cmdSMC100 + "?";
            //Temporary variables
            string response = string.Empty;
            //Response
            StringBuilder lpBufResult = new StringBuilder();
            //Send the command, get the response
            int returnCode = m_COM.Query(SMC100command, ref lpBufResult);
            //Get response string
            response = lpBufResult.ToString();
            //Validate
            response = response.Trim();
            errstring = checkReturnCodeAndResponse(cmdSMC100, returnCode, response);
            if ((returnCode == SUCCESS) && string.IsNullOrEmpty(errstring))
                decodeDoubleFromResponse(cmdSMC100, response, out TargetPosition);

            if (!string.IsNullOrEmpty(errstring))
                return SMC100.FAILURE;
            return SMC100.SUCCESS;
        }

        /// <summary>
        /// This action commands the controller to set the SMC100 absolute target position value
        /// </summary>
        /// <param name="controllerAddress">Controller address</param>
        /// <param name="TargetPosition">Target position</param>
        /// <param name="errstring">Error string</param>
        /// <returns>0 (SUCCESS) or -1 (FAILURE)</returns>
        public int PA_Set(int controllerAddress, double TargetPosition, out string errstring)
        {
            errstring = string.Empty;
            //Create the output string
            StringBuilder strSend = new StringBuilder();
            strSend.AppendFormat(System.Globalization.CultureInfo.InvariantCulture.NumberFormat, "{0}{1}{2}", controllerAddress.ToString(), CMD_PA, TargetPosition);
            //Temporary variables
            string SMC100command = strSend.ToString();
            //Send command
            int returnCode = m_COM.Write(SMC100command);
            errstring = checkReturnCode(SMC100command, returnCode);

            // PA_Set is the only set that traces the sent command and its result, even when
            // errstring is empty.
            if (m_logData != null)
            {
                m_logData.Trace(m_logSource, m_getResourceCmdStr + SMC100command + "\n (" + errstring + ")");
            }

            //Check status code
            if (!string.IsNullOrEmpty(errstring))
                return SMC100.FAILURE;
            return SMC100.SUCCESS;
        }
        /// <summary>
        /// This action commands the controller to read the SMC100 step increment for PR value
        /// </summary>
        /// <param name="controllerAddress">Controller address</param>
        /// <param name="Step">Step increment for PR command</param>
        /// <param name="errstring">Error string</param>
        /// <returns>0 (SUCCESS) or -1 (FAILURE)</returns>
        public int PR_Get(int controllerAddress, out double Step, out string errstring)
        {
            errstring = string.Empty;
            //Value initialization
            Step = Double.MinValue;
            //Associate the correct mnemonic to the structure member
            string cmdSMC100 = string.Format("{0}{1}", controllerAddress.ToString(), CMD_PR);
            string SMC100command = cmdSMC100 + "?";
            //Temporary variables
            string response = string.Empty;
            //Response
            StringBuilder lpBufResult = new StringBuilder();
            //Send the command, get the response
            int returnCode = m_COM.Query(SMC100command, ref lpBufResult);
            //Get response string
            response = lpBufResult.ToString();
            //Validate
            response = response.Trim();
            errstring = checkReturnCodeAndResponse(cmdSMC100, returnCode, response);
            if ((returnCode == SUCCESS) && string.IsNullOrEmpty(errstring))
                decodeDoubleFromResponse(cmdSMC100, response, out Step);

            if (!string.IsNullOrEmpty(errstring))
                return SMC100.FAILURE;
            return SMC100.SUCCESS;
        }

        /// <summary>
        /// This action commands the controller to set the SMC100 step increment for PR value
        /// </summary>
        /// <param name="controllerAddress">Controller address</param>
        /// <param name="Step">Step increment for PR command</param>
        /// <param name="errstring">Error string</param>
        /// <returns>0 (SUCCESS) or -1 (FAILURE)</returns>
        public int PR_Set(int controllerAddress, double Step, out string errstring)
        {
            errstring = string.Empty;
            //Create the output string
            StringBuilder strSend = new StringBuilder();
            strSend.AppendFormat(System.Globalization.CultureInfo.InvariantCulture.NumberFormat, "{0}{1}{2}", controllerAddress.ToString(), CMD_PR, Step);
            //Temporary variables
            string SMC100command = strSend.ToString();
            //Send command
            int returnCode = m_COM.Write(SMC100command);
            errstring = checkReturnCode(SMC100command, returnCode);
            //Check status code
            if (!string.IsNullOrEmpty(errstring))
                return SMC100.FAILURE;
            return SMC100.SUCCESS;
        }
        /// <summary>
        /// This action commands the controller to read the SMC100 motion time for PA and PR command value
        /// </summary>
        /// <param name="controllerAddress">Controller address</param>
        /// <param name="MotionTime">Motion time for PR command</param>
        /// <param name="errstring">Error string</param>
        /// <returns>0 (SUCCESS) or -1 (FAILURE)</returns>
        public int PT_Get(int controllerAddress, out double MotionTime, out string errstring)
        {
            errstring = string.Empty;
            //Value initialization
            MotionTime = Double.MinValue;
            //Associate the correct mnemonic to the structure member
            string cmdSMC100 = string.Format("{0}{1}", controllerAddress.ToString(), CMD_PT);
            string SMC100command = cmdSMC100 + "?";
            //Temporary variables
            string response = string.Empty;
            //Response
            StringBuilder lpBufResult = new StringBuilder();
            //Send the command, get the response
            int returnCode = m_COM.Query(SMC100command, ref lpBufResult);
            //Get response string
            response = lpBufResult.ToString();
            //Validate
            response = response.Trim();
            errstring = checkReturnCodeAndResponse(cmdSMC100, returnCode, response);
            if ((returnCode == SUCCESS) && string.IsNullOrEmpty(errstring))
                decodeDoubleFromResponse(cmdSMC100, response, out MotionTime);

            if (!string.IsNullOrEmpty(errstring))
                return SMC100.FAILURE;
            return SMC100.SUCCESS;
        }

        /// <summary>
        /// This action commands the controller to set the SMC100 motion time for PR command value
        /// </summary>
        /// <param name="controllerAddress">Controller address</param>
        /// <param name="MotionTime">Motion time for PR command</param>
        /// <param name="errstring">Error string</param>
        /// <returns>0 (SUCCESS) or -1 (FAILURE)</returns>
        public int PT_Set(int controllerAddress, double MotionTime, out string errstring)
        {
            errstring = string.Empty;
            //Create the output string
            StringBuilder strSend = new StringBuilder();
            strSend.AppendFormat(System.Globalization.CultureInfo.InvariantCulture.NumberFormat, "{0}{1}{2}", controllerAddress.ToString(), CMD_PT, MotionTime);
            //Temporary variables
            string SMC100command = strSend.ToString();
            //Send command
            int returnCode = m_COM.Write(SMC100command);
            errstring = checkReturnCode(SMC100command, returnCode);
            //Check status code
            if (!string.IsNullOrEmpty(errstring))
                return SMC100.FAILURE;
            return SMC100.SUCCESS;
        }
        /// <summary>
        /// This action commands the controller to read the SMC100 enter configuration mode value
        /// </summary>
        /// <param name="controllerAddress">Controller address</param>
        /// <param name="ConfigurationMode">Configuration mode (1 = enter configuration)</param>
        /// <param name="errstring">Error string</param>
        /// <returns>0 (SUCCESS) or -1 (FAILURE)</returns>
        public int PW_Get(int controllerAddress, out int ConfigurationMode, out string errstring)
        {
            errstring = string.Empty;
            //Value initialization
            ConfigurationMode = Int32.MinValue;
            //Associate the correct mnemonic to the structure member
            string cmdSMC100 = string.Format("{0}{1}", controllerAddress.ToString(), CMD_PW);
            string SMC100command = cmdSMC100 + "?";
            //Temporary variables
            string response = string.Empty;
            //Response
            StringBuilder lpBufResult = new StringBuilder();
            //Send the command, get the response
            int returnCode = m_COM.Query(SMC100command, ref lpBufResult);
            //Get response string
            response = lpBufResult.ToString();
            //Validate
            response = response.Trim();
            errstring = checkReturnCodeAndResponse(cmdSMC100, returnCode, response);
            if ((returnCode == SUCCESS) && string.IsNullOrEmpty(errstring))
                decodeIntegerFromResponse(cmdSMC100, response, out ConfigurationMode);

            if (!string.IsNullOrEmpty(errstring))
                return SMC100.FAILURE;
            return SMC100.SUCCESS;
        }

        /// <summary>
        /// This action commands the controller to set the SMC100 enter configuration mode value
        /// </summary>
        /// <param name="controllerAddress">Controller address</param>
        /// <param name="ConfigurationMode">Configuration mode (1 = enter configuration)</param>
        /// <param name="errstring">Error string</param>
        /// <returns>0 (SUCCESS) or -1 (FAILURE)</returns>
        public int PW_Set(int controllerAddress, int ConfigurationMode, out string errstring)
        {
            errstring = string.Empty;
            //Create the output string
            StringBuilder strSend = new StringBuilder();
            strSend.AppendFormat(System.Globalization.CultureInfo.InvariantCulture.NumberFormat, "{0}{1}{2}", controllerAddress.ToString(), CMD_PW, ConfigurationMode);
            //Temporary variables
            string SMC100command = strSend.ToString();
            //Send command
            int returnCode = m_COM.Write(SMC100command);
            errstring = checkReturnCode(SMC100command, returnCode);
            //Check status code
            if (!string.IsNullOrEmpty(errstring))
                return SMC100.FAILURE;
            return SMC100.SUCCESS;
        }
        //======================================================================
        /// <summary>
        /// This action commands the controller to read the SMC100 motor peak current limit value
        /// </summary>
        /// <param name="controllerAddress">Controller address</param>
        /// <param name="MotorPeakCurrentLimits">Motor peak current limit</param>
        /// <param name="errstring">Error string</param>
        /// <returns>0 (SUCCESS) or -1 (FAILURE)</returns>
        public int QIL_Get(int controllerAddress, out double MotorPeakCurrentLimits, out string errstring)
        {
            errstring = string.Empty;
            //Value initialization
            MotorPeakCurrentLimits = Double.MinValue;
            //Associate the correct mnemonic to the structure member
            string cmdSMC100 = string.Format("{0}{1}", controllerAddress.ToString(), CMD_QIL);
            string SMC100command = cmdSMC100 + "?";
            //Temporary variables
            string response = string.Empty;
            //Response
            StringBuilder lpBufResult = new StringBuilder();
            //Send the command, get the response
            int returnCode = m_COM.Query(SMC100command, ref lpBufResult);
            //Get response string
            response = lpBufResult.ToString();
            //Validate
            response = response.Trim();
            errstring = checkReturnCodeAndResponse(cmdSMC100, returnCode, response);
            if ((returnCode == SUCCESS) && string.IsNullOrEmpty(errstring))
                decodeDoubleFromResponse(cmdSMC100, response, out MotorPeakCurrentLimits);

            if (!string.IsNullOrEmpty(errstring))
                return SMC100.FAILURE;
            return SMC100.SUCCESS;
        }

        /// <summary>
        /// This action commands the controller to set the SMC100 motor peak current limit value
        /// </summary>
        /// <param name="controllerAddress">Controller address</param>
        /// <param name="MotorPeakCurrentLimits">Motor peak current limit</param>
        /// <param name="errstring">Error string</param>
        /// <returns>0 (SUCCESS) or -1 (FAILURE)</returns>
        public int QIL_Set(int controllerAddress, double MotorPeakCurrentLimits, out string errstring)
        {
            errstring = string.Empty;
            //Create the output string
            StringBuilder strSend = new StringBuilder();
            strSend.AppendFormat(System.Globalization.CultureInfo.InvariantCulture.NumberFormat, "{0}{1}{2}", controllerAddress.ToString(), CMD_QIL, MotorPeakCurrentLimits);
            //Temporary variables
            string SMC100command = strSend.ToString();
            //Send command
            int returnCode = m_COM.Write(SMC100command);
            errstring = checkReturnCode(SMC100command, returnCode);
            //Check status code
            if (!string.IsNullOrEmpty(errstring))
                return SMC100.FAILURE;
            return SMC100.SUCCESS;
        }
        /// <summary>
        /// This action commands the controller to read the SMC100 motor nominal current limit value
        /// </summary>
        /// <param name="controllerAddress">Controller address</param>
        /// <param name="MotorMsCurrentLimits">Motor nominal current limit</param>
        /// <param name="errstring">Error string</param>
        /// <returns>0 (SUCCESS) or -1 (FAILURE)</returns>
        public int QIR_Get(int controllerAddress, out double MotorMsCurrentLimits, out string errstring)
        {
            errstring = string.Empty;
            //Value initialization
            MotorMsCurrentLimits = Double.MinValue;
            //Associate the correct mnemonic to the structure member
            string cmdSMC100 = string.Format("{0}{1}", controllerAddress.ToString(), CMD_QIR);
            string SMC100command = cmdSMC100 + "?";
            //Temporary variables
            string response = string.Empty;
            //Response
            StringBuilder lpBufResult = new StringBuilder();
            //Send the command, get the response
            int returnCode = m_COM.Query(SMC100command, ref lpBufResult);
            //Get response string
            response = lpBufResult.ToString();
            //Validate
            response = response.Trim();
            errstring = checkReturnCodeAndResponse(cmdSMC100, returnCode, response);
            if ((returnCode == SUCCESS) && string.IsNullOrEmpty(errstring))
                decodeDoubleFromResponse(cmdSMC100, response, out MotorMsCurrentLimits);

            if (!string.IsNullOrEmpty(errstring))
                return SMC100.FAILURE;
            return SMC100.SUCCESS;
        }

        /// <summary>
        /// This action commands the controller to set the SMC100 motor nominal current limit value
        /// </summary>
        /// <param name="controllerAddress">Controller address</param>
        /// <param name="MotorMsCurrentLimits">Motor nominal current limit</param>
        /// <param name="errstring">Error string</param>
        /// <returns>0 (SUCCESS) or -1 (FAILURE)</returns>
        public int QIR_Set(int controllerAddress, double MotorMsCurrentLimits, out string errstring)
        {
            errstring = string.Empty;
            //Create the output string
            StringBuilder strSend = new StringBuilder();
            strSend.AppendFormat(System.Globalization.CultureInfo.InvariantCulture.NumberFormat, "{0}{1}{2}", controllerAddress.ToString(), CMD_QIR, MotorMsCurrentLimits);
            //Temporary variables
            string SMC100command = strSend.ToString();
            //Send command
            int returnCode = m_COM.Write(SMC100command);
            errstring = checkReturnCode(SMC100command, returnCode);
            //Check status code
            if (!string.IsNullOrEmpty(errstring))
                return SMC100.FAILURE;
            return SMC100.SUCCESS;
        }
        /// <summary>
        /// This action commands the controller to read the SMC100 motor averaging time of actual current value, IMEAN value
        /// </summary>
        /// <param name="controllerAddress">Controller address</param>
        /// <param name="MotorMsCurrentAveragingTime">Motor averaging time of actual current</param>
        /// <param name="errstring">Error string</param>
        /// <returns>0 (SUCCESS) or -1 (FAILURE)</returns>
        public int QIT_Get(int controllerAddress, out double MotorMsCurrentAveragingTime, out string errstring)
        {
            errstring = string.Empty;
            //Value initialization
            MotorMsCurrentAveragingTime = Double.MinValue;
            //Associate the correct mnemonic to the structure member
            string cmdSMC100 = string.Format("{0}{1}", controllerAddress.ToString(), CMD_QIT);
            string SMC100command = cmdSMC100 + "?";
            //Temporary variables
            string response = string.Empty;
            //Response
            StringBuilder lpBufResult = new StringBuilder();
            //Send the command, get the response
            int returnCode = m_COM.Query(SMC100command, ref lpBufResult);
            //Get response string
            response = lpBufResult.ToString();
            //Validate
            response = response.Trim();
            errstring = checkReturnCodeAndResponse(cmdSMC100, returnCode, response);
            if ((returnCode == SUCCESS) && string.IsNullOrEmpty(errstring))
                decodeDoubleFromResponse(cmdSMC100, response, out MotorMsCurrentAveragingTime);

            if (!string.IsNullOrEmpty(errstring))
                return SMC100.FAILURE;
            return SMC100.SUCCESS;
        }

        /// <summary>
        /// This action commands the controller to set the SMC100 motor averaging time of actual current value, IMEAN value
        /// </summary>
        /// <param name="controllerAddress">Controller address</param>
        /// <param name="MotorMsCurrentAveragingTime">Motor averaging time of actual current</param>
        /// <param name="errstring">Error string</param>
        /// <returns>0 (SUCCESS) or -1 (FAILURE)</returns>
        public int QIT_Set(int controllerAddress, double MotorMsCurrentAveragingTime, out string errstring)
        {
            errstring = string.Empty;
            //Create the output string
            StringBuilder strSend = new StringBuilder();
            strSend.AppendFormat(System.Globalization.CultureInfo.InvariantCulture.NumberFormat, "{0}{1}{2}", controllerAddress.ToString(), CMD_QIT, MotorMsCurrentAveragingTime);
            //Temporary variables
            string SMC100command = strSend.ToString();
            //Send command
            int returnCode = m_COM.Write(SMC100command);
            errstring = checkReturnCode(SMC100command, returnCode);
            //Check status code
            if (!string.IsNullOrEmpty(errstring))
                return SMC100.FAILURE;
            return SMC100.SUCCESS;
        }
        /// <summary>
        /// This action commands the controller to read the SMC100 analog input value
        /// </summary>
        /// <param name="controllerAddress">Controller address</param>
        /// <param name="AnalogInputValue">Analog input value</param>
        /// <param name="errstring">Error string</param>
        /// <returns>0 (SUCCESS) or -1 (FAILURE)</returns>
        public int RA(int controllerAddress, out double AnalogInputValue, out string errstring)
        {
            errstring = string.Empty;
            //Value initialization
            AnalogInputValue = Double.MinValue;
            //Associate the correct mnemonic to the structure member
            string cmdSMC100 = string.Format("{0}{1}", controllerAddress.ToString(), CMD_RA);
            // RA is query-only, so no '?' is added, and the same string serves as both the sent
            // command and the expected echo.
            string SMC100command = cmdSMC100;
            //Temporary variables
            string response = string.Empty;
            //Response
            StringBuilder lpBufResult = new StringBuilder();
            //Send the command, get the response
            int returnCode = m_COM.Query(SMC100command, ref lpBufResult);
            //Get response string
            response = lpBufResult.ToString();
            //Validate
            response = response.Trim();
            errstring = checkReturnCodeAndResponse(cmdSMC100, returnCode, response);
            if ((returnCode == SUCCESS) && string.IsNullOrEmpty(errstring))
                decodeDoubleFromResponse(cmdSMC100, response, out AnalogInputValue);

            if (!string.IsNullOrEmpty(errstring))
                return SMC100.FAILURE;
            return SMC100.SUCCESS;
        }
        /// <summary>
        /// This action commands the controller to read the SMC100 TTL input value
        /// </summary>
        /// <param name="controllerAddress">Controller address</param>
        /// <param name="TTLInputValue">TTL input value</param>
        /// <param name="errstring">Error string</param>
        /// <returns>0 (SUCCESS) or -1 (FAILURE)</returns>
        public int RB(int controllerAddress, out int TTLInputValue, out string errstring)
        {
            errstring = string.Empty;
            //Value initialization
            TTLInputValue = Int32.MinValue;
            //Associate the correct mnemonic to the structure member
            string cmdSMC100 = string.Format("{0}{1}", controllerAddress.ToString(), CMD_RB);
            // RB is also sent without '?'. The reply is parsed as an integer.
            string SMC100command = cmdSMC100;
            //Temporary variables
            string response = string.Empty;
            //Response
            StringBuilder lpBufResult = new StringBuilder();
            //Send the command, get the response
            int returnCode = m_COM.Query(SMC100command, ref lpBufResult);
            //Get response string
            response = lpBufResult.ToString();
            //Validate
            response = response.Trim();
            errstring = checkReturnCodeAndResponse(cmdSMC100, returnCode, response);
            if ((returnCode == SUCCESS) && string.IsNullOrEmpty(errstring))
                decodeIntegerFromResponse(cmdSMC100, response, out TTLInputValue);

            if (!string.IsNullOrEmpty(errstring))
                return SMC100.FAILURE;
            return SMC100.SUCCESS;
        }
        /// <summary>
        /// This action commands the controller to power up the SMC100 value
        /// </summary>
        /// <param name="controllerAddress">Controller address</param>
        /// <param name="errstring">Error string</param>
        /// <returns>0 (SUCCESS) or -1 (FAILURE)</returns>
        public int RS(int controllerAddress, out string errstring)
        {
            errstring = string.Empty;
            //Create the output string
            StringBuilder strSend = new StringBuilder();
            // RS is sent bare. For a single-digit address this is three characters long, which
            // IsSMC100Command also requires for a passed-through RS.
            strSend.AppendFormat(System.Globalization.CultureInfo.InvariantCulture.NumberFormat, "{0}{1}", controllerAddress.ToString(), CMD_RS);
            //Temporary variables
            string SMC100command = strSend.ToString();
            //Send command
            int returnCode = m_COM.Write(SMC100command);
            errstring = checkReturnCode(SMC100command, returnCode);
            //Check status code
            if (!string.IsNullOrEmpty(errstring))
                return SMC100.FAILURE;
            return SMC100.SUCCESS;
        }
        /// <summary>
        /// This action commands the controller to read the SMC100 RS-485 addressa value
        /// </summary>
        /// <param name="controllerAddress">Controller address</param>
        /// <param name="Address">>Address</param>
        /// <param name="errstring">Error string</param>
        /// <returns>0 (SUCCESS) or -1 (FAILURE)</returns>
        public int SA_Get(int controllerAddress, out int Address, out string errstring)
        {
            errstring = string.Empty;
            //Value initialization
            Address = Int32.MinValue;
            //Associate the correct mnemonic to the structure member
            string cmdSMC100 = string.Format("{0}{1}", controllerAddress.ToString(), CMD_SA);
            string SMC100command = cmdSMC100 + "?";
            //Temporary variables
            string response = string.Empty;
            //Response
            StringBuilder lpBufResult = new StringBuilder();
            //Send the command, get the response
            int returnCode = m_COM.Query(SMC100command, ref lpBufResult);
            //Get response string
            response = lpBufResult.ToString();
            //Validate
            response = response.Trim();
            errstring = checkReturnCodeAndResponse(cmdSMC100, returnCode, response);
            if ((returnCode == SUCCESS) && string.IsNullOrEmpty(errstring))
                decodeIntegerFromResponse(cmdSMC100, response, out Address);

            if (!string.IsNullOrEmpty(errstring))
                return SMC100.FAILURE;
            return SMC100.SUCCESS;
        }

        /// <summary>
        /// This action commands the controller to set the SMC100 RS-485 addressa value
        /// </summary>
        /// <param name="controllerAddress">Controller address</param>
        /// <param name="Address">>Address</param>
        /// <param name="errstring">Error string</param>
        /// <returns>0 (SUCCESS) or -1 (FAILURE)</returns>
        public int SA_Set(int controllerAddress, int Address, out string errstring)
        {
            errstring = string.Empty;
            //Create the output string
            StringBuilder strSend = new StringBuilder();
            strSend.AppendFormat(System.Globalization.CultureInfo.InvariantCulture.NumberFormat, "{0}{1}{2}", controllerAddress.ToString(), CMD_SA, Address);
            //Temporary variables
            string SMC100command = strSend.ToString();
            //Send command
            int returnCode = m_COM.Write(SMC100command);
            errstring = checkReturnCode(SMC100command, returnCode);
            //Check status code
            if (!string.IsNullOrEmpty(errstring))
                return SMC100.FAILURE;
            return SMC100.SUCCESS;
        }
        /// <summary>
        /// This action commands the controller to read the SMC100 TTL output value
        /// </summary>
        /// <param name="controllerAddress">Controller address</param>
        /// <param name="TTLOutputValue">TTL output value</param>
        /// <param name="errstring">Error string</param>
        /// <returns>0 (SUCCESS) or -1 (FAILURE)</returns>
        public int SB_Get(int controllerAddress, out int TTLOutputValue, out string errstring)
        {
            errstring = string.Empty;
            //Value initialization
            TTLOutputValue = Int32.MinValue;
            //Associate the correct mnemonic to the structure member
            string cmdSMC100 = string.Format("{0}{1}", controllerAddress.ToString(), CMD_SB);
            string SMC100command = cmdSMC100 + "?";
            //Temporary variables
            string response = string.Empty;
            //Response
            StringBuilder lpBufResult = new StringBuilder();
            //Send the command, get the response
            int returnCode = m_COM.Query(SMC100command, ref lpBufResult);
            //Get response string
            response = lpBufResult.ToString();
            //Validate
            response = response.Trim();
            errstring = checkReturnCodeAndResponse(cmdSMC100, returnCode, response);
            if ((returnCode == SUCCESS) && string.IsNullOrEmpty(errstring))
                decodeIntegerFromResponse(cmdSMC100, response, out TTLOutputValue);

            if (!string.IsNullOrEmpty(errstring))
                return SMC100.FAILURE;
            return SMC100.SUCCESS;
        }

        /// <summary>
        /// This action commands the controller to set the SMC100 TTL output value
        /// </summary>
        /// <param name="controllerAddress">Controller address</param>
        /// <param name="TTLOutputValue">TTL output value</param>
        /// <param name="errstring">Error string</param>
        /// <returns>0 (SUCCESS) or -1 (FAILURE)</returns>
        public int SB_Set(int controllerAddress, int TTLOutputValue, out string errstring)
        {
            errstring = string.Empty;
            //Create the output string
            StringBuilder strSend = new StringBuilder();
            strSend.AppendFormat(System.Globalization.CultureInfo.InvariantCulture.NumberFormat, "{0}{1}{2}", controllerAddress.ToString(), CMD_SB, TTLOutputValue);
            //Temporary variables
            string SMC100command = strSend.ToString();
            //Send command
            int returnCode = m_COM.Write(SMC100command);
            errstring = checkReturnCode(SMC100command, returnCode);
            //Check status code
            if (!string.IsNullOrEmpty(errstring))
                return SMC100.FAILURE;
            return SMC100.SUCCESS;
        }
        /// <summary>
        /// This action commands the controller to read the SMC100 control-loop mode
        /// </summary>
        /// <param name="controllerAddress">Controller address</param>
        /// <param name="ControlLoopState">Control-loop state (0 = close, 1 = open, 2 = open)</param>
        /// <param name="errstring">Error string</param>
        /// <returns>0 (SUCCESS) or -1 (FAILURE)</returns>
        public int SC_Get(int controllerAddress, out int ControlLoopState, out string errstring)
        {
            errstring = string.Empty;
            //Value initialization
            ControlLoopState = Int32.MinValue;
            //Associate the correct mnemonic to the structure member
            string cmdSMC100 = string.Format("{0}{1}", controllerAddress.ToString(), CMD_SC);
            string SMC100command = cmdSMC100 + "?";
            //Temporary variables
            string response = string.Empty;
            //Response
            StringBuilder lpBufResult = new StringBuilder();
            //Send the command, get the response
            int returnCode = m_COM.Query(SMC100command, ref lpBufResult);
            //Get response string
            response = lpBufResult.ToString();
            //Validate
            response = response.Trim();
            errstring = checkReturnCodeAndResponse(cmdSMC100, returnCode, response);
            if ((returnCode == SUCCESS) && string.IsNullOrEmpty(errstring))
                decodeIntegerFromResponse(cmdSMC100, response, out ControlLoopState);

            if (!string.IsNullOrEmpty(errstring))
                return SMC100.FAILURE;
            return SMC100.SUCCESS;
        }

        /// <summary>
        /// This action commands the controller to set the SMC100 control-loop mode
        /// </summary>
        /// <param name="controllerAddress">Controller address</param>
        /// <param name="ControlLoopState">Control-loop state (0 = close, 1 = open, 2 = open)</param>
        /// <param name="errstring">Error string</param>
        /// <returns>0 (SUCCESS) or -1 (FAILURE)</returns>
        public int SC_Set(int controllerAddress, int ControlLoopState, out string errstring)
        {
            errstring = string.Empty;
            //Create the output string
            StringBuilder strSend = new StringBuilder();
            strSend.AppendFormat(System.Globalization.CultureInfo.InvariantCulture.NumberFormat, "{0}{1}{2}", controllerAddress.ToString(), CMD_SC, ControlLoopState);
            //Temporary variables
            string SMC100command = strSend.ToString();
            //Send command
            int returnCode = m_COM.Write(SMC100command);
            errstring = checkReturnCode(SMC100command, returnCode);
            //Check status code
            if (!string.IsNullOrEmpty(errstring))
                return SMC100.FAILURE;
            return SMC100.SUCCESS;
        }
        /// <summary>
        /// This action sends the SMC100 SE command with a target position
        /// </summary>
        /// <param name="controllerAddress">Controller address</param>
        /// <param name="TargetPosition">Target position</param>
        /// <param name="errstring">Error string</param>
        /// <returns>0 (SUCCESS) or -1 (FAILURE)</returns>
        public int SE(int controllerAddress, double TargetPosition, out string errstring)
        {
            errstring = string.Empty;
            //Create the output string
            StringBuilder strSend = new StringBuilder();
            // SE carries a value but is write-only. IsOnlyWriteCommand lists it before the '?'
            // test.
            strSend.AppendFormat(System.Globalization.CultureInfo.InvariantCulture.NumberFormat, "{0}{1}{2}", controllerAddress.ToString(), CMD_SE, TargetPosition);
            //Temporary variables
            string SMC100command = strSend.ToString();
            //Send command
            int returnCode = m_COM.Write(SMC100command);
            errstring = checkReturnCode(SMC100command, returnCode);
            //Check status code
            if (!string.IsNullOrEmpty(errstring))
                return SMC100.FAILURE;
            return SMC100.SUCCESS;
        }
        /// <summary>
        /// This action commands the controller to read the SMC100 left limit for RS value
        /// </summary>
        /// <param name="controllerAddress">Controller address</param>
        /// <param name="LeftLimit">Left limit for RS command</param>
        /// <param name="errstring">Error string</param>
        /// <returns>0 (SUCCESS) or -1 (FAILURE)</returns>
        public int SL_Get(int controllerAddress, out double LeftLimit, out string errstring)
        {
            errstring = string.Empty;
            //Value initialization
            LeftLimit = Double.MinValue;
            //Associate the correct mnemonic to the structure member
            string cmdSMC100 = string.Format("{0}{1}", controllerAddress.ToString(), CMD_SL);
            string SMC100command = cmdSMC100 + "?";
            //Temporary variables
            string response = string.Empty;
            //Response
            StringBuilder lpBufResult = new StringBuilder();
            //Send the command, get the response
            int returnCode = m_COM.Query(SMC100command, ref lpBufResult);
            //Get response string
            response = lpBufResult.ToString();
            //Validate
            response = response.Trim();
            errstring = checkReturnCodeAndResponse(cmdSMC100, returnCode, response);
            if ((returnCode == SUCCESS) && string.IsNullOrEmpty(errstring))
                decodeDoubleFromResponse(cmdSMC100, response, out LeftLimit);

            if (!string.IsNullOrEmpty(errstring))
                return SMC100.FAILURE;
            return SMC100.SUCCESS;
        }

        /// <summary>
        /// This action commands the controller to set the SMC100 left limit for RS value
        /// </summary>
        /// <param name="controllerAddress">Controller address</param>
        /// <param name="LeftLimit">Left limit for RS command</param>
        /// <param name="errstring">Error string</param>
        /// <returns>0 (SUCCESS) or -1 (FAILURE)</returns>
        public int SL_Set(int controllerAddress, double LeftLimit, out string errstring)
        {
            errstring = string.Empty;
            //Create the output string
            StringBuilder strSend = new StringBuilder();
            strSend.AppendFormat(System.Globalization.CultureInfo.InvariantCulture.NumberFormat, "{0}{1}{2}", controllerAddress.ToString(), CMD_SL, LeftLimit);
            //Temporary variables
            string SMC100command = strSend.ToString();
            //Send command
            int returnCode = m_COM.Write(SMC100command);
            errstring = checkReturnCode(SMC100command, returnCode);
            //Check status code
            if (!string.IsNullOrEmpty(errstring))
                return SMC100.FAILURE;
            return SMC100.SUCCESS;
        }

        /// <summary>
        /// This action commands the controller to read the SMC100 right limit for RS value
        /// </summary>
        /// <param name="controllerAddress">Controller address</param>
        /// <param name="RightLimit">Right limit for RS command</param>
        /// <param name="errstring">Error string</param>
        /// <returns>0 (SUCCESS) or -1 (FAILURE)</returns>
        public int SR_Get(int controllerAddress, out double RightLimit, out string errstring)
        {
            errstring = string.Empty;
            //Value initialization
            RightLimit = Double.MinValue;
            //Associate the correct mnemonic to the structure member
            string cmdSMC100 = string.Format("{0}{1}", controllerAddress.ToString(), CMD_SR);
            string SMC100command = cmdSMC100 + "?";
            //Temporary variables
            string response = string.Empty;
            //Response
            StringBuilder lpBufResult = new StringBuilder();
            //Send the command, get the response
            int returnCode = m_COM.Query(SMC100command, ref lpBufResult);
            //Get response string
            response = lpBufResult.ToString();
            //Validate
            response = response.Trim();
            errstring = checkReturnCodeAndResponse(cmdSMC100, returnCode, response);
            if ((returnCode == SUCCESS) && string.IsNullOrEmpty(errstring))
                decodeDoubleFromResponse(cmdSMC100, response, out RightLimit);

            if (!string.IsNullOrEmpty(errstring))
                return SMC100.FAILURE;
            return SMC100.SUCCESS;
        }

        /// <summary>
        /// This action commands the controller to set the SMC100 right limit for RS value
        /// </summary>
        /// <param name="controllerAddress">Controller address</param>
        /// <param name="RightLimit">Right limit for RS command</param>
        /// <param name="errstring">Error string</param>
        /// <returns>0 (SUCCESS) or -1 (FAILURE)</returns>
        public int SR_Set(int controllerAddress, double RightLimit, out string errstring)
        {
            errstring = string.Empty;
            //Create the output string
            StringBuilder strSend = new StringBuilder();
            strSend.AppendFormat(System.Globalization.CultureInfo.InvariantCulture.NumberFormat, "{0}{1}{2}", controllerAddress.ToString(), CMD_SR, RightLimit);
            //Temporary variables
            string SMC100command = strSend.ToString();
            //Send command
            int returnCode = m_COM.Write(SMC100command);
            errstring = checkReturnCode(SMC100command, returnCode);
            //Check status code
            if (!string.IsNullOrEmpty(errstring))
                return SMC100.FAILURE;
            return SMC100.SUCCESS;
        }
        /// <summary>
        /// This action sends the SMC100 ST command
        /// </summary>
        /// <param name="controllerAddress">Controller address</param>
        /// <param name="errstring">Error string</param>
        /// <returns>0 (SUCCESS) or -1 (FAILURE)</returns>
        public int ST(int controllerAddress, out string errstring)
        {
            errstring = string.Empty;
            //Create the output string
            StringBuilder strSend = new StringBuilder();
            // ST is sent without an argument and without waiting for a reply.
            strSend.AppendFormat(System.Globalization.CultureInfo.InvariantCulture.NumberFormat, "{0}{1}", controllerAddress.ToString(), CMD_ST);
            //Temporary variables
            string SMC100command = strSend.ToString();
            //Send command
            int returnCode = m_COM.Write(SMC100command);
            errstring = checkReturnCode(SMC100command, returnCode);
            //Check status code
            if (!string.IsNullOrEmpty(errstring))
                return SMC100.FAILURE;
            return SMC100.SUCCESS;
        }
        /// <summary>
        /// This action commands the controller to read the SMC100 encoder increment value
        /// </summary>
        /// <param name="controllerAddress">Controller address</param>
        /// <param name="EncoderIncrement">Encoder increment</param>
        /// <param name="errstring">Error string</param>
        /// <returns>0 (SUCCESS) or -1 (FAILURE)</returns>
        public int SU_Get(int controllerAddress, out double EncoderIncrement, out string errstring)
        {
            errstring = string.Empty;
            //Value initialization
            EncoderIncrement = Double.MinValue;
            //Associate the correct mnemonic to the structure member
            string cmdSMC100 = string.Format("{0}{1}", controllerAddress.ToString(), CMD_SU);
            string SMC100command = cmdSMC100 + "?";
            //Temporary variables
            string response = string.Empty;
            //Response
            StringBuilder lpBufResult = new StringBuilder();
            //Send the command, get the response
            int returnCode = m_COM.Query(SMC100command, ref lpBufResult);
            //Get response string
            response = lpBufResult.ToString();
            //Validate
            response = response.Trim();
            errstring = checkReturnCodeAndResponse(cmdSMC100, returnCode, response);
            if ((returnCode == SUCCESS) && string.IsNullOrEmpty(errstring))
                decodeDoubleFromResponse(cmdSMC100, response, out EncoderIncrement);

            if (!string.IsNullOrEmpty(errstring))
                return SMC100.FAILURE;
            return SMC100.SUCCESS;
        }

        /// <summary>
        /// This action commands the controller to set the SMC100 encoder increment value
        /// </summary>
        /// <param name="controllerAddress">Controller address</param>
        /// <param name="EncoderIncrement">Encoder increment</param>
        /// <param name="errstring">Error string</param>
        /// <returns>0 (SUCCESS) or -1 (FAILURE)</returns>
        public int SU_Set(int controllerAddress, double EncoderIncrement, out string errstring)
        {
            errstring = string.Empty;
            //Create the output string
            StringBuilder strSend = new StringBuilder();
            strSend.AppendFormat(System.Globalization.CultureInfo.InvariantCulture.NumberFormat, "{0}{1}{2}", controllerAddress.ToString(), CMD_SU, EncoderIncrement);
            //Temporary variables
            string SMC100command = strSend.ToString();
            //Send command
            int returnCode = m_COM.Write(SMC100command);
            errstring = checkReturnCode(SMC100command, returnCode);
            //Check status code
            if (!string.IsNullOrEmpty(errstring))
                return SMC100.FAILURE;
            return SMC100.SUCCESS;
        }
        /// <summary>
        /// This action commands the controller to interpret the SMC100 error code and return an error message
        /// </summary>
        /// <param name="controllerAddress">Controller address</param>
        /// <param name="inCommandError">Error code to interpret</param>
        /// <param name="outCommandError">Command's error message</param>
        /// <param name="errstring">Error string</param>
        /// <returns>0 (SUCCESS) or -1 (FAILURE)</returns>
        public int TB(int controllerAddress, string inCommandError, out string outCommandError, out string errstring)
        {
            errstring = string.Empty;
            outCommandError = string.Empty;

            // Addresses below 1 are rejected before anything is sent. Errstring gets the Error_004
            // text, and nothing is logged.
            if (controllerAddress < 1)
            {
                errstring = m_resManager.GetString("Error_004");
                return SMC100.FAILURE;
            }
            //Associate the correct mnemonic to the structure member
            string cmdSMC100 = controllerAddress.ToString() + CMD_TB;
            // The code to interpret is appended after the mnemonic. The echo check still looks
            // only for "<address>TB". inCommandError must not be null, or the Trim call
            // throws.
            string SMC100command = cmdSMC100 + inCommandError.Trim();
            //Temporary variables
            string response = string.Empty;
            //Response
            StringBuilder lpBufResult = new StringBuilder();
            //Send the command, get the response
            int returnCode = m_COM.Query(SMC100command, ref lpBufResult);
            //Get response string
            response = lpBufResult.ToString();
            //Validate
            response = response.Trim();
            errstring = checkReturnCodeAndResponse(cmdSMC100, returnCode, response);
            if ((returnCode == SUCCESS) && string.IsNullOrEmpty(errstring))
                decodeStringFromResponse(cmdSMC100, response, out outCommandError);

            if (!string.IsNullOrEmpty(errstring))
                return SMC100.FAILURE;
            return SMC100.SUCCESS;
        }
        /// <summary>
        /// This action commands the controller to read the SMC100 last command error value
        /// </summary>
        /// <param name="controllerAddress">Controller address</param>
        /// <param name="LastCommandError">Last command error</param>
        /// <param name="errstring">Error string</param>
        /// <returns>0 (SUCCESS) or -1 (FAILURE)</returns>
        public int TE(int controllerAddress, out string LastCommandError, out string errstring)
        {
            errstring = string.Empty;
            //Value initialization
            LastCommandError = string.Empty;
            //Associate the correct mnemonic to the structure member
            string cmdSMC100 = string.Format("{0}{1}", controllerAddress.ToString(), CMD_TE);
            // TE is query-only, so it is sent without '?'.
            string SMC100command = cmdSMC100;
            //Temporary variables
            string response = string.Empty;
            //Response
            StringBuilder lpBufResult = new StringBuilder();
            //Send the command, get the response
            int returnCode = m_COM.Query(SMC100command, ref lpBufResult);
            //Get response string
            response = lpBufResult.ToString();
            //Validate
            response = response.Trim();
            errstring = checkReturnCodeAndResponse(cmdSMC100, returnCode, response);
            if ((returnCode == SUCCESS) && string.IsNullOrEmpty(errstring))
            {
                decodeStringFromResponse(cmdSMC100, response, out LastCommandError);
            }
            else if (m_logData != null)
            {
                m_logData.Trace(m_logSource, string.Format("{0} {1} => {2} {3} ({4})", m_getResourceCmdStr, SMC100command, m_getResourceResponseStr, response, errstring));
            }

            if (!string.IsNullOrEmpty(errstring))
                return SMC100.FAILURE;
            return SMC100.SUCCESS;
        }
        /// <summary>
        /// This action commands the controller to read the SMC100 commanded position value
        /// </summary>
        /// <param name="controllerAddress">Controller address</param>
        /// <param name="SetPointPosition">Commanded position</param>
        /// <param name="errstring">Error string</param>
        /// <returns>0 (SUCCESS) or -1 (FAILURE)</returns>
        public int TH(int controllerAddress, out double SetPointPosition, out string errstring)
        {
            errstring = string.Empty;
            //Value initialization
            SetPointPosition = Double.MinValue;
            //Associate the correct mnemonic to the structure member
            string cmdSMC100 = string.Format("{0}{1}", controllerAddress.ToString(), CMD_TH);
            // TH is read without '?', the same as the other query-only mnemonics.
            string SMC100command = cmdSMC100;
            //Temporary variables
            string response = string.Empty;
            //Response
            StringBuilder lpBufResult = new StringBuilder();
            //Send the command, get the response
            int returnCode = m_COM.Query(SMC100command, ref lpBufResult);
            //Get response string
            response = lpBufResult.ToString();
            //Validate
            response = response.Trim();
            errstring = checkReturnCodeAndResponse(cmdSMC100, returnCode, response);
            if ((returnCode == SUCCESS) && string.IsNullOrEmpty(errstring))
                decodeDoubleFromResponse(cmdSMC100, response, out SetPointPosition);

            if (!string.IsNullOrEmpty(errstring))
                return SMC100.FAILURE;
            return SMC100.SUCCESS;
        }
        /// <summary>
        /// This action commands the controller to read the SMC100 current position value
        /// </summary>
        /// <param name="controllerAddress">Controller address</param>
        /// <param name="CurrentPosition">Current position</param>
        /// <param name="errstring">Error string</param>
        /// <returns>0 (SUCCESS) or -1 (FAILURE)</returns>
        public int TP(int controllerAddress, out double CurrentPosition, out string errstring)
        {
            errstring = string.Empty;
            //Value initialization
            CurrentPosition = Double.MinValue;
            //Associate the correct mnemonic to the structure member
            string cmdSMC100 = string.Format("{0}{1}", controllerAddress.ToString(), CMD_TP);
            // TP is read without '?'. On success the decoder writes the trace.
            string SMC100command = cmdSMC100;
            //Temporary variables
            string response = string.Empty;
            //Response
            StringBuilder lpBufResult = new StringBuilder();
            //Send the command, get the response
            int returnCode = m_COM.Query(SMC100command, ref lpBufResult);
            //Get response string
            response = lpBufResult.ToString();
            //Validate
            response = response.Trim();
            errstring = checkReturnCodeAndResponse(cmdSMC100, returnCode, response);
            if ((returnCode == SUCCESS) && string.IsNullOrEmpty(errstring))
            {
                decodeDoubleFromResponse(cmdSMC100, response, out CurrentPosition);
            }
            else if (m_logData != null)
            {
                m_logData.Trace(m_logSource, string.Format("{0} {1} => {2} {3} ({4})", m_getResourceCmdStr, SMC100command, m_getResourceResponseStr, response, errstring));
            }
            if (!string.IsNullOrEmpty(errstring))
                return SMC100.FAILURE;
            return SMC100.SUCCESS;
        }
        /// <summary>
        /// This action commands the controller to read the SMC100 controller status value
        /// </summary>
        /// <param name="controllerAddress">Controller address</param>
        /// <param name="errorCode">Error code</param>
        /// <param name="controllerState">Controller state</param>
        /// <param name="errstring">Error string</param>
        /// <returns>0 (SUCCESS) or -1 (FAILURE)</returns>
        public int TS(int controllerAddress, out string errorCode, out string controllerState, out string errstring)
        {
            errstring = string.Empty;
            //Value initialization
            errorCode = string.Empty;
            controllerState = string.Empty;
            //Associate the correct mnemonic to the structure member
            string cmdSMC100 = controllerAddress + CMD_TS;
            // No '?' is added. TS is treated as query-only in IsOnlyQueryCommand and takes no
            // argument.
            string SMC100command = cmdSMC100;
            //Temporary variables
            string response = string.Empty;
            //Response
            StringBuilder lpBufResult = new StringBuilder();
            //Send the command, get the response
            int returnCode = m_COM.Query(SMC100command, ref lpBufResult);
            //Get response string
            response = lpBufResult.ToString();
            //Validate
            response = response.Trim();
            errstring = checkReturnCodeAndResponse(cmdSMC100, returnCode, response);
            if ((returnCode == SUCCESS) && string.IsNullOrEmpty(errstring))
            {
                // This trace runs before parsing, so the raw reply is logged even if the parsing
                // below throws.
                if (m_logData != null)
                {
                    m_logData.Trace(m_logSource, string.Format("{0} {1} => {2} {3}", m_getResourceCmdStr, SMC100command, m_getResourceResponseStr, response));
                }
                // The payload starts right after the first 'S', the last letter of "TS". For
                // example, reply "1TS00000A" with the address digit ahead of the mnemonic leaves
                // "00000A".
                int iIndex = response.IndexOf(CMD_TS[CMD_TS.Length - 1]);
                // After the mnemonic is cut off, the first four characters are the hex error bits
                // and the rest is the state code.
                response = response.Substring(iIndex + 1, response.Length - iIndex - 1);
                // The reply must hold at least four characters after the 'S', or Substring throws
                // here. That exception is not caught in this method.
                string strErrCode = response.Substring(0, 4);
                // errorCode receives the decoded error texts, not the raw hex. "0000" gives an
                // empty string.
                errorCode = GetTSError(strErrCode);
                // controllerState is returned as the raw code, for example "0A" or "33", not as a
                // description.
                controllerState = response.Substring(4, response.Length - 4);
            }
            else if (m_logData != null)
            {
                m_logData.Trace(m_logSource, string.Format("{0} {1} => {2} {3} ({4})", m_getResourceCmdStr, SMC100command, m_getResourceResponseStr, response, errstring));
            }
            if (!string.IsNullOrEmpty(errstring))
                return SMC100.FAILURE;
            return SMC100.SUCCESS;
        }
        /// <summary>
        /// This action commands the controller to read the SMC100 motor velocity value
        /// </summary>
        /// <param name="controllerAddress">Controller address</param>
        /// <param name="Velocity">Velocity</param>
        /// <param name="errstring">Error string</param>
        /// <returns>0 (SUCCESS) or -1 (FAILURE)</returns>
        public int VA_Get(int controllerAddress, out double Velocity, out string errstring)
        {
            errstring = string.Empty;
            //Value initialization
            Velocity = Double.MinValue;
            //Associate the correct mnemonic to the structure member
            string cmdSMC100 = string.Format("{0}{1}", controllerAddress.ToString(), CMD_VA);
            string SMC100command = cmdSMC100 + "?";
            //Temporary variables
            string response = string.Empty;
            //Response
            StringBuilder lpBufResult = new StringBuilder();
            //Send the command, get the response
            int returnCode = m_COM.Query(SMC100command, ref lpBufResult);
            //Get response string
            response = lpBufResult.ToString();
            //Validate
            response = response.Trim();
            errstring = checkReturnCodeAndResponse(cmdSMC100, returnCode, response);
            if ((returnCode == SUCCESS) && string.IsNullOrEmpty(errstring))
                decodeDoubleFromResponse(cmdSMC100, response, out Velocity);

            if (!string.IsNullOrEmpty(errstring))
                return SMC100.FAILURE;
            return SMC100.SUCCESS;
        }

        /// <summary>
        /// This action commands the controller to set the SMC100 motor velocity value
        /// </summary>
        /// <param name="controllerAddress">Controller address</param>
        /// <param name="Velocity">Velocity</param>
        /// <param name="errstring">Error string</param>
        /// <returns>0 (SUCCESS) or -1 (FAILURE)</returns>
        public int VA_Set(int controllerAddress, double Velocity, out string errstring)
        {
            errstring = string.Empty;
            //Create the output string
            StringBuilder strSend = new StringBuilder();
            strSend.AppendFormat(System.Globalization.CultureInfo.InvariantCulture.NumberFormat, "{0}{1}{2}", controllerAddress.ToString(), CMD_VA, Velocity);
            //Temporary variables
            string SMC100command = strSend.ToString();
            //Send command
            int returnCode = m_COM.Write(SMC100command);
            errstring = checkReturnCode(SMC100command, returnCode);
            //Check status code
            if (!string.IsNullOrEmpty(errstring))
                return SMC100.FAILURE;
            return SMC100.SUCCESS;
        }
        /// <summary>
        /// This action commands the controller to read the SMC100 base velocity value
        /// </summary>
        /// <param name="controllerAddress">Controller address</param>
        /// <param name="BaseVelocity">Base velocity</param>
        /// <param name="errstring">Error string</param>
        /// <returns>0 (SUCCESS) or -1 (FAILURE)</returns>
        public int VB_Get(int controllerAddress, out double BaseVelocity, out string errstring)
        {
            errstring = string.Empty;
            //Value initialization
            BaseVelocity = Double.MinValue;
            //Associate the correct mnemonic to the structure member
            string cmdSMC100 = string.Format("{0}{1}", controllerAddress.ToString(), CMD_VB);
            string SMC100command = cmdSMC100 + "?";
            //Temporary variables
            string response = string.Empty;
            //Response
            StringBuilder lpBufResult = new StringBuilder();
            //Send the command, get the response
            int returnCode = m_COM.Query(SMC100command, ref lpBufResult);
            //Get response string
            response = lpBufResult.ToString();
            //Validate
            response = response.Trim();
            errstring = checkReturnCodeAndResponse(cmdSMC100, returnCode, response);
            if ((returnCode == SUCCESS) && string.IsNullOrEmpty(errstring))
                decodeDoubleFromResponse(cmdSMC100, response, out BaseVelocity);

            if (!string.IsNullOrEmpty(errstring))
                return SMC100.FAILURE;
            return SMC100.SUCCESS;
        }

        /// <summary>
        /// This action commands the controller to set the SMC100 base velocity value
        /// </summary>
        /// <param name="controllerAddress">Controller address</param>
        /// <param name="BaseVelocity">Base velocity</param>
        /// <param name="errstring">Error string</param>
        /// <returns>0 (SUCCESS) or -1 (FAILURE)</returns>
        public int VB_Set(int controllerAddress, double BaseVelocity, out string errstring)
        {
            errstring = string.Empty;
            //Create the output string
            StringBuilder strSend = new StringBuilder();
            strSend.AppendFormat(System.Globalization.CultureInfo.InvariantCulture.NumberFormat, "{0}{1}{2}", controllerAddress.ToString(), CMD_VB, BaseVelocity);
            //Temporary variables
            string SMC100command = strSend.ToString();
            //Send command
            int returnCode = m_COM.Write(SMC100command);
            errstring = checkReturnCode(SMC100command, returnCode);
            //Check status code
            if (!string.IsNullOrEmpty(errstring))
                return SMC100.FAILURE;
            return SMC100.SUCCESS;
        }
        /// <summary>
        /// This action commands the controller to read the SMC100 controller version value
        /// </summary>
        /// <param name="controllerAddress">Controller address</param>
        /// <param name="ControllerVersion">Controller version</param>
        /// <param name="errstring">Error string</param>
        /// <returns>0 (SUCCESS) or -1 (FAILURE)</returns>
        public int VE(int controllerAddress, out string ControllerVersion, out string errstring)
        {
            errstring = string.Empty;
            //Value initialization
            ControllerVersion = string.Empty;
            //Associate the correct mnemonic to the structure member
            string cmdSMC100 = string.Format("{0}{1}", controllerAddress.ToString(), CMD_VE);
            // VE is sent bare, and everything after the echoed 'E' is returned as the version
            // text.
            string SMC100command = cmdSMC100;
            //Temporary variables
            string response = string.Empty;
            //Response
            StringBuilder lpBufResult = new StringBuilder();
            //Send the command, get the response
            int returnCode = m_COM.Query(SMC100command, ref lpBufResult);
            //Get response string
            response = lpBufResult.ToString();
            //Validate
            response = response.Trim();
            errstring = checkReturnCodeAndResponse(cmdSMC100, returnCode, response);
            if ((returnCode == SUCCESS) && string.IsNullOrEmpty(errstring))
                decodeStringFromResponse(cmdSMC100, response, out ControllerVersion);

            if (!string.IsNullOrEmpty(errstring))
                return SMC100.FAILURE;
            return SMC100.SUCCESS;
        }
        /// <summary>
        /// This action commands the controller to ask for all SMC100 parameters' value stored in the controller's memory
        /// </summary>
        /// <param name="controllerAddress">Controller address</param>
        /// <param name="Parameters">Controller parameters</param>
        /// <param name="errstring">Error string</param>
        /// <returns>0 (SUCCESS) or -1 (FAILURE)</returns>
        public int ZT(int controllerAddress, out List<string> Parameters, out string errstring)
        {
            errstring = string.Empty;
            //Value initialization
            Parameters = new List<string>();
            //Associate the correct mnemonic to the structure member
            string cmdSMC100 = string.Format("{0}{1}", controllerAddress.ToString(), CMD_ZT);
            // ZT is sent bare. Its reply is a list of parameters, not a single echoed value.
            string SMC100command = cmdSMC100;
            //Temporary variables
            string response = string.Empty;
            //Response
            StringBuilder lpBufResult = new StringBuilder();
            //Send the command, get the response
            int returnCode = m_COM.Query(SMC100command, ref lpBufResult);
            //Get response string
            response = lpBufResult.ToString();
            //Validate
            response = response.Trim();
            // Only the transport code is checked. The reply is not required to contain the
            // command, unlike the other reads.
            errstring = checkReturnCode(cmdSMC100, returnCode);
            if ((returnCode == SUCCESS) && string.IsNullOrEmpty(errstring))
            {
                if (response.Length > 0)
                {
                    try
                    {
                        if (m_logData != null)
                        {
                            m_logData.Trace(m_logSource, m_getResourceCmdStr + SMC100command + "\n" + m_getResourceResponseStr + response);
                        }
                        // The reply is split on single spaces. Runs of blanks give empty entries,
                        // which are kept after trimming.
                        Parameters.AddRange(from p in response.Split(' ') select p.Trim());
                    }
                    catch
                    {
                        // On an exception, the raw reply becomes the error string, so the caller
                        // receives FAILURE.
                        errstring = response;
                    }
                }
                else
                {
                    // A successful exchange with an empty reply is reported as Error_005.
                    LogResponseError("Error_005", out errstring, cmdSMC100, response);
                }
            }

            if (!string.IsNullOrEmpty(errstring))
                return SMC100.FAILURE;
            return SMC100.SUCCESS;
        }
        /// <summary>
        /// This action commands the controller to read the SMC100 operation mode value
        /// </summary>
        /// <param name="controllerAddress">Controller address</param>
        /// <param name="Mode">Operation mode (0 = encoder, 1 = motor)</param>
        /// <param name="errstring">Error string</param>
        /// <returns>0 (SUCCESS) or -1 (FAILURE)</returns>
        public int ZX_Get(int controllerAddress, out int Mode, out string errstring)
        {
            errstring = string.Empty;
            //Value initialization
            Mode = Int32.MinValue;
            //Associate the correct mnemonic to the structure member
            string cmdSMC100 = string.Format("{0}{1}", controllerAddress.ToString(), CMD_ZX);
            // ZX follows the same read pattern as the other settable parameters. The result is an
            // integer mode.
            string SMC100command = cmdSMC100 + "?";
            //Temporary variables
            string response = string.Empty;
            //Response
            StringBuilder lpBufResult = new StringBuilder();
            //Send the command, get the response
            int returnCode = m_COM.Query(SMC100command, ref lpBufResult);
            //Get response string
            response = lpBufResult.ToString();
            //Validate
            response = response.Trim();
            errstring = checkReturnCodeAndResponse(cmdSMC100, returnCode, response);
            if ((returnCode == SUCCESS) && string.IsNullOrEmpty(errstring))
                decodeIntegerFromResponse(cmdSMC100, response, out Mode);

            if (!string.IsNullOrEmpty(errstring))
                return SMC100.FAILURE;
            return SMC100.SUCCESS;
        }

        /// <summary>
        /// This action commands the controller to set the SMC100 operation mode value
        /// </summary>
        /// <param name="controllerAddress">Controller address</param>
        /// <param name="Mode">Operation mode (0 = encoder, 1 = motor)</param>
        /// <param name="errstring">Error string</param>
        /// <returns>0 (SUCCESS) or -1 (FAILURE)</returns>
        public int ZX_Set(int controllerAddress, int Mode, out string errstring)
        {
            errstring = string.Empty;
            //Create the output string
            StringBuilder strSend = new StringBuilder();
            strSend.AppendFormat(System.Globalization.CultureInfo.InvariantCulture.NumberFormat, "{0}{1}{2}", controllerAddress.ToString(), CMD_ZX, Mode);
            //Temporary variables
            string SMC100command = strSend.ToString();
            //Send command
            int returnCode = m_COM.Write(SMC100command);
            errstring = checkReturnCode(SMC100command, returnCode);
            //Check status code
            if (!string.IsNullOrEmpty(errstring))
                return SMC100.FAILURE;
            return SMC100.SUCCESS;
        }

        #region Private Methods
        /// <summary>
        /// Decides whether a raw command from WriteToInstrument is sent without waiting for a
        /// reply. The order matters: the action mnemonics match first, even when a '?' is present,
        /// except RS, so that a read of FRS ("1FRS?") is queried.
        /// </summary>
        private bool IsOnlyWriteCommand(string command)
        {
            command = command.ToUpper().Trim();
            // Matching uses Contains, so the mnemonic may appear anywhere, for example after the
            // address in "1JD".
            if (command.Contains(CMD_JD))
            {
                return true;
            }
            else if (command.Contains(CMD_OR))
            {
                return true;
            }
            else if (command.Contains(CMD_RS) && !command.Contains(QMark))
            {
                return true;
            }
            else if (command.Contains(CMD_SE))
            {
                return true;
            }
            else if (command.Contains(CMD_ST))
            {
                return true;
            }
            else if (!command.Contains(QMark))
            {
                if (IsOnlyQueryCommand(command))
                {
                    return false;
                }
                return true;
            }
            return false;
        }

        /// <summary>
        /// These mnemonics always return data and take no '?'. They have to be read with Query even
        /// though they carry no question mark.
        /// </summary>
        private bool IsOnlyQueryCommand(string command)
        {
            command = command.ToUpper().Trim();
            if (command.Contains(CMD_RA))
            {
                return true;
            }
            else if (command.Contains(CMD_RB))
            {
                return true;
            }
            else if (command.Contains(CMD_TB))
            {
                return true;
            }
            else if (command.Contains(CMD_TE))
            {
                return true;
            }
            else if (command.Contains(CMD_TH))
            {
                return true;
            }
            else if (command.Contains(CMD_TP))
            {
                return true;
            }
            else if (command.Contains(CMD_TS))
            {
                return true;
            }
            else if (command.Contains(CMD_VE))
            {
                return true;
            }
            else if (command.Contains(CMD_ZT))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Decides whether WriteToInstrument passes a raw command on. Any match returns true, so
        /// the order of the checks changes nothing in the result.
        /// </summary>
        private bool IsSMC100Command(string command)
        {
            command = command.ToUpper().Trim();
            if (command.Contains(CMD_AC))
            {
                return true;
            }
            else if (command.Contains(CMD_BA))
            {
                return true;
            }
            else if (command.Contains(CMD_BH))
            {
                return true;
            }
            else if (command.Contains(CMD_DV))
            {
                return true;
            }
            else if (command.Contains(CMD_FD))
            {
                return true;
            }
            else if (command.Contains(CMD_FE))
            {
                return true;
            }
            else if (command.Contains(CMD_FF))
            {
                return true;
            }
            else if (command.Contains(CMD_FRM))
            {
                return true;
            }
            else if (command.Contains(CMD_FRS))
            {
                return true;
            }
            else if (command.Contains(CMD_HT))
            {
                return true;
            }
            else if (command.Contains(CMD_ID))
            {
                return true;
            }
            else if (command.Contains(CMD_JD))
            {
                return true;
            }
            else if (command.Contains(CMD_JM))
            {
                return true;
            }
            else if (command.Contains(CMD_JR))
            {
                return true;
            }
            else if (command.Contains(CMD_KD))
            {
                return true;
            }
            else if (command.Contains(CMD_KI))
            {
                return true;
            }
            else if (command.Contains(CMD_KP))
            {
                return true;
            }
            else if (command.Contains(CMD_KV))
            {
                return true;
            }
            else if (command.Contains(CMD_MM))
            {
                return true;
            }
            else if (command.Contains(CMD_OH))
            {
                return true;
            }
            else if (command.Contains(CMD_OR))
            {
                return true;
            }
            else if (command.Contains(CMD_OT))
            {
                return true;
            }
            else if (command.Contains(CMD_PA))
            {
                return true;
            }
            else if (command.Contains(CMD_PR))
            {
                return true;
            }
            else if (command.Contains(CMD_PT))
            {
                return true;
            }
            else if (command.Contains(CMD_PW))
            {
                return true;
            }
            else if (command.Contains(CMD_QIL))
            {
                return true;
            }
            else if (command.Contains(CMD_QIR))
            {
                return true;
            }
            else if (command.Contains(CMD_QIT))
            {
                return true;
            }
            else if (command.Contains(CMD_RA))
            {
                return true;
            }
            else if (command.Contains(CMD_RB))
            {
                return true;
            }
            else if (command.Contains(CMD_RS) && (command.Length < 4))
            {
                return true;
            }
            else if (command.Contains(CMD_SA))
            {
                return true;
            }
            else if (command.Contains(CMD_SB))
            {
                return true;
            }
            else if (command.Contains(CMD_SC))
            {
                return true;
            }
            else if (command.Contains(CMD_SE))
            {
                return true;
            }
            else if (command.Contains(CMD_SL))
            {
                return true;
            }
            else if (command.Contains(CMD_SR))
            {
                return true;
            }
            else if (command.Contains(CMD_ST))
            {
                return true;
            }
            else if (command.Contains(CMD_SU))
            {
                return true;
            }
            else if (command.Contains(CMD_TB))
            {
                return true;
            }
            else if (command.Contains(CMD_TE))
            {
                return true;
            }
            else if (command.Contains(CMD_TH))
            {
                return true;
            }
            else if (command.Contains(CMD_TP))
            {
                return true;
            }
            else if (command.Contains(CMD_TS))
            {
                return true;
            }
            else if (command.Contains(CMD_VA))
            {
                return true;
            }
            else if (command.Contains(CMD_VB))
            {
                return true;
            }
            else if (command.Contains(CMD_VE))
            {
                return true;
            }
            else if (command.Contains(CMD_ZT))
            {
                return true;
            }
            else if (command.Contains(CMD_ZX))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Maps a two-character state code from a TS reply to its resource text. The match is exact
        /// and case-sensitive, so "0a" does not match "0A". An unknown code gives the empty string.
        /// </summary>
        private string GetTSState(string state)
        {
            // The comparison is exact, so the code must be two upper-case hex characters, as
            // sliced from a TS reply.
            if (state == "0A")
            {
                return m_resManager.GetString("ControllerState0A");
            }
            else if (state == "0B")
            {
                return m_resManager.GetString("ControllerState0B");
            }
            else if (state == "0C")
            {
                return m_resManager.GetString("ControllerState0C");
            }
            else if (state == "0D")
            {
                return m_resManager.GetString("ControllerState0D");
            }
            else if (state == "0E")
            {
                return m_resManager.GetString("ControllerState0E");
            }
            else if (state == "0F")
            {
                return m_resManager.GetString("ControllerState0F");
            }
            else if (state == "10")
            {
                return m_resManager.GetString("ControllerState10");
            }
            else if (state == "14")
            {
                return m_resManager.GetString("ControllerState14");
            }
            else if (state == "1E")
            {
                return m_resManager.GetString("ControllerState1E");
            }
            else if (state == "28")
            {
                return m_resManager.GetString("ControllerState28");
            }
            else if (state == "32")
            {
                return m_resManager.GetString("ControllerState32");
            }
            else if (state == "33")
            {
                return m_resManager.GetString("ControllerState33");
            }
            else if (state == "34")
            {
                return m_resManager.GetString("ControllerState34");
            }
            else if (state == "3C")
            {
                return m_resManager.GetString("ControllerState3C");
            }
            else if (state == "3D")
            {
                return m_resManager.GetString("ControllerState3D");
            }

            // An unknown state gives an empty string, not an error.
            return "";
        }

        /// <summary>
        /// Turns the four hex digits of a TS reply into a comma-separated list of error texts. Each
        /// of the sixteen bits adds its own text, so one reply can report several errors at once.
        /// For example, "0210" gives 0x0210, which sets bit 9 (B2) and bit 4 (C1). The result then
        /// holds the C1 text, then the B2 text, each followed by a comma, in the order the checks
        /// run.
        /// </summary>
        private string GetTSError(string error)
        {
            string strError = "";
            // Convert.ToInt16 with base 16 accepts "8000" to "FFFF" and returns them as negative
            // values. For example, "8000" becomes -32768. When that value is widened to int for
            // the masks, its low sixteen bits are unchanged, so the 0x8000 test still matches. A
            // string that is not hex, or longer than four digits, throws, and this method does not
            // catch it.
            Int16 Err = Convert.ToInt16(error, 16);
            // No bits set means no error, so the result is the empty string rather than a list.
            if (Err == 0x0000)
            {
                return strError;
            }
            //[Error Code 1D]
            if ((Err & Error_D1) == Error_D1)
            {
                strError += m_resManager.GetString("ControllerErrorD1") + ",";
            }
            //[Error Code 2D]
            if ((Err & Error_D2) == Error_D2)
            {
                strError += m_resManager.GetString("ControllerErrorD2") + ",";
            }
            //[Error Code 3D]
            if ((Err & Error_D3) == Error_D3)
            {
                strError += m_resManager.GetString("ControllerErrorD3") + ",";
            }
            //[Error Code 4D]
            if ((Err & Error_D4) == Error_D4)
            {
                strError += m_resManager.GetString("ControllerErrorD4") + ",";
            }
            //[Error Code 1C]
            if ((Err & Error_C1) == Error_C1)
            {
                strError += m_resManager.GetString("ControllerErrorC1") + ",";
            }
            //[Error Code 2C]
            if ((Err & Error_C2) == Error_C2)
            {
                strError += m_resManager.GetString("ControllerErrorC2") + ",";
            }
            //[Error Code 3C]
            if ((Err & Error_C3) == Error_C3)
            {
                strError += m_resManager.GetString("ControllerErrorC3") + ",";
            }
            //[Error Code 4C]
            if ((Err & Error_C4) == Error_C4)
            {
                strError += m_resManager.GetString("ControllerErrorC4") + ",";
            }
            //[Error Code 1B]
            if ((Err & Error_B1) == Error_B1)
            {
                strError += m_resManager.GetString("ControllerErrorB1") + ",";
            }
            //[Error Code 2B]
            if ((Err & Error_B2) == Error_B2)
            {
                strError += m_resManager.GetString("ControllerErrorB2") + ",";
            }
            //[Error Code 3B]
            if ((Err & Error_B3) == Error_B3)
            {
                strError += m_resManager.GetString("ControllerErrorB3") + ",";
            }
            //[Error Code 4B]
            if ((Err & Error_B4) == Error_B4)
            {
                strError += m_resManager.GetString("ControllerErrorB4") + ",";
            }
            //[Error Code 1A]
            if ((Err & Error_A1) == Error_A1)
            {
                strError += m_resManager.GetString("ControllerErrorA1") + ",";
            }
            //[Error Code 2A]
            if ((Err & Error_A2) == Error_A2)
            {
                strError += m_resManager.GetString("ControllerErrorA2") + ",";
            }
            //[Error Code 3A]
            if ((Err & Error_A3) == Error_A3)
            {
                strError += m_resManager.GetString("ControllerErrorA3") + ",";
            }
            //[Error Code 4A]
            if ((Err & Error_A4) == Error_A4)
            {
                strError += m_resManager.GetString("ControllerErrorA4") + ",";
            }
            // Every non-empty result ends with a comma.
            return strError;
        }

        /// <summary>
        /// This is for write-only exchanges where no reply is checked. It returns an empty string
        /// on success, or "&lt;command&gt; command: Communication error &lt;code&gt;" otherwise.
        /// </summary>
        private string checkReturnCode(string command, int returnCode)
        {
            string errstring = string.Empty;
            //Check result
            if (returnCode != SUCCESS)
            {
                //Look for corresponding error string
                errstring = string.Format("{0} command: " +  "Communication error {1}", command, returnCode);
                if (m_logData != null)
                {
                    m_logData.Error(m_logSource, errstring);
                }
            }
            return errstring;
        }

        /// <summary>
        /// Returns an empty string only when the transport call succeeded and the reply is
        /// non-empty and contains the sent command, without the '?'. This containment is what lets
        /// the decoders find the mnemonic safely.
        /// </summary>
        private string checkReturnCodeAndResponse(string commandString, int returnCode, string responseString)
        {
            string errstring = string.Empty;
            //Check result
            if (returnCode == SUCCESS)
            {
                if (responseString.Length > 0)
                {
                    // The check is a substring test, not a prefix test. For example, "1AC" is
                    // accepted inside "1AC0.5" or inside any longer text that includes it.
                    if (!responseString.Contains(commandString))
                    {
                        LogResponseError("Error_006", out errstring, commandString, responseString);
                    }
                }
                else
                {
                    LogResponseError("Error_005", out errstring, commandString, responseString);
                }
            }
            else
            {
                // The description comes from the transport layer. It is used only when the
                // controller returned nothing.
                string errorDesc = m_COM.GetErrorDescription(returnCode);
                //Return command's result code + Look for corresponding error string
                errstring = string.Format("{0} command: {1} => {2}", commandString, returnCode, errorDesc);
                // If the transport reported an error but some text did come back, that text
                // replaces the formatted description as the error string.
                if (responseString.Length > 0)
                {
                    if (m_logData != null)
                    {
                        m_logData.Error(m_logSource, responseString);
                    }
                    errstring = responseString;
                }
            }
            return errstring;
        }

        /// <summary>
        /// Extracts the text after the echoed mnemonic. On an empty reply or an exception, strValue
        /// stays empty and the exception is only logged, never passed on.
        /// </summary>
        private void decodeStringFromResponse(string command, string response, out string strValue)
        {
            strValue = string.Empty;
            try
            {
                if (response.Length > 0)
                {
                    if (m_logData != null)
                    {
                        m_logData.Trace(m_logSource, string.Format("{0} {1} => {2} {3}", m_getResourceCmdStr, command, m_getResourceResponseStr, response));
                    }
                    // The value starts right after the echoed command in the reply. For example,
                    // command "1AC" and reply "1AC2.5" leave "2.5", and command "1MM" and reply
                    // "1MM1" leave "1".
                    int iIndex = response.IndexOf(command) + command.Length - 1;
                    // The command is always found, because checkReturnCodeAndResponse has already
                    // required the reply to contain it.
                    response = response.Substring(iIndex + 1, response.Length - iIndex - 1);
                    // Only leading blanks are removed. Trailing ones were already removed by the
                    // callers' Trim.
                    strValue = response.TrimStart();
                }
            }
            catch (Exception except)
            {
                if (m_logData != null)
                {
                    m_logData.Error(m_logSource, string.Format("Exception in decodeStringFromResponse: Command: {0} Response: {1} Message: {2}", command, response, except.ToString())); 
                }
            }
        }

        /// <summary>
        /// Extracts a number after the echoed mnemonic. Any parse failure is logged and leaves
        /// dblValue at Double.MinValue, the value that the callers preset, so that they can tell a
        /// failure from a real zero.
        /// </summary>
        private void decodeDoubleFromResponse(string command, string response, out double dblValue)
        {
            // This must be assigned before the try block because dblValue is an out parameter.
            // This is also the value reported on any failure.
            dblValue = Double.MinValue;
            try
            {
                if (response.Length > 0)
                {
                    if (m_logData != null)
                    {
                        m_logData.Trace(m_logSource, string.Format("{0} {1} => {2} {3}", m_getResourceCmdStr, command, m_getResourceResponseStr, response));
                    }
                    // This uses the same split as decodeStringFromResponse. For example, "1PA"
                    // with reply "1PA10.25" gives "10.25".
                    int iIndex = response.IndexOf(command) + command.Length - 1;
                    response = response.Substring(iIndex + 1, response.Length - iIndex - 1);
                    // The invariant culture means '.' is always the decimal separator, whatever
                    // the PC's regional settings. NumberStyles.Any also accepts signs, exponents,
                    // surrounding blanks, thousands separators and currency symbols.
                    dblValue = double.Parse(response, System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.InvariantCulture.NumberFormat);
                }
            }
            catch (Exception except)
            {
                if (m_logData != null)
                {
                    m_logData.Error(m_logSource, string.Format("Exception in decodeDoubleFromResponse: Command: {0} Response: {1} Message: {2}", command, response, except.ToString()));
                }
            }
        }

        /// <summary>
        /// Integer version of the decoders. On failure iValue stays Int32.MinValue, which matches
        /// the sentinel the callers preset.
        /// </summary>
        private void decodeIntegerFromResponse(string command, string response, out int iValue)
        {
            iValue = Int32.MinValue;
            try
            {
                if (response.Length > 0)
                {
                    if (m_logData != null)
                    {
                        m_logData.Trace(m_logSource, string.Format("{0} {1} => {2} {3}", m_getResourceCmdStr, command, m_getResourceResponseStr, response));
                    }
                    int iIndex = response.IndexOf(command[command.Length - 1]);
                    response = response.Substring(iIndex + 1, response.Length - iIndex - 1);
                    // A reply with a fractional part, such as "1.5", fails here and leaves
                    // Int32.MinValue, even though NumberStyles.Any allows a decimal point.
                    iValue = Int32.Parse(response, System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.InvariantCulture.NumberFormat);
                }
            }
            catch (Exception except)
            {
                if (m_logData != null)
                {
                    m_logData.Error(m_logSource, string.Format("Exception in decodeIntegerFromResponse: Command: {0} Response: {1} Message: {2}", command, response, except.ToString()));
                }
            }
        }

        /// <summary>
        /// Splits each character into its low eight bits, least significant bit first. For example,
        /// 'A' (65) gives 1,0,0,0,0,0,1,0. Higher bits of wider characters are dropped. An empty
        /// string gives a 0 by 8 array.
        /// </summary>
        private int[, ] ConvertStringToBitArray(string s)
        {
            int[,] b = new int[s.Length, 8];
            for (int i = 0; i < s.Length; i++)
            {
                int val = s[i];
                for (int j = 0; j < 8; j++)
                {
                    b[i, j] = val % 2;
                    val = val / 2;
                }
            }
            return b;
        }

        /// <summary>
        /// Looks up a resource error message, returns it through errorDesc, and logs it with the
        /// command and the reply. The "Error_002" key is returned but never logged. Every other key
        /// is logged whenever a log is present.
        /// </summary>
        private void LogResponseError(string resourceErrorString, out string errorDesc, string command, string response)
        {
            // If the key is missing from the resources, GetString returns null. The caller then
            // sees an error string that string.IsNullOrEmpty treats as no error.
            errorDesc = m_resManager.GetString(resourceErrorString);
            if (resourceErrorString != "Error_002")
            {
                if (m_logData != null)
                    m_logData.Error(m_logSource, string.Format("{0}: {1} {2} => {3} {4}", errorDesc, m_getResourceCmdStr, command, m_getResourceResponseStr, response));
            }
        }
        #endregion
    }
}
