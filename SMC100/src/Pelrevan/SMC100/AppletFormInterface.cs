using Diagnostics.Logging.Applet;

namespace Pelrevan.SMC100.AppletFormInterface
{
    /// <summary>
    /// The applet's base form as the device and the controls see it: the log, the log source,
    /// the status bar and the status list.
    /// </summary>
    public interface IAppletBaseForm
    {
        /// <summary>
        /// Log that the device and the controls write to.
        /// </summary>
        Log ConexLog { get; set; }

        /// <summary>
        /// Source name given with each log entry.
        /// </summary>
        string LogSource { get; set; }

        /// <summary>
        /// Text shown in the status bar.
        /// </summary>
        string StatusBarText { get; set; }

        /// <summary>
        /// Adds a line to the status list.
        /// </summary>
        void InsertTextInStatusListBox(string text);
    }

    /// <summary>
    /// A device that can describe the axis at a controller address.
    /// </summary>
    public interface IAxisDeviceInterface
    {
        /// <summary>
        /// Reads the model and serial number of the axis at the address axis; returns 0 on success.
        /// </summary>
        int GetAxisInformations(int axis, out string modelNumber, out string serialNumber, out string errString);
    }

    /// <summary>
    /// A device that can run cyclic motions.
    /// </summary>
    public interface ICyclicMotionDeviceInterface
    {
    }

    /// <summary>
    /// A device that reports the errors of its controller.
    /// </summary>
    public interface IErrorManagerDeviceInterface
    {
    }

    /// <summary>
    /// A device that can move its axis.
    /// </summary>
    public interface IMoveableDeviceInterface
    {
    }
}
