/*
 * A horizontal strip of numbered labels, 1 to itemcount, sits in a FlowLayoutPanel between a
 * previous arrow and a next arrow. Clicking a number highlights it and records its zero-based
 * index in selectedIndex. The click also nudges the panel one item width if the number is near an
 * edge, then raises OnClick. The arrows shift the panel by a larger step. Selection lives in two
 * places that must agree: each label's Tag holds a bool selected flag, and the label named "lbl"
 * plus selectedIndex is the one highlighted. setItemCount rebuilds the strip, and so does the Load
 * handler, using the count set at that time.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace QuestionMain.QuesView
{
    public class DTScrollList1 : UserControl
    {
        /// <summary>
        /// Default of 3 is what the Load handler builds if setItemCount has not been called yet.
        /// </summary>
        private int itemcount = 3;

        /// <summary>
        /// 162 equals six item widths of 27, so one arrow click scrolls six numbers.
        /// </summary>
        private int w = 162;//每次移动宽度

        /// <summary>
        /// Rightmost allowed panel position: ScrollToRight never moves the panel past it.
        /// setItemCount sets it to 0 when the arrows are hidden and to 39 when they are shown.
        /// </summary>
        private int initleft = 39;
        /// <summary>
        /// Reset to 0 by AddItem and parsed from the clicked label's name; listeners of OnClick
        /// read it to learn which number was chosen.
        /// </summary>
        public int selectedIndex = 0;

        /// <summary>
        /// Used both as each label's width and as the single step that lbl_Click scrolls.
        /// </summary>
        private int perwidth = 27;//每个项目值占的显示宽度

        /// <summary>
        /// With fewer items than this, the arrows are hidden and both scroll methods return without
        /// moving the panel.
        /// </summary>
        private int maxcount = 12;//最多显示个数
        public int Maxcount
        {
            get { return maxcount; }
            set { maxcount = value; }
        }
	
        public delegate void click(object sender, EventArgs e);

        /// <summary>
        /// Raised after the highlight and scrolling are done; sender is this control, not the
        /// label.
        /// </summary>
        public event click OnClick;

        private IContainer components;
        private Label lblpre;
        private Label lblnext;
        private FlowLayoutPanel flowLayoutPanel1;

        public DTScrollList1()
        {
            InitializeComponent();
        }


        /// <summary>
        /// Counts below 1 are ignored and the current items stay. For example, with Maxcount 12, a
        /// count of 5 hides the arrows and sets initleft to 0, while a count of 20 shows them and
        /// sets initleft to 39; the strip is then rebuilt.
        /// </summary>
        public void setItemCount(int i)
        {
            if (i < 1)
            {
                return;
            }
            if (i < this.Maxcount)//最多显示12个
            {
                this.lblpre.Visible = false;
                this.lblnext.Visible = false;
                this.initleft = 0;
            }
            else
            {
                lblpre.Visible = true;
                lblnext.Visible = true;
                this.initleft = 39;
            }
            this.itemcount = i;
            this.AddItem();

        }

        /// <summary>
        /// Bound to lblpre: moves the panel right by w to reveal lower numbers.
        /// </summary>
        private void label1_Click(object sender, EventArgs e)
        {
            ScrollToRight(w);

        }

        /// <summary>
        /// Bound to lblnext: moves the panel left by w to reveal higher numbers.
        /// </summary>
        private void label2_Click(object sender, EventArgs e)
        {
            ScrollToLeft(w);
        }

        //创建题目序号项目

        private void AddItem()
        {
            // Rebuilding starts from an empty panel at initleft, with the first number selected.
            flowLayoutPanel1.Controls.Clear();
            flowLayoutPanel1.FlowDirection = FlowDirection.LeftToRight;
            flowLayoutPanel1.Left = initleft;
            selectedIndex = 0;

            for (int i = 0; i < itemcount; i++)
            {
                Label lb = new Label();
                lb.Name = "lbl" + i;
                // Every label's Tag must stay a bool, because the hover and click handlers cast it
                // directly.
                lb.Tag = false;
                lb.Text = Convert.ToString(i + 1);
                lb.BackColor = Color.Transparent;
                lb.Font = new Font("黑体", 10F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
                // The first label starts highlighted to match selectedIndex being 0.
                if (i == 0)
                {
                    lb.ForeColor = Color.White;
                    lb.Tag = true;
                    lb.Image = QuestionMain.Properties.Resources.item_bg;
                    
                }
                else
                {
                    lb.ForeColor = Color.FromArgb(174, 144, 95);
                }
                 lb.TextAlign = ContentAlignment.MiddleCenter;

                lb.MouseLeave += new EventHandler(lbl_MouseLeave);
                lb.MouseEnter += new EventHandler(lbl_MouseEnter);
               
                lb.AutoSize = false;
                lb.Cursor = Cursors.Hand;
                lb.Size = new Size(perwidth, 30);
                lb.Click += new EventHandler(lbl_Click);
                this.flowLayoutPanel1.Controls.Add(lb);

            }
        }

        /// <summary>
        /// A selected label is skipped so hovering does not change its highlight.
        /// </summary>
        private void lbl_MouseEnter(object sender, EventArgs e)
        {
            Label lb = (Label)sender;
            if ((bool)lb.Tag)
            {
                return;
            }
            lb.ForeColor = Color.White;
            lb.Image = QuestionMain.Properties.Resources.item_bg;
            
        }

        /// <summary>
        /// Restores the unselected look, except on the selected label, which keeps its highlight.
        /// </summary>
        private void lbl_MouseLeave(object sender, EventArgs e)
        {
            Label lb = (Label)sender;
            if ((bool)lb.Tag)
            {
                return;
            }
            lb.Image = null;
            lb.ForeColor = Color.FromArgb(174, 144, 95);
        }
        /// <summary>
        /// Rebuilds with the current itemcount and initleft, so a count set before loading is kept.
        /// </summary>
        private void ScrollList_Load(object sender, EventArgs e)
        {

            AddItem();
            this.lblpre.Image = Properties.Resources.presimple;


        }
        // 点击题目序号事件

        private void lbl_Click(object sender, EventArgs e)
        {
            ((Label)flowLayoutPanel1.Controls["lbl" + selectedIndex.ToString()]).ForeColor = Color.FromArgb(174, 144, 95);
            ((Label)this.flowLayoutPanel1.Controls["lbl" + selectedIndex.ToString()]).Tag = false;
            ((Label)this.flowLayoutPanel1.Controls["lbl" + selectedIndex.ToString()]).Image = null;

            // The previous selection was cleared above by looking it up by name; the clicked label
            // now takes over the flag.
            Label lb = (Label)sender;
            lb.Tag = true;
            // Substring(3) strips the "lbl" prefix, so "lbl7" gives 7.
            selectedIndex = int.Parse(lb.Name.Substring(3));
            lb.ForeColor = Color.White;
            lb.Image = Properties.Resources.item_bg;

            //验证选中的项目离左右边界点
            int v = this.flowLayoutPanel1.Left - this.initleft + this.perwidth * selectedIndex;

            // v is the selected label's left edge measured from initleft. For example, with
            // initleft 39 and the panel scrolled to -123, index 5 gives v = -123 - 39 + 135 = -27,
            // so the panel moves 27 right. With the panel at 39, index 5 gives v = 135 = 5 × 27,
            // so it moves 27 left unless index 5 is the last item.
            if (v <= 0)//是否向右移动
            {
                if (selectedIndex > 0)
                {
                    ScrollToRight(this.perwidth);
                }
            }
           
            else if (v >= (5 * this.perwidth) && selectedIndex < itemcount - 1)
            {
                ScrollToLeft(this.perwidth);
            }

            if (OnClick != null)
            {
                OnClick(this, e);
            }
        }

        private int dir;//移动方向
        /// <summary>
        /// Bound to lblpre's MouseEnter to show its hover image.
        /// </summary>
        private void label1_MouseEnter(object sender, EventArgs e)
        {

            (sender as Label).Image = Properties.Resources.presimple1;   
            dir = 1;

        }

        /// <summary>
        /// Moves the panel left, clamped at maxX, the position where the panel's right edge meets
        /// lblnext. For example, with a control width of 514, an arrow width of 40 and a panel 600
        /// wide, maxX is -126. From 39, a step of 162 lands at -123; the next step would reach
        /// -285, so the panel is clamped to -126.
        /// </summary>
        private void ScrollToLeft(int space)
        {
            if (flowLayoutPanel1.Controls.Count < this.Maxcount)
            {
                return;
            }
            int maxX = this.Width - lblnext.Width - this.flowLayoutPanel1.Width;
            if (flowLayoutPanel1.Left <= maxX)
            {
                flowLayoutPanel1.Left = maxX;
                return;
            }
            if (flowLayoutPanel1.Left - space < maxX)
            {
                flowLayoutPanel1.Left = maxX;
                return;
            }
            flowLayoutPanel1.Left = flowLayoutPanel1.Left - space;
        }

        /// <summary>
        /// Mirror of ScrollToLeft: moves the panel right, clamped so its left edge never passes
        /// initleft.
        /// </summary>
        private void ScrollToRight(int space)
        {
            if (flowLayoutPanel1.Controls.Count < this.Maxcount)
            {
                return;
            }
            if (flowLayoutPanel1.Left >= this.initleft)
            {
                flowLayoutPanel1.Left = this.initleft;
                return;
            }
            if (flowLayoutPanel1.Left + space > this.initleft)
            {
                flowLayoutPanel1.Left = this.initleft;
                return;
            }
            flowLayoutPanel1.Left = flowLayoutPanel1.Left + space;
        }

        private void label2_MouseEnter(object sender, EventArgs e)
        {
            (sender as Label).Image = Properties.Resources.nextsimple1;   
            dir = 0;
        }

        /// <summary>
        /// Bound to lblpre's MouseLeave, not lblnext's; it restores the previous arrow's normal
        /// image.
        /// </summary>
        private void label2_MouseLeave(object sender, EventArgs e)
        {
            (sender as Label).Image  = Properties.Resources.presimple; 
        }

        private void ScrollList_Resize(object sender, EventArgs e)
        {

        }

        private void flowLayoutPanel1_Paint(object sender, PaintEventArgs e)
        {

        }

        /// <summary>
        /// Bound to lblnext's MouseLeave; restores the next arrow's normal image.
        /// </summary>
        private void lblnext_MouseLeave(object sender, EventArgs e)
        {
            (sender as Label).Image = Properties.Resources.nextsimple;   
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The panel is AutoSize, so its width grows with the number labels, and ScrollToLeft's
        /// leftmost limit depends on that width. The arrows are docked to the left and right edges,
        /// and the Load handler builds the first strip.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblpre = new System.Windows.Forms.Label();
            this.lblnext = new System.Windows.Forms.Label();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.SuspendLayout();
            // 
            // lblpre
            // 
            this.lblpre.BackColor = System.Drawing.Color.Transparent;
            this.lblpre.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblpre.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblpre.Image = global::QuestionMain.Properties.Resources.presimple;
            this.lblpre.Location = new System.Drawing.Point(0, 0);
            this.lblpre.Margin = new System.Windows.Forms.Padding(0);
            this.lblpre.Name = "lblpre";
            this.lblpre.Size = new System.Drawing.Size(40, 52);
            this.lblpre.TabIndex = 0;
            this.lblpre.Click += new System.EventHandler(this.label1_Click);
            this.lblpre.MouseEnter += new System.EventHandler(this.label1_MouseEnter);
            this.lblpre.MouseLeave += new System.EventHandler(this.label2_MouseLeave);
            // 
            // lblnext
            // 
            this.lblnext.BackColor = System.Drawing.Color.Transparent;
            this.lblnext.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblnext.Dock = System.Windows.Forms.DockStyle.Right;
            this.lblnext.Image = global::QuestionMain.Properties.Resources.nextsimple;
            this.lblnext.Location = new System.Drawing.Point(474, 0);
            this.lblnext.Margin = new System.Windows.Forms.Padding(3, 0, 23, 0);
            this.lblnext.Name = "lblnext";
            this.lblnext.Size = new System.Drawing.Size(40, 52);
            this.lblnext.TabIndex = 1;
            this.lblnext.Click += new System.EventHandler(this.label2_Click);
            this.lblnext.MouseEnter += new System.EventHandler(this.label2_MouseEnter);
            this.lblnext.MouseLeave += new System.EventHandler(this.lblnext_MouseLeave);
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.AutoSize = true;
            this.flowLayoutPanel1.BackColor = System.Drawing.Color.Transparent;
            this.flowLayoutPanel1.BackgroundImage = global::QuestionMain.Properties.Resources.dtitembg;
            this.flowLayoutPanel1.Location = new System.Drawing.Point(39, 11);
            this.flowLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(436, 30);
            this.flowLayoutPanel1.TabIndex = 2;
            this.flowLayoutPanel1.Paint += new System.Windows.Forms.PaintEventHandler(this.flowLayoutPanel1_Paint);
            // 
            // DTScrollList1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.lblpre);
            this.Controls.Add(this.lblnext);
            this.Controls.Add(this.flowLayoutPanel1);
            this.Name = "DTScrollList1";
            this.Size = new System.Drawing.Size(514, 52);
            this.Load += new System.EventHandler(this.ScrollList_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
