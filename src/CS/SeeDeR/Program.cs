using System;
using System.Windows.Forms;

namespace SeeDeR
{
    static class Program
    {
        // SeeDeR.exe [iq-file]: the form reads the IQ file from the command line itself
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new SeeDeRForm());
        }
    }
}
