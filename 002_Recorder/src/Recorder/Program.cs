/*
 * Starts the application in the 1024 size mode, shows the record list view inside the main form,
 * registers that form as F_Context's root and runs the message loop on it.
 */
using System;
using System.Windows.Forms;
using Recorder;
using UtilControl.Other;
using DBLib;
using BaseView;

namespace Recorder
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
            F_Context.SizeMode = ESizeMode.Size1024;
            FormMain formMain = new FormMain();
            V_View v = new FormRecList();
            formMain.ShowView(v);
            F_Context.FormRoot = formMain;
            Application.Run(formMain);  

        }
    }   

}
