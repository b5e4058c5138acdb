namespace Pelrevan.SMC100.Controls
{
    partial class JogControl
    {
    }
}
