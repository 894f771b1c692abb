/*
 * Starts the program. It picks the layout size from the primary screen, creates the main form and
 * stores it in F_Context.FormRoot. It then builds the subject list, keeps it in
 * CommonInfo.SbjView, shows it and runs the message loop.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using BaseView;
using PeldaRix.Common;
using PeldaRix.MainView;

namespace PeldaRix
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
            // Set before any view is created: the factories size their views by it.
            Size size = Screen.PrimaryScreen.Bounds.Size;
            // Both sides must reach the limit: 1920x1080 gives Size1600, while 1600x768 gives
            // Size1024.
            F_Context.SizeMode = size.Width >= 1600 && size.Height >= 900 ? ESizeMode.Size1600 : ESizeMode.Size1024;
            FormMain fm = new FormMain();
            F_Context.FormRoot = fm;
            CommonInfo.SbjView = (ViewSbjNormal)new ViewSbjFactory().CreateView("");
            fm.ShowScreen(CommonInfo.SbjView);
            Application.Run(fm);
        }
    }
}
