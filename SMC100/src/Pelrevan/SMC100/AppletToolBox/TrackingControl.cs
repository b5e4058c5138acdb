using System.Windows.Forms;

using Pelrevan.SMC100.AppletFormHandler;

namespace Pelrevan.SMC100.AppletToolBox
{
    /// <summary>
    /// Panel with a button that asks its listeners to memorize the current position.
    /// </summary>
    public class TrackingControl : UserControl
    {
        private readonly Button m_buttonMemorize = new Button();

        /// <summary>
        /// Raised by the Save Pos. button; listeners do the storing.
        /// </summary>
        public event VoidHandler MemorizeCurrentPosition;

        public TrackingControl()
        {
            m_buttonMemorize.Text = "Save Pos.";
            m_buttonMemorize.Dock = DockStyle.Fill;
            m_buttonMemorize.Click += delegate
            {
                if (MemorizeCurrentPosition != null)
                {
                    MemorizeCurrentPosition();
                }
            };
            Controls.Add(m_buttonMemorize);
        }
    }
}
