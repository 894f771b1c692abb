using QuestionMain.ViewManager;
using QuestionMain.TimeController;
using QuestionMain.UCShower;

namespace QuestionMain.QuesView
{
    partial class DTShower
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DTShower));
            this.pnright = new System.Windows.Forms.Panel();
            this.ucShowerByType1 = new UCShowerByType();
            this.lbhr = new System.Windows.Forms.Label();
            this.pntimercontrol = new System.Windows.Forms.Panel();
            this.ucYesNo1 = new UCYesNo();
            this.ucSimpleQstShow2 = new QuestionMain.QuesGZ.UCSimpleQstShow();
            this.pnresult = new System.Windows.Forms.Panel();
            this.lblJQ = new System.Windows.Forms.Label();
            this.lblJie = new System.Windows.Forms.Label();
            this.lblDA = new System.Windows.Forms.Label();
            this.ucSimpleQstShow1 = new QuestionMain.QuesGZ.UCSimpleQstShow();
            this.scrollList11 = new DTScrollList1();
            this.ucListItems1 = new UtilControl.Page.UCListItems();
            this.pbbg = new System.Windows.Forms.PictureBox();
            this.btnKill = new UtilControl.Other.ImageButton();
            this.pnright.SuspendLayout();
            this.pntimercontrol.SuspendLayout();
            this.pnresult.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbbg)).BeginInit();
            this.SuspendLayout();
            // 
            // pnright
            // 
            this.pnright.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(239)))), ((int)(((byte)(221)))));
            this.pnright.Controls.Add(this.ucShowerByType1);
            this.pnright.Controls.Add(this.lbhr);
            this.pnright.Controls.Add(this.pntimercontrol);
            this.pnright.Controls.Add(this.ucSimpleQstShow2);
            this.pnright.Controls.Add(this.pnresult);
            this.pnright.Location = new System.Drawing.Point(539, 86);
            this.pnright.Name = "pnright";
            this.pnright.Size = new System.Drawing.Size(429, 520);
            this.pnright.TabIndex = 0;
            // 
            // ucShowerByType1
            // 
            this.ucShowerByType1.AutoSize = true;
            this.ucShowerByType1.BackColor = System.Drawing.Color.White;
            this.ucShowerByType1.ColumnID = null;
            this.ucShowerByType1.ContentID = null;
            this.ucShowerByType1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucShowerByType1.Location = new System.Drawing.Point(0, 285);
            this.ucShowerByType1.Name = "ucShowerByType1";
            this.ucShowerByType1.Size = new System.Drawing.Size(429, 196);
            this.ucShowerByType1.TabIndex = 1;
            // 
            // lbhr
            // 
            this.lbhr.BackColor = System.Drawing.Color.White;
            this.lbhr.Dock = System.Windows.Forms.DockStyle.Top;
            this.lbhr.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(123)))), ((int)(((byte)(108)))), ((int)(((byte)(89)))));
            this.lbhr.Location = new System.Drawing.Point(0, 275);
            this.lbhr.Name = "lbhr";
            this.lbhr.Size = new System.Drawing.Size(429, 10);
            this.lbhr.TabIndex = 3;
            this.lbhr.Text = "-----------------------------------------------------------------------";
            this.lbhr.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lbhr.Visible = false;
            // 
            // pntimercontrol
            // 
            this.pntimercontrol.BackColor = System.Drawing.Color.White;
            this.pntimercontrol.Controls.Add(this.ucYesNo1);
            this.pntimercontrol.Dock = System.Windows.Forms.DockStyle.Top;
            this.pntimercontrol.Location = new System.Drawing.Point(0, 205);
            this.pntimercontrol.Name = "pntimercontrol";
            this.pntimercontrol.Size = new System.Drawing.Size(429, 70);
            this.pntimercontrol.TabIndex = 1;
            // 
            // ucYesNo1
            // 
            this.ucYesNo1.BackColor = System.Drawing.Color.White;
            this.ucYesNo1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ucYesNo1.BackgroundImage")));
            this.ucYesNo1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.ucYesNo1.Location = new System.Drawing.Point(6, 2);
            this.ucYesNo1.Margin = new System.Windows.Forms.Padding(0);
            this.ucYesNo1.Name = "ucYesNo1";
            this.ucYesNo1.Size = new System.Drawing.Size(402, 68);
            this.ucYesNo1.TabIndex = 0;
            this.ucYesNo1.TimeSecendsLong = 9;
            this.ucYesNo1.NOClicked += new System.EventHandler(this.ucYesNo1_NOClicked);
            this.ucYesNo1.YesClicked += new System.EventHandler(this.ucYesNo1_YesClicked);
            // 
            // ucSimpleQstShow2
            // 
            this.ucSimpleQstShow2.BackColor = System.Drawing.Color.White;
            this.ucSimpleQstShow2.BgColor = System.Drawing.Color.White;
            this.ucSimpleQstShow2.Dock = System.Windows.Forms.DockStyle.Top;
            this.ucSimpleQstShow2.IsShowScal = false;
            this.ucSimpleQstShow2.Location = new System.Drawing.Point(0, 0);
            this.ucSimpleQstShow2.Name = "ucSimpleQstShow2";
            this.ucSimpleQstShow2.Size = new System.Drawing.Size(429, 205);
            this.ucSimpleQstShow2.TabIndex = 1;
            // 
            // pnresult
            // 
            this.pnresult.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(202)))), ((int)(((byte)(138)))));
            this.pnresult.Controls.Add(this.lblJQ);
            this.pnresult.Controls.Add(this.lblJie);
            this.pnresult.Controls.Add(this.lblDA);
            this.pnresult.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnresult.Location = new System.Drawing.Point(0, 481);
            this.pnresult.Name = "pnresult";
            this.pnresult.Size = new System.Drawing.Size(429, 39);
            this.pnresult.TabIndex = 2;
            // 
            // lblJQ
            // 
            this.lblJQ.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblJQ.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblJQ.ForeColor = System.Drawing.Color.Black;
            this.lblJQ.Image = global::QuestionMain.Properties.Resources.按钮正常;
            this.lblJQ.Location = new System.Drawing.Point(330, 4);
            this.lblJQ.Name = "lblJQ";
            this.lblJQ.Size = new System.Drawing.Size(96, 29);
            this.lblJQ.TabIndex = 0;
            this.lblJQ.Text = "技巧";
            this.lblJQ.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblJQ.Visible = false;
            this.lblJQ.Click += new System.EventHandler(this.lblJQ_Click);
            this.lblJQ.MouseEnter += new System.EventHandler(this.lblJQ_MouseEnter);
            this.lblJQ.MouseLeave += new System.EventHandler(this.lblJQ_MouseLeave);
            // 
            // lblJie
            // 
            this.lblJie.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblJie.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblJie.ForeColor = System.Drawing.Color.Black;
            this.lblJie.Image = global::QuestionMain.Properties.Resources.按钮正常;
            this.lblJie.Location = new System.Drawing.Point(228, 5);
            this.lblJie.Name = "lblJie";
            this.lblJie.Size = new System.Drawing.Size(96, 29);
            this.lblJie.TabIndex = 0;
            this.lblJie.Text = "解析";
            this.lblJie.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblJie.Click += new System.EventHandler(this.lblJie_Click);
            this.lblJie.MouseEnter += new System.EventHandler(this.lblJQ_MouseEnter);
            this.lblJie.MouseLeave += new System.EventHandler(this.lblJQ_MouseLeave);
            // 
            // lblDA
            // 
            this.lblDA.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblDA.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblDA.ForeColor = System.Drawing.Color.Black;
            this.lblDA.Image = global::QuestionMain.Properties.Resources.按钮正常;
            this.lblDA.Location = new System.Drawing.Point(104, 5);
            this.lblDA.Name = "lblDA";
            this.lblDA.Size = new System.Drawing.Size(96, 29);
            this.lblDA.TabIndex = 0;
            this.lblDA.Text = "答案";
            this.lblDA.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblDA.Click += new System.EventHandler(this.lblDA_Click);
            this.lblDA.MouseEnter += new System.EventHandler(this.lblJQ_MouseEnter);
            this.lblDA.MouseLeave += new System.EventHandler(this.lblJQ_MouseLeave);
            // 
            // ucSimpleQstShow1
            // 
            this.ucSimpleQstShow1.BackColor = System.Drawing.Color.White;
            this.ucSimpleQstShow1.BgColor = System.Drawing.Color.White;
            this.ucSimpleQstShow1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.ucSimpleQstShow1.IsShowScal = true;
            this.ucSimpleQstShow1.Location = new System.Drawing.Point(19, 86);
            this.ucSimpleQstShow1.Name = "ucSimpleQstShow1";
            this.ucSimpleQstShow1.Size = new System.Drawing.Size(510, 465);
            this.ucSimpleQstShow1.TabIndex = 1;
            this.ucSimpleQstShow1.Load += new System.EventHandler(this.ucSimpleQstShow1_Load);
            // 
            // scrollList11
            // 
            this.scrollList11.BackColor = System.Drawing.Color.White;
            this.scrollList11.Location = new System.Drawing.Point(128, 26);
            this.scrollList11.Maxcount = 12;
            this.scrollList11.Name = "scrollList11";
            this.scrollList11.Size = new System.Drawing.Size(401, 50);
            this.scrollList11.TabIndex = 0;
            this.scrollList11.OnClick += new DTScrollList1.click(this.scrollList11_OnClick);
            // 
            // ucListItems1
            // 
            this.ucListItems1.BackColor = System.Drawing.Color.Transparent;
            this.ucListItems1.Fldirection = System.Windows.Forms.FlowDirection.LeftToRight;
            this.ucListItems1.ImageItemChecked = global::QuestionMain.Properties.Resources.dt_item_checked;
            this.ucListItems1.ImageItemNormal = global::QuestionMain.Properties.Resources.dt_item_normal;
            this.ucListItems1.ImageItemOn = global::QuestionMain.Properties.Resources.dt_item_checked;
            this.ucListItems1.ImagenextNormal = global::QuestionMain.Properties.Resources.dt_nextimg1;
            this.ucListItems1.ImagenextOn = global::QuestionMain.Properties.Resources.dt_nextimg2;
            this.ucListItems1.ImagepreNormal = global::QuestionMain.Properties.Resources.dt_preimg1;
            this.ucListItems1.ImagepreOn = global::QuestionMain.Properties.Resources.dt_preimg2;
            this.ucListItems1.Itembgcolor = System.Drawing.Color.Transparent;
            this.ucListItems1.Itembgcolorchecked = System.Drawing.Color.Empty;
            this.ucListItems1.Itembgcoloron = System.Drawing.Color.Empty;
            this.ucListItems1.ItemFont = new System.Drawing.Font("宋体", 9F);
            this.ucListItems1.ItemFontChecked = null;
            this.ucListItems1.ItemFontOn = new System.Drawing.Font("宋体", 9F);
            this.ucListItems1.ItemForeColor = System.Drawing.Color.Black;
            this.ucListItems1.ItemForeColorChecked = System.Drawing.Color.Transparent;
            this.ucListItems1.ItemForeColorOn = System.Drawing.Color.Empty;
            this.ucListItems1.ItemMargin = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.ucListItems1.ItemNextText = ">>";
            this.ucListItems1.ItemPreNextWidth = 18;
            this.ucListItems1.ItemPreText = "<<";
            this.ucListItems1.ItemWidth = 30;
            this.ucListItems1.Location = new System.Drawing.Point(565, 44);
            this.ucListItems1.Margin = new System.Windows.Forms.Padding(0);
            this.ucListItems1.Name = "ucListItems1";
            this.ucListItems1.NextColor = System.Drawing.Color.Black;
            this.ucListItems1.NextColorOn = System.Drawing.Color.Empty;
            this.ucListItems1.NowIndex = 0;
            this.ucListItems1.PreColor = System.Drawing.Color.Black;
            this.ucListItems1.PrecolorOn = System.Drawing.Color.Empty;
            this.ucListItems1.Size = new System.Drawing.Size(380, 30);
            this.ucListItems1.TabIndex = 0;
            this.ucListItems1.ItemClick += new System.EventHandler(this.ucListItems1_ItemClick);
            this.ucListItems1.Load += new System.EventHandler(this.ucListItems1_Load);
            // 
            // pbbg
            // 
            this.pbbg.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pbbg.Image = ((System.Drawing.Image)(resources.GetObject("pbbg.Image")));
            this.pbbg.Location = new System.Drawing.Point(0, 0);
            this.pbbg.Name = "pbbg";
            this.pbbg.Size = new System.Drawing.Size(980, 620);
            this.pbbg.TabIndex = 1;
            this.pbbg.TabStop = false;
            // 
            // btnKill
            // 
            this.btnKill.BackColor = System.Drawing.Color.Transparent;
            this.btnKill.Btn_Text = "";
            this.btnKill.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnKill.DisableImage = null;
            this.btnKill.DownImage = null;
            this.btnKill.ImageEnter = global::QuestionMain.Properties.Resources.技巧选中last;
            this.btnKill.ImageLeave = global::QuestionMain.Properties.Resources.技巧正常last;
            this.btnKill.Location = new System.Drawing.Point(441, 557);
            this.btnKill.Name = "btnKill";
            this.btnKill.Size = new System.Drawing.Size(91, 49);
            this.btnKill.TabIndex = 28;
            this.btnKill.ToopTip_Text = "";
            this.btnKill.Click += new System.EventHandler(this.btnKill_Click);
            // 
            // DTShower
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.btnKill);
            this.Controls.Add(this.ucSimpleQstShow1);
            this.Controls.Add(this.ucListItems1);
            this.Controls.Add(this.pnright);
            this.Controls.Add(this.scrollList11);
            this.Controls.Add(this.pbbg);
            this.Name = "DTShower";
            this.Size = new System.Drawing.Size(980, 620);
            this.Load += new System.EventHandler(this.DTShower_Load);
            this.pnright.ResumeLayout(false);
            this.pnright.PerformLayout();
            this.pntimercontrol.ResumeLayout(false);
            this.pnresult.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pbbg)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel pnright;
        private DTScrollList1 scrollList11;
        private QuestionMain.QuesGZ.UCSimpleQstShow ucSimpleQstShow1;
        private System.Windows.Forms.Panel pntimercontrol;
        private UtilControl.Page.UCListItems ucListItems1;
        private QuestionMain.QuesGZ.UCSimpleQstShow ucSimpleQstShow2;
        private UCYesNo ucYesNo1;
        private UCShowerByType ucShowerByType1;
        private System.Windows.Forms.PictureBox pbbg;
        private System.Windows.Forms.Panel pnresult;
        private System.Windows.Forms.Label lblDA;
        private System.Windows.Forms.Label lblJQ;
        private System.Windows.Forms.Label lblJie;
        private System.Windows.Forms.Label lbhr;
        private UtilControl.Other.ImageButton btnKill;
    }
}
