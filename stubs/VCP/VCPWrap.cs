// Stands in for the transport library Pelrevan.Communication.VCP, which reaches the controllers
// through the virtual COM ports of their USB links. Here each instrument key leads to the stand-in
// controllers of StandInController.cs (its header tells how to name instruments and set inputs).
using System;
using System.Text;
using System.Threading;

namespace Pelrevan.Communication.VCP
{
    /// <summary>
    /// One link to one instrument. Write sends a command line; Query sends one and returns the
    /// reply line. Both return 0 on success and an error code otherwise.
    /// </summary>
    public class VCPWrap
    {
        #region Attributes
        public const int ERROR_NOT_OPEN = 1;
        public const int ERROR_TIME_OUT = 2;
        public const int ERROR_UNKNOWN_INSTRUMENT = 3;
        /// <summary>
        /// How long a query waits for a reply that does not come.
        /// </summary>
        private const int TIME_OUT_MS = 20;

        /// <summary>
        /// Key of the open instrument, null while the link is closed.
        /// </summary>
        private string m_key;
        #endregion

        public VCPWrap()
        {
        }

        /// <summary>
        /// Returns the keys of all instruments found.
        /// </summary>
        public static string[] GetInstruments()
        {
            return StandInController.InstrumentKeys();
        }

        /// <summary>
        /// Opens the link to the instrument with this key.
        /// </summary>
        public int Open(string key, int baudRate)
        {
            if (Array.IndexOf(GetInstruments(), key) < 0)
            {
                return ERROR_UNKNOWN_INSTRUMENT;
            }
            m_key = key;
            return 0;
        }

        public int Close()
        {
            if (m_key == null)
            {
                return ERROR_NOT_OPEN;
            }
            m_key = null;
            return 0;
        }

        /// <summary>
        /// Sends a command without reading any reply.
        /// </summary>
        public int Write(string command)
        {
            if (m_key == null)
            {
                return ERROR_NOT_OPEN;
            }
            StandInController.Send(m_key, command);
            return 0;
        }

        /// <summary>
        /// Sends a command and puts its reply into reply. When no reply comes in time, reply is
        /// left as it is and ERROR_TIME_OUT is returned.
        /// </summary>
        public int Query(string command, ref StringBuilder reply)
        {
            if (m_key == null)
            {
                return ERROR_NOT_OPEN;
            }
            string line = StandInController.Send(m_key, command);
            if (line == null)
            {
                Thread.Sleep(TIME_OUT_MS);
                return ERROR_TIME_OUT;
            }
            reply.Clear().Append(line);
            return 0;
        }

        public string GetErrorDescription(int errorCode)
        {
            switch (errorCode)
            {
                case ERROR_NOT_OPEN:
                    return "The link is not open";
                case ERROR_TIME_OUT:
                    return "No reply in time";
                case ERROR_UNKNOWN_INSTRUMENT:
                    return "No instrument with this key";
            }
            return "Unknown error " + errorCode;
        }
    }
}
