/*
 * Entry point. With an argument it opens the player on that project file in the Projects folder
 * beside the executable; without one it shows the welcome form.
 */
using System;
using System.Windows.Forms;

namespace DashSett
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            if (args.Length > 0 && args != null)
            {
                // Only the first argument is used, appended to the folder path as given.
                string nameOfFile = Application.StartupPath + "\\Projects\\" + args[0];
                Application.Run(new PlayerForm(nameOfFile));
            }
            else
            {
                Application.Run(new WelcomeForm());
            }
        }
    }
}
