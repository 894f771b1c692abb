/*
 * Horizontal strip of question numbers 1 to n inside a clipping panel, where the inner flow
 * panel's Left offset is the scroll position. ScrollBy moves it and always clamps it, and
 * setItemCount resets it to 0. Clicks go through SelectItem and then raise OnClick, and the arrow
 * labels appear only when the numbers are wider than the control. Inside this class only
 * SelectItem writes selectedIndex, so writing the field from outside changes no highlight.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace QuestionMain.QuesView
{
    /// <summary>
    /// 横向题号条：题号 1 到 n，点击选中并触发 OnClick（sender 为本控件）；
    /// 题号超出可见宽度时两端显示箭头，点击箭头翻过一屏
    /// </summary>
    public class HScrollUC : UserControl
    {
        #region 字段

        public delegate void click(object sender, EventArgs e);

        public event click OnClick;

        /// <summary>
        /// 选中的题号（从0开始）
        /// </summary>
        public int selectedIndex = 0;

        private int itemcount = 0;
        /// <summary>
        /// Every number label is exactly this wide and has no horizontal margin, so number k starts
        /// at k * perwidth inside the strip. SelectItem and ShowArrows rely on that.
        /// </summary>
        private int perwidth = 30;//每个题号占的宽度
        private Color itemColor = Color.FromArgb(174, 144, 95);
        private Label lblpre;
        private Label lblnext;
        private Panel pnlView;
        private FlowLayoutPanel flpItems;

        #endregion

        public HScrollUC()
        {
            lblpre = NewArrow("lblpre", "<", DockStyle.Left);
            lblnext = NewArrow("lblnext", ">", DockStyle.Right);
            // The previous arrow adds a full view width to Left, which moves the strip right to
            // reveal earlier numbers. The next arrow subtracts that width, and ScrollBy clamps
            // both.
            lblpre.Click += delegate { ScrollBy(pnlView.Width); };
            lblnext.Click += delegate { ScrollBy(-pnlView.Width); };
            flpItems = new FlowLayoutPanel();
            // GrowAndShrink keeps the strip exactly as wide as its labels, and ScrollBy uses that
            // width to find how far left the strip may go.
            flpItems.AutoSize = true;
            flpItems.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            flpItems.WrapContents = false;
            flpItems.Margin = new Padding(0);
            flpItems.BackColor = Color.Transparent;
            pnlView = new Panel();
            pnlView.Dock = DockStyle.Fill;
            pnlView.BackColor = Color.Transparent;
            pnlView.Controls.Add(flpItems);
            Controls.Add(pnlView);
            Controls.Add(lblpre);
            Controls.Add(lblnext);
        }

        private Label NewArrow(string name, string text, DockStyle dock)
        {
            Label lbl = new Label();
            lbl.Name = name;
            lbl.Text = text;
            lbl.Dock = dock;
            lbl.Width = 20;
            lbl.TextAlign = ContentAlignment.MiddleCenter;
            lbl.ForeColor = itemColor;
            lbl.BackColor = Color.Transparent;
            lbl.Cursor = Cursors.Hand;
            lbl.Visible = false;
            return lbl;
        }

        /// <summary>
        /// 设置题目个数：个数不变时保留原来的选中项（每换一题都会调用），个数改变时重建并选中第一题
        /// </summary>
        public void setItemCount(int i)
        {
            // Counts below 1 are ignored. An unchanged count keeps the existing labels, scroll
            // position and selection.
            if (i < 1 || i == itemcount)
            {
                return;
            }
            itemcount = i;
            flpItems.Controls.Clear();
            for (int k = 0; k < i; k++)
            {
                Label lb = new Label();
                lb.Name = "lbl" + k;
                lb.Tag = k;
                lb.Text = Convert.ToString(k + 1);
                lb.AutoSize = false;
                // Height is read once here, so later size changes do not resize existing labels.
                lb.Size = new Size(perwidth, Math.Max(1, Height - 2));
                lb.Margin = new Padding(0, 1, 0, 1);
                lb.TextAlign = ContentAlignment.MiddleCenter;
                lb.Font = new Font("黑体", 10F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
                lb.Cursor = Cursors.Hand;
                lb.Click += new EventHandler(lbl_Click);
                flpItems.Controls.Add(lb);
            }
            flpItems.Left = 0;
            SelectItem(0);
            ShowArrows();
        }

        private void lbl_Click(object sender, EventArgs e)
        {
            SelectItem((int)((Label)sender).Tag);
            if (OnClick != null)
            {
                OnClick(this, e);
            }
        }

        /// <summary>
        /// 选中项反白显示，并滚到可见处
        /// </summary>
        private void SelectItem(int index)
        {
            selectedIndex = index;
            foreach (Label lb in flpItems.Controls)
            {
                bool selected = (int)lb.Tag == index;
                lb.ForeColor = selected ? Color.White : itemColor;
                lb.BackColor = selected ? itemColor : Color.Transparent;
            }
            // x is the selected label's left edge in view coordinates. Example: with 30-wide
            // labels, a 400-wide view, Left 0 and index 15, x = 450 and 480 > 400, so ScrollBy(400
            // - 450 - 30) moves Left to -80 and the label's right edge sits at 400.
            int x = flpItems.Left + index * perwidth;
            if (x < 0)
            {
                ScrollBy(-x);
            }
            else if (x + perwidth > pnlView.Width)
            {
                ScrollBy(pnlView.Width - x - perwidth);
            }
        }

        /// <summary>
        /// 题号条左右移动，首个题号不离开左端，最后一个不离开右端
        /// </summary>
        private void ScrollBy(int space)
        {
            // min is how far left the strip may go. For 20 labels (600 wide) in a 400-wide view,
            // min = -200, and Left + space is clamped into [-200, 0]. A strip narrower than the
            // view gets min = 0 and never moves.
            int min = Math.Min(0, pnlView.Width - flpItems.Width);
            flpItems.Left = Math.Max(min, Math.Min(0, flpItems.Left + space));
        }

        private void ShowArrows()
        {
            // Compares the labels' total width with the whole control, not with the view panel
            // between the arrows.
            bool more = itemcount * perwidth > Width;
            lblpre.Visible = lblnext.Visible = more;
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            // Size can change before the constructor body has created the arrows, and the null
            // check skips that case. ScrollBy(0) re-clamps Left against the new view width.
            if (lblpre != null)
            {
                ShowArrows();
                ScrollBy(0);
            }
        }
    }
}
