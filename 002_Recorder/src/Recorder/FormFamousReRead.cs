/*
 * A dialog that shows one article's title in a green header and hosts a UCFollowRead control for
 * it. Callers set Contentid and Catalogid and then call Init, which looks up the title and loads
 * the article into the control; the close button calls CloseMe.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using BaseView;
using Recorder.DB;

namespace Recorder
{
    /// <summary>
    /// 名篇跟读：一篇文章的跟读对话框（1024*768）
    /// </summary>
    public class FormFamousReRead : V_Dialog
    {
        /// <summary>
        /// Both IDs start empty and are write-only; only Init reads them, so changing them has no
        /// effect until Init runs again.
        /// </summary>
        private string mContentID = "";
        private string mCatalogID = "";

        public FormFamousReRead()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 文章（资源）ID，Init 之前设置
        /// </summary>
        public string Contentid
        {
            set { mContentID = value; }
        }

        /// <summary>
        /// 跟读课程的目录ID，Init 之前设置；录音记录记在它下面
        /// </summary>
        public string Catalogid
        {
            set { mCatalogID = value; }
        }

        /// <summary>
        /// 加载文章
        /// </summary>
        public void Init()
        {
            this.lblTitle.Text = FormFollowReadDB.GetResNameByID(mContentID, mCatalogID);
            this.ucFollowRead1.LoadContent(mCatalogID, mContentID);
        }

        private void lbtnClose_Click(object sender, EventArgs e)
        {
            // 关闭时释放跟读控件，正在录的录音随之停止并保存
            CloseMe();
        }

        #region Designer

        private Panel panel2;
        private Label lblTitle;
        private UtilControl.Other.ImageButton lbtnClose;
        private UCFollowRead ucFollowRead1;

        private void InitializeComponent()
        {
            this.panel2 = new Panel();
            this.lblTitle = new Label();
            this.lbtnClose = new UtilControl.Other.ImageButton();
            this.ucFollowRead1 = new UCFollowRead();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel2
            // 
            this.panel2.BackColor = Color.FromArgb(77, 175, 123);
            this.panel2.Controls.Add(this.lbtnClose);
            this.panel2.Controls.Add(this.lblTitle);
            this.panel2.Dock = DockStyle.Top;
            this.panel2.Location = new Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new Size(980, 48);
            this.panel2.TabIndex = 0;
            // 
            // lblTitle
            // 
            this.lblTitle.Font = new Font("微软雅黑", 21.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.lblTitle.ForeColor = Color.White;
            this.lblTitle.Location = new Point(92, 5);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new Size(796, 39);
            this.lblTitle.TabIndex = 0;
            this.lblTitle.Text = "名篇跟读";
            this.lblTitle.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // lbtnClose
            // 
            this.lbtnClose.BackColor = Color.FromArgb(77, 175, 123);
            this.lbtnClose.Btn_Text = "×";
            this.lbtnClose.Cursor = Cursors.Hand;
            this.lbtnClose.Font = new Font("微软雅黑", 18F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.lbtnClose.ForeColor = Color.White;
            this.lbtnClose.Location = new Point(933, 5);
            this.lbtnClose.Name = "lbtnClose";
            this.lbtnClose.Size = new Size(39, 39);
            this.lbtnClose.TabIndex = 1;
            this.lbtnClose.ToopTip_Text = "关闭";
            this.lbtnClose.Click += new EventHandler(this.lbtnClose_Click);
            // 
            // ucFollowRead1
            // 
            this.ucFollowRead1.Location = new Point(5, 48);
            this.ucFollowRead1.Name = "ucFollowRead1";
            this.ucFollowRead1.Size = new Size(970, 572);
            this.ucFollowRead1.TabIndex = 1;
            // 
            // FormFamousReRead
            // 
            this.BackColor = Color.White;
            this.Controls.Add(this.ucFollowRead1);
            this.Controls.Add(this.panel2);
            this.Name = "FormFamousReRead";
            this.Size = new Size(980, 620);
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
