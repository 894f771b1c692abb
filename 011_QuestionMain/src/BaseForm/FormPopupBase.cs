/*
 * Base for borderless, topmost popups that close when they lose activation or are clicked. Each
 * override calls the base handler first, so Deactivate and Click subscribers still run before the
 * form closes.
 */
using System;
using System.Windows.Forms;

namespace QuestionMain.BaseForm
{
    /// <summary>
    /// 弹出窗体基类：无边框，不在任务栏显示，失去焦点或单击时关闭
    /// </summary>
    public class FormPopupBase : Form
    {
        public FormPopupBase()
        {
            this.FormBorderStyle = FormBorderStyle.None;
            this.ShowInTaskbar = false;
            this.TopMost = true;
        }

        protected override void OnDeactivate(EventArgs e)
        {
            base.OnDeactivate(e);
            this.Close();
        }

        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            this.Close();
        }
    }
}
