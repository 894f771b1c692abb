/*
 * A full-screen view that, once BlockID is set, works out the subject code, lesson name and
 * version name that its net-tools panel uses. ShowNetTools reveals the entry label and fixes the
 * slide target. Clicking the label creates or reuses a ViewNetTools panel and slides it in from
 * the right edge with timermove, and moving the cursor off the panel slides it back out. The
 * panel's buttons open BBS, chat, order-list or competition-client views, each placed on this
 * screen. CloseMe raises OnCloseMe before the base class removes and disposes the screen.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.IO;
using MainForm;
using MainForm.UC;
using NetClient;
using NetClient.BBS;
using NetClient.Chat;
using NetClient.Integral;
using DBLib;


namespace BaseView
{
    public class V_Screen : V_View
    {

        public event Action OnCloseMe;
        /// <summary>
        /// Subscribers run while the screen is still attached and not yet disposed, because the
        /// event fires before base.CloseMe.
        /// </summary>
        public override void CloseMe()
        {
            if (OnCloseMe != null)
            {
                OnCloseMe();
            }
            base.CloseMe();
        }

        private string blockid;

        public string BlockID
        {
            get { return blockid; }
            set
            {
                blockid = value;
                // The derived fields are refreshed only for IDs of at least four characters; a
                // null, empty or shorter ID keeps the previous sbjcode and names. For example,
                // "ABCD" gives sbjcode "AB".
                if (!string.IsNullOrEmpty(blockid) && blockid.Length >= 4)
                {
                    sbjcode = blockid.Substring(0, 2);
                    baselessonname = CatalogUtil.GetCatalogNameByID(blockid);
                    baseversionname = DBUtil.GetVersionNameByKey(DBConfig.GetKey(blockid));
                }
            }
        }

        private bool isshownettools;

        public bool IsShowNettools
        {
            get { return isshownettools; }
            set { isshownettools = value; }
        }
        private string sbjcode;
        private string baselessonname;
        private string baseversionname;
        private ViewNetTools net_tools;
        

        public V_Screen()
        {
            InitializeComponent();
        }

        private void VirtualScreen_SizeChanged(object sender, EventArgs e)
        {
        }

        private void V_Screen_Load(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// 当 各视图的 InitUIMain函数 调用前调用，初始化 自定义 的数据
        /// </summary>
        public virtual void InitUIMain()
        {

        }

        #region net_tools


        /// <summary>
        /// 显示网络工具
        /// </summary>
        public void ShowNetTools()
        {
            // The label starts hidden in InitializeComponent, so this call is what makes the panel
            // reachable, and it sets endpoint before any slide-in can start.
            lbl_nettools.Visible = true;
            lbl_nettools.BringToFront();
            // The slide-in stops with the panel's left edge 93 pixels in from this screen's right
            // edge.
            endpoint = new Point(this.Width - 93, 0);
        }

        private void net_tools_JSClicked(object sender, EventArgs e)
        {
            string path = Application.StartupPath + "\\竞赛平台\\MatchClient.exe";
            if (!File.Exists(path))
            {
                MessageBoxForm.Show("没找到竞赛平台的安装文件", "系统提示");
                return;
            }
            // The user name and password are passed as two space-separated command-line arguments.
            // StartExe checks the path again and reports launch failures.
            StartExe(path, string.Format("{0} {1}", UserSettings.Instance.UserName, UserSettings.Instance.Password));
        }

        private void net_tools_PMClicked(object sender, EventArgs e)
        {
            UcOrderList uc = F_NetControlMaker.GetUcOrderInstance();
            // Placed at the top-right corner and added to this screen's controls on every click.
            uc.Location = new Point(this.Width - uc.Width, 0);
            uc.Visible = true;
            this.Controls.Add(uc);
            uc.BringToFront();
        }

        private void net_tools_ChatClicked(object sender, EventArgs e)
        {
            UcChat uc = F_NetControlMaker.GetChatInstance();
            uc.Location = new Point(this.Width - uc.Width, 0);
            uc.UpdateBlock(BlockID, baselessonname);
            uc.Visible = true;
            this.Controls.Add(uc);
            uc.BringToFront();

        }

        private void net_tools_BBSClicked(object sender, EventArgs e)
        {
            // Without a block ID of at least four characters, the full-screen topic list that
            // matches F_Context.SizeMode opens at the origin. Otherwise the narrower panel opens
            // at the right edge, set up with subject, version, block and lesson.
            if (string.IsNullOrEmpty(BlockID) || BlockID.Length < 4)
            {
                if (F_Context.SizeMode == ESizeMode.Size1024)
                {
                    BBSTopic1024 bbs1024 = F_NetControlMaker.GetBBS1024Instance();
                    bbs1024.Init();
                    bbs1024.Location = new Point(0, 0);
                    bbs1024.Visible = true;
                    this.Controls.Add(bbs1024);
                    bbs1024.BringToFront();
                }
                else
                {
                    BBSTopic1600 bbs1600 = F_NetControlMaker.GetBBS1600Instance();
                    bbs1600.Init();
                    bbs1600.Location = new Point(0, 0);
                    bbs1600.Visible = true;
                    this.Controls.Add(bbs1600);
                    bbs1600.BringToFront();
                }
                return;
            }

            BBSTopic700 bbs = F_NetControlMaker.GetBBS700Instance();
            bbs.Location = new Point(this.Width - bbs.Width, 0);
            bbs.Visible = true;
            this.Controls.Add(bbs);
            bbs.Init(sbjcode, baseversionname, BlockID, baselessonname);
            bbs.BringToFront();
        }


        /// <summary>
        /// Target location for the slide-in, set by ShowNetTools.
        /// </summary>
        Point endpoint;
        /// <summary>
        /// True once the panel has finished sliding in; it decides which way the next timer tick
        /// moves the panel.
        /// </summary>
        bool isshow;
        //  当 正在做 显示或隐藏操作时，true
        bool ismoving = false;
        /// <summary>
        /// Step in pixels per tick. It is static, so all screens share it, and each tick adds 3, so
        /// the slide speeds up.
        /// </summary>
        private static int distance = 5;
        private void timermove_Tick(object sender, EventArgs e)
        {
            if (!isshow)
            {
                // Worked example on a 1024-wide screen: endpoint X is 931. Starting at 1024 with
                // step 5, the panel moves to 1019, 1011, 1000, 986, 969 and 949. The next step of
                // 23 would pass 931, so the panel snaps to endpoint.
                if (net_tools.Location.X - distance > endpoint.X)
                {
                    net_tools.Location = new Point(net_tools.Location.X - distance, net_tools.Location.Y);
                    distance += 3;
                    return;
                }
                net_tools.Location = endpoint;
                // Re-subscribed only after the panel arrives, so leaving it cannot start the
                // slide-out partway in; lbl_nettools_Click detached it before starting.
                net_tools.MouseLeave += new EventHandler(net_tools_MouseLeave);
                timermove.Stop();
                ismoving = false;
                isshow = true;
            }
            else
            {
                // The step is not reset between phases, so the slide-out starts at the speed the
                // slide-in reached and keeps speeding up until the panel sits at the right edge.
                if (net_tools.Location.X + distance < this.Width)
                {
                    net_tools.Location = new Point(net_tools.Location.X + distance, net_tools.Location.Y);
                    distance += 3;
                    return;
                }
                net_tools.Location = new Point(this.Width, net_tools.Location.Y);
                timermove.Stop();
                ismoving = false;
                isshow = false;
                // The entry label reappears only after the panel is fully out of view.
                lbl_nettools.Visible = true;
            }

        }

        private void net_tools_MouseLeave(object sender, EventArgs e)
        {
            // Hides the panel only when the cursor is outside the rectangle made by mapping this
            // screen's client area through the panel's coordinates. Leave events raised while a
            // slide is running are ignored.
            if (!net_tools.RectangleToScreen(this.ClientRectangle).Contains(Control.MousePosition))
            {
                if (ismoving)
                {
                    return;
                }
                ismoving = true;
                timermove.Start();
            }
        }
        #endregion

        private void lbl_nettools_Click(object sender, EventArgs e)
        {
            (sender as Label).Visible = false;
            // The panel is created once per screen and kept; later clicks only move it back to the
            // right edge. Its MouseLeave handler is attached here and detached below, and the tick
            // handler reattaches it when the panel arrives, so exactly one stays attached.
            if (net_tools == null)
            {
                net_tools = new ViewNetTools();
                net_tools.Height = this.Height;
                net_tools.Location = new Point(this.Width, 0);

                net_tools.MouseLeave += new EventHandler(net_tools_MouseLeave);
                net_tools.BBSClicked += new EventHandler(net_tools_BBSClicked);
                net_tools.ChatClicked += new EventHandler(net_tools_ChatClicked);
                net_tools.PMClicked += new EventHandler(net_tools_PMClicked);
                net_tools.JSClicked += new EventHandler(net_tools_JSClicked);
                this.Controls.Add(net_tools);
            }
            else
            {
                net_tools.Location = new Point(this.Width, 0);
            }
            // Marks a slide as running so that MouseLeave ignores leave events until the tick
            // handler finishes.
            ismoving = true;
            net_tools.Location = new Point(this.Width, net_tools.Location.Y);
            net_tools.BringToFront();
            net_tools.Visible = true;


            net_tools.MouseLeave -= new EventHandler(net_tools_MouseLeave);
            // Each slide-in starts from the slowest step.
            distance = 5;
            timermove.Start();

        }

        /// <summary>
        /// Lets derived screens replace the entry label's image; SetEntryPositon moves the label
        /// away from the designer's top-right anchored position of 995,110.
        /// </summary>
        public void SetEntryImg(Image img)
        {
            lbl_nettools.Image = img;
        }

        public void SetEntryPositon(Point p)
        {
            lbl_nettools.Location = p;
        }

        #region --- Windows Form Designer generated code ---

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label lbl_nettools;
        private System.Windows.Forms.Timer timermove;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.timermove = new System.Windows.Forms.Timer(this.components);
            this.lbl_nettools = new System.Windows.Forms.Label();
            this.SuspendLayout();
            //
            // timermove
            //
            this.timermove.Tick += new System.EventHandler(this.timermove_Tick);
            //
            // lbl_nettools
            //
            this.lbl_nettools.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lbl_nettools.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lbl_nettools.Image = global::BaseView.Properties.Resources.netentry;
            this.lbl_nettools.Location = new System.Drawing.Point(995, 110);
            this.lbl_nettools.Name = "lbl_nettools";
            this.lbl_nettools.Size = new System.Drawing.Size(26, 26);
            this.lbl_nettools.TabIndex = 0;
            this.lbl_nettools.Visible = false;
            this.lbl_nettools.Click += new System.EventHandler(this.lbl_nettools_Click);
            //
            // V_Screen
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(192, 255, 192);
            this.Controls.Add(this.lbl_nettools);
            this.Name = "V_Screen";
            this.Size = new System.Drawing.Size(1024, 768);
            this.Load += new System.EventHandler(this.V_Screen_Load);
            this.SizeChanged += new System.EventHandler(this.VirtualScreen_SizeChanged);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
