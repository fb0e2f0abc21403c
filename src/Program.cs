/*
 * Starts the Windows Forms application with the main form as its only top-level window.
 */
using System;
using System.Windows.Forms;

namespace LtfsGuiLeAdmin
{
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

            Form roMainForm;

            // The main form gets null as its constructor argument.
            roMainForm = new CForm_Main(null);
            Application.Run(roMainForm);
        }
    }
}
