/*
 * Row of sub-question number boxes placed at absolute positions. The control's only direct
 * children are these labels, which lbl_Click relies on when it casts each child to Label.
 * Rebuilding clears the selection, and a click highlights one box and raises OnClick with that
 * label as sender.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace QuestionMain.QuesView
{
    /// <summary>
    /// 小题号条：直接子控件是名为 "lbl0".."lbl{n-1}" 的 Label（Tag 为从0开始的序号）；
    /// 点击小题号时选中并触发 OnClick，sender 为被点的 Label
    /// </summary>
    public class ScrollListsub : UserControl
    {
        public delegate void click(object sender, EventArgs e);

        public event click OnClick;

        /// <summary>
        /// 选中的小题（从0开始，-1 为未选）
        /// </summary>
        public int selectedIndex = -1;

        /// <summary>
        /// 重建 i 个小题号，不选中任何一个
        /// </summary>
        public void setItemCount(int i)
        {
            // Old labels are removed and disposed one at a time. A count of zero or less leaves
            // the control empty with no selection.
            while (Controls.Count > 0)
            {
                Control c = Controls[0];
                Controls.RemoveAt(0);
                c.Dispose();
            }
            selectedIndex = -1;
            for (int k = 0; k < i; k++)
            {
                Label lbl = new Label();
                lbl.Name = "lbl" + k;
                lbl.Tag = k;
                lbl.Text = Convert.ToString(k + 1);
                lbl.AutoSize = false;
                lbl.Size = new Size(30, 27);
                // Boxes step 35 pixels (30 wide plus a 5-pixel gap) from x = 3, so the third box
                // (k = 2) starts at 73. They are centered vertically, or placed at the top when
                // the control is shorter than 27.
                lbl.Location = new Point(3 + k * 35, Math.Max(0, (Height - 27) / 2));
                lbl.TextAlign = ContentAlignment.MiddleCenter;
                lbl.BorderStyle = BorderStyle.FixedSingle;
                lbl.BackColor = Color.Transparent;
                lbl.Cursor = Cursors.Hand;
                lbl.Click += new EventHandler(lbl_Click);
                Controls.Add(lbl);
            }
        }

        private void lbl_Click(object sender, EventArgs e)
        {
            Label lbl = (Label)sender;
            selectedIndex = (int)lbl.Tag;
            foreach (Label l in Controls)
            {
                l.BackColor = l == lbl ? Color.White : Color.Transparent;
            }
            if (OnClick != null)
            {
                OnClick(lbl, e);
            }
        }
    }
}
