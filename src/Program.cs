using System;
using System.Windows.Forms;

namespace rvc_v2_preloader
{
    /// <summary>
    /// Entry point; Windows Forms requires the single-threaded apartment for dialogs such as the
    /// folder browser.
    /// </summary>
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new Form1());
        }
    }
}
