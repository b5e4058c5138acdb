using System.IO;
namespace Pelrevan.SMC100
{
    public class ConfigurationManager
    {
        #region Variables

        XSD.PelrevanSMC100Configuration m_config;
        private static ConfigurationManager m_configurationManager;
        private System.Xml.Serialization.XmlSerializer m_configSerializer;

        #endregion

        #region Properties

        /// <summary>
        /// Null until loadConfiguration has succeeded at least once.
        /// </summary>
        public XSD.PelrevanSMC100Configuration Config
        {
            get
            {
                return this.m_config;
            }
        }

        #endregion

        #region Constructors

        /// <summary>
        /// Created on first call; later calls return that same instance, so all callers share one
        /// loaded configuration.
        /// </summary>
        public static ConfigurationManager GetInstance()
        {
            if (m_configurationManager == null)
            {
                m_configurationManager = new ConfigurationManager();
            }
            return m_configurationManager;
        }

        #endregion

        #region Functions

        /// <summary>
        /// Loads the configuration for Pelrevan SMC100 CommandInterface
        /// </summary>
        /// <param name="fileName"> String containing the full file path </param>
        public void loadConfiguration(string fileName)
        {
            m_configSerializer = new System.Xml.Serialization.XmlSerializer(typeof(XSD.PelrevanSMC100Configuration));
            TextReader reader = new StreamReader(fileName);
            // If deserializing fails, the exception propagates, m_config keeps its earlier value
            // and the file is closed all the same.
            try
            {
                m_config = (XSD.PelrevanSMC100Configuration)m_configSerializer.Deserialize(reader);
            }
            finally
            {
                reader.Close();
            }
        }

        #endregion
    }
}
