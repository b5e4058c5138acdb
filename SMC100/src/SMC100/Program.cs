/*
 * Starts the Windows Forms application and runs its message loop until the LaunchApplet window
 * closes.
 */
using System;
using System.Windows.Forms;

namespace SMC100
{
    static class Program
    {
        internal const string m_kstrAppCaption = "SMC100";

        /// <summary>
        /// Point d'entrée principal de l'application.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            // Must run before any window is created, or Windows Forms throws
            // InvalidOperationException.
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new LaunchAppletEXE.LaunchApplet());
        }

    }
}
