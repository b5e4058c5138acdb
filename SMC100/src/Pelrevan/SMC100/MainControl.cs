namespace Pelrevan.SMC100
{
    /// <summary>
    /// Main tab of the applet: the jog panel with the state button, LED, position and jogging,
    /// whose state button and LED the Jog tab mirrors.
    /// </summary>
    public class MainControl : Controls.JogControl
    {
    }
}
