using System.Windows.Forms;

namespace Pelrevan.SMC100.AppletToolBox
{
  /// <summary>
  /// State button for text and enabled state
  /// </summary>
  public class StateButton : Button
  {
    /// <summary>
    /// Set button state (text & enabled)
    /// </summary>
    public void SetState(string text, bool enabled)
    {
      // Caption is set before Enabled, so a button being disabled already shows its new text.
      this.Text = text;
      this.Enabled = enabled;
    }
  }
}
