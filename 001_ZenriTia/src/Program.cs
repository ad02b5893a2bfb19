using System;
using System.Windows.Forms;

namespace ZenriTia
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

            // Direct database or API mode is chosen once, before anything queries. No control
            // exists yet, so waiting here cannot deadlock on the UI thread.
            var database = new MySqlDatabase();
            database.InitializeModeAsync(database.CanConnectAsync().GetAwaiter().GetResult());

            using (var loginForm = new LoginForm())
            {
                if (loginForm.ShowDialog() != DialogResult.OK)
                {
                    return;
                }
            }

            // Blocks until MainForm closes; the app exits when the form does.
            Application.Run(new MainForm());
        }
    }
}
