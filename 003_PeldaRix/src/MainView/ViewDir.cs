using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using BaseView;
using DBLib;
using PeldaRix.FunctionCtl;
using PeldaRix.MainEntity;
using PeldaRix.MainView;
using ZalteVia.View;
using LogLib;
using MemoryChinese;
using NetClient;
using QuestionMain;
using Recorder;
using System.Threading;
using WordLearn;
using ZKCC;
using ToolLib.Library;
using UtilControl.Control;
using PeldaRix.MainDal;
using PeldaRix.UC;
using PeldaRix.Properties;

namespace PeldaRix.MainView
{
    public class ViewDir : V_Screen
    {
        /// <summary>
        /// Subject-level catalog ID set by the caller before the screen loads; its first two
        /// characters are used everywhere as the subject code.
        /// </summary>
        private string catalogid;
        public string CatalogID
        {
            get { return catalogid; }
            set { catalogid = value; }
        }

        /// <summary>
        /// ID of the catalog level currently shown in flpmain; empty until the first block opens.
        /// The back button, the hover images and the repeat-click check all read it.
        /// </summary>
        private string nowclickedid = "";
        /// <summary>
        /// Polls the online-user count on a worker thread; cancelled by SetLessonInfo and Dispose,
        /// restarted by v_OnCloseMe.
        /// </summary>
        private BackgroundWorker bgw;
        /// <summary>
        /// Lower-case block IDs (subject code plus "01" to "04") that are installed, sorted; a
        /// block label click is refused unless its ID is in here.
        /// </summary>
        private List<string> blocklist;
        /// <summary>
        /// Static, so it is shared by every instance of this screen; written by the worker thread
        /// and read on the UI thread in bgw_ProgressChanged.
        /// </summary>
        private static int onlinecount;
        /// <summary>
        /// Tools panel, created on the first click of lbtools and then only shown or hidden.
        /// </summary>
        private UCTools uc;

        /// <summary>
        /// The wheel handler is attached here rather than in the designer code. The worker is set
        /// up to report progress, so the count can reach the UI thread, and to accept cancellation.
        /// </summary>
        public ViewDir()
        {
            InitializeComponent();
            flpmain.MouseWheel += new MouseEventHandler(flpmain_MouseWheel);

            bgw = new BackgroundWorker();
            bgw.WorkerSupportsCancellation = true;
            bgw.WorkerReportsProgress = true;
            bgw.RunWorkerCompleted += new RunWorkerCompletedEventHandler(bgw_RunWorkerCompleted);
            bgw.ProgressChanged += new ProgressChangedEventHandler(bgw_ProgressChanged);
            bgw.DoWork += new DoWorkEventHandler(bgw_DoWork);
        }

        /// <summary>
        /// Reset to -1 on every content rebuild. No scroll value is -1, so the lower-limit test in
        /// the wheel handler never blocks a wheel-down after a reset.
        /// </summary>
        private int lastRightPanelVerticalScrollValue = -1;

        private void flpmain_MouseWheel(object sender, MouseEventArgs e)
        {
            if (flpmain.VerticalScroll.Visible)
            {
                // Skips a wheel-up while the panel is already at the top. A step goes the wheel's
                // way and stops at the last position the scroll bar can reach.
                if ((!(flpmain.VerticalScroll.Value == 0 && e.Delta > 0)) &&
                        (!(flpmain.VerticalScroll.Value == lastRightPanelVerticalScrollValue && e.Delta < 0)))
                {
                    // Each notch moves ten units against the sign of Delta, clamped to 0 and to
                    // Maximum - LargeChange + 1. Example: Maximum 1000, LargeChange 600, Value
                    // 395, Delta -120 gives 405, clamped to 401; Value 5 with Delta 120 gives -5,
                    // clamped to 0.
                    flpmain.VerticalScroll.Value = Math.Max(0, Math.Min(flpmain.VerticalScroll.Maximum - flpmain.VerticalScroll.LargeChange + 1,
                        flpmain.VerticalScroll.Value - Math.Sign(e.Delta) * 10));
                    // Refresh, Invalidate and Update are all called so the panel redraws at once
                    // at the new offset.
                    flpmain.Refresh();
                    flpmain.Invalidate();
                    flpmain.Update();
                }
            }
        }

        private void ViewDir_Load(object sender, EventArgs e)
        {
            ShowOnlineInfo();
            ShowSbjInfo(CatalogID);

            blocklist = GetFirstBlockIDs(CatalogID);
            InitBlockName(CatalogID);
            // Sorting puts the lowest installed block first. With no block installed none opens, and
            // a click on a block offers the editions dialog.
            if (blocklist.Count > 0)
            {
                InvockLable(blocklist[0]);
            }
        }

        /// <summary>
        /// Recomputes the installed blocks and their names so later block clicks see the current
        /// install state, then lets the base class do its own setup.
        /// </summary>
        public override void InitUIMain()
        {
            blocklist = GetFirstBlockIDs(CatalogID);
            InitBlockName(CatalogID);

            base.InitUIMain();
        }

        /// <summary>
        /// Each block label takes the catalog name of subject code plus "01" to "04". An empty name
        /// leaves the label's designer text, for example "吃透教材" for block 01.
        /// </summary>
        private void InitBlockName(string CatalogID)
        {
            string namestr = CatalogUtil.GetCatalogNameByID(CatalogID + "01");
            if (namestr != "")
            {
                lbmain1.Text = namestr;
            }

            namestr = CatalogUtil.GetCatalogNameByID(CatalogID + "02");
            if (namestr != "")
            {
                lbmain2.Text = namestr;
            }

            namestr = CatalogUtil.GetCatalogNameByID(CatalogID + "03");
            if (namestr != "")
            {
                lbmain3.Text = namestr;
            }

            namestr = CatalogUtil.GetCatalogNameByID(CatalogID + "04");
            if (namestr != "")
            {
                lbmain4.Text = namestr;
            }
        }

        /// <summary>
        /// Characters 2 and 3 of the block ID are its block number; e.g. "yw03" selects lbmain3.
        /// Every case goes through lbmain1_Click with the matching label as sender, so it is
        /// handled exactly like a user click. Other numbers do nothing.
        /// </summary>
        private void InvockLable(string blockid)
        {
            switch (blockid.Substring(2, 2))
            {
                case "01":
                    lbmain1_Click(lbmain1, null);
                    break;
                case "02":
                    lbmain1_Click(lbmain2, null);
                    break;
                case "03":
                    lbmain1_Click(lbmain3, null);
                    break;
                case "04":
                    lbmain1_Click(lbmain4, null);
                    break;
            }
        }

        /// <summary>
        /// For textbook subjects the installed versions decide the blocks. Any row with a
        /// bookeditcode adds "01", only once. Each row without one adds "02", "03" and "04", so
        /// several such rows repeat them. Other subjects get all four blocks. Example: "YW" with
        /// one row of each kind gives yw01, yw02, yw03, yw04.
        /// </summary>
        private List<string> GetFirstBlockIDs(string CatalogID)
        {
            List<string> result = new List<string>();
            // IDs are lower-cased so they match the lower-cased IDs that lbmain1_Click builds for
            // its Contains check.
            string curcatalogid = CatalogID.ToLower();

            if (CommonUtil.IsTBSbj(curcatalogid))
            {
                DataView dv = DBUtil.GetInstalledSbjVersionByCode(CatalogID);
                bool is4block = false;
                foreach (DataRowView drv in dv)
                {
                    if (!String.IsNullOrEmpty(drv["bookeditcode"].ToString()))
                    {
                        if (!is4block)
                        {
                            result.Add(curcatalogid + "01");
                            is4block = true;
                        }
                    }
                    else
                    {
                        result.Add(curcatalogid + "02");
                        result.Add(curcatalogid + "03");
                        result.Add(curcatalogid + "04");
                    }
                }
            }
            else
            {
                result.Add(curcatalogid + "01");
                result.Add(curcatalogid + "02");
                result.Add(curcatalogid + "03");
                result.Add(curcatalogid + "04");
            }

            // Sorting puts the blocks in number order, so blocklist[0] is the lowest installed
            // block.
            result.Sort();
            return result;
        }

        /// <summary>
        /// Sets the subject picture from the upper-cased code; an unknown code leaves the picture
        /// empty. The learning record is looked up by the subject code of this.CatalogID, not by
        /// the parameter.
        /// </summary>
        private void ShowSbjInfo(string CatalogID)
        {
            switch (CatalogID.ToUpper())
            {
                case "YW":
                    pbsbjpic.BackgroundImage = Resources.语文_03;
                    break;
                case "SX":
                    pbsbjpic.BackgroundImage = Resources.数学_03;
                    break;
                case "YY":
                    pbsbjpic.BackgroundImage = Resources.英语_03;
                    break;
                case "WL":
                    pbsbjpic.BackgroundImage = Resources.物理_03;
                    break;
                case "HX":
                    pbsbjpic.BackgroundImage = Resources.化学_03;
                    break;
                case "LS":
                    pbsbjpic.BackgroundImage = Resources.历史_03;
                    break;
                case "DL":
                    pbsbjpic.BackgroundImage = Resources.地理_03;
                    break;
                case "SW":
                    pbsbjpic.BackgroundImage = Resources.生物_03;
                    break;
                case "KX":
                    pbsbjpic.BackgroundImage = Resources.科学_03;
                    break;
                case "ZZ":
                    pbsbjpic.BackgroundImage = Resources.政治_03;
                    break;
                case "JS":
                    pbsbjpic.BackgroundImage = Resources.技术_03;
                    break;
            }

            LearnInfoDal dal = new LearnInfoDal();
            DBLib.Model.LearnInfoModel educatelearn = dal.GetLearnInfoByCataid(this.CatalogID.Substring(0, 2));

            // No stored position means there is nothing to resume, so all four last-study labels,
            // including the continue button, are hidden.
            if (educatelearn.Position == null || educatelearn.Position == "")
            {
                lb_lastposition.Visible = lb_laststarttime.Visible = lb_timelong.Visible = lbcontinue.Visible = false;
            }
            else
            {
                lb_lastposition.Text = "学习位置：" + educatelearn.Position;
                lb_laststarttime.Text = "学习时间：" + educatelearn.LearnTime;
                lb_timelong.Text = "学习时长:" + educatelearn.TimesLong;
                // The continue button keeps the stored catalog ID in Tag, and lbcontinue_Click
                // reads it from there.
                lbcontinue.Tag = educatelearn.CatalogID;

                lb_lastposition.Visible = lb_laststarttime.Visible = lb_timelong.Visible = lbcontinue.Visible = true;
            }
        }

        /// <summary>
        /// Only runs when logged in. It starts the polling unless it is already running, shows the
        /// network tools and places the entry 30 pixels from the right edge at height 64.
        /// </summary>
        private void ShowOnlineInfo()
        {
            if (F_Context.IsLogin)
            {
                if (!bgw.IsBusy)
                    bgw.RunWorkerAsync();

                ShowNetTools();
                SetEntryPositon(new Point(this.Width - 30, 64));
            }
        }

        /// <summary>
        /// Each pass refreshes this client's position for the subject, stores the count for FST
        /// queries and reports progress so the UI thread shows it. Cancellation is only checked at
        /// the top of the loop, so a cancel takes effect after the current five-minute sleep. Any
        /// exception is logged and ends the worker.
        /// </summary>
        private void bgw_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                while (!bgw.CancellationPending)
                {
                    OnlineUser client = new OnlineUser();
                    client.RefreshPosition(CatalogID.Substring(0, 2), "");
                    onlinecount = client.QueryCount(OnlineUser.QueryType.FST, CatalogID.Substring(0, 2));
                    bgw.ReportProgress(10);
                    Thread.Sleep(5 * 60 * 1000);
                }
            }
            catch (Exception ex)
            {
                LogUtil.WriteLog("获取在线人数出错：" + ex.ToString());
            }
        }

        private void bgw_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // A zero or negative count leaves the label as it was; it starts hidden, so it stays
            // hidden until a positive count arrives.
            if (onlinecount > 0)
            {
                lbonlinenum.Text = "在线人数：" + onlinecount.ToString();
                lbonlinenum.Visible = true;
            }
        }

        private void bgw_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {

        }

        /// <summary>
        /// The single point through which content changes. The back button shows only below block
        /// level, where IDs are longer than four characters. The breadcrumb and content are rebuilt
        /// while flpmain is hidden, to avoid drawing each added control.
        /// </summary>
        private void InitSubView(string _CatalogID)
        {
            if (_CatalogID.Length > 4)
            {
                lbback.Visible = true;
            }
            else
            {
                lbback.Visible = false;
            }

            nowclickedid = _CatalogID;
            //初始化高度
            lastRightPanelVerticalScrollValue = -1;

            //重新加载位置
            ReloadPosition(_CatalogID);
            //加载数据，显示界面
            flpmain.Hide();
            flpmain.Controls.Clear();

            // The cover layout is used only at the first block ("01") of a textbook subject, e.g.
            // "yw01". Every deeper level and the other blocks use catalog groups.
            if (_CatalogID.Length == 4
                && CommonUtil.IsTBSbj(_CatalogID.Substring(0, 2))
                && _CatalogID.EndsWith("01"))
            {
                ShowCoverTiles(_CatalogID);
            }
            else
            {
                ShowCatalogGroups(_CatalogID);
            }

            flpmain.Show();

        }

        /// <summary>
        /// Each entry from Get4BlockSubObjByID holds the catalog ID at index 0 and its name at
        /// index 1; one UCCover per entry, each routed to uc_UCClickCover.
        /// </summary>
        private void ShowCoverTiles(string _CatalogID)
        {
            List<string[]> l = CatalogUtil.Get4BlockSubObjByID(_CatalogID.ToUpper());
            for (int i = 0; i < l.Count; i++)
            {
                string[] sb = l[i];
                UCCover ucmodel = new UCCover
                {
                    Catalogid = sb[0],
                    Catalogname = sb[1]
                };
                ucmodel.UCClick += uc_UCClickCover;
                flpmain.Controls.Add(ucmodel);
            }
        }

        /// <summary>
        /// When every child row has an iscolumn value, or there are no rows, the whole level is
        /// drawn by one UCShow for the current catalog. Otherwise each child row gets its own
        /// UCShow group.
        /// </summary>
        private void ShowCatalogGroups(string _CatalogID)
        {
            DataView dv = CatalogUtil.GetSubCataObjByID(_CatalogID);
            flpmain.Padding = new Padding(1, 1, 1, 1);
            flpmain.Margin = new Padding(3, 3, 3, 3);
            int count = 0;

            //是否是多行
            bool isMutipleCol = true;
            foreach (DataRowView drv in dv)
            {
                if (drv["iscolumn"] == System.DBNull.Value || drv["iscolumn"].ToString() == "")
                {
                    isMutipleCol = false;
                    break;
                }
            }
            if (isMutipleCol)
            {
                UCShow uc = new UCShow();

                // Width leaves 30 pixels for the vertical scroll bar.
                uc.Width = flpmain.Width - 30;

                uc.Catalogid = _CatalogID;
                uc.Catalogname = DBLib.CatalogUtil.GetCatalogNameByID(_CatalogID);
                uc.UCClick += new EventHandler(uc_UCClick);
                uc.BlankClick += new EventHandler(uc_BlankClick);
                uc.Margin = new Padding(5, 0, 0, 0);
                uc.Padding = new Padding(5, 0, 5, 0);
                flpmain.Controls.Add(uc);
                uc.Dock = DockStyle.Top;
                uc.LoadAll();
                uc.ShowAll();
            }
            else if (dv != null)
            {
                foreach (DataRowView drv in dv)
                {
                    count++;

                    UCShow uc = new UCShow();

                    uc.Width = flpmain.Width - 30;
                    uc.Catalogid = drv["id"].ToString();
                    uc.Catalogname = drv["catalogname"].ToString();
                    uc.UCClick += new EventHandler(uc_UCClick);
                    uc.Dock = DockStyle.Top;
                    uc.Margin = new Padding(5, 0, 0, 0);
                    uc.BlankClick += new EventHandler(uc_BlankClick);
                    flpmain.Controls.Add(uc);
                    uc.Dock = DockStyle.Top;
                    uc.LoadAll();
                    uc.ShowAll();
                }
            }
        }


        /// <summary>
        /// Moves focus back to flpmain so it keeps receiving mouse wheel events.
        /// </summary>
        private void uc_BlankClick(object sender, EventArgs e)
        {
            flpmain.Focus();
        }

        #region 切换左右数据 选择窗口 触发事件
        /// <summary>
        /// 左侧  一级页面
        /// </summary>
        private void uc_UCClickCover(object sender, EventArgs e)
        {

            // Cover tiles pass a null sender to dealCatalog, so a lesson that is not installed
            // only shows a message and no download starts.
            UCCover ucmodel = (UCCover)sender;
            DataRowView drv = CatalogUtil.GetCatalogObjByID(ucmodel.Catalogid);

            string lessontype = "";
            if (drv != null)
            {
                lessontype = drv["iscolumn"] == DBNull.Value ? "" : drv["iscolumn"].ToString();

                string lessonid = drv["id"].ToString();
                string lessonname = drv["catalogname"].ToString();
                string versionname = DBUtil.GetVersionNameByKey(DBConfig.GetKey(lessonid));
                dealCatalog(lessontype, lessonid, "", lessonname, versionname, null);
            }
        }

        //切换
        private void uc_UCClick(object sender, EventArgs e)
        {
            // The handler expects the sender to be a UCIconTitleNew whose Catalog holds the
            // clicked row. Passing the tile lets dealCatalog check its install state and start its
            // download.
            UCIconTitleNew uc = (UCIconTitleNew)sender;
            DataRowView drv = uc.Catalog;

            string lessontype = "";
            if (drv != null)
            {
                lessontype = drv["iscolumn"] == DBNull.Value ? "" : drv["iscolumn"].ToString();

                string lessonid = drv["id"].ToString();
                string lessonname = drv["catalogname"].ToString();
                string versionname = DBUtil.GetVersionNameByKey(DBConfig.GetKey(lessonid));
                dealCatalog(lessontype, lessonid, "", lessonname, versionname, uc);
            }
        }

        //切换菜单
        private void dealCatalog(string lessontype, string lessonid, string _columnid, string lessonname, string versionname, UCIconTitleNew sender)
        {
            // The install check runs only for lessons with a non-empty, non-special type; empty
            // types are folders that fall through to the default case. A lesson that needs install
            // never opens: a tile already installing shows a wait message, another tile starts its
            // download, and without a tile only a message appears.
            if (!string.IsNullOrEmpty(lessontype) && !CatalogUtil.IsSpecial(lessontype))
            {
                LessonVersionModel lvm = LessonVersionDal.GetLessonVersionModel(lessonid);

                if (lvm != null && lvm.IsNeedInstall)
                {
                    if (sender != null)
                    {
                        if (sender.IsInstalling)
                        {
                            MessageBoxForm.Show("本课正在安装，请耐心等待！",false);
                        }
                        else
                        {
                            MessageBoxForm.Show("本课尚未安装,稍后尝试为您下载本课！",false);

                            sender.TriggerDown();
                        }
                    }
                    else
                    {
                        MessageBoxForm.Show("本课尚未安装,请安装后使用！",false);
                    }
                    return;
                }

            }


            // Every lesson case except "v" calls SetLessonInfo first, which cancels the polling
            // and records the lesson in F_Context before the lesson view is created.
            switch (lessontype)
            {
                //互动课堂
                case "1":
                    SetLessonInfo(lessonid, lessonname, versionname);
                    ViewLessonFactory fa = new ViewLessonFactory();
                    V_Screen v = (V_Screen)fa.CreateView(lessonid);
                    v.OnCloseMe += v_OnCloseMe;
                    F_Context.FormRoot.ShowScreen(v);
                    break;
                //全屏词汇课堂 
                case "2":
                case "3":
                    SetLessonInfo(lessonid, lessonname, versionname);

                    GlobleLearnFactory fb = new GlobleLearnFactory();
                    V_Screen v1 = (V_Screen)fb.CreateView(lessonid);
                    v1.OnCloseMe += v_OnCloseMe;
                    F_Context.FormRoot.ShowScreen(v1);
                    break;
                //词汇课堂   (现版本分离为听、说、读、写)
                case "4":
                    SetLessonInfo(lessonid, lessonname, versionname);
                    QuesTHFactory tf = new QuesTHFactory();
                    V_Screen v2 = (V_Screen)tf.CreateView(lessonid);
                    v2.OnCloseMe += v_OnCloseMe;
                    F_Context.FormRoot.ShowScreen(v2);
                    break;
                //自测课堂
                case "5":
                    SetLessonInfo(lessonid, lessonname, versionname);
                    FormLib f = new ToolLib.Library.FormLib();
                    f.Subject = lessonid;
                    f.StartPosition = FormStartPosition.CenterScreen;
                    // Shown modally, so this call returns only when the form is closed.
                    f.ShowDialog();
                    break;
                //默写课堂
                case "0":
                    SetLessonInfo(lessonid, lessonname, versionname);
                    FormCWordMainFactory nf = new FormCWordMainFactory();
                    V_Screen v3 = (V_Screen)nf.CreateView(lessonid);
                    v3.OnCloseMe += v_OnCloseMe;
                    F_Context.FormRoot.ShowScreen(v3);
                    break;
                //读写结合课堂
                case "7":
                    SetLessonInfo(lessonid, lessonname, versionname);

                    FormRereadFactory rf = new FormRereadFactory();
                    V_Screen v4 = (V_Screen)rf.CreateView(lessonid);
                    v4.OnCloseMe += v_OnCloseMe;
                    F_Context.FormRoot.ShowScreen(v4);
                    break;
                //自考地图
                case "8":
                    SetLessonInfo(lessonid, lessonname, versionname);
                    FormMapFactory mf = new FormMapFactory();
                    V_Screen v5 = (V_Screen)mf.CreateView(lessonid);
                    v5.OnCloseMe += v_OnCloseMe;
                    F_Context.FormRoot.ShowView(v5);
                    break;
                //自考地图 PDF版本 “a” 区别 extention
                case "a":
                    SetLessonInfo(lessonid, lessonname, versionname);
                    // The PDF map is the same factory's view with its Extention set to "pdf".
                    FormMap mapControl = (FormMap)new FormMapFactory().CreateView(lessonid);
                    mapControl.Extention = "pdf";
                    F_Context.FormRoot.ShowView(mapControl);
                    break;
                //背诵
                case "9":
                    SetLessonInfo(lessonid, lessonname, versionname);
                    QuesBPFactory bf = new QuesBPFactory();
                    V_Screen v6 = (V_Screen)bf.CreateView(lessonid);
                    v6.OnCloseMe += v_OnCloseMe;
                    F_Context.FormRoot.ShowScreen(v6);
                    break;
                //高考冲刺之类
                case "v":
                    // Unlike the other cases, this one neither records the lesson in F_Context nor
                    // cancels the polling. Web clicks in the list go to List_Lesson_WebClick.
                    string sbjCode = CatalogUtil.GetCatalogDesc(lessonid);
                    string shortname = lessonid.ToLower().StartsWith("sx") ? sbjCode.Substring(0, 3) : lessonid.Substring(0, 2);
                    Screen_LessonList screen = new Screen_LessonList(lessonid.Substring(0, 2), sbjCode, lessonname, "GT");
                    screen.Lesson_WebClick += List_Lesson_WebClick;
                    F_Context.FormRoot.ShowScreen(screen);
                    break;

                default:
                    //还需要往下钻
                    InitSubView(lessonid);
                    break;
            }
        }

        /// <summary>
        /// Opens the web entry for the given ID, sized 1024x768 or 1600x900 to match the
        /// application's size mode; any other mode keeps the control's own size.
        /// </summary>
        private void List_Lesson_WebClick(string obj)
        {
            ChromeUC.UC.ViewGFEntry win = new ChromeUC.UC.ViewGFEntry();
            win.YunID = obj;
            if (F_Context.SizeMode == ESizeMode.Size1024)
            {
                win.Width = 1024;
                win.Height = 768;
            }
            else if (F_Context.SizeMode == ESizeMode.Size1600)
            {
                win.Width = 1600;
                win.Height = 900;
            }
            F_Context.FormRoot.ShowScreen(win);
        }

        /// <summary>
        /// Restarts polling after a lesson screen closes. The IsBusy check avoids starting a busy
        /// worker; a worker that was cancelled but is still sleeping still counts as busy.
        /// </summary>
        private void v_OnCloseMe()
        {
            if (!bgw.IsBusy)
                if (F_Context.IsLogin)
                {
                    bgw.RunWorkerAsync();
                }
        }

        /// <summary>
        /// Cancelling here stops the online-count polling while a lesson is open; v_OnCloseMe
        /// starts it again.
        /// </summary>
        private void SetLessonInfo(string lessonid, string lessonname, string versionname)
        {
            this.bgw.CancelAsync();

            F_Context.NowLessonid = lessonid;
            F_Context.NowLessonName = lessonname;
            F_Context.NowVersionName = versionname;
        }

        /// <summary>
        /// Rebuilds the breadcrumb from GetPathByCatalogID; each entry gives the ID at index 0 and
        /// the name at index 1. Each label keeps its ID in Tag, so clicking it jumps to that level
        /// through lbposition_click.
        /// </summary>
        private void ReloadPosition(string _modelid)
        {
            flpPosition.Hide();
            flpPosition.Controls.Clear();

            List<string[]> l = CatalogUtil.GetPathByCatalogID(_modelid, 1);
            for (int i = 0; i < l.Count; i++)
            {
                string[] sb = l[i];
                string pname = sb[1];

                Label la = new Label();
                la.AutoSize = true;
                la.Text = ">>" + pname;
                la.ForeColor = Color.Black;
                la.Cursor = Cursors.Hand;
                la.Tag = sb[0];
                la.Dock = DockStyle.Left;
                la.Click += new EventHandler(lbposition_click);

                flpPosition.Controls.Add(la);
            }

            flpPosition.Show();
        }

        #endregion 切换左右数据

        private void lbposition_click(object sender, EventArgs e)
        {
            Label lb = (Label)sender;
            InitSubView(lb.Tag.ToString());
        }

        /// <summary>
        /// 返回是直接顶掉子界面
        /// </summary>
        private void lbback_Click(object sender, EventArgs e)
        {
            // Nothing happens before any level is shown or at block level (four characters or
            // fewer); there is no level above a block.
            if (nowclickedid == null || nowclickedid == "")
                return;

            if (nowclickedid.Length <= 4)
                return;

            // Dropping the last two characters gives the parent, e.g. "yw0102" becomes "yw01",
            // which for a textbook subject shows the cover tiles again.
            string parentid = nowclickedid.Substring(0, nowclickedid.Length - 2);

            InitSubView(parentid);
        }

        private void button1_Click(object sender, EventArgs e)
        {
            flpmain.Focus();
        }

        private void imgBtn_Close_Click(object sender, EventArgs e)
        {
            this.CloseMe();
        }

        /// <summary>
        /// The Tag holds the last-studied ID. Its parent (last two characters dropped) is the
        /// catalog looked up and opened through dealCatalog, with no tile, so an uninstalled lesson
        /// only shows a message.
        /// </summary>
        private void lbcontinue_Click(object sender, EventArgs e)
        {
            Label lb = (Label)sender;
            string lessonid = lb.Tag == null ? "" : lb.Tag.ToString();
            if (lessonid != "")
            {
                DataRowView drv = CatalogUtil.GetCatalogObjByID(lessonid.Substring(0, lessonid.Length - 2));

                string lessontype = "";
                if (drv != null)
                {
                    lessontype = drv["iscolumn"] == DBNull.Value ? "" : drv["iscolumn"].ToString();

                    string _lessonid = drv["id"].ToString();
                    string lessonname = drv["catalogname"].ToString();
                    string versionname = DBUtil.GetVersionNameByKey(DBConfig.GetKey(_lessonid));
                    dealCatalog(lessontype, _lessonid, "", lessonname, versionname, null);
                }
            }
        }

        /// <summary>
        /// The first click creates the tools panel at (10, 5) in the top bar; later clicks toggle
        /// it, sending it behind other controls while hidden.
        /// </summary>
        private void lbtools_Click(object sender, EventArgs e)
        {
            if (uc == null)
            {
                uc = new UCTools();
                pntop.Controls.Add(uc);
                uc.Location = new Point(10, 5);
                uc.BringToFront();
            }
            else
            {
                if (uc.Visible)
                {
                    uc.Hide();
                    uc.SendToBack();
                }
                else
                {
                    uc.Show();
                    uc.BringToFront();
                }
            }
        }

        /// <summary>
        /// Shared by all four block labels, told apart by Tag "01" to "04". A block not in
        /// blocklist opens the version dialog with a message instead: before the dialog for block
        /// 01, after it for the others.
        /// </summary>
        private void lbmain1_Click(object sender, EventArgs e)
        {
            Label lb = sender as Label;

            // Lower-cased so it matches the entries of blocklist.
            string newid = catalogid.Substring(0, 2).ToLower() + lb.Tag.ToString();
            if (!blocklist.Contains(newid))
            {
                if (lb.Tag.ToString() == "01")
                {
                    MessageBoxForm.Show("学科【" + CommonUtil.GetSbjNameByCode(catalogid.Substring(0, 2)) + "】尚未安装此模块，请进入版本管理选择相应版本进行安装！",false);
                    VersionListView w = new VersionListView();
                    w._parent = this;
                    w.NowSbjCode = catalogid.Substring(0, 2);
                    F_Context.FormRoot.ShowDialog(w);
                }
                else
                {
                    VersionListView w = new VersionListView();
                    w._parent = this;
                    w.NowSbjCode = catalogid.Substring(0, 2);
                    F_Context.FormRoot.ShowDialog(w);

                    MessageBoxForm.Show("学科【" + CommonUtil.GetSbjNameByCode(catalogid.Substring(0, 2)) + "】尚未安装此模块，请进入版本管理选择“综合”进行安装！",false);
                }
                return;
            }
            else
            {
                // The block already shown keeps its image. Otherwise all four images are reset and
                // the chosen one is selected.
                if (newid == nowclickedid)
                    return;
                Restet4BG();

                #region change clicked picture
                switch (lb.Tag.ToString())
                {
                    case "01":
                        lb.Image = Resources.ctjcselected;
                        break;
                    case "02":
                        lb.Image = Resources.wstxselected;
                        break;
                    case "03":
                        lb.Image = Resources.jjdlselected;
                        break;
                    case "04":
                        lb.Image = Resources.zkccselected;
                        break;
                }
                #endregion change clicked picture

                InitSubView(newid);
            }
        }
        /// <summary>
        /// Shows the selected image while hovering, whatever the current block.
        /// </summary>
        private void lbmain1_MouseEnter(object sender, EventArgs e)
        {
            Label lb = sender as Label;
            switch (lb.Tag.ToString())
            {
                case "01":
                    lb.Image = Resources.ctjcselected;
                    break;
                case "02":
                    lb.Image = Resources.wstxselected;
                    break;
                case "03":
                    lb.Image = Resources.jjdlselected;
                    break;
                case "04":
                    lb.Image = Resources.zkccselected;
                    break;
            }
        }
        private void lbmain1_MouseLeave(object sender, EventArgs e)
        {
            Label lb = sender as Label;
            // The normal image is kept off the block that contains the current level. The prefix
            // test means drilling into "yw0102" still leaves block "yw01" highlighted.
            string id = CatalogID.Substring(0, 2).ToLower() + lb.Tag.ToString();

            if (nowclickedid.ToLower().IndexOf(id) == 0)
                return;

            switch (lb.Tag.ToString())
            {
                case "01":
                    lb.Image = Resources.ctjcnormal;
                    break;
                case "02":
                    lb.Image = Resources.wstxnormal;
                    break;
                case "03":
                    lb.Image = Resources.jjdlnormal;
                    break;
                case "04":
                    lb.Image = Resources.zkccnormal;
                    break;
            }
        }

        /// <summary>
        /// Puts all four block labels back to their normal images before one is marked as selected.
        /// </summary>
        private void Restet4BG()
        {
            lbmain1.Image = Resources.ctjcnormal;
            lbmain2.Image = Resources.wstxnormal;
            lbmain3.Image = Resources.jjdlnormal;
            lbmain4.Image = Resources.zkccnormal;
        }

        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            // Closing the screen ends the online-user polling after its current pass.
            if (disposing)
            {
                bgw.CancelAsync();
            }
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout. The top bar holds the subject picture, online count, last-study
        /// labels, tools and close button. The left column holds four block labels tagged "01" to
        /// "04", all sharing one set of click and hover handlers. The content area holds the
        /// breadcrumb row, back button and the scrolling flpmain.
        /// </summary>
        private void InitializeComponent()
        {
            this.pntop = new System.Windows.Forms.Panel();
            this.imgBtn_Close = new UtilControl.Other.ImageButton();
            this.panel3 = new System.Windows.Forms.Panel();
            this.lbtools = new System.Windows.Forms.Label();
            this.lbcontinue = new System.Windows.Forms.Label();
            this.panel4 = new System.Windows.Forms.Panel();
            this.lb_timelong = new System.Windows.Forms.Label();
            this.lb_laststarttime = new System.Windows.Forms.Label();
            this.lb_lastposition = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.lbonlinenum = new System.Windows.Forms.Label();
            this.pbsbjpic = new System.Windows.Forms.PictureBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.lbmain4 = new System.Windows.Forms.Label();
            this.lbmain3 = new System.Windows.Forms.Label();
            this.lbmain2 = new System.Windows.Forms.Label();
            this.lbmain1 = new System.Windows.Forms.Label();
            this.pncontent = new System.Windows.Forms.Panel();
            this.flpmain = new System.Windows.Forms.FlowLayoutPanel();
            this.pncontenttop = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.flpPosition = new System.Windows.Forms.FlowLayoutPanel();
            this.lbback = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.pntop.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel4.SuspendLayout();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbsbjpic)).BeginInit();
            this.tableLayoutPanel1.SuspendLayout();
            this.pncontent.SuspendLayout();
            this.pncontenttop.SuspendLayout();
            this.SuspendLayout();
            // 
            // pntop
            // 
            this.pntop.BackColor = System.Drawing.Color.FromArgb(75, 171, 120);
            this.pntop.Controls.Add(this.imgBtn_Close);
            this.pntop.Controls.Add(this.panel3);
            this.pntop.Controls.Add(this.panel2);
            this.pntop.Controls.Add(this.label3);
            this.pntop.Controls.Add(this.label2);
            this.pntop.Dock = System.Windows.Forms.DockStyle.Top;
            this.pntop.Location = new System.Drawing.Point(0, 0);
            this.pntop.Name = "pntop";
            this.pntop.Size = new System.Drawing.Size(1024, 94);
            this.pntop.TabIndex = 3;
            // 
            // imgBtn_Close
            // 
            this.imgBtn_Close.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.imgBtn_Close.BackColor = System.Drawing.Color.Transparent;
            this.imgBtn_Close.Btn_Text = "";
            this.imgBtn_Close.Cursor = System.Windows.Forms.Cursors.Hand;
            this.imgBtn_Close.DisableImage = null;
            this.imgBtn_Close.DownImage = null;
            this.imgBtn_Close.ImageEnter = Resources.Close_On;
            this.imgBtn_Close.ImageLeave = Resources.Close_Out;
            this.imgBtn_Close.Location = new System.Drawing.Point(988, 3);
            this.imgBtn_Close.Name = "imgBtn_Close";
            this.imgBtn_Close.Size = new System.Drawing.Size(31, 31);
            this.imgBtn_Close.TabIndex = 35;
            this.imgBtn_Close.ToopTip_Text = null;
            this.imgBtn_Close.Click += new System.EventHandler(this.imgBtn_Close_Click);
            // 
            // panel3
            // 
            this.panel3.BackgroundImage = Resources.lessondir_topmiddle;
            this.panel3.Controls.Add(this.lbtools);
            this.panel3.Controls.Add(this.lbcontinue);
            this.panel3.Controls.Add(this.panel4);
            this.panel3.Location = new System.Drawing.Point(375, 0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(570, 94);
            this.panel3.TabIndex = 11;
            // 
            // lbtools
            // 
            this.lbtools.BackColor = System.Drawing.Color.Transparent;
            this.lbtools.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lbtools.Image = Resources.toolspic;
            this.lbtools.Location = new System.Drawing.Point(502, 37);
            this.lbtools.Name = "lbtools";
            this.lbtools.Size = new System.Drawing.Size(45, 45);
            this.lbtools.TabIndex = 2;
            this.lbtools.Click += new System.EventHandler(this.lbtools_Click);
            // 
            // lbcontinue
            // 
            this.lbcontinue.BackColor = System.Drawing.Color.Transparent;
            this.lbcontinue.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lbcontinue.Font = new System.Drawing.Font("张海山锐线体简", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbcontinue.Image = Resources.continue0;
            this.lbcontinue.Location = new System.Drawing.Point(323, 37);
            this.lbcontinue.Name = "lbcontinue";
            this.lbcontinue.Size = new System.Drawing.Size(160, 44);
            this.lbcontinue.TabIndex = 1;
            this.lbcontinue.Text = "继续上次学习";
            this.lbcontinue.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lbcontinue.Click += new System.EventHandler(this.lbcontinue_Click);
            // 
            // panel4
            // 
            this.panel4.BackColor = System.Drawing.Color.Transparent;
            this.panel4.Controls.Add(this.lb_timelong);
            this.panel4.Controls.Add(this.lb_laststarttime);
            this.panel4.Controls.Add(this.lb_lastposition);
            this.panel4.Location = new System.Drawing.Point(8, 15);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(309, 79);
            this.panel4.TabIndex = 0;
            // 
            // lb_timelong
            // 
            this.lb_timelong.AutoEllipsis = true;
            this.lb_timelong.Dock = System.Windows.Forms.DockStyle.Top;
            this.lb_timelong.Font = new System.Drawing.Font("张海山锐线体简", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lb_timelong.ForeColor = System.Drawing.Color.White;
            this.lb_timelong.Location = new System.Drawing.Point(0, 52);
            this.lb_timelong.Name = "lb_timelong";
            this.lb_timelong.Size = new System.Drawing.Size(309, 26);
            this.lb_timelong.TabIndex = 2;
            this.lb_timelong.Text = "学习时长";
            this.lb_timelong.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lb_laststarttime
            // 
            this.lb_laststarttime.AutoEllipsis = true;
            this.lb_laststarttime.Dock = System.Windows.Forms.DockStyle.Top;
            this.lb_laststarttime.Font = new System.Drawing.Font("张海山锐线体简", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lb_laststarttime.ForeColor = System.Drawing.Color.White;
            this.lb_laststarttime.Location = new System.Drawing.Point(0, 26);
            this.lb_laststarttime.Name = "lb_laststarttime";
            this.lb_laststarttime.Size = new System.Drawing.Size(309, 26);
            this.lb_laststarttime.TabIndex = 1;
            this.lb_laststarttime.Text = "学习时间";
            this.lb_laststarttime.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lb_lastposition
            // 
            this.lb_lastposition.AutoEllipsis = true;
            this.lb_lastposition.Dock = System.Windows.Forms.DockStyle.Top;
            this.lb_lastposition.Font = new System.Drawing.Font("张海山锐线体简", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lb_lastposition.ForeColor = System.Drawing.Color.White;
            this.lb_lastposition.Location = new System.Drawing.Point(0, 0);
            this.lb_lastposition.Name = "lb_lastposition";
            this.lb_lastposition.Size = new System.Drawing.Size(309, 26);
            this.lb_lastposition.TabIndex = 0;
            this.lb_lastposition.Text = "上次学习位置";
            this.lb_lastposition.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panel2
            // 
            this.panel2.BackgroundImage = Resources.lessondir_topleft;
            this.panel2.Controls.Add(this.lbonlinenum);
            this.panel2.Controls.Add(this.pbsbjpic);
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(374, 94);
            this.panel2.TabIndex = 10;
            // 
            // lbonlinenum
            // 
            this.lbonlinenum.AutoEllipsis = true;
            this.lbonlinenum.BackColor = System.Drawing.Color.Transparent;
            this.lbonlinenum.Font = new System.Drawing.Font("张海山锐线体简", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbonlinenum.ForeColor = System.Drawing.Color.White;
            this.lbonlinenum.Location = new System.Drawing.Point(192, 48);
            this.lbonlinenum.Name = "lbonlinenum";
            this.lbonlinenum.Size = new System.Drawing.Size(177, 43);
            this.lbonlinenum.TabIndex = 1;
            this.lbonlinenum.Text = "在线人数：8888";
            this.lbonlinenum.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lbonlinenum.Visible = false;
            // 
            // pbsbjpic
            // 
            this.pbsbjpic.Location = new System.Drawing.Point(28, 4);
            this.pbsbjpic.Name = "pbsbjpic";
            this.pbsbjpic.Size = new System.Drawing.Size(94, 88);
            this.pbsbjpic.TabIndex = 0;
            this.pbsbjpic.TabStop = false;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(850, 25);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(41, 12);
            this.label3.TabIndex = 9;
            this.label3.Text = "工具箱";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(869, 60);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(53, 12);
            this.label2.TabIndex = 8;
            this.label2.Text = "在线人数";
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.BackColor = System.Drawing.Color.FromArgb(72, 71, 67);
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.lbmain4, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.lbmain3, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.lbmain2, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.lbmain1, 0, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Left;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 94);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 4;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(174, 666);
            this.tableLayoutPanel1.TabIndex = 5;
            // 
            // lbmain4
            // 
            this.lbmain4.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lbmain4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbmain4.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lbmain4.ForeColor = System.Drawing.Color.White;
            this.lbmain4.Image = Resources.zkccnormal;
            this.lbmain4.Location = new System.Drawing.Point(3, 498);
            this.lbmain4.Name = "lbmain4";
            this.lbmain4.Size = new System.Drawing.Size(168, 168);
            this.lbmain4.TabIndex = 9;
            this.lbmain4.Tag = "04";
            this.lbmain4.Text = "高考冲刺";
            this.lbmain4.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.lbmain4.Click += new System.EventHandler(this.lbmain1_Click);
            this.lbmain4.MouseEnter += new System.EventHandler(this.lbmain1_MouseEnter);
            this.lbmain4.MouseLeave += new System.EventHandler(this.lbmain1_MouseLeave);
            // 
            // lbmain3
            // 
            this.lbmain3.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lbmain3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbmain3.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lbmain3.ForeColor = System.Drawing.Color.White;
            this.lbmain3.Image = Resources.jjdlnormal;
            this.lbmain3.Location = new System.Drawing.Point(3, 332);
            this.lbmain3.Name = "lbmain3";
            this.lbmain3.Size = new System.Drawing.Size(168, 166);
            this.lbmain3.TabIndex = 8;
            this.lbmain3.Tag = "03";
            this.lbmain3.Text = "精讲多练";
            this.lbmain3.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.lbmain3.Click += new System.EventHandler(this.lbmain1_Click);
            this.lbmain3.MouseEnter += new System.EventHandler(this.lbmain1_MouseEnter);
            this.lbmain3.MouseLeave += new System.EventHandler(this.lbmain1_MouseLeave);
            // 
            // lbmain2
            // 
            this.lbmain2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lbmain2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbmain2.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lbmain2.ForeColor = System.Drawing.Color.White;
            this.lbmain2.Image = Resources.wstxnormal;
            this.lbmain2.Location = new System.Drawing.Point(3, 166);
            this.lbmain2.Name = "lbmain2";
            this.lbmain2.Size = new System.Drawing.Size(168, 166);
            this.lbmain2.TabIndex = 7;
            this.lbmain2.Tag = "02";
            this.lbmain2.Text = "完善体系";
            this.lbmain2.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.lbmain2.Click += new System.EventHandler(this.lbmain1_Click);
            this.lbmain2.MouseEnter += new System.EventHandler(this.lbmain1_MouseEnter);
            this.lbmain2.MouseLeave += new System.EventHandler(this.lbmain1_MouseLeave);
            // 
            // lbmain1
            // 
            this.lbmain1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lbmain1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbmain1.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lbmain1.ForeColor = System.Drawing.Color.White;
            this.lbmain1.Image = Resources.ctjcnormal;
            this.lbmain1.Location = new System.Drawing.Point(3, 0);
            this.lbmain1.Name = "lbmain1";
            this.lbmain1.Size = new System.Drawing.Size(168, 166);
            this.lbmain1.TabIndex = 6;
            this.lbmain1.Tag = "01";
            this.lbmain1.Text = "吃透教材";
            this.lbmain1.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.lbmain1.Click += new System.EventHandler(this.lbmain1_Click);
            this.lbmain1.MouseEnter += new System.EventHandler(this.lbmain1_MouseEnter);
            this.lbmain1.MouseLeave += new System.EventHandler(this.lbmain1_MouseLeave);
            // 
            // pncontent
            // 
            this.pncontent.Controls.Add(this.flpmain);
            this.pncontent.Controls.Add(this.pncontenttop);
            this.pncontent.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pncontent.Location = new System.Drawing.Point(174, 94);
            this.pncontent.Name = "pncontent";
            this.pncontent.Size = new System.Drawing.Size(850, 666);
            this.pncontent.TabIndex = 6;
            // 
            // flpmain
            // 
            this.flpmain.AutoScroll = true;
            this.flpmain.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.flpmain.BackColor = System.Drawing.Color.FromArgb(240, 242, 245);
            this.flpmain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flpmain.Location = new System.Drawing.Point(0, 42);
            this.flpmain.Name = "flpmain";
            this.flpmain.Size = new System.Drawing.Size(850, 624);
            this.flpmain.TabIndex = 1;
            this.flpmain.Click += new System.EventHandler(this.uc_BlankClick);
            // 
            // pncontenttop
            // 
            this.pncontenttop.BackColor = System.Drawing.Color.FromArgb(240, 242, 245);
            this.pncontenttop.Controls.Add(this.label1);
            this.pncontenttop.Controls.Add(this.flpPosition);
            this.pncontenttop.Controls.Add(this.lbback);
            this.pncontenttop.Dock = System.Windows.Forms.DockStyle.Top;
            this.pncontenttop.Location = new System.Drawing.Point(0, 0);
            this.pncontenttop.Name = "pncontenttop";
            this.pncontenttop.Size = new System.Drawing.Size(850, 42);
            this.pncontenttop.TabIndex = 0;
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.FromArgb(240, 242, 245);
            this.label1.Dock = System.Windows.Forms.DockStyle.Left;
            this.label1.ForeColor = System.Drawing.Color.Black;
            this.label1.Location = new System.Drawing.Point(0, 0);
            this.label1.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(65, 42);
            this.label1.TabIndex = 26;
            this.label1.Text = "当前位置：";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // flpPosition
            // 
            this.flpPosition.BackColor = System.Drawing.Color.FromArgb(240, 242, 245);
            this.flpPosition.Location = new System.Drawing.Point(65, 15);
            this.flpPosition.Name = "flpPosition";
            this.flpPosition.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.flpPosition.Size = new System.Drawing.Size(683, 25);
            this.flpPosition.TabIndex = 25;
            // 
            // lbback
            // 
            this.lbback.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lbback.Dock = System.Windows.Forms.DockStyle.Right;
            this.lbback.Image = Resources.dir_back;
            this.lbback.Location = new System.Drawing.Point(754, 0);
            this.lbback.Name = "lbback";
            this.lbback.Size = new System.Drawing.Size(96, 42);
            this.lbback.TabIndex = 0;
            this.lbback.Visible = false;
            this.lbback.Click += new System.EventHandler(this.lbback_Click);
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.FromArgb(75, 171, 120);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 760);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1024, 8);
            this.panel1.TabIndex = 7;
            // 
            // ViewDir
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(240, 242, 245);
            this.Controls.Add(this.pncontent);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Controls.Add(this.pntop);
            this.Controls.Add(this.panel1);
            this.Name = "ViewDir";
            this.Load += new System.EventHandler(this.ViewDir_Load);
            this.Controls.SetChildIndex(this.panel1, 0);
            this.Controls.SetChildIndex(this.pntop, 0);
            this.Controls.SetChildIndex(this.tableLayoutPanel1, 0);
            this.Controls.SetChildIndex(this.pncontent, 0);
            this.pntop.ResumeLayout(false);
            this.pntop.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pbsbjpic)).EndInit();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.pncontent.ResumeLayout(false);
            this.pncontenttop.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Panel pntop;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Label lbmain4;
        private System.Windows.Forms.Label lbmain3;
        private System.Windows.Forms.Label lbmain2;
        private System.Windows.Forms.Label lbmain1;
        private System.Windows.Forms.Panel pncontent;
        private System.Windows.Forms.Panel pncontenttop;
        private System.Windows.Forms.FlowLayoutPanel flpmain;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label lbback;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.FlowLayoutPanel flpPosition;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel3;
        private UtilControl.Other.ImageButton imgBtn_Close;
        private System.Windows.Forms.PictureBox pbsbjpic;
        private System.Windows.Forms.Label lbonlinenum;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Label lbtools;
        private System.Windows.Forms.Label lbcontinue;
        private System.Windows.Forms.Label lb_timelong;
        private System.Windows.Forms.Label lb_laststarttime;
        private System.Windows.Forms.Label lb_lastposition;
    }
}
