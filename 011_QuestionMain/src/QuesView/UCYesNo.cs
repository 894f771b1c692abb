/*
 * Runs a countdown that ticks once per second, then lets the user pick one of two labels, yes or
 * no, exactly once. lblYes and lblNo share a Tag state: empty during the countdown, when clicks
 * and hover are ignored; "0" once time runs out, when both are active and TimeEeded is raised; and
 * "1" after a pick, when both are locked. InitView, or Reset directly, must run before the labels
 * are used, because every handler calls Tag.ToString().
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using MarkerForm.GUI;

namespace QuestionMain.QuesView
{
    /// <summary>
    /// 作答中的会做和不会做的判断
    /// </summary>
    public partial class UCYesNo : UserControl
    {
        /// <summary>
        /// Seconds left in the current countdown, decremented by each tick.
        /// </summary>
        private int tmpnum;
        /// <summary>
        /// Countdown length in seconds. Reset copies it into tmpnum and lblNum, so a new value set
        /// through TimeSecendsLong takes effect only at the next Reset.
        /// </summary>
        private int timesecendslong = 9;
        /// <summary>
        /// 构造函数
        /// </summary>
        public UCYesNo()
        {
            InitializeComponent();
        }
        /// <summary>
        /// 倒计时的时间
        /// </summary>
        public int TimeSecendsLong
        {
            get { return timesecendslong; }
            set { timesecendslong = value; }
        }
        /// <summary>
        /// 初始化界面
        /// </summary>
        /// <param name="flag">是否加载时开始倒计时</param>
        public void InitView(bool flag)
        {
            // Reset always stops the timer, so with flag false the countdown stays stopped at its
            // starting number.
            Reset();
            if (flag)
            {
                timer1.Start();
            }
        }
        /// <summary>
        /// 重置界面
        /// </summary>
        public void Reset()
        {
            timer1.Stop();
            this.lblNo.Image=Properties.Resources.不会做灰度;
            this.lblYes.Image = Properties.Resources.会做灰度;
            lblYes.Tag = "";
            lblNo.Tag = "";
            lblNum.Text = timesecendslong.ToString();
            lblNum.Visible = true;
            tmpnum = timesecendslong;
        }
        /// <summary>
        /// 定时器事件
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            // Ticks count down to 1, and the tick that finds 1 ends the countdown. With the
            // default 9, eight ticks show 8 through 1 and the ninth, about nine seconds after the
            // start at the 1000 ms interval, expires it. A length of 1, 0 or a negative number
            // expires on the first tick.
            if (tmpnum>1)
            {
                tmpnum--;
                lblNum.Text = tmpnum.ToString();
            }
            else
            {
                timer1.Stop();
                lblNum.Visible = false;
                this.lblNo.Image = Properties.Resources.不会做正常;
                this.lblYes.Image = Properties.Resources.会做正常;
                // Setting both tags to "0" enables the click and hover handlers.
                lblNo.Tag = "0";
                lblYes.Tag = "0";//进入第二时间倒计时
                if (this.TimeEeded != null)
                {
                    // Raised with a null sender and null args.
                    this.TimeEeded(null, null);
                }
            }

        }
        /// <summary>
        /// 释放资源
        /// </summary>
        public void ReleaseResource()
        {
            timer1.Stop();
             this.timer1.Dispose();
        }
        /// <summary>
        /// 不会作答点击事件
        /// </summary>
        public event EventHandler NOClicked;
        /// <summary>
        /// 开始观看事件
        /// </summary>
        public event EventHandler YesClicked;
        /// <summary>
        /// 时间到期事件
        /// </summary>
        public event EventHandler TimeEeded;

        /// <summary>
        /// 开始作答控件点击事件
        /// </summary>
        private void lblYes_Click(object sender, EventArgs e)
        {
            Label lblc = sender as Label;
            // Only the first click after expiry counts. It marks this label as chosen, greys the
            // other and sets both tags to "1", so later clicks on either label and all hover
            // changes are ignored.
            if (lblc.Tag.ToString()=="0")//第一次点击
            {
                lblc.Tag = "1";
                lblc.Image = Properties.Resources.会做选中;
                this.lblNo.Tag = "1";
                this.lblNo.Image = Properties.Resources.不会做灰度;
                if (this.YesClicked != null)
                {
                    this.YesClicked(this, null);
                }
            }

        }
        /// <summary>
        /// 不会作答控件鼠标点击事件
        /// </summary>
        private void lblNo_Click(object sender, EventArgs e)
        {
            // Mirrors lblYes_Click with the roles swapped, and raises NOClicked.
            Label lblc = sender as Label;
            if (lblc.Tag.ToString() == "0")
            {//第一次点击
                lblc.Tag = "1";
                lblc.Image = Properties.Resources.不会做选中;
                this.lblYes.Tag = "1";
                this.lblYes.Image = Properties.Resources.会做灰度;
                if (this.NOClicked != null)
                {
                    this.NOClicked(this, null);
                }
            }
        }
        /// <summary>
        /// 开始作答控件鼠标进入
        /// </summary>
        private void lblYes_MouseEnter(object sender, EventArgs e)
        {
            // Hover swaps images only while the choice is open (tag "0").
            if (lblYes.Tag.ToString() == "0")
            {
                this.lblYes.Image = Properties.Resources.会做选中;
            }
        }
        /// <summary>
        /// 开始作答控件鼠标离开
        /// </summary>
        private void lblYes_MouseLeave(object sender, EventArgs e)
        {
            if (lblYes.Tag.ToString() == "0")
            {
                this.lblYes.Image = Properties.Resources.会做正常;
            }
        }
        /// <summary>
        /// 不会作答控件鼠标进入
        /// </summary>
        private void lblNo_MouseEnter(object sender, EventArgs e)
        {
            // Gated on lblYes.Tag; every path that sets one tag sets the other to the same value,
            // so this is equivalent to checking lblNo.Tag.
            if (lblYes.Tag.ToString() == "0")
            {
                this.lblNo.Image = Properties.Resources.不会做选中;
            }
        }
        /// <summary>
        /// 不会作答控件鼠标离开
        /// </summary>
        private void lblNo_MouseLeave(object sender, EventArgs e)
        {
            if (lblYes.Tag.ToString() == "0")
            {
                this.lblNo.Image = Properties.Resources.不会做正常;
            }
        }

    }
}
