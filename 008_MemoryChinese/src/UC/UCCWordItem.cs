/*
 * Builds a collapsible panel for one column: a title bar toggles a strip of four image tiles
 * (learn, exercise, review, test) and reports tile clicks to the owner. Every assignment to
 * IsShowingSub runs chageItemContainer, which resizes the control and swaps the title-bar images.
 * On Load, initmain copies Maintitle into the title and spreads the tiles evenly across panelmain,
 * so Maintitle has to be set before the control is first shown. Clicking a tile raises ItemClick
 * with ColumnID and the tile's Tag. Clicking the title or the arrow icon raises TitleClick and
 * then flips the expanded state.
 */
using System;
using System.Windows.Forms;

namespace MemoryChinese.UC
{
    public partial class UCCWordItem : UserControl
    {
        /// <summary>
        /// Handed back unchanged as the first argument of ItemClick; nothing else in this control
        /// reads it.
        /// </summary>
        private string columnid;

        public string ColumnID
        {
            get { return columnid; }
            set { columnid = value; }
        }
        private string maintitle;

        public string Maintitle
        {
            get { return maintitle; }
            set { maintitle = value; }
        }

        /// <summary>
        /// Starts false, but chageItemContainer runs only when the property is assigned. Until then
        /// the designer layout stays in place, with tiles visible and the control 308 high.
        /// </summary>
        private bool isshowingsub;

        public bool IsShowingSub
        {
            get { return isshowingsub; }
            set
            {
                isshowingsub = value;
                chageItemContainer();
            }
        }
        /// <summary>
        /// Expanded height is the title bar plus 252, the designed height of panelmain, so a
        /// 55-pixel title bar gives 307. Collapsed, only the title bar remains.
        /// </summary>
        private void chageItemContainer()
        {
            setnormal();
            if (isshowingsub)
            {
                panelmain.Visible = true;
                this.Height = pntitle.Height + 252;
                lblopen.Image = MemoryChinese.Properties.Resources.closecw;
                pntitle.BackgroundImage = MemoryChinese.Properties.Resources._2;
            }
            else
            {
                panelmain.Visible = false;
                this.Height = pntitle.Height;
                lblopen.Image = MemoryChinese.Properties.Resources.opencw;
                pntitle.BackgroundImage = MemoryChinese.Properties.Resources._1;
            }
        }

        public UCCWordItem()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Spaces the four tiles with five equal gaps. With panelmain 920 wide and tiles 161 wide,
        /// (920 - 644) / 5 = 55 by integer division, so the tiles land at x = 55, 271, 487 and 703,
        /// in the order learn, exercise, review, test. A panel narrower than 644 gives a negative
        /// gap.
        /// </summary>
        private void initmain()
        {
            lbtitle.Text = maintitle;
            int labelwidth = 161;
            int diswidth = (panelmain.Width - 4 * labelwidth) / 5;
            lbllearn.Location = new System.Drawing.Point(diswidth, 23);
            lblexc.Location = new System.Drawing.Point(2 * diswidth + labelwidth, 23);
            lblreview.Location = new System.Drawing.Point(3 * diswidth + 2 * labelwidth, 23);
            lbltest.Location = new System.Drawing.Point(4 * diswidth + 3 * labelwidth, 23);
            

        }

        private void setnormal()
        { 
            
        }

        public event Action<string,string> ItemClick;

        public event EventHandler TitleClick;
        /// <summary>
        /// Shared by the title label and the arrow icon. TitleClick is raised with a null sender
        /// before the toggle, so its handlers still see the old IsShowingSub value.
        /// </summary>
        private void lbtitle_Click(object sender, EventArgs e)
        {
            if (TitleClick != null)
            {
                TitleClick(null, e);
            }
            this.IsShowingSub = !this.IsShowingSub;
        }

        private void label1_MouseEnter(object sender, EventArgs e)
        {
        }

        private void label1_MouseLeave(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Shared by all four tiles. The second argument is the tile's designer Tag, "0" to "3".
        /// </summary>
        private void label1_Click(object sender, EventArgs e)
        {
            Label lbl=sender as Label;
            if (ItemClick != null)
            {
                ItemClick(this.ColumnID,lbl.Tag.ToString());
            }
        }

        private void UCCWordItem_Load(object sender, EventArgs e)
        {
           
            initmain();

        }

        /// <summary>
        /// The hover handlers swap each tile between two images. Each enter/leave pair must stay
        /// matched so the tile returns to the image it was given in the designer.
        /// </summary>
        private void lbllearn_MouseEnter(object sender, EventArgs e)
        {
            (sender as Label).Image = MemoryChinese.Properties.Resources.learn1;
        }

        private void lbllearn_MouseLeave(object sender, EventArgs e)
        {
            (sender as Label).Image = MemoryChinese.Properties.Resources.learn;
        }

        private void lblexc_MouseEnter(object sender, EventArgs e)
        {
            (sender as Label).Image = MemoryChinese.Properties.Resources.learnexcise1;
        }

        private void lblexc_MouseLeave(object sender, EventArgs e)
        {
            (sender as Label).Image = MemoryChinese.Properties.Resources.learnexcise;
        }

        private void lblreview_MouseEnter(object sender, EventArgs e)
        {
            (sender as Label).Image = MemoryChinese.Properties.Resources.learnreview1;
        }

        private void lblreview_MouseLeave(object sender, EventArgs e)
        {
            (sender as Label).Image = MemoryChinese.Properties.Resources.learnreview;
        }

        private void lbltest_MouseEnter(object sender, EventArgs e)
        {
            (sender as Label).Image = MemoryChinese.Properties.Resources.learntest;
        }

        private void lbltest_MouseLeave(object sender, EventArgs e)
        {
            (sender as Label).Image = MemoryChinese.Properties.Resources.learntest1;
        }

    }
}
