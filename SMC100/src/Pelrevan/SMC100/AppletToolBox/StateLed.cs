/*
 * A LED control whose colors, blink mode, blink interval, enabled flag and hover tooltip can be
 * set in one call. The constructor creates the tooltip and also exposes SetToolTip as a
 * ToolTipHandler delegate. SetLedState applies the LED properties first and then the tooltip text.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Pelrevan.SMC100.AppletFormHandler;

namespace Pelrevan.SMC100.AppletToolBox
{
  /// <summary>
  /// State LED class
  /// </summary>
  public class StateLed : Led
  {
    private ToolTip toolTipControllerStatus;
    private IContainer components;

    private ToolTipHandler m_ToolTipDelegate;
    /// <summary>Tooltip delegate</summary>
    public ToolTipHandler ToolTipDelegate
    {
      get { return m_ToolTipDelegate; }
    }

    /// <summary>
    /// State LED class
    /// </summary>
    public StateLed()
    {
      // Creating the delegate only binds the method, so it can exist before InitializeComponent
      // creates the tooltip that SetToolTip writes to.
      this.m_ToolTipDelegate = new ToolTipHandler(this.SetToolTip);
      this.InitializeComponent();
    }

    /// <summary>
    /// Disposing window
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      // Any exception raised while disposing, including one from base.Dispose, is caught and
      // ignored.
      try
      {
        if (disposing && (components != null))
        {
          components.Dispose();
        }
        if (disposing && (toolTipControllerStatus != null))
        {
          toolTipControllerStatus.Dispose();
        }
        base.Dispose(disposing);
      }
      catch (Exception)
      {
      }
    }

    /// <summary>
    /// Set led state
    /// </summary>
    public void SetLedState(Color onColor, Color offColor, LedBlinkMode blinkMode, TimeSpan interval, bool enabled, string controllerStatus)
    {
      this.OnColor = onColor;
      this.OffColor = offColor;
      this.BlinkMode = blinkMode;
      this.BlinkInterval = interval;
      this.Enabled = enabled;
      this.SetToolTip(controllerStatus);
    }

    /// <summary>
    /// Set the tool tip
    /// </summary>
    public void SetToolTip(string text)
    {
      this.toolTipControllerStatus.SetToolTip(this, text);
    }

    /// <summary>
    /// The tooltip is added to the components container, so disposing the container also releases
    /// it.
    /// </summary>
    private void InitializeComponent()
    {
      this.components = new Container();
      this.toolTipControllerStatus = new ToolTip(this.components);
      SuspendLayout();
      // 
      // StateLed
      // 
      AutoScaleMode = AutoScaleMode.Inherit;
      this.Name = "StateLed";
      ResumeLayout(false);
    }
  }
}
