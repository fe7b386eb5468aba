using System;
using System.Windows.Forms;

namespace StochasticUta
{
    static class Program
    {
        /// <summary>
        /// The main entry point: the main window, which creates every step window.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new FrmMain());
        }
    }
}
