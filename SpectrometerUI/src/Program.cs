/*
 * Starts the application by running MainForm on a single-threaded apartment thread with visual
 * styles enabled.
 */
using System;
using System.Windows.Forms;

namespace SpectrometerUI
{
    static class Program
    {
        /// <summary>
        /// 应用程序的主入口点。
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new MainForm());
        }
    }
}
