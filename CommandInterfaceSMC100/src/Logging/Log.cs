using System;
using System.IO;

namespace Diagnostics.Logging.Applet
{
    /// <summary>
    /// One log file. Error, Info and Trace each append one line that holds the time stamp, the
    /// level, the source and the text. Lines above the logging level of the log are not written.
    /// </summary>
    public class Log
    {
        #region Attributes
        /// <summary>
        /// Level numbers, in the order of PelrevanSMC100ConfigurationLoggingConfigurationLevel.
        /// </summary>
        internal const int LEVEL_ERROR = 0;
        internal const int LEVEL_INFO = 1;
        internal const int LEVEL_TRACE = 2;

        private string m_filePath;
        private object m_lock = new object();
        #endregion

        internal Log(string filePath)
        {
            m_filePath = filePath;
            LoggingLevel = LEVEL_TRACE;
        }

        /// <summary>
        /// The highest level that is written. Set through LogManager.SetBaseProperty.
        /// </summary>
        internal int LoggingLevel { get; set; }

        public void Error(string source, string text)
        {
            Write(LEVEL_ERROR, "Error", source, text);
        }

        public void Info(string source, string text)
        {
            Write(LEVEL_INFO, "Info", source, text);
        }

        public void Trace(string source, string text)
        {
            Write(LEVEL_TRACE, "Trace", source, text);
        }

        /// <summary>
        /// Appends one line, for example "2024-05-01 14:03:22.120 Info CommandInterface: text".
        /// The folder of the file is created when it is missing.
        /// </summary>
        private void Write(int level, string levelName, string source, string text)
        {
            if (level > LoggingLevel)
            {
                return;
            }
            lock (m_lock)
            {
                Directory.CreateDirectory(Path.GetDirectoryName(m_filePath));
                File.AppendAllText(m_filePath, string.Format("{0:yyyy-MM-dd HH:mm:ss.fff} {1} {2}: {3}{4}", DateTime.Now, levelName, source, text, Environment.NewLine));
            }
        }
    }
}
