/*
 * Base user control for screens and views that gives each one a title, an optional mask layer and
 * a single way to close itself. Navigation helpers forward to F_Context.FormRoot to show a screen,
 * dialog, message or nested view. When closethis is true, they close the caller only after the new
 * item is shown. StartExe is a static helper that launches an external program and reports a
 * missing file or a blocked launch to the user.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DBLib;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Drawing;

namespace BaseView
{
    [ComVisible(true)]
    public class V_View:UserControl
    {
        /// <summary>
        /// Placeholder value until Title is assigned.
        /// </summary>
        private string _title = "未设置";

        public string Title
        {
            get { return _title; }
            set { _title = value; }
        }

        /// <summary>
        /// Layer that CloseMe removes from F_Context.FormRoot along with this view, if the form
        /// still contains it.
        /// </summary>
        private MaskLayer _mask;

        public MaskLayer Mask
        {
            get {return _mask; }
            set { _mask = value; }
        }

        public V_View()
        {
            InitializeComponent();
        }

        #region --- 关闭自己，析构垃圾回收 ---

        public virtual void CloseMe()
        {
            try
            {
                // Every exception is swallowed. If Parent is null, the removal throws before
                // Dispose, so the view is left undisposed.
                if (Mask != null && F_Context.FormRoot.Controls.Contains(Mask))
                {
                    F_Context.FormRoot.Controls.Remove(Mask);
                }
                this.Parent.Controls.Remove(this);
                Dispose(true);
                System.GC.SuppressFinalize(this);
            }
            catch (Exception)
            {
                
            }
        }

        #endregion

        #region --- 统一封装界面控制调用 ---

        /// <summary>
        /// 替换显示的View成某个Screen
        /// </summary>
        public void ShowScreen(V_Screen screen)
        {
            ShowScreen(screen, false);
        }

        /// <summary>
        /// 替换显示的View成某个Screen
        /// </summary>
        /// <param name="closethis">是否关闭自己？true 是 false 否</param>
        public void ShowScreen(V_Screen screen, bool closethis)
        {
            // The new screen is shown first and this view is closed afterwards, so the caller
            // still exists while FormRoot switches screens.
            F_Context.FormRoot.ShowScreen(screen);
            if (closethis)
            {
                CloseMe();
            }
        }

        /// <summary>
        /// 在Form上显示对话框
        /// </summary>
        public void ShowDialog(V_Dialog dialog)
        {
            ShowDialog(dialog, false);
        }

        /// <summary>
        /// 在Form上显示对话框
        /// </summary>
        public void ShowDialog(V_Dialog dialog, bool closethis)
        {
            F_Context.FormRoot.ShowDialog(dialog);
            if (closethis)
            {
                CloseMe();
            }
        }
        /// <summary>
        /// 在Form上显示对话框
        /// </summary>
        public void ShowDialog(V_Dialog dialog, ContentAlignment align)
        {
            ShowDialog(dialog, align, false);
        }

        /// <summary>
        /// 在Form上显示对话框
        /// </summary>
        public void ShowDialog(V_Dialog dialog, ContentAlignment align, bool closethis)
        {
            F_Context.FormRoot.ShowDialog(dialog, align);
            if (closethis)
            {
                CloseMe();
            }
        }

        /// <summary>
        /// Goes straight to FormRoot and never closes this view.
        /// </summary>
        public void ShowMessage(string msg)
        {
            F_Context.FormRoot.ShowMessage(msg);
        }

        public void ShowView(V_View view)
        {
            ShowView(view, false);
        }

        public void ShowView(V_View view, bool closethis)
        {
            // With no alignment given, the view is centred, the same as passing
            // ContentAlignment.MiddleCenter.
            F_Context.FormRoot.ShowView(view, ContentAlignment.MiddleCenter);
            if (closethis)
            {
                CloseMe();
            }
        }

        public void ShowView(V_View view, ContentAlignment align)
        {
            ShowView(view, align, false);
        }

        public void ShowView(V_View view, ContentAlignment align, bool closethis)
        {
            F_Context.FormRoot.ShowView(view, align);
            if (closethis)
            {
                CloseMe();
            }
        }
        #endregion

        #region --- 调用程序工具 ---

        /// <summary>
        /// 启动某程序和工具
        /// </summary>
        /// <param name="filepath">文件路径</param>
        /// <returns>启动成功：true 启动失败false</returns>
        public static bool StartExe(string filepath, string args)
        {
            // Returns false with a message when the file is missing or Windows refuses the launch
            // (Win32Exception). Other exceptions from Process.Start reach the caller, and true
            // means only that the process was started.
            if (!System.IO.File.Exists(filepath))
            {
                MessageBoxForm.Show("所要启动的文件【" + filepath + "】不存在！");
                return false;
            }
            try
            {
                Process.Start(filepath, args);
            }
            catch (System.ComponentModel.Win32Exception)
            {
                MessageBoxForm.Show("无法正常启动该程序，可能是您的防火墙或杀毒软件阻止了该程序运行！\r\n 例如：如果360安全卫士进入“网购模式”，退出该模式即可正常启动。", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
            return true;
        }

        #endregion

        #region --- Windows Form Designer generated code ---

        private System.ComponentModel.IContainer components = null;

        private void V_View_Load(object sender, EventArgs e)
        {

        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            //
            // V_View
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "V_View";
            this.Load += new System.EventHandler(this.V_View_Load);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
