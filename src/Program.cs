/*
 * Enables visual styles and GDI+ text rendering, then runs frmMain as the main window until it
 * closes.
 */
using System;
using System.Windows.Forms;

namespace GeneratorZD
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new frmMain());
        }
    }
}
