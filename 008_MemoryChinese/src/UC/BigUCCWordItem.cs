/*
 * A collapsible card with a title bar and four large image buttons. Clicking the title or its
 * toggle icon opens or closes the body. Clicking a button raises ItemClick with the card's
 * ColumnID and the button's Tag. IsShowingSub holds the open state, and setting it resizes the
 * control and swaps the title images. Reloaction4Block spaces the buttons across the current
 * width, so it should run after the width is set.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using MemoryChinese.Properties;
using MemoryChinese.UC;

namespace MemoryChinese.UC
{
    public partial class BigUCCWordItem : UserControl
    {
        /// <summary>
        /// Passed as the first argument of ItemClick so a listener can tell which card was clicked.
        /// </summary>
        private String columnid;
        public string ColumnID
        {
            get { return columnid; }
            set { columnid = value; }
        }

        /// <summary>
        /// Copied into the title label only on Load, so setting it later does not change the shown
        /// text.
        /// </summary>
        private String maintitle;
        public String Maintitle
        {
            get { return maintitle; }
            set { maintitle = value; }
        }

        /// <summary>
        /// Setting this re-lays the control at once through chageItemContainer.
        /// </summary>
        private Boolean isshowingsub;
        public bool IsShowingSub
        {
            get { return isshowingsub; }
            set { isshowingsub = value; chageItemContainer(); }
        }

        public void Reloaction4Block()
        {
            // The four equal buttons get five equal gaps, with integer division. For example, a
            // width of 1102 and buttons of 192 give (1102-768)/5 = 66. The buttons then land at x
            // = 66, 324, 582 and 840, in the order lbllearn, lblexc, lblreview, lbltest, all at
            // lbllearn's Y.
            int splitwidth = (this.Width - lbllearn.Width*4)/5;
            int originalY = lbllearn.Location.Y;
            int originalWidth = lbllearn.Width;
            lbllearn.Location = new Point(splitwidth, originalY);
            lblexc.Location = new Point(2*splitwidth + originalWidth, originalY);
            lblreview.Location = new Point(3*splitwidth + 2*originalWidth, originalY);
            lbltest.Location = new Point(4*splitwidth + 3*originalWidth, originalY);
        }
        private void chageItemContainer()
        {
            setnormal();
            if (this.isshowingsub)
            {
                panelmain.Visible = true;
                // Open height is the title bar plus a fixed 300 pixels. Closed height is the title
                // bar alone, which hides the body.
                this.Height = pntitle.Height + 300;
                this.lblopen.Image = Resources.Bigclosecw;
                pntitle.BackgroundImage = Resources._22;
            }
            else
            {
                panelmain.Visible = false;
                this.Height = pntitle.Height;
                this.lblopen.Image = Resources.Bigopencw;
                pntitle.BackgroundImage = Resources._11;
            }
        }

        public BigUCCWordItem()
        {
            InitializeComponent();
        }

        private void initmain()
        {
            this.lbtitle.Text = maintitle;
        }

        private void setnormal()
        {
        }

        public event Action<String, String> ItemClick;
        public event EventHandler TitleClick;

        /// <summary>
        /// Shared by the title text and the toggle icon. An open card just closes, without raising
        /// TitleClick. A closed card raises TitleClick first, with a null sender, and then opens.
        /// </summary>
        private void lbtitle_Click(object sender, EventArgs e)
        {
            if (this.isshowingsub)
            {
                IsShowingSub = false;
                return;
            }
            if (TitleClick != null)
            {
                TitleClick(null, e);
            }
            IsShowingSub = !IsShowingSub;

        }

        private void label1_MouseEnter(object sender, EventArgs e)
        {
        }

        private void label1_MouseLeave(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// The designer gives the buttons Tags "0" for lbllearn, "1" for lblreview, "2" for lblexc
        /// and "3" for lbltest.
        /// </summary>
        private void label1_Click(object sender, EventArgs e)
        {
            Label lb = sender as Label;
            if (ItemClick != null)
            {
                ItemClick(this.ColumnID, lb.Tag.ToString());
            }
        }

        private void UCCWordItem_Load(object sender, EventArgs e)
        {
            this.initmain();
        }

        /// <summary>
        /// Each MouseEnter shows the button's highlighted bitmap, and the matching MouseLeave
        /// restores the plain one.
        /// </summary>
        private void lbllearn_MouseEnter(object sender, EventArgs e)
        {
            (sender as Label).Image = Resources.Biglearn1;
        }

        private void lbllearn_MouseLeave(object sender, EventArgs e)
        {
            (sender as Label).Image = Resources.Biglearn;
        }

        private void lblexc_MouseEnter(object sender, EventArgs e)
        {
            (sender as Label).Image = Resources.Biglearnexcise1;        }

        private void lblexc_MouseLeave(object sender, EventArgs e)
        {
            (sender as Label).Image = Resources.Biglearnexcise;
        }

        private void lblreview_MouseEnter(object sender, EventArgs e)
        {
            (sender as Label).Image = Resources.Biglearnreview1;
        }

        private void lblreview_MouseLeave(object sender, EventArgs e)
        {
            (sender as Label).Image = Resources.Biglearnreview;
        }

        private void lbltest_MouseEnter(object sender, EventArgs e)
        {
            (sender as Label).Image = Resources.Biglearntest1;
        }

        private void lbltest_MouseLeave(object sender, EventArgs e)
        {
            (sender as Label).Image = Resources.Biglearntest;
        }
    }
}
