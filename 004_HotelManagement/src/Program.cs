/*
 * Starts the login form, passing on only the first command-line argument if there is one. By
 * Main's comment, that argument picks the console edition instead of hotel management.
 */
using System;
using System.Windows.Forms;

namespace HotelManagement
{
    static class Program
    {
        /// <summary>
        /// 应用程序的主入口点。无参数：酒店管理；"话务台"：话务台；"话务台办公版"：话务台办公版。
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            if (args.Length > 0)
            {
                Application.Run(new FormLogin(args[0]));
            }
            else
            {
                Application.Run(new FormLogin());
            }
        }
    }
}
