using System.Globalization;
using System.Windows.Forms;

namespace Pelrevan.SMC100.AppletToolBox
{
    /// <summary>
    /// Text box showing the velocity the device reports.
    /// </summary>
    public class VelocityTextBox : TextBox
    {
        /// <summary>
        /// Shows the new velocity with four decimals in the current culture; handled on the
        /// thread that owns the box.
        /// </summary>
        public void Device_VelocityChanged(int axis, double newVelocity)
        {
            string text = newVelocity.ToString("F4", NumberFormatInfo.CurrentInfo);
            if (InvokeRequired)
            {
                BeginInvoke(new MethodInvoker(delegate { Text = text; }));
            }
            else
            {
                Text = text;
            }
        }
    }
}
