/*
 * A Label docked to the top as a 40-pixel title bar with centred text and a child "关闭" label
 * docked to the right; clicking that child raises CloseClick.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace UtilControl.Other
{
    /// <summary>
    /// 界面顶部的标题栏：居中的标题，右侧的“关闭”，点击它时发生 CloseClick
    /// </summary>
    public class UCTitleBar : Label
    {
        private Label lbclose = new Label();

        public event EventHandler CloseClick;

        public UCTitleBar()
        {
            lbclose.Cursor = Cursors.Hand;
            lbclose.Dock = DockStyle.Right;
            lbclose.Name = "lbclose";
            lbclose.Size = new Size(60, 40);
            lbclose.Text = "关闭";
            lbclose.TextAlign = ContentAlignment.MiddleCenter;
            lbclose.Click += delegate
            {
                if (CloseClick != null)
                {
                    // The sender passed is the title bar itself rather than the close label.
                    CloseClick(this, EventArgs.Empty);
                }
            };
            Controls.Add(lbclose);
            // Size fixes the 40-pixel height; with top docking the width follows the parent.
            Dock = DockStyle.Top;
            Font = new Font("宋体", 14F);
            Size = new Size(1024, 40);
            TextAlign = ContentAlignment.MiddleCenter;
        }
    }
}
