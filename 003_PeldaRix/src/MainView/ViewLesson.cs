/*
 * Shows one lesson as a bar of column labels, with a panel below for the open column. On load it
 * reads the lesson's sub-catalog rows from CatalogUtil, makes one clickable label per row with the
 * row in Tag, and opens the first one. lbcolumn_Click closes the current column through
 * CloseColumn, highlights the clicked label and builds the new view via CreateColumn from the
 * row's id and restype. nowlabel and nowcolumn hold the single open column, and closing the screen
 * closes that column first so its BeforeClose runs.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using BaseView;
using DBLib;
using JCHG;
using PeldaRix.UC;
using QuestionMain;
using Recorder;
using UtilControl.Other;

namespace PeldaRix.MainView
{
    /// <summary>
    /// 互动课堂（课程类型 "1"）：标题栏下列出课程的各栏目，点一个栏目就在下面打开它的栏目界面，
    /// 离开栏目（换栏目或关闭）时先调它的 BeforeClose。栏目界面由栏目的 restype 决定（CreateColumn）。
    /// </summary>
    public class ViewLesson : V_Screen
    {
        private string catalogid;
        /// <summary>
        /// 课程ID
        /// </summary>
        public string CatalogID
        {
            get { return catalogid; }
            set { catalogid = value; }
        }

        private V_ClomunView nowcolumn;
        private Label nowlabel;

        public ViewLesson()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 1600*900 的界面
        /// </summary>
        public void SetStyle()
        {
            this.Size = new Size(1600, 900);
        }

        private void ViewLesson_Load(object sender, EventArgs e)
        {
            lbtitle.Text = CatalogUtil.GetCatalogNameByID(CatalogID);
            foreach (DataRowView drv in CatalogUtil.GetSubCataObjByID(CatalogID))
            {
                Label lb = new Label();
                lb.AutoSize = true;
                lb.Cursor = Cursors.Hand;
                lb.Font = new Font("微软雅黑", 16F, FontStyle.Regular, GraphicsUnit.Pixel);
                lb.ForeColor = Color.White;
                lb.Padding = new Padding(10, 6, 10, 6);
                lb.Tag = drv;
                lb.Text = drv["catalogname"].ToString();
                lb.Click += new EventHandler(lbcolumn_Click);
                flpcolumns.Controls.Add(lb);
            }
            // With no sub-catalogs nothing is opened and the panel stays empty; passing null as
            // EventArgs works because lbcolumn_Click only reads sender.
            if (flpcolumns.Controls.Count > 0)
            {
                lbcolumn_Click(flpcolumns.Controls[0], null);
            }
        }

        /// <summary>
        /// 栏目界面：restype "1" 讲练（按学科：sx、yw、yy，其余为同步专题），"2" 章节测试，"3" 题目索引，
        /// "4" 跟读（标记文本），"5" 句词互译，其余为网页栏目
        /// </summary>
        private V_ClomunView CreateColumn(string columnid, string restype)
        {
            IViewFactory factory;
            switch (restype)
            {
                case "1":
                    // The subject is the first two characters of the column id, lower-cased: an id
                    // starting with "SX" picks DTForSXFactory. The id must be at least two
                    // characters long, since Substring(0, 2) throws on shorter strings.
                    string sbj = columnid.Substring(0, 2).ToLower();
                    factory = sbj == "sx" ? new DTForSXFactory() : sbj == "yw" ? new DTForYWFactory()
                        : sbj == "yy" ? (IViewFactory)new DTForYYFactory() : new DTForTSZSFactory();
                    break;
                case "2":
                    factory = new DoForBOKTestFactory();
                    break;
                case "3":
                    factory = new QuesExamIndexFact();
                    break;
                case "4":
                    factory = new FormFollowReadFactory();
                    break;
                case "5":
                    factory = new JCMainFactory();
                    break;
                // Browser columns are built directly rather than through a factory, so they return
                // here and skip the cast at the end.
                default:
                    ColumnViewBrowserColumn browser = new ColumnViewBrowserColumn();
                    browser.ColumnID = columnid;
                    browser.initBok(columnid);
                    return browser;
            }
            return (V_ClomunView)factory.CreateView(columnid);
        }

        private void lbcolumn_Click(object sender, EventArgs e)
        {
            Label lb = (Label)sender;
            // Clicking the column that is already open does nothing, so that column is not closed
            // and rebuilt.
            if (lb == nowlabel)
            {
                return;
            }
            // The old column is closed before nowlabel is replaced, so its label loses the
            // highlight and its view gets BeforeClose.
            CloseColumn();
            nowlabel = lb;
            lb.BackColor = Color.FromArgb(75, 171, 120);
            DataRowView drv = (DataRowView)lb.Tag;
            nowcolumn = CreateColumn(drv["id"].ToString(), drv["restype"].ToString());
            nowcolumn.FormContainer = F_Context.FormRoot;
            pncolumn.Controls.Add(nowcolumn);
        }

        private void CloseColumn()
        {
            if (nowlabel != null)
            {
                nowlabel.BackColor = Color.Transparent;
            }
            // Clearing nowcolumn makes a repeated CloseColumn a no-op for the view.
            if (nowcolumn != null)
            {
                nowcolumn.BeforeClose();
                nowcolumn.CloseMe();
                nowcolumn = null;
            }
        }

        private void lbclose_Click(object sender, EventArgs e)
        {
            CloseColumn();
            this.CloseMe();
        }

        #region --- Windows Form Designer generated code ---

        private UCTitleBar lbtitle;
        private FlowLayoutPanel flpcolumns;
        private Panel pncolumn;

        private void InitializeComponent()
        {
            this.lbtitle = new UtilControl.Other.UCTitleBar();
            this.flpcolumns = new System.Windows.Forms.FlowLayoutPanel();
            this.pncolumn = new System.Windows.Forms.Panel();
            this.SuspendLayout();
            //
            // lbtitle
            //
            this.lbtitle.Name = "lbtitle";
            this.lbtitle.CloseClick += new System.EventHandler(this.lbclose_Click);
            //
            // flpcolumns
            //
            this.flpcolumns.BackColor = System.Drawing.Color.FromArgb(72, 71, 67);
            this.flpcolumns.Dock = System.Windows.Forms.DockStyle.Top;
            this.flpcolumns.Name = "flpcolumns";
            this.flpcolumns.Size = new System.Drawing.Size(1024, 36);
            //
            // pncolumn
            //
            this.pncolumn.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pncolumn.Name = "pncolumn";
            //
            // ViewLesson
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(240, 242, 245);
            this.Controls.Add(this.pncolumn);
            this.Controls.Add(this.flpcolumns);
            this.Controls.Add(this.lbtitle);
            this.Name = "ViewLesson";
            this.Load += new System.EventHandler(this.ViewLesson_Load);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
