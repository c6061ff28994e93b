/*
 * Runs the login form first and, after it closes, starts Form1 only if a successful login set
 * OpenServerFormOnClose.
 */
using System;
using System.Windows.Forms;

namespace ClientServer
{
    static class Program
    {
        public static Boolean OpenServerFormOnClose { get; set; }


    /// <summary>
    /// The main entry point for the application.
    /// </summary>
   [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
             OpenServerFormOnClose = false;
            Application.Run(new LoginForm());

            // Closing LoginForm any other way leaves the flag false, and the application exits.
            if (OpenServerFormOnClose)
            {
            Application.Run(new Form1());
            }
        }
    }
}
