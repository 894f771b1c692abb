/*
 * Application entry point. It sets the global screen size mode from the primary screen, and the
 * view factories read that mode later. It then shows a TestView inside the main form, registers
 * that form as the root, and runs it.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using QuestionMain.QuesGZ;
using BaseView;
using QuestionMain.QuesView;

namespace QuestionMain
{
    static class Program
    {
        /// <summary>
        /// 应用程序的主入口点。
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Size size = Screen.PrimaryScreen.Bounds.Size;
            // Both dimensions must reach the threshold. For example, 1920x1080 gives Size1600,
            // while 1600x768 gives Size1024.
            if (size.Width >= 1600 && size.Height >= 900)
            {
                F_Context.SizeMode = ESizeMode.Size1600;
            }
            else
            {
                F_Context.SizeMode = ESizeMode.Size1024;
            }
            FormMain fm1 = new FormMain();
            TestView f = new TestView();
            fm1.ShowView(f);
            // The root form is registered only after the first view is shown in it.
            F_Context.FormRoot = fm1;
            Application.Run(fm1);
        }
    }
}
