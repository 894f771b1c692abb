namespace QuestionMain.QuesView
{
    partial class PrintUI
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

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PrintUI));
            this.checkShowAnswer = new System.Windows.Forms.CheckBox();
            this.printDialog1 = new System.Windows.Forms.PrintDialog();
            this.printDocument1 = new System.Drawing.Printing.PrintDocument();
            this.printPreviewDialog1 = new System.Windows.Forms.PrintPreviewDialog();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.btnPreview = new UtilControl.Other.ImageButton();
            this.btnCreateExam = new UtilControl.Other.ImageButton();
            this.btnClose = new UtilControl.Other.ImageButton();
            this.SuspendLayout();
            // 
            // checkShowAnswer
            // 
            this.checkShowAnswer.AutoSize = true;
            this.checkShowAnswer.BackColor = System.Drawing.Color.White;
            this.checkShowAnswer.Cursor = System.Windows.Forms.Cursors.Hand;
            this.checkShowAnswer.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.checkShowAnswer.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.checkShowAnswer.Location = new System.Drawing.Point(99, 58);
            this.checkShowAnswer.Name = "checkShowAnswer";
            this.checkShowAnswer.Size = new System.Drawing.Size(93, 25);
            this.checkShowAnswer.TabIndex = 1;
            this.checkShowAnswer.Text = "打印答案";
            this.checkShowAnswer.UseVisualStyleBackColor = false;
            this.checkShowAnswer.CheckedChanged += new System.EventHandler(this.checkShowAnswer_CheckedChanged);
            // 
            // printDialog1
            // 
            this.printDialog1.UseEXDialog = true;
            // 
            // printDocument1
            // 
            this.printDocument1.BeginPrint += new System.Drawing.Printing.PrintEventHandler(this.printDocument1_BeginPrint);
            this.printDocument1.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.printDocument1_PrintPage);
            // 
            // printPreviewDialog1
            // 
            this.printPreviewDialog1.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.printPreviewDialog1.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.printPreviewDialog1.ClientSize = new System.Drawing.Size(400, 300);
            this.printPreviewDialog1.Enabled = true;
            this.printPreviewDialog1.Icon = ((System.Drawing.Icon)(resources.GetObject("printPreviewDialog1.Icon")));
            this.printPreviewDialog1.Name = "printPreviewDialog1";
            this.printPreviewDialog1.Visible = false;
            // 
            // btnPreview
            // 
            this.btnPreview.BackColor = System.Drawing.Color.Transparent;
            this.btnPreview.Btn_Text = "";
            this.btnPreview.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnPreview.DisableImage = null;
            this.btnPreview.DownImage = global::QuestionMain.Properties.Resources.PrintBrw1;
            this.btnPreview.ForeColor = System.Drawing.Color.White;
            this.btnPreview.ImageEnter = global::QuestionMain.Properties.Resources.PrintBrw1;
            this.btnPreview.ImageLeave = global::QuestionMain.Properties.Resources.PrintBrw;
            this.btnPreview.Location = new System.Drawing.Point(45, 122);
            this.btnPreview.Name = "btnPreview";
            this.btnPreview.Size = new System.Drawing.Size(89, 40);
            this.btnPreview.TabIndex = 26;
            this.btnPreview.ToopTip_Text = "";
            this.btnPreview.Click += new System.EventHandler(this.lblPreview_Click);
            // 
            // btnCreateExam
            // 
            this.btnCreateExam.BackColor = System.Drawing.Color.Transparent;
            this.btnCreateExam.Btn_Text = "";
            this.btnCreateExam.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnCreateExam.DisableImage = null;
            this.btnCreateExam.DownImage = global::QuestionMain.Properties.Resources.PrintOk1;
            this.btnCreateExam.ForeColor = System.Drawing.Color.White;
            this.btnCreateExam.ImageEnter = global::QuestionMain.Properties.Resources.PrintOk1;
            this.btnCreateExam.ImageLeave = global::QuestionMain.Properties.Resources.PrintOk;
            this.btnCreateExam.Location = new System.Drawing.Point(170, 121);
            this.btnCreateExam.Name = "btnCreateExam";
            this.btnCreateExam.Size = new System.Drawing.Size(89, 40);
            this.btnCreateExam.TabIndex = 27;
            this.btnCreateExam.ToopTip_Text = "打印预览";
            this.btnCreateExam.Click += new System.EventHandler(this.lblCreateExam_Click);
            // 
            // btnClose
            // 
            this.btnClose.BackColor = System.Drawing.Color.Transparent;
            this.btnClose.Btn_Text = "";
            this.btnClose.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnClose.DisableImage = null;
            this.btnClose.DownImage = global::QuestionMain.Properties.Resources.skillClose1;
            this.btnClose.ForeColor = System.Drawing.Color.White;
            this.btnClose.ImageEnter = global::QuestionMain.Properties.Resources.skillClose;
            this.btnClose.ImageLeave = global::QuestionMain.Properties.Resources.skillClose1;
            this.btnClose.Location = new System.Drawing.Point(266, 14);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(19, 19);
            this.btnClose.TabIndex = 28;
            this.btnClose.ToopTip_Text = "关闭";
            this.btnClose.Click += new System.EventHandler(this.lblClose_Click);
            // 
            // PrintUI
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(175)))), ((int)(((byte)(125)))));
            this.BackgroundImage = global::QuestionMain.Properties.Resources.printbg;
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnCreateExam);
            this.Controls.Add(this.btnPreview);
            this.Controls.Add(this.checkShowAnswer);
            this.Name = "PrintUI";
            this.Size = new System.Drawing.Size(300, 200);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.CheckBox checkShowAnswer;
        private System.Windows.Forms.PrintDialog printDialog1;
        private System.Drawing.Printing.PrintDocument printDocument1;
        private System.Windows.Forms.PrintPreviewDialog printPreviewDialog1;
        private System.Windows.Forms.ToolTip toolTip1;
        private UtilControl.Other.ImageButton btnPreview;
        private UtilControl.Other.ImageButton btnCreateExam;
        private UtilControl.Other.ImageButton btnClose;
    }
}
