/*
 * Runs the application on one Form1 instance held in the public static form1 field.
 */
using System;
using System.Windows.Forms;
namespace autoLogin
{
    static class Program
    {
        public static Form1 form1;
        /// <summary>
        /// 应用程序的主入口点。
        /// </summary>
        [STAThread]
        static void Main()
        {
            form1 = new Form1();
            Application.Run(form1);
        }
    }
}
