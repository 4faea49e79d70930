using System;
using System.Windows.Forms;

namespace NCx2N
{
    static class Program
    {
        /// <summary>
        /// Runs the editor. Form1 reads the file to open from the command line itself.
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
