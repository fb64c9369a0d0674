/*
 * Entry point: sets up WinForms rendering and runs MDI as the main form until it closes.
 */
using System;
using System.Windows.Forms;

namespace User_Management_3_0
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new MDI());
        }
    }
}
