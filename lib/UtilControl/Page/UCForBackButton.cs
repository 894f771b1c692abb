/*
 * A back-and-forward control that shows "nowno/allcount" between a "<" label and a ">" label.
 * Clicks go through Go, which ignores targets outside 1..Allcount, updates nowno, refreshes the
 * labels with InitAll and then raises ButtonClick. The event carries no number, so handlers read
 * Nowno.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace UtilControl.Page
{
    /// <summary>
    /// 前后翻页按钮：“上一个 当前/总数 下一个”，翻页后触发 ButtonClick
    /// </summary>
    public class UCForBackButton : UserControl
    {
        #region 字段

        private int allcount = 1;
        private int nowno = 1;
        private Label lblBack;
        private Label lblNo;
        private Label lblFor;

        #endregion

        #region 属性

        /// <summary>
        /// 总个数
        /// </summary>
        public int Allcount
        {
            get { return allcount; }
            // Setting Allcount or Nowno only stores the value; call InitAll afterwards to update
            // the text and the enabled states.
            set { allcount = value; }
        }

        /// <summary>
        /// 当前序号（从1开始）
        /// </summary>
        public int Nowno
        {
            get { return nowno; }
            set { nowno = value; }
        }

        #endregion

        /// <summary>
        /// 翻到另一个序号后触发，sender 为本控件
        /// </summary>
        public event EventHandler ButtonClick;

        public UCForBackButton()
        {
            lblBack = NewLabel("lblBack", "<", DockStyle.Left);
            lblFor = NewLabel("lblFor", ">", DockStyle.Right);
            lblNo = NewLabel("lblNo", "", DockStyle.Fill);
            lblBack.Click += delegate { Go(nowno - 1); };
            lblFor.Click += delegate { Go(nowno + 1); };
            // lblNo is added first, so it is docked after the two side labels and fills only the
            // space between them.
            Controls.Add(lblNo);
            Controls.Add(lblBack);
            Controls.Add(lblFor);
            InitAll();
        }

        private Label NewLabel(string name, string text, DockStyle dock)
        {
            Label lbl = new Label();
            lbl.Name = name;
            lbl.Text = text;
            lbl.Dock = dock;
            lbl.Width = 40;
            lbl.TextAlign = ContentAlignment.MiddleCenter;
            if (dock != DockStyle.Fill)
            {
                lbl.Cursor = Cursors.Hand;
            }
            return lbl;
        }

        /// <summary>
        /// 按 Allcount 和 Nowno 刷新显示
        /// </summary>
        public void InitAll()
        {
            lblNo.Text = nowno + "/" + allcount;
            // For example, nowno 1 of 3 disables "<" and enables ">"; with allcount 1 both are
            // disabled.
            lblBack.Enabled = nowno > 1;
            lblFor.Enabled = nowno < allcount;
        }

        private void Go(int no)
        {
            // Out-of-range targets return without changing nowno or raising ButtonClick.
            if (no < 1 || no > allcount)
            {
                return;
            }
            nowno = no;
            InitAll();
            if (ButtonClick != null)
            {
                ButtonClick(this, EventArgs.Empty);
            }
        }
    }
}
