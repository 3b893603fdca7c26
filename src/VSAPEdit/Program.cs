using System;
using System.Windows.Forms;

namespace VSAPEdit
{
    static class Program
    {
        /// <summary>
        /// Opens the quote given as the first argument, or an empty window.
        /// </summary>
        [STAThread]
        static int Main(String[] args)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(true);
            Application.Run(args.Length > 0 ? new frmMain(args[0]) : new frmMain());
            return 0;
        }
    }
}
