using System.Drawing;
using System.Windows.Forms;

namespace Pelrevan.SMC100.AppletToolBox
{
    /// <summary>
    /// One controller parameter on a line: its label, the value read from the controller and a
    /// box for the value to set.
    /// </summary>
    public class ParameterControl : UserControl
    {
        /// <summary>Width of each value box, in pixels</summary>
        private const int VALUE_WIDTH = 45;

        #region private datas
        private readonly Label m_label = new Label();
        private readonly TextBox m_textBoxCurrentValue = new TextBox();
        private readonly TextBox m_textBoxNewValue = new TextBox();
        private string m_command = string.Empty;
        private string m_defaultValue = string.Empty;
        #endregion

        public ParameterControl()
        {
            m_label.Dock = DockStyle.Fill;
            m_label.TextAlign = ContentAlignment.MiddleRight;
            m_label.AutoEllipsis = true;
            m_textBoxCurrentValue.Dock = DockStyle.Right;
            m_textBoxCurrentValue.Width = VALUE_WIDTH;
            m_textBoxCurrentValue.ReadOnly = true;
            m_textBoxNewValue.Dock = DockStyle.Right;
            m_textBoxNewValue.Width = VALUE_WIDTH;
            // Docking runs from the last control added, so the new value box ends up rightmost.
            Controls.AddRange(new Control[] { m_label, m_textBoxCurrentValue, m_textBoxNewValue });
        }

        #region properties
        /// <summary>Controller command that reads and sets the parameter, for example "VA"</summary>
        public string Command
        {
            get { return m_command; }
            set { m_command = value; }
        }

        /// <summary>Text in front of the values</summary>
        public string Label
        {
            get { return m_label.Text; }
            set { m_label.Text = value; }
        }

        /// <summary>Value read from the controller</summary>
        public string CurrentValue
        {
            get { return m_textBoxCurrentValue.Text; }
            set { m_textBoxCurrentValue.Text = value; }
        }

        /// <summary>Text that Reset puts in the new value box</summary>
        public string DefaultValue
        {
            get { return m_defaultValue; }
            set { m_defaultValue = value; }
        }

        /// <summary>Value typed to be set, without surrounding blanks</summary>
        public string NewValue
        {
            get { return m_textBoxNewValue.Text.Trim(); }
        }
        #endregion

        #region methods
        /// <summary>
        /// Marks the value as not read from the controller.
        /// </summary>
        public void CurrentValueUnknown()
        {
            m_textBoxCurrentValue.Text = "?";
        }

        /// <summary>
        /// Puts the default text back in the new value box and clears any warning.
        /// </summary>
        public void Reset()
        {
            m_textBoxNewValue.Text = m_defaultValue;
            m_textBoxNewValue.BackColor = SystemColors.Window;
        }

        /// <summary>
        /// Highlights the new value box, whose value the controller refused.
        /// </summary>
        public void Warning()
        {
            m_textBoxNewValue.BackColor = Color.Orange;
        }
        #endregion
    }
}
