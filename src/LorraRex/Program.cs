/*
 * Starts the Windows Forms application by choosing a frmMain constructor from the command-line
 * arguments and running it as the main form. Any exception escaping the run is shown in a message
 * box and becomes exit code 1, while a normal close returns 0.
 */
using System;
using System.Windows.Forms;

namespace LorraRex
{
    static class Program
    {
        /// <summary>
        /// アプリケーションのメイン エントリ ポイントです。
        /// </summary>
        [STAThread]
        static int Main(String[] args)
        {
            // Both settings must come before any form is created, or WinForms throws.
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(true);
            try
            {
                if (args.Length == 0)
                {

                    // 通常どおり起動
                    Application.Run(new frmMain());

                }
                else
            if (args.Length == 1)
                {
                    if (args[0] == "/?")
                    {
                        // メイン フォームを作成して起動
                        Application.Run(new frmMain(args[0]));
                    }
                    else
                    {
                        // 通常どおり起動
                       Application.Run(new frmMain(args));
                    }
                }
                else 
                if (args.Length == 2 && args[1] == "0")
                {
                    // This overload is reached only with exactly two arguments whose second is
                    // "0", so "x 1" falls through to the array overload.
                    Application.Run(new frmMain(args[0], args[1]));
                }
                else
                {
                        // 通常どおり起動
                    Application.Run(new frmMain(args));

                }
            }
            catch (Exception ee)
            {
             MessageBox.Show(ee.Message);
             return 1;
            }

            return 0;
        }
    }
}
