using System;
using System.Windows.Forms;
using log4net.Config;

namespace IOLUserTool
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            // The _log calls of the program go to the console.
            BasicConfigurator.Configure();
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new frmMDI());
        }
    }
}
