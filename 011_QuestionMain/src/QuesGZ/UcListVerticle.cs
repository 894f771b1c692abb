/*
 * Displays a vertical list of clickable labels built from "id@@name" strings, keeps one selected
 * item and raises ItemClick when the selection changes. SetItems builds the labels from the
 * appearance properties as they stand at that moment, and InvokeFirstItem then selects the first
 * label through the same path as a click. Hover and click handlers share nowid so the selected
 * label keeps its checked look. The arrow labels start a scroll that timer1_Tick carries out in
 * growing steps; timer1 starts enabled, but its first tick stops it because movelen and moveedlen
 * both begin at zero.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace QuestionMain.QuesGZ
{
    public partial class UcListVerticle : UserControl
    {
        #region 字段与属性

        private List<string> idnames;
        public List<string> IdNames
        {
            get { return idnames; }
            set { idnames = value; }
        }

        /// <summary>
        /// Null after SetItems until a label is clicked. The hover and click handlers compare each
        /// label's Tag against it.
        /// </summary>
        private string nowid;
        /// <summary>
        /// 当前选择id，可为空
        /// </summary>
        public string Nowid
        {
            get { return nowid; }
        }

        private string nowname;
        /// <summary>
        /// 当前选择名称
        /// </summary>
        public string NowName
        {
            get { return nowname; }
        }

        private Label nowlable;
        /// <summary>
        /// 当前选择的条目
        /// </summary>
        public Label NowLable
        {
            get { return nowlable; }
        }

        /// <summary>
        /// The Load handler reads this for both arrow heights and for the list's top offset, and
        /// every scroll calculation uses it.
        /// </summary>
        private int heightopdownt = 21;
        /// <summary>
        /// 上下箭头的高度，默认21
        /// </summary>
        public int HeightTopDown
        {
            get { return heightopdownt; }
            set { heightopdownt = value; }
        }

        /// <summary>
        /// 条目文本字体
        /// </summary>
        private Font fontitemnormal = new Font("微软雅黑", 14, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
        public Font FontItemNormal
        {
            get { return fontitemnormal; }
            set { fontitemnormal = value; }
        }

        private Color forecoloritem = Color.Black;
        /// <summary>
        /// 条目当前文本颜色
        /// </summary>
        public Color ForeColorItem
        {
            get { return forecoloritem; }
            set { forecoloritem = value; }
        }

        /// <summary>
        /// SetItems copies this into each label, so a later change affects only lists built
        /// afterwards.
        /// </summary>
        private int heightitem = 35;
        /// <summary>
        /// 条目高度，默认35
        /// </summary>
        public int HeightItem
        {
            get { return heightitem; }
            set { heightitem = value; }
        }

        private int itemtextmaxleng = 10;
        /// <summary>
        /// 条目显示文本最大个数，hover-tooltip显示完整
        /// </summary>
        public int ItemtextMaxLen
        {
            get { return itemtextmaxleng; }
            set
            {
                // Values of 1 or less fall back to 4, so setting 0 or 1 yields 4, while 2 is kept.
                if (value > 1)
                {
                    itemtextmaxleng = value;
                }
                else
                {
                    itemtextmaxleng = 4;
                }
            }
        }

        private Image img_topnormal;
        /// <summary>
        /// 顶部按钮normal图片
        /// </summary>
        public Image Img_TopNormal
        {
            get { return img_topnormal; }
            set { img_topnormal = value; }
        }

        private Image img_topon;
        /// <summary>
        /// 顶部按钮on图片
        /// </summary>
        public Image Img_TopOn
        {
            get { return img_topon; }
            set { img_topon = value; }
        }

        private Image img_downnormal;
        /// <summary>
        /// 底部按钮normal图片
        /// </summary>
        public Image Img_DownNormal
        {
            get { return img_downnormal; }
            set { img_downnormal = value; }
        }

        private Image img_downon;
        /// <summary>
        /// 底部按钮on图片
        /// </summary>
        public Image Img_DownOn
        {
            get { return img_downon; }
            set { img_downon = value; }
        }

        private Image imgitemnormal;
        /// <summary>
        /// 条目normal背景
        /// </summary>
        public Image Imgitemnormal
        {
            get { return imgitemnormal; }
            set { imgitemnormal = value; }
        }

        private Image imgitemon;
        /// <summary>
        /// 条目on背景
        /// </summary>
        public Image ImgItemOn
        {
            get { return imgitemon; }
            set { imgitemon = value; }
        }

        private Image imgitemchecked;
        /// <summary>
        /// 条目checked背景
        /// </summary>
        public Image ImgItemChecked
        {
            get { return imgitemchecked; }
            set { imgitemchecked = value; }
        }

        private Color itemnormalcolor = Color.White;
        /// <summary>
        /// 条目normal背景颜色，默认白
        /// </summary>
        public Color ItemNormalColor
        {
            get { return itemnormalcolor; }
            set { itemnormalcolor = value; }
        }

        private Color itemoncolor = Color.Green;
        /// <summary>
        /// 条目on背景颜色，默认绿
        /// </summary>
        public Color ItemOnColor
        {
            get { return itemoncolor; }
            set { itemoncolor = value; }
        }

        private Color itemcheckedcolor = Color.Green;
        /// <summary>
        /// 条目checked背景颜色，默认绿
        /// </summary>
        public Color ItemCheckedColor
        {
            get { return itemcheckedcolor; }
            set { itemcheckedcolor = value; }
        }

        /// <summary>
        /// The label created for index 0, assigned only when that entry contains "@@".
        /// InvokeFirstItem clicks it.
        /// </summary>
        Label fistlable;

        #endregion

        #region 构造与事件

        public UcListVerticle()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Raised with the clicked label as sender and null arguments, and only when the selection
        /// moves to a different id.
        /// </summary>
        public event EventHandler ItemClick;

        #endregion

        #region items

        /// <summary>
        /// 设置items
        /// </summary>
        /// <param name="_idnames"></param>
        public void SetItems(List<string> _idnames)
        {
            // Replaces the list and clears the selection; a null or empty list leaves the control
            // with no items.
            this.idnames = _idnames;
            this.flpitems.Controls.Clear();
            nowid = null;
            nowname = null;
            nowlable = null;
            if (idnames != null && idnames.Count > 0)
            {
                for (int i = 0; i < idnames.Count; i++)
                {
                    string idname = idnames[i];
                    if (idname.IndexOf("@@") != -1)
                    {
                        // Only the first two parts are used, so "7@@A@@B" gives id "7" and name
                        // "A".
                        string[] arr = idname.Split(new string[] { "@@" }, StringSplitOptions.None);
                        string itemid = arr[0];
                        string itemname = arr[1];

                        Label lb = new Label();

                        if (i == 0) fistlable = lb;

                        lb.AutoSize = false;
                        lb.TextAlign = ContentAlignment.MiddleLeft;
                        string showname = itemname;
                        // Long names are cut for display. With the default maximum of 10, a
                        // 12-character name shows its first 10 characters plus "...", while the
                        // tooltip keeps the full text.
                        if (showname.Length > itemtextmaxleng) showname = itemname.Substring(0, itemtextmaxleng) + "...";
                        lb.Text = showname;
                        toolTip1.SetToolTip(lb, itemname);
                        lb.Height = HeightItem;
                        lb.ForeColor = forecoloritem;
                        lb.BackColor = ItemNormalColor;
                        lb.Width = this.Width;
                        if (this.imgitemnormal != null)
                            lb.Image = imgitemnormal;
                        lb.Margin = new Padding(0, 1, 0, 1);
                        lb.Padding = new Padding(0);
                        lb.Font = this.fontitemnormal;
                        lb.Cursor = Cursors.Hand;
                        lb.MouseEnter += new EventHandler(lb_MouseEnter);
                        lb.MouseLeave += new EventHandler(lb_MouseLeave);
                        lb.Click += new EventHandler(lb_Click);
                        // The id is kept in Tag, and the hover and click handlers compare it with
                        // nowid instead of comparing label references.
                        lb.Tag = itemid;
                        this.flpitems.Controls.Add(lb);
                    }
                }
            }
        }

        /// <summary>
        /// 第一个 条目,需要先set items
        /// </summary>
        public void InvokeFirstItem()
        {
            if (fistlable != null)
            {
                // Goes through lb_Click, so the selection, colours and ItemClick behave as for a
                // mouse click, and nothing happens if the first item is already selected.
                lb_Click(fistlable, null);
            }
        }

        #endregion

        #region item事件

        void lb_MouseEnter(object sender, EventArgs e)
        {
            Label lb = sender as Label;
            string lbtag = lb.Tag.ToString();

            // The selected label is left alone so that hovering over it does not replace its
            // checked colour.
            if (lbtag != nowid)
            {
                if (this.imgitemon != null)
                    lb.Image = imgitemon;
                lb.BackColor = ItemOnColor;
            }
        }

        void lb_MouseLeave(object sender, EventArgs e)
        {
            Label lb = sender as Label;
            string lbtag = lb.Tag.ToString();

            if (lbtag != nowid)
            {
                if (this.imgitemnormal != null)
                    lb.Image = imgitemnormal;
                lb.BackColor = ItemNormalColor;
            }
        }

        void lb_Click(object sender, EventArgs e)
        {
            Label lb = sender as Label;
            string lbtag = lb.Tag.ToString();
            // Clicking the selected item again does nothing. With duplicate ids, clicking another
            // label that shares the selected id is ignored too.
            if (lbtag != nowid)
            {
                //恢复当前item
                SetItemNormal();
                //选中当前
                if (this.imgitemchecked != null)
                    lb.Image = imgitemchecked;
                lb.BackColor = ItemCheckedColor;
                nowid = lb.Tag.ToString();
                nowlable = lb;
                // The full name is looked up in idnames instead of being taken from the label
                // text, which may be truncated.
                nowname = GetFullName(nowid);
                if (this.ItemClick != null)
                    ItemClick(lb, null);
            }
        }       

        #endregion

        #region 私有方法

        private string GetFullName(string nowid)
        {
            // A linear search that returns the name of the first entry whose id matches, or ""
            // when no entry matches or the list is empty.
            if (idnames.Count == 0)
                return "";
            string tname = "";
            for (int i = 0; i < idnames.Count; i++)
            {
                string idname = idnames[i];
                if (idname.IndexOf("@@") != -1)
                {
                    string[] arr = idname.Split(new string[] { "@@" }, StringSplitOptions.None);
                    string itemid = arr[0];
                    string itemname = arr[1];
                    if (itemid == nowid)
                    {
                        tname = itemname;
                        break;
                    }
                }
            }
            return tname;
        }

        /// <summary>
        /// 当前选择条目为normal
        /// </summary>
        private void SetItemNormal()
        {
            // Stops any running scroll animation, so choosing an item halts the list where it is.
            this.timer1.Stop();
            if (this.nowlable != null)
            {
                this.nowlable.BackColor = ItemNormalColor;
                if (this.Imgitemnormal != null)
                    this.nowlable.Image = Imgitemnormal;
            }
        }

        #endregion


        private void UcListVerticle_Load(object sender, EventArgs e)
        {
            this.lbtop.Height = this.lbbottom.Height = this.HeightTopDown;

            // The list is placed directly under the top arrow, replacing the designer position, so
            // its top sits at HeightTopDown when unscrolled.
            this.flpitems.Location = new System.Drawing.Point(0, this.heightopdownt);
            this.flpitems.Width = this.Width;

            if (img_downnormal != null) this.lbbottom.Image = this.img_downnormal;
            if (img_topnormal != null) this.lbtop.Image = this.img_topnormal;
        }

        /// <summary>
        /// State shared between the arrow clicks and timer1_Tick. moveflag true moves the list
        /// down, toward its start; movelen is the distance for this scroll, moveedlen the distance
        /// moved so far and perlen the next step size.
        /// </summary>
        bool moveflag;
        int movelen;
        int moveedlen;
        int perlen = 10;

        private void lbtop_Click(object sender, EventArgs e)
        {
            moveflag = true;
            this.timer1.Stop();

            // th is the visible height between the arrows. With the default 415 height and
            // 21-pixel arrows, that is 415 - 42 = 373.
            int th = this.Height - 2 * heightopdownt;
            //小于列表显示长度，不需要滚动
            if (this.flpitems.Height <= th) return;
            //当前列表顶部与容器顶部的距离
            int curlen = heightopdownt - flpitems.Location.Y;
            //已到达列表顶部，不需要滚动
            if (curlen <= 0) return;
            // Scrolls at most one visible height per click. With the list's Y at -500, curlen is
            // 21 + 500 = 521, which is more than 373, so movelen is 373.
            if (curlen <= th) //除过容器长度，剩下的距离若小于一屏长度，则滚动这剩下的一段
            {
                movelen = curlen;
                moveedlen = 0;
            }
            else //除过容器长度，剩下的距离若大于一屏长度，则滚动一屏
            {
                movelen = th;
                moveedlen = 0;
            }
            // The first step is a fifteenth of the distance, 373 / 15 = 24 in the example. A
            // distance under 15 pixels starts the step at 0, and it grows by 5 per tick.
            perlen = movelen / 15;
            this.timer1.Start();
        }

        private void lbbottom_Click(object sender, EventArgs e)
        {
            moveflag = false;
            this.timer1.Stop();

            int th = this.Height - 2 * heightopdownt;
            //小于列表显示长度，不需要滚动
            if (this.flpitems.Height <= th) return;
            //当前列表底部与容器底部的距离
            int curlen = flpitems.Location.Y - heightopdownt + flpitems.Height - th;
            //已到达列表底部，不需要滚动
            if (curlen <= 0) return;
            // curlen is how far the list's bottom lies below the visible bottom. Y 21, height 1000
            // and th 373 give 21 - 21 + 1000 - 373 = 627, so one screen of 373 is scrolled.
            if (curlen < th) //除过容器长度，剩下的距离若小于一屏长度，则滚动这剩下的一段
            {
                movelen = curlen;
                moveedlen = 0;
            }
            else//除过容器长度，剩下的距离若大于一屏长度，则滚动一屏
            {
                movelen = th;
                moveedlen = 0;
            }
            perlen = movelen / 15;
            this.timer1.Start();
        }

        private void lbtop_MouseEnter(object sender, EventArgs e)
        {
            Label lb = sender as Label;
            if (this.img_topon != null)
            {
                lb.Image = this.img_topon;
            }
            else
            {
                lb.Image = null;
            }
        }

        private void lbtop_MouseLeave(object sender, EventArgs e)
        {
            Label lb = sender as Label;
            if (this.img_topnormal != null)
            {
                lb.Image = this.img_topnormal;
            }
            else
            {
                lb.Image = null;
            }
        }

        private void lbbottom_MouseEnter(object sender, EventArgs e)
        {
            Label lb = sender as Label;
            if (this.img_downon != null)
            {
                lb.Image = this.img_downon;
            }
            else
            {
                lb.Image = null;
            }
        }

        private void lbbottom_MouseLeave(object sender, EventArgs e)
        {
            Label lb = sender as Label;
            if (this.img_downnormal != null)
            {
                lb.Image = this.img_downnormal;
            }
            else
            {
                lb.Image = null;
            }
        }

        /// <summary>
        /// Each tick moves the list by perlen and then enlarges perlen by 5, so the scroll speeds
        /// up, and the step that would pass movelen is clamped. For movelen 373 and perlen 24, the
        /// steps are 24, 29, 34, 39, 44, 49, 54, 59 and a clamped 41, reaching 373, and the next
        /// tick stops the timer.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            if (moveedlen < movelen)
            {
                if (perlen + moveedlen > movelen)
                {
                    perlen = movelen - moveedlen;
                }
                if (moveflag)
                {
                    this.flpitems.Location = new Point(0, this.flpitems.Location.Y + perlen);
                }
                else
                {
                    this.flpitems.Location = new Point(0, this.flpitems.Location.Y - perlen);
                }
                moveedlen += perlen;
                perlen += 5;
            }
            else
            {
                this.timer1.Stop();
            }
        }
    }
}
