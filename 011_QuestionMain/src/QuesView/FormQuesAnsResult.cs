/*
 * Shows text in a borderless, topmost popup and closes on one of three buttons, leaving a code in
 * ReturnInfo for the caller to read. The caller sets IsEnd and ShowInfo, then shows the form. On
 * load, IsEnd picks the buttons: "see result" and "close" when true, "grade" alone when false.
 */
#region

using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

#endregion

namespace QuestionMain.QuesView
{
    public class FormQuesAnsResult : Form
    {
        /// <summary>
        /// Stays empty unless a button closes the form; then "1" comes from btnSeeResult, "0" from
        /// btnClose and "2" from btnGrade.
        /// </summary>
        public string ReturnInfo = "";
        private bool _isEnd;
        private string _showInfo;
        private string _examid;
        private System.ComponentModel.IContainer components = null;
        private MarkerForm.GUI.BookViewerWrapper bookViewerWrapper1;
        private UtilControl.Other.ImageButton btnSeeResult;
        private UtilControl.Other.ImageButton btnGrade;
        private UtilControl.Other.ImageButton btnClose;
        #region 属性
        //标记是否是答题结束
        public bool IsEnd
        {
            get { return _isEnd; }
            set { _isEnd = value; }
        }
        
        public string ShowInfo
        {
            get { return _showInfo; }
            set
            {
                _showInfo = value;
                // Each assignment re-renders the viewer with the new text and empty second and
                // third arguments.
                bookViewerWrapper1.SetContent(value, "", "", true);
            }
        }
        public string Examid
        {
            get{ return _examid; }
            set { _examid = value; } 
        }
        #endregion
        public FormQuesAnsResult()
        {
            InitializeComponent();
        }

        private void FormQuesAnsResult_Load(object sender, EventArgs e)
        {
            // Read only once, in Load, so IsEnd must be set before the form is shown; changing it
            // afterwards does not swap the buttons.
            if (_isEnd)
            {
                btnSeeResult.Visible = true;
                btnClose.Visible = true;
                btnGrade.Visible = false;
            }
            else
            {
                btnSeeResult.Visible = false;
                btnClose.Visible = false;
                btnGrade.Visible = true;
            }
        }

        private void lblSeeResult_Click(object sender, EventArgs e)
        {
            ReturnInfo = "1";
            Close();
        }

        private void lblClose_Click(object sender, EventArgs e)
        {
            ReturnInfo = "0";
            Close();
        }

        /// <summary>
        /// 关闭窗口
        /// </summary>
        private void CloseWindowForm()
        {
            

        }

       

        private void lblGrade_Click(object sender, EventArgs e)
        {
            ReturnInfo = "2";
            Close();
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormQuesAnsResult));
            this.bookViewerWrapper1 = new MarkerForm.GUI.BookViewerWrapper();
            this.btnSeeResult = new UtilControl.Other.ImageButton();
            this.btnGrade = new UtilControl.Other.ImageButton();
            this.btnClose = new UtilControl.Other.ImageButton();
            this.SuspendLayout();
            // 
            // bookViewerWrapper1
            // 
            this.bookViewerWrapper1.AutoScroll = true;
            this.bookViewerWrapper1.BackColor = System.Drawing.Color.White;
            this.bookViewerWrapper1.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.bookViewerWrapper1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.bookViewerWrapper1.Location = new System.Drawing.Point(22, 22);
            this.bookViewerWrapper1.Name = "bookViewerWrapper1";
            this.bookViewerWrapper1.Size = new System.Drawing.Size(505, 242);
            this.bookViewerWrapper1.TabIndex = 0;
            // 
            // btnSeeResult
            // 
            this.btnSeeResult.BackColor = System.Drawing.Color.Transparent;
            this.btnSeeResult.Btn_Text = "查看结果";
            this.btnSeeResult.DisableImage = null;
            this.btnSeeResult.DownImage = global::QuestionMain.Properties.Resources.btn3;
            this.btnSeeResult.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnSeeResult.ForeColor = System.Drawing.Color.White;
            this.btnSeeResult.ImageEnter = global::QuestionMain.Properties.Resources.btn31;
            this.btnSeeResult.ImageLeave = global::QuestionMain.Properties.Resources.btn3;
            this.btnSeeResult.Location = new System.Drawing.Point(72, 269);
            this.btnSeeResult.Margin = new System.Windows.Forms.Padding(5);
            this.btnSeeResult.Name = "btnSeeResult";
            this.btnSeeResult.Size = new System.Drawing.Size(149, 40);
            this.btnSeeResult.TabIndex = 28;
            this.btnSeeResult.ToopTip_Text = "";
            this.btnSeeResult.Click += new System.EventHandler(this.lblSeeResult_Click);
            // 
            // btnGrade
            // 
            this.btnGrade.BackColor = System.Drawing.Color.Transparent;
            this.btnGrade.Btn_Text = "给自己打分";
            this.btnGrade.DisableImage = null;
            this.btnGrade.DownImage = global::QuestionMain.Properties.Resources.btn3;
            this.btnGrade.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnGrade.ForeColor = System.Drawing.Color.White;
            this.btnGrade.ImageEnter = global::QuestionMain.Properties.Resources.btn31;
            this.btnGrade.ImageLeave = global::QuestionMain.Properties.Resources.btn3;
            this.btnGrade.Location = new System.Drawing.Point(188, 269);
            this.btnGrade.Margin = new System.Windows.Forms.Padding(5);
            this.btnGrade.Name = "btnGrade";
            this.btnGrade.Size = new System.Drawing.Size(149, 40);
            this.btnGrade.TabIndex = 29;
            this.btnGrade.ToopTip_Text = "";
            this.btnGrade.Click += new System.EventHandler(this.lblGrade_Click);
            // 
            // btnClose
            // 
            this.btnClose.BackColor = System.Drawing.Color.Transparent;
            this.btnClose.Btn_Text = "关闭";
            this.btnClose.DisableImage = null;
            this.btnClose.DownImage = global::QuestionMain.Properties.Resources.btn3;
            this.btnClose.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnClose.ForeColor = System.Drawing.Color.White;
            this.btnClose.ImageEnter = global::QuestionMain.Properties.Resources.btn31;
            this.btnClose.ImageLeave = global::QuestionMain.Properties.Resources.btn3;
            this.btnClose.Location = new System.Drawing.Point(306, 269);
            this.btnClose.Margin = new System.Windows.Forms.Padding(5);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(149, 40);
            this.btnClose.TabIndex = 30;
            this.btnClose.ToopTip_Text = "";
            this.btnClose.Click += new System.EventHandler(this.lblClose_Click);
            // 
            // FormQuesAnsResult
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.ClientSize = new System.Drawing.Size(550, 330);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnGrade);
            this.Controls.Add(this.btnSeeResult);
            this.Controls.Add(this.bookViewerWrapper1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FormQuesAnsResult";
            this.ShowInTaskbar = false;
            this.Text = "FormQuesAnsResult";
            this.TopMost = true;
            this.Load += new System.EventHandler(this.FormQuesAnsResult_Load);
            this.ResumeLayout(false);

        }

        #endregion

       
        
        
  }
}
