using System;
using System.Windows.Forms;

namespace neurosimulator
{
    /// <summary>
    /// Entry type; sealed and holds only the startup method that runs the main window on the STA
    /// thread.
    /// </summary>
    sealed class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            // Must run before any window is created, otherwise Windows Forms throws.
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new MainForm());
        }
    }
}
