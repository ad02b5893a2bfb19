using System;
using System.Windows.Forms;
using static System.Collections.Specialized.BitVector32;

namespace TeldaZo
{
    internal static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            // Blocks until MainForm closes; the app exits when the form does.
            Application.Run(new MainForm());
        }
    }
}
