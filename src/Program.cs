/*
 * Starts the application with visual styles on and runs MainForm until it closes, handing it the
 * command-line arguments unchanged.
 */
using System;
using System.Windows.Forms;

namespace SafetyGuard
{
    static class Program
    {
        /// <summary>
        /// 程序入口，参数为定时录像的日期、限制方式、限制值与灵敏度
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new MainForm(args));
        }
    }
}
