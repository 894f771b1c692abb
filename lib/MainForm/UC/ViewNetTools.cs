/*
 * Vertical toolbar that turns clicks on its four buttons into four public events. Each event is
 * raised with the toolbar itself as sender, not the inner button. The button handlers are attached
 * in InitializeComponent, so the constructor must call it before any event can fire.
 */
using System;
using System.Windows.Forms;

namespace MainForm.UC
{
    /// <summary>
    /// 网络工具栏：论坛、聊天、排名、竞赛
    /// </summary>
    public partial class ViewNetTools : UserControl
    {
        public event EventHandler BBSClicked;
        public event EventHandler ChatClicked;
        public event EventHandler PMClicked;
        public event EventHandler JSClicked;

        public ViewNetTools()
        {
            InitializeComponent();
        }

        private void btn_bbs_Click(object sender, EventArgs e)
        {
            // With no subscriber the click is ignored.
            if (BBSClicked != null)
            {
                BBSClicked(this, e);
            }
        }

        private void btn_chat_Click(object sender, EventArgs e)
        {
            if (ChatClicked != null)
            {
                ChatClicked(this, e);
            }
        }

        private void btn_pm_Click(object sender, EventArgs e)
        {
            if (PMClicked != null)
            {
                PMClicked(this, e);
            }
        }

        private void btn_js_Click(object sender, EventArgs e)
        {
            if (JSClicked != null)
            {
                JSClicked(this, e);
            }
        }
    }
}
