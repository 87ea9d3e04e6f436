using System;
using System.Windows.Forms;

namespace ChaChing010POS
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            // Both calls must run before any form is created, or visual styles and text rendering
            // settings are not applied.
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new v10PosForm());
        }
    }
}
