/*
 * Lists a course's word groups as cards and opens study sessions. CatalogID must be set before
 * Load: the Load handler titles the screen, reads the groups and adds one card per row, with only
 * the first card open. A card's title click closes every card. A card's item click passes the
 * group id and a mode, and a FormCWordLearn is shown only if it finds words. The size mode picks
 * the card type and the list bounds.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using BaseView;
using DBLib;
using MemoryChinese.DB;
using MemoryChinese.Entity;
using MemoryChinese.UC;

namespace MemoryChinese
{
    /// <summary>
    /// 默写课堂：课程下每组词语一张卡片（1024 为 UCCWordItem，1600 为 BigUCCWordItem），
    /// 同时只展开一张；点卡片上的学习、复习、练习、测试打开 FormCWordLearn
    /// </summary>
    public class FormCWordMain : CWordScreen
    {
        /// <summary>
        /// Empty until the property is set; the Load handler is the first to read it.
        /// </summary>
        private string catalogid = "";

        /// <summary>
        /// 课程ID，显示之前设置
        /// </summary>
        public string CatalogID
        {
            get { return catalogid; }
            set { catalogid = value; }
        }

        public FormCWordMain()
        {
            InitializeComponent();
            if (F_Context.SizeMode == ESizeMode.Size1600)
            {
                // 237 + 1126 + 237 = 1600, so the list is centred across a 1600-wide screen.
                this.flpunits.Bounds = new Rectangle(237, 80, 1126, 800);
            }
        }

        private void FormCWordMain_Load(object sender, EventArgs e)
        {
            lbltitle.Text = CatalogUtil.GetCatalogNameByID(catalogid);
            DataView dv = MemoryChineseDB.getSubObjByID(catalogid);
            // With no group data the title is still set but the list stays empty.
            if (dv == null)
            {
                return;
            }
            foreach (DataRowView drv in dv)
            {
                // Count is 0 only before the first card is added, so only the first row's card
                // opens.
                AddCard(drv["id"].ToString(), drv["catalogname"].ToString(), flpunits.Controls.Count == 0);
            }
        }

        /// <summary>
        /// 加一张组卡片，open 为是否展开
        /// </summary>
        private void AddCard(string id, string name, bool open)
        {
            if (F_Context.SizeMode == ESizeMode.Size1600)
            {
                BigUCCWordItem card = new BigUCCWordItem();
                card.ColumnID = id;
                card.Maintitle = name;
                card.ItemClick += new Action<string, string>(card_ItemClick);
                card.TitleClick += new EventHandler(card_TitleClick);
                flpunits.Controls.Add(card);
                // Reloaction4Block runs after the card is in the panel and before it opens; the
                // 1024 card has no such step.
                card.Reloaction4Block();
                card.IsShowingSub = open;
            }
            else
            {
                UCCWordItem card = new UCCWordItem();
                card.ColumnID = id;
                card.Maintitle = name;
                card.ItemClick += new Action<string, string>(card_ItemClick);
                card.TitleClick += new EventHandler(card_TitleClick);
                flpunits.Controls.Add(card);
                card.IsShowingSub = open;
            }
        }

        /// <summary>
        /// 卡片展开之前收起全部卡片（事件没有发送者），只留下点开的那张
        /// </summary>
        private void card_TitleClick(object sender, EventArgs e)
        {
            // Both card types are closed; any other child control is left alone.
            foreach (Control c in flpunits.Controls)
            {
                if (c is UCCWordItem)
                {
                    (c as UCCWordItem).IsShowingSub = false;
                }
                else if (c is BigUCCWordItem)
                {
                    (c as BigUCCWordItem).IsShowingSub = false;
                }
            }
        }

        /// <summary>
        /// 模式 "0".."3" 即 StatusCode 学习、复习、练习、测试
        /// </summary>
        private void card_ItemClick(string columnid, string mode)
        {
            FormCWordLearn learn = new FormCWordLearn();
            // The mode string becomes an integer cast to StatusCode: "2" gives value 2.
            if (learn.LoadWords(columnid, (StatusCode)int.Parse(mode)))
            {
                ShowScreen(learn);
            }
            else
            {
                // LoadWords has already shown its message; the unshown form is only disposed.
                learn.Dispose();
            }
        }

        #region Designer

        private FlowLayoutPanel flpunits;

        /// <summary>
        /// The list stacks top to bottom without wrapping and scrolls when the cards overflow.
        /// </summary>
        private void InitializeComponent()
        {
            this.flpunits = new FlowLayoutPanel();
            this.SuspendLayout();
            // 
            // flpunits
            // 
            this.flpunits.Anchor = AnchorStyles.Top | AnchorStyles.Bottom;
            this.flpunits.AutoScroll = true;
            this.flpunits.FlowDirection = FlowDirection.TopDown;
            this.flpunits.Location = new Point(30, 80);
            this.flpunits.Name = "flpunits";
            this.flpunits.Size = new Size(964, 670);
            this.flpunits.TabIndex = 2;
            this.flpunits.WrapContents = false;
            // 
            // FormCWordMain
            // 
            this.BackColor = Color.White;
            this.BackgroundImage = global::MemoryChinese.Properties.Resources.cwordbg;
            this.Controls.Add(this.flpunits);
            this.Name = "FormCWordMain";
            this.Load += new EventHandler(this.FormCWordMain_Load);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
