using System.Globalization;
using System.Windows.Forms;

namespace Pelrevan.SMC100.AppletToolBox
{
    /// <summary>
    /// Text box showing the position the device reports.
    /// </summary>
    public class PositionTextBox : TextBox
    {
        /// <summary>
        /// Shows the new position in the device's format, for example "F6", in the current
        /// culture; handled on the thread that owns the box.
        /// </summary>
        public void Device_PositionChanged(int axis, double newPosition, string strFormat)
        {
            string text = newPosition.ToString(strFormat, NumberFormatInfo.CurrentInfo);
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
