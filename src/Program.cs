/*
 * Reads the screensaver switch from the command line and picks a mode. "/c", or no arguments at
 * all, shows a message that there are no settings. "/p" hosts one form inside the window whose
 * handle follows the switch. "/s" opens a form on each screen. Any other switch is reported as
 * invalid.
 */
using System;
using System.Windows.Forms;

namespace ObtaVel
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [System.STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
           
            if (args.Length > 0)
            {
                // Lowercasing lets "/S" and "/s" match; it also lowercases any inline handle,
                // which does not change decimal digits.
                string mode = args[0].ToLower().Trim();

                string id = null;
                // Handles a value joined to the switch, e.g. "/p:1234": Substring(3) skips the
                // separator and gives id "1234", then mode becomes "/p".
                if (mode.Length > 2)
                {
                    id = mode.Substring(3).Trim();
                    mode = mode.Substring(0, 2);
                }
                else if (args.Length > 1)
                    id = args[1];

                

                switch (mode)
                {
                    case "/c":
                        MessageBox.Show("Sorry, this screensaver has no configurations.", "Ralrivo Screensaver", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        break;
                    case "/p":
                        // The id is null only when there is no inline value and no second
                        // argument.
                        if (id == null)
                        {
                            MessageBox.Show("Sorry, but the expected window handle was not provided.", "Ralrivo Screensaver", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                            break;
                        }
                        else
                            Application.Run(new ScreensaverForm(new IntPtr(long.Parse(id))));
                        break;
                    case "/s":
                        // Run with no main form keeps the message loop going for the forms shown
                        // just before, until Application.Exit or ExitThread is called.
                        ShowScreensaver(); Application.Run();
                        break;
                    default:
                        MessageBox.Show("Sorry, but the command line argument \"" + mode + "\" is not valid.", "Ralrivo Screensaver", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        break;
                }
            }
            else
            {
                MessageBox.Show("Sorry, this screensaver has no configurations.", "Ralrivo Screensaver", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }
        private static void ShowScreensaver()
        {
            foreach (Screen sc in Screen.AllScreens)
            {
                ScreensaverForm screensaver = new ScreensaverForm(sc.Bounds);
                screensaver.Show();
            }
        }
    }
}
