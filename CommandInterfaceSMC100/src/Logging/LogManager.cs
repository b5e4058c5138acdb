using System;
using System.Collections.Generic;
using System.IO;

namespace Diagnostics.Logging.Applet
{
    /// <summary>
    /// Gives one Log per file name and holds the folder where new log files are written.
    /// </summary>
    public class LogManager
    {
        #region Attributes
        private static LogManager m_instance = new LogManager();
        private Dictionary<string, Log> m_logs = new Dictionary<string, Log>();
        /// <summary>
        /// Folder of the logs created from now on. By default it is the parent of the folder that
        /// holds the application, so a program in App\Bin writes its logs to App.
        /// </summary>
        private string m_logFolder = Directory.GetParent(Path.GetDirectoryName(AppDomain.CurrentDomain.BaseDirectory)).FullName;
        #endregion

        private LogManager()
        {
        }

        public static LogManager Instance
        {
            get { return m_instance; }
        }

        /// <summary>
        /// Returns the log of this file name, and creates it in the current log folder on the
        /// first call.
        /// </summary>
        public Log GetLog(string fileName)
        {
            lock (m_logs)
            {
                Log log;
                if (!m_logs.TryGetValue(fileName, out log))
                {
                    log = new Log(Path.Combine(m_logFolder, fileName));
                    m_logs.Add(fileName, log);
                }
                return log;
            }
        }

        /// <summary>
        /// "logFilePath" sets the folder of the logs created afterwards.
        /// </summary>
        public void SetBaseProperty(string name, string value)
        {
            if (name == "logFilePath")
            {
                m_logFolder = value;
            }
        }

        /// <summary>
        /// "loggingLevel" sets the highest level that the log writes, as a level number.
        /// </summary>
        public void SetBaseProperty(Log log, string name, string value)
        {
            if (name == "loggingLevel")
            {
                log.LoggingLevel = int.Parse(value);
            }
        }
    }
}
