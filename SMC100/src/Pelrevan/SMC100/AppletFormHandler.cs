using System;
using System.Drawing;

using Pelrevan.SMC100.AppletToolBox;

namespace Pelrevan.SMC100.AppletFormHandler
{
    /// <summary>
    /// The connection changed; the argument is true when communication is stopped.
    /// </summary>
    public delegate void ChangedConnectionHandler(bool isCommunicationStopped);

    /// <summary>
    /// The controller error text or state of an axis changed.
    /// </summary>
    public delegate void ChangedStateHandler(int axis, string newError, int newState);

    /// <summary>
    /// The velocity of an axis changed.
    /// </summary>
    public delegate void ChangedVelocityHandler(int axis, double newVelocity);

    /// <summary>
    /// The left and right ends of run of an axis changed.
    /// </summary>
    public delegate void ChangedLimitHandler(int axis, double newLeftEndOfRun, double newRightEndOfRun);

    /// <summary>
    /// The position of an axis changed; strFormat is the number format to show it with.
    /// </summary>
    public delegate void ChangedPositionHandler(int axis, double newPosition, string strFormat);

    /// <summary>
    /// The analog input of an axis changed.
    /// </summary>
    public delegate void ChangedAnalogInputHandler(int axis, double newAnalogInput);

    /// <summary>
    /// The TTL inputs of an axis were read, one bit per input.
    /// </summary>
    public delegate void ChangedTTLInputsHandler(int axis, bool[] newTTLInputs);

    /// <summary>
    /// The TTL outputs of an axis were read, one bit per output.
    /// </summary>
    public delegate void ChangedTTLOutputsHandler(int axis, bool[] newTTLOutputs);

    /// <summary>
    /// The information about an axis changed.
    /// </summary>
    public delegate void ChangedAxisInformation();

    /// <summary>
    /// A notification without arguments.
    /// </summary>
    public delegate void VoidHandler();

    /// <summary>
    /// Sets a tool tip text.
    /// </summary>
    public delegate void ToolTipHandler(string text);

    /// <summary>
    /// A button's text and enabled state changed.
    /// </summary>
    public delegate void ChangeButtonStateHandler(string text, bool enabled);

    /// <summary>
    /// A status LED's colours, blink mode and interval, enabled state and tool tip changed.
    /// </summary>
    public delegate void ChangeLedStateHandler(Color onColor, Color offColor, Led.LedBlinkMode blinkMode, TimeSpan interval, bool enabled, string controllerStatus);
}
