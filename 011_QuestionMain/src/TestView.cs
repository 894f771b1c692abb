/*
 * Start view that shows the catalog of installed editions in a tree and opens the selected item in
 * one of several ways, chosen by the buttons on the right. Each button's Tag selects a branch in
 * btn_Click. That branch records the current lesson in F_Context, builds a view through the
 * matching factory or list class, and hands it to the root form. nowview holds the one non-screen
 * view opened from here, so the next open or the close button shuts it first.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using BaseView;
using DBLib;
using QuestionMain.QuesPaper;

namespace QuestionMain
{
    /// <summary>
    /// 题库程序的起始界面：列出已安装版本的目录（课程、栏目），用所选的方式打开选中的一项
    /// </summary>
    public class TestView : V_View
    {
        #region 字段

        private Panel pnButtons;
        private FlowLayoutPanel flpButtons;
        private Label lblInfo;
        private TreeView tvCatalog;

        /// <summary>
        /// 当前打开的界面，“关闭”关掉它
        /// </summary>
        private V_View nowview;

        #endregion

        public TestView()
        {
            InitializeComponent();
            if (F_Context.SizeMode == ESizeMode.Size1600)
            {
                this.Size = new Size(1600, 900);
            }
            else
            {
                this.Size = new Size(1024, 768);
            }
            AddButton("讲练", "jl");
            AddButton("章节测试", "bok");
            AddButton("题目索引", "index");
            AddButton("试卷", "paper");
            AddButton("知识点训练", "bp");
            AddButton("题海", "th");
            AddButton("关闭", "close");
            LoadCatalog();
        }

        #region 私有方法

        private void AddButton(string text, string tag)
        {
            Button btn = new Button();
            btn.Size = new Size(100, 30);
            btn.Text = text;
            btn.Tag = tag;
            btn.Click += new EventHandler(btn_Click);
            flpButtons.Controls.Add(btn);
        }

        /// <summary>
        /// 每个已安装的版本（综合盘除外）一棵目录树
        /// </summary>
        private void LoadCatalog()
        {
            DataView dv = DataBaseUtil.GetDataView("select SubjectCode,BookEditCode from InstalledSubject where BookEditCode<>'' order by SubjectCode,BookEditCode");
            foreach (DataRowView drv in dv)
            {
                // Each tree root's ID is the subject code, then block 01, then the edition code,
                // all lowercased. Rows with an empty edition code are excluded by the query, and
                // IDs the catalog does not know are skipped.
                string id = (drv["SubjectCode"].ToString() + "01" + drv["BookEditCode"].ToString()).ToLower();
                if (CatalogUtil.GetCatalogObjByID(id) != null)
                {
                    tvCatalog.Nodes.Add(MakeNode(CatalogUtil.GetCatalogObjByID(id)));
                }
            }
            tvCatalog.ExpandAll();
        }

        private TreeNode MakeNode(DataRowView drv)
        {
            string id = drv["id"].ToString();
            string type = drv["iscolumn"].ToString();
            // A node shows the catalog name and ID, plus the type when iscolumn is not empty,
            // while the Tag keeps the bare ID for btn_Click. Children come from recursion over
            // GetSubCataObjByID, so the whole subtree is built at load.
            TreeNode node = new TreeNode(drv["catalogname"] + "  [" + id + (type == "" ? "" : "，类型" + type) + "]");
            node.Tag = id;
            foreach (DataRowView sub in CatalogUtil.GetSubCataObjByID(id))
            {
                node.Nodes.Add(MakeNode(sub));
            }
            return node;
        }

        private void tvCatalog_AfterSelect(object sender, TreeViewEventArgs e)
        {
            lblInfo.Text = "已选：" + e.Node.Text;
        }

        /// <summary>
        /// 按所选方式打开选中项，如同外壳打开课程：先记下当前课程
        /// </summary>
        private void btn_Click(object sender, EventArgs e)
        {
            string tag = (sender as Button).Tag.ToString();
            // Close is handled before the selection check, so it works with nothing selected.
            if (tag == "close")
            {
                CloseNowView();
                return;
            }
            if (tvCatalog.SelectedNode == null)
            {
                MessageBoxForm.Show("请先选择一个栏目或课程", SbjUtil.Message_Caption);
                return;
            }
            // The previous view is closed before the new lesson is recorded and the new view is
            // built, so at most one tracked view is open at a time.
            CloseNowView();
            string id = tvCatalog.SelectedNode.Tag.ToString();
            // The lesson is the outermost level at or above the selected ID that has a type.
            // Outside any lesson, both the ID and the name become empty strings.
            F_Context.NowLessonid = CatalogUtil.GetLessonIDByCataID(id);
            F_Context.NowLessonName = CatalogUtil.GetCatalogNameByID(F_Context.NowLessonid);
            V_View view = null;
            switch (tag)
            {
                case "jl":
                    // The first two characters of the ID are the subject. sx, yw and yy have their
                    // own factories, and any other subject uses DTForTSZSFactory.
                    string sbj = id.Substring(0, 2).ToLower();
                    IViewFactory factory = sbj == "sx" ? new DTForSXFactory() : sbj == "yw" ? new DTForYWFactory()
                        : sbj == "yy" ? (IViewFactory)new DTForYYFactory() : new DTForTSZSFactory();
                    view = factory.CreateView(id);
                    break;
                case "bok":
                    view = new DoForBOKTestFactory().CreateView(id);
                    break;
                case "index":
                    view = new QuesExamIndexFact().CreateView(id);
                    break;
                case "paper":
                    QuesPaperList1600 list = new QuesPaperList1600();
                    list.ColumnID = id;
                    view = list;
                    break;
                case "bp":
                    view = new QuesBPFactory().CreateView(id);
                    break;
                case "th":
                    view = new QuesTHFactory().CreateView(id);
                    break;
            }
            // Screens go to ShowScreen and are not kept in nowview, so 关闭 does not close them.
            if (view is V_Screen)
            {
                // A screen covers the whole window and closes itself.
                F_Context.FormRoot.ShowScreen(view as V_Screen);
            }
            else if (view != null)
            {
                // Column views open at the top left and leave this view's button column free; its
                // 关闭 closes them. One made to fill its host (the shell's lesson view) fills the
                // space beside the button column.
                if (view.Dock == DockStyle.Fill)
                {
                    view.Dock = DockStyle.None;
                    // Example: with this view 1024 wide and the 110-wide button panel, the opened
                    // view becomes 914 wide and as tall as this view.
                    view.Size = new Size(Width - pnButtons.Width, Height);
                }
                nowview = view;
                F_Context.FormRoot.ShowView(view, ContentAlignment.TopLeft);
            }
        }

        private void CloseNowView()
        {
            if (nowview == null)
            {
                return;
            }
            // Column views get BeforeClose ahead of CloseMe. nowview is cleared afterwards, so a
            // second close does nothing.
            if (nowview is V_ClomunView)
            {
                (nowview as V_ClomunView).BeforeClose();
            }
            nowview.CloseMe();
            nowview = null;
        }

        #endregion

        private void InitializeComponent()
        {
            this.pnButtons = new System.Windows.Forms.Panel();
            this.flpButtons = new System.Windows.Forms.FlowLayoutPanel();
            this.lblInfo = new System.Windows.Forms.Label();
            this.tvCatalog = new System.Windows.Forms.TreeView();
            this.pnButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnButtons
            // 
            this.pnButtons.Controls.Add(this.flpButtons);
            this.pnButtons.Dock = System.Windows.Forms.DockStyle.Right;
            this.pnButtons.Name = "pnButtons";
            this.pnButtons.Size = new System.Drawing.Size(110, 768);
            // 
            // flpButtons
            // 
            this.flpButtons.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flpButtons.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flpButtons.Name = "flpButtons";
            this.flpButtons.Size = new System.Drawing.Size(110, 768);
            // 
            // lblInfo
            // 
            this.lblInfo.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblInfo.Name = "lblInfo";
            this.lblInfo.Size = new System.Drawing.Size(1024, 24);
            this.lblInfo.Text = "选择一个课程或栏目，再点打开方式";
            // 
            // tvCatalog
            // 
            this.tvCatalog.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tvCatalog.HideSelection = false;
            this.tvCatalog.Name = "tvCatalog";
            this.tvCatalog.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.tvCatalog_AfterSelect);
            // 
            // TestView
            // 
            this.Controls.Add(this.tvCatalog);
            this.Controls.Add(this.lblInfo);
            this.Controls.Add(this.pnButtons);
            this.Name = "TestView";
            this.Size = new System.Drawing.Size(1024, 768);
            this.pnButtons.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
