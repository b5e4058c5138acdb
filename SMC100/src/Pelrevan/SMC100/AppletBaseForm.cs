using System;
using System.Windows.Forms;
using Diagnostics.Logging.Applet;
using Pelrevan.SMC100.AppletFormInterface;

namespace Pelrevan.SMC100
{
    /// <summary>
    /// Adds a line to the status list.
    /// </summary>
    /// <param name="text">line to add.</param>
    public delegate void SetListboxStatusValue(string text);

    /// <summary>
    /// Base form of an applet: the tab control with its Setup and About pages, the status list
    /// with its clear button, the status bar, the log and the paths of the configuration file.
    /// The derived form adds its own pages and lays out every control through its resources.
    /// </summary>
    public class AppletBaseForm : Form, IAppletBaseForm
    {
        #region controls definition
        protected TabControl tabControl;
        protected TabPage tabPageAbout;
        protected TabPage tabPageSetUp;
        protected ListView listViewAbout;
        protected ColumnHeader columnHeaderProperty;
        protected ColumnHeader columnHeaderValue;
        protected TextBox textBoxAboutHeader;
        protected Button buttonSetupSave;
        protected Button buttonClearListBox;
        protected Panel panelSetUp;
        protected ListBox listBoxStatus;
        protected Label labelStatusBar;
        protected OpenFileDialog openFileDialogSendFileCmd;
        #endregion

        #region member variables
        /// <summary>
        /// Grid that shows and edits the configuration file on the Setup page.
        /// </summary>
        protected XmlViewer.XmlGrid m_xmlGridsetup;
        /// <summary>
        /// Configuration path, as the derived form builds it.
        /// </summary>
        protected string m_configurationPath;
        /// <summary>
        /// Configuration file, relative to the folder above the program's folder.
        /// </summary>
        protected string m_configurationXML;
        /// <summary>
        /// Name of the configuration file.
        /// </summary>
        protected string m_configurationXMLFileName;
        /// <summary>
        /// Configuration path followed by the configuration file name.
        /// </summary>
        protected string m_configurationXMLPath;
        /// <summary>
        /// Full path of the configuration file.
        /// </summary>
        protected string m_configurationXMLFullPath;
        /// <summary>
        /// Adds a line to the status list on the UI thread.
        /// </summary>
        protected SetListboxStatusValue m_setListBoxDelegate;
        /// <summary>
        /// True once the form has been loaded.
        /// </summary>
        protected bool m_isLoaded = false;
        #endregion

        #region constructor
        /// <summary>
        /// Creates the controls of the base form and puts each into its page or into the form.
        /// </summary>
        public AppletBaseForm()
        {
            this.tabControl = new TabControl();
            this.tabPageAbout = new TabPage();
            this.tabPageSetUp = new TabPage();
            this.listViewAbout = new ListView();
            this.columnHeaderProperty = new ColumnHeader();
            this.columnHeaderValue = new ColumnHeader();
            this.textBoxAboutHeader = new TextBox();
            this.buttonSetupSave = new Button();
            this.buttonClearListBox = new Button();
            this.panelSetUp = new Panel();
            this.listBoxStatus = new ListBox();
            this.labelStatusBar = new Label();
            this.openFileDialogSendFileCmd = new OpenFileDialog();

            this.columnHeaderProperty.Text = "Property";
            this.columnHeaderProperty.Width = 230;
            this.columnHeaderValue.Text = "Value";
            this.columnHeaderValue.Width = 410;
            this.listViewAbout.Columns.AddRange(new ColumnHeader[] { this.columnHeaderProperty, this.columnHeaderValue });
            // The header is docked above the list, which fills the rest of the About page.
            this.textBoxAboutHeader.Dock = DockStyle.Top;
            this.textBoxAboutHeader.ReadOnly = true;
            this.tabPageAbout.Controls.Add(this.listViewAbout);
            this.tabPageAbout.Controls.Add(this.textBoxAboutHeader);

            this.tabPageSetUp.Controls.Add(this.panelSetUp);
            this.tabPageSetUp.Controls.Add(this.buttonSetupSave);
            this.tabControl.Controls.Add(this.tabPageSetUp);
            this.tabControl.Controls.Add(this.tabPageAbout);

            this.buttonClearListBox.Click += new EventHandler(this.buttonClearListBox_Click);

            this.Controls.Add(this.tabControl);
            this.Controls.Add(this.buttonClearListBox);
            this.Controls.Add(this.labelStatusBar);
            this.Controls.Add(this.listBoxStatus);
        }
        #endregion

        #region properties
        /// <summary>
        /// Log that the applet, its device and its controls write to.
        /// </summary>
        public Log ConexLog { get; set; }

        /// <summary>
        /// Source name given with each log entry.
        /// </summary>
        public string LogSource { get; set; }

        /// <summary>
        /// Text shown in the status bar.
        /// </summary>
        public string StatusBarText
        {
            get { return this.labelStatusBar.Text; }
            set { this.labelStatusBar.Text = value; }
        }
        #endregion

        #region status list and log
        /// <summary>
        /// Adds a line to the status list. A call from another thread, such as the polling
        /// thread, is passed to the UI thread.
        /// </summary>
        /// <param name="text">line to add.</param>
        public void InsertTextInStatusListBox(string text)
        {
            if (this.listBoxStatus.InvokeRequired)
            {
                this.listBoxStatus.BeginInvoke(this.m_setListBoxDelegate, text);
            }
            else
            {
                UpdateStatusListbox(text);
            }
        }

        /// <summary>
        /// Adds a line at the end of the status list and scrolls it into view.
        /// </summary>
        /// <param name="text">line to add.</param>
        protected void UpdateStatusListbox(string text)
        {
            this.listBoxStatus.Items.Add(text);
            this.listBoxStatus.TopIndex = this.listBoxStatus.Items.Count - 1;
        }

        /// <summary>
        /// Gives the applet a log in the default log folder, named after the applet's class, so
        /// that it can log until it takes the log that its configuration names.
        /// </summary>
        protected void InitializeLog()
        {
            this.ConexLog = LogManager.Instance.GetLog(this.GetType().Name + ".log");
        }

        /// <summary>
        /// Clear button of the status list.
        /// </summary>
        /// <param name="sender">sender object.</param>
        /// <param name="e">EventArgs.</param>
        private void buttonClearListBox_Click(object sender, EventArgs e)
        {
            this.listBoxStatus.Items.Clear();
        }
        #endregion

        #region applet
        /// <summary>
        /// Starts the applet with the parameters given by name and value; the base form has no
        /// instrument to start.
        /// </summary>
        /// <param name="parameterName">parameter names.</param>
        /// <param name="parameterValue">parameter values, in the order of the names.</param>
        public virtual void StartApplet(string[] parameterName, string[] parameterValue)
        {
        }

        /// <summary>
        /// Returns the applet's text of that name; the base form has no texts of its own and
        /// returns the name.
        /// </summary>
        /// <param name="text">text name.</param>
        /// <returns>the text.</returns>
        public virtual string GetString(string text)
        {
            return text;
        }

        /// <summary>
        /// Selects the tab that the text names; the base form leaves its selection as it is.
        /// </summary>
        /// <param name="appletTab">tab name.</param>
        public virtual void SetAppletActiveTab(string appletTab)
        {
        }

        /// <summary>
        /// Marks the form as loaded once its Load handlers have run.
        /// </summary>
        /// <param name="e">EventArgs.</param>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            this.m_isLoaded = true;
        }
        #endregion
    }
}
