using System;
using System.Windows.Forms;
using System.IO;

namespace InstallSubject
{
    static class Program
    {
        /// <summary>
        /// 应用程序的主入口点。
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            // && binds tighter than ||, so the folder counts as a single package if it has both sd
            // and ld, or if it has PeldaRix.exe. In that case the version list is skipped.
            if (Directory.Exists(Application.StartupPath + "\\sd") && Directory.Exists(Application.StartupPath + "\\ld") || File.Exists(Application.StartupPath + "\\PeldaRix.exe"))
            {
                FormInstallSbj fis = new FormInstallSbj();
                fis.Installfilespath = Application.StartupPath;
                Application.Run(fis);
            }
            else
                Application.Run(new FormVersionList());
            
        }

    }
}
