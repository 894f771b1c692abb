namespace QuestionMain.QuesPaper
{
    partial class QuesHtml
    {
        private System.ComponentModel.IContainer components = null;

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
            this.QuesWebBrowser = new System.Windows.Forms.WebBrowser();
            this.QuesAnswerCtrl = new QuestionMain.QuesView.QuesAnswer();
            this.SuspendLayout();
            // 
            // QuesWebBrowser
            // 
            this.QuesWebBrowser.AllowNavigation = false;
            this.QuesWebBrowser.AllowWebBrowserDrop = false;
            this.QuesWebBrowser.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.QuesWebBrowser.IsWebBrowserContextMenuEnabled = false;
            this.QuesWebBrowser.Location = new System.Drawing.Point(0, 0);
            this.QuesWebBrowser.MinimumSize = new System.Drawing.Size(20, 20);
            this.QuesWebBrowser.Name = "QuesWebBrowser";
            this.QuesWebBrowser.ScrollBarsEnabled = false;
            this.QuesWebBrowser.Size = new System.Drawing.Size(724, 174);
            this.QuesWebBrowser.TabIndex = 0;
            this.QuesWebBrowser.DocumentCompleted += new System.Windows.Forms.WebBrowserDocumentCompletedEventHandler(this.QuesWebBrowser_DocumentCompleted);
            // 
            // QuesAnswerCtrl
            // 
            this.QuesAnswerCtrl.AutoSize = true;
            this.QuesAnswerCtrl.BackColor = System.Drawing.Color.White;
            this.QuesAnswerCtrl.Exam = null;
            this.QuesAnswerCtrl.Location = new System.Drawing.Point(0, 210);
            this.QuesAnswerCtrl.Name = "QuesAnswerCtrl";
            this.QuesAnswerCtrl.Size = new System.Drawing.Size(721, 66);
            this.QuesAnswerCtrl.TabIndex = 1;
            // 
            // QuesHtml
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.QuesAnswerCtrl);
            this.Controls.Add(this.QuesWebBrowser);
            this.Name = "QuesHtml";
            this.Size = new System.Drawing.Size(724, 276);
            this.Load += new System.EventHandler(this.QuesHtml_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.WebBrowser QuesWebBrowser;
        private QuestionMain.QuesView.QuesAnswer QuesAnswerCtrl;
    }
}
