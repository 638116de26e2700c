/*
 * Starts the Windows Forms application with visual styles and runs MainForm's message loop until
 * that form closes.
 */
using System;
using System.Windows.Forms;

namespace UV1
{
    internal static class Program
    {
        /// <summary>
        /// Главная точка входа для приложения.
        /// </summary>
        [STAThread]
        private static void Main()
        {
            Application.EnableVisualStyles();
            // Must run before any window is created; Windows Forms throws if it is called
            // afterwards.
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new MainForm());
        }
    }
}
